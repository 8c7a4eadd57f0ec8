/*
 * Text helpers: VB-style Left/Right/Mid/CHR, cutting text to a display width (a character above
 * U+00FF counts as two, as in the GB byte width), and turning plain multi-line text into HTML and
 * back.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace RALDENO.Common
{
    public static class StringHelper
    {
        /// <summary>
        /// 纯文本转 HTML: 编码特殊字符, 换行转为 &lt;br /&gt;, 连续空格保留
        /// </summary>
        public static string TextToHTML(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            str = HttpUtility.HtmlEncode(str);
            str = str.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />");
            str = str.Replace("  ", "&nbsp; ").Replace("\t", "&nbsp; &nbsp; ");
            return str;
        }

        /// <summary>
        /// TextToHTML 的逆转换
        /// </summary>
        public static string HTMLToText(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            str = Regex.Replace(str, @"<br\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            str = str.Replace("&nbsp;", " ");
            return HttpUtility.HtmlDecode(str);
        }

        /// <summary>
        /// 去掉全部 HTML 标记, 得到正文文字
        /// </summary>
        public static string GetTextFromHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            string s = Regex.Replace(html, @"<(script|style)[^>]*>[\s\S]*?</\1\s*>", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<br\s*/?>|</p\s*>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = s.Replace("&nbsp;", " ");
            return HttpUtility.HtmlDecode(s).Trim();
        }

        /// <summary>
        /// 按显示宽度截取, 被截断时加 "..."
        /// </summary>
        public static string CutStrByte(this string str, int length)
        {
            return FixLengthB(str, length, "...");
        }

        public static string CutTitle(string str, int length)
        {
            return FixLengthB(str, length, "...");
        }

        /// <summary>
        /// 按显示宽度截取到 length (汉字算 2), 被截断时加上 tail
        /// </summary>
        public static string FixLengthB(string str, int length, string tail)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            int width = 0;
            for (int i = 0; i < str.Length; i++)
            {
                width += str[i] > 0xFF ? 2 : 1;
                if (width > length)
                {
                    return str.Substring(0, i) + tail;
                }
            }
            return str;
        }

        /// <summary>
        /// 按字符数截取, 不加后缀
        /// </summary>
        public static string CutStrings(string str, int length)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            if (length < 0)
            {
                length = 0;
            }
            return str.Length > length ? str.Substring(0, length) : str;
        }

        public static string Left(string str, int length)
        {
            return CutStrings(str, length);
        }

        public static string Right(string str, int length)
        {
            if (string.IsNullOrEmpty(str) || length <= 0)
            {
                return string.Empty;
            }
            return str.Length > length ? str.Substring(str.Length - length) : str;
        }

        /// <summary>
        /// 与 VB 的 Mid 相同, start 从 1 开始
        /// </summary>
        public static string Mid(string str, int start, int length)
        {
            if (string.IsNullOrEmpty(str) || start < 1 || start > str.Length || length <= 0)
            {
                return string.Empty;
            }
            return CutStrings(str.Substring(start - 1), length);
        }

        public static char CHR(int code)
        {
            return (char)code;
        }
    }
}
