/*
 * Sends GET or form POST requests and keeps one cookie string across them. The Set-Cookie values
 * from each response are merged into MyCookieStr, and later requests send it unless a caller
 * passes its own cookie. Both public methods go through Request, which decodes the reply with the
 * given encoding and, on any failure, logs the error and returns an empty string.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Common;

namespace Personnel
{
    /// <summary>
    /// HTTP 请求,保存并发送 Cookie
    /// </summary>
    public class PostUrlFunction
    {
        /// <summary>
        /// 每次请求发送的 Cookie,响应设置的 Cookie 按名称并入
        /// </summary>
        public string MyCookieStr = "";

        /// <summary>
        /// GET 请求,返回页面,失败返回空字符串
        /// </summary>
        public string GetHtmlData(string url, string encoding)
        {
            return Request(url, encoding, null, null, "");
        }

        /// <summary>
        /// POST 表单,cookie 不为空时代替 MyCookieStr 发送
        /// </summary>
        public string PostData(string postData, string url, string encoding, string referer, string cookie)
        {
            // The same encoding name turns the form into bytes and decodes the reply.
            return Request(url, encoding, Encoding.GetEncoding(encoding).GetBytes(postData), referer, cookie);
        }

        private string Request(string url, string encoding, byte[] body, string referer, string cookie)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // A non-empty cookie argument replaces MyCookieStr for this request only;
                // MyCookieStr is still updated from the response.
                string sendCookie = string.IsNullOrEmpty(cookie) ? MyCookieStr : cookie;
                if (!string.IsNullOrEmpty(sendCookie))
                {
                    request.Headers[HttpRequestHeader.Cookie] = sendCookie;
                }
                // A null body means GET; PostData always passes an array, even for an empty form.
                if (body != null)
                {
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.Referer = referer;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only the name=value part before the first ';' is kept, so attributes such as
                    // path or expiry are dropped.
                    foreach (string setCookie in response.Headers.GetValues("Set-Cookie") ?? new string[0])
                    {
                        MergeCookie(setCookie.Split(';')[0].Trim());
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception error)
            {
                // Connection errors, error status codes thrown by GetResponse and decoding errors
                // all end here, so cookies from that reply are not merged.
                CommonBasic.WriteLog(url + " " + error);
                return "";
            }
        }

        private void MergeCookie(string pair)
        {
            int index = pair.IndexOf('=');
            // A pair with no '=', or with '=' first, has no usable name and is ignored.
            if (index <= 0)
            {
                return;
            }
            // The name keeps its '=', so replacing "a=" leaves "ab=…" alone. For example, "a=1;
            // sid=x" merged with "sid=y" gives "a=1; sid=y", and the replaced cookie moves to the
            // end.
            string name = pair.Substring(0, index + 1);
            var cookies = (MyCookieStr ?? "").Split(';').Select(c => c.Trim()).Where(c => c.Length > 0 && !c.StartsWith(name)).ToList();
            cookies.Add(pair);
            MyCookieStr = string.Join("; ", cookies);
        }
    }
}
