/*
 * Static helpers shared across the program: appending timestamped lines to log.txt beside the
 * executable, pulling the first capture group out of regex matches, evaluating simple arithmetic
 * text, and saving or loading one object as JSON in objSave.vsc. GetRegularStr reports its
 * failures through WriteLog. ReadObj and WriteObj both go through VscPath, so each WriteObj
 * replaces what the next ReadObj returns. Errors are swallowed and turned into fallback values:
 * "0", an empty list, default(T) or "".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using Newtonsoft.Json;

namespace Common
{
    public class CommonBasic
    {
        /// <summary>
        /// 写入日志
        /// </summary>
        public static void WriteLog(string text)
        {
            // Opens in append mode with the system ANSI code page, creating the file if it is
            // missing, and closes it after every line.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, "log.txt"), true, Encoding.Default))
            {
                sw.WriteLine(DateTime.Now + ":" + text);
            }
        }


        /// <summary>
        /// 给定正则表达式与字符串返回匹配字符串
        /// </summary>
        /// <param name="input">源字符串</param>
        /// <param name="pattern">正则表达式</param>
        /// <returns>匹配字符串,若等于0则匹配出错</returns>
        public static string GetRegularStr(string input, string pattern)
        {
            try
            {
                // Multiline lets ^ and $ match at each line break of a whole HTML page, not only
                // at its ends.
                Match regMatch = Regex.Match(input, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (regMatch.Success)
                {
                    // Returns only the first capture group, so patterns must wrap the wanted text
                    // in parentheses.
                    return regMatch.Result("$1");
                }
            }
            catch (Exception error)
            {
               WriteLog(error.ToString());
            }
            // Reached both on no match and on an exception, logging the pattern; callers must test
            // for the "0" sentinel.
            WriteLog("str_2:" + pattern);
            return "0";
        }

        /// <summary>
        /// 从正则中取回所有符合的字符
        /// </summary>
        public static List<string> GetRegularStrList(string input, string pattern)
        {
            List<string> list = new List<string>();
            try
            {
                // Collects group 1 of every match in order; an invalid pattern throws here and
                // leaves the list empty.
                MatchCollection regMatch = Regex.Matches(input, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (regMatch.Count > 0)
                {
                    foreach (Match item in regMatch)
                    {
                        if (item.Success)
                        {
                            list.Add(item.Result("$1"));
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return list;
        }


        /// <summary>
        /// 加载脚本计算
        /// </summary>
        public static double Evaluate(string expression)
        {
            // Rewrites the text into an XPath number expression over a dummy document: "3*4+2"
            // becomes "number(3 * 4 + 2)" and yields 14, while "8/2" becomes "8 div 2" because
            // XPath has no "/" division; text XPath cannot parse throws.
            return (double)new XPathDocument(new StringReader("<r/>")).CreateNavigator().Evaluate(string.Format("number({0})", new Regex(@"([\+\-\*])").Replace(expression, " ${1} ").Replace("/", " div ").Replace("%", " mod ")));
        }

        /// <summary>
        /// 读文件
        /// </summary>
        public static T ReadObj<T>()
        {
            try
            {
                // A missing file or invalid JSON falls into the catch and yields default(T).
                using (StreamReader myStrm = new StreamReader(VscPath, Encoding.UTF8))
                {
                    return JsonConvert.DeserializeObject<T>(myStrm.ReadToEnd());
                }

            }
            catch (Exception)
            {
                return default(T);
            }

        }

        /// <summary>
        /// 写入文件
        /// </summary>
        public static void WriteObj<T>(T myBlock)
        {
            try
            {
                // The old file is removed first; if writing then fails, the error is swallowed and
                // the earlier save is gone.
                File.Delete(VscPath);
                using (StreamWriter myStrm = new StreamWriter(VscPath, false, Encoding.UTF8))
                {
                    myStrm.Write(JsonConvert.SerializeObject(myBlock));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// JSON序列化对象为字符串
        /// </summary>
        /// <param name="t">要序列化的对象</param>
        public static string JsonSerializerUser<T>(T t)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(t);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 反序列化json字符串为对象
        /// </summary>
        public static T JsonDeserialize<T>(string t)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(t);
            }
            catch (Exception)
            {
                return default(T);
            }

        }

        /// <summary>
        /// Built once when the class is first used, from the folder holding the executable.
        /// </summary>
        public static string VscPath = System.Windows.Forms.Application.StartupPath + "\\objSave.vsc";

    }

}
