/*
 * Logs into the xgzrc company area and triggers its refresh by replaying ASP.NET form posts
 * through PostUrl, whose cookie string carries the session. Login must run first: it clears the
 * cookies, loads the home page, posts the credentials and checks the company page for the logout
 * link. Refresh reuses that session, scrapes hidden fields from the company page and posts the
 * btn_Refresh event.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using Common;

namespace Personnel
{
    /// <summary>
    ///新工作人才网 
    /// </summary>
    public class Per_xgzrc : OperationPerson
    {
        /// <summary>
        /// 退出链接,只在登录后的公司页面上
        /// </summary>
        private const string LogoutLink = "Company/Logout.aspx>退出</a>";

        public Per_xgzrc()
        {
            WebSiteType = PersonnelWebSite.Xgzrc;
            Name = "新工作人才网";
            url = "http://www.xgzrc.com/";
        }
        public override bool Login(string account, string password)
        {
            // Starts from an empty cookie string so a previous session cannot make the logout-link
            // check pass.
            PostUrl.MyCookieStr = "";
            string htmlStr = PostUrl.GetHtmlData("http://www.xgzrc.com/", "GB2312");

            // Account and password are URL-encoded as GB2312 to match the site's encoding; the
            // other fields are fixed form values.
            string postdata = "__VIEWSTATE=%2FwEPDwUKLTg0NzU5MDkxM2QYAQUeX19Db250cm9sc1JlcXVpcmVQb3N0QmFja0tleV9fFgEFCWltZ1NlYXJjaKaZjhmkYxlu%2B9MlnAZnr48a9od0&__VIEWSTATEGENERATOR=90059987&txt_Key=%C7%EB%CA%E4%C8%EB%C4%FA%D2%AA%D5%D2%B5%C4%B9%AB%CB%BE%BB%F2%D6%B0%CE%BB%B9%D8%BC%FC%D7%D6&txt_Username=&txt_Password=&txt_comUsername=" + HttpUtility.UrlEncode(account, Encoding.GetEncoding("GB2312")) + "&txt_comPassword=" + HttpUtility.UrlEncode(password, Encoding.GetEncoding("GB2312")) + "&com_Login=%B5%C7+%C2%BC";

            PostUrl.PostData(postdata, "http://www.xgzrc.com/index.aspx", "GB2312", "http://www.xgzrc.com/", "");

            htmlStr = PostUrl.GetHtmlData("http://www.xgzrc.com/company/", "GB2312");

            // Success is judged only by the logout link, which appears on the company page once
            // logged in.
            if (htmlStr.Contains(LogoutLink))
            {
                return true;
            }
            return false;

        }

        public override void Refresh()
        {
            string htmlStr = PostUrl.GetHtmlData("http://www.xgzrc.com/company/", "GB2312");


            // The double spaces must match the page markup exactly; on a miss GetRegularStr gives
            // "0", and that value is posted.
            string __VIEWSTATE = CommonBasic.GetRegularStr(htmlStr, "id=\"__VIEWSTATE\"  value=\"(.+?)\"");

            string Comid = CommonBasic.GetRegularStr(htmlStr, "id=\"hid_Comid\"  value=\"(.+?)\"");

            // __EVENTTARGET=btn_Refresh makes the server handle the post as a click on its refresh
            // button.
            string post_data = "__EVENTTARGET=btn_Refresh&__EVENTARGUMENT=&__VIEWSTATE=" + HttpUtility.UrlEncode(__VIEWSTATE) + "&&__VIEWSTATEGENERATOR=F027A12E&hid_CompanyTerm=1&Job_refreshTime=0&hid_Company=0&hid_Comid=" + Comid;

            string htmlstr_Re = PostUrl.PostData(post_data, "http://www.xgzrc.com/Company/index.aspx", "GB2312", "http://www.xgzrc.com/Company/", "");
            // A reply still showing the logout link counts as a refreshed, logged-in page;
            // anything else is reported as lacking permission.
            if (!htmlstr_Re.Contains(LogoutLink))
            {
                htmlstr_Re = "无权限刷新";
            }
            else
            {
                htmlstr_Re = "刷新成功";
            }
            WriteRun(htmlstr_Re);

        }

    }
}
