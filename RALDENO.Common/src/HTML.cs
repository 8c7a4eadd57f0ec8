/*
 * Removes HTML markup from a string, keeping the text for titles and list cells.
 */
using System;
using System.Text.RegularExpressions;

namespace RALDENO.Common
{
    public static class HTML
    {
        /// <summary>
        /// 去除 HTML 标记 (含脚本和样式块), &amp;nbsp; 变为空格
        /// </summary>
        public static string NoHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            string s = Regex.Replace(html, @"<(script|style)[^>]*>[\s\S]*?</\1\s*>", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = Regex.Replace(s, @"&nbsp;", " ", RegexOptions.IgnoreCase);
            return s.Trim();
        }
    }
}
