/*
 * URL encoding (UTF-8) of values kept in cookies and links, and removal of markup or of a pattern
 * from text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace RALDENO.Common
{
    public static class DataSecurity
    {
        public static string UrlEncodes(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return HttpUtility.UrlEncode(str, Encoding.UTF8);
        }

        public static string UrlDecodes(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return HttpUtility.UrlDecode(str, Encoding.UTF8);
        }

        public static string HtmlDecode(string str)
        {
            return HttpUtility.HtmlDecode(str ?? string.Empty);
        }

        /// <summary>
        /// 过滤全部 HTML 标记
        /// </summary>
        public static string LeachHTML(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return Regex.Replace(str, @"<[^>]*>", "");
        }

        /// <summary>
        /// 删除与正则表达式 exp 匹配的部分 (不区分大小写)
        /// </summary>
        public static string LeachExp(string str, string exp)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(exp))
            {
                return str ?? string.Empty;
            }
            return Regex.Replace(str, exp, "", RegexOptions.IgnoreCase);
        }
    }
}
