// Stand-in for Microsoft.JScript (Mono does not ship it): GlobalObject.escape and unescape
// with JavaScript's rules, the two members that GALVATRA.Pager.GALVATRAPage calls.
using System;
using System.Text;

namespace Microsoft.JScript
{
    public static class GlobalObject
    {
        const string Unreserved = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789@*_+-./";

        public static string escape(object value)
        {
            if (value == null) return "undefined";
            string str = Convert.ToString(value);
            var sb = new StringBuilder(str.Length * 2);
            foreach (char c in str)
            {
                if (Unreserved.IndexOf(c) >= 0) sb.Append(c);
                else if (c < 256) sb.Append('%').Append(((int)c).ToString("X2"));
                else sb.Append("%u").Append(((int)c).ToString("X4"));
            }
            return sb.ToString();
        }

        public static string unescape(object value)
        {
            if (value == null) return "undefined";
            string str = Convert.ToString(value);
            var sb = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                int code;
                if (c == '%' && i + 5 < str.Length && str[i + 1] == 'u' && TryHex(str.Substring(i + 2, 4), out code))
                {
                    sb.Append((char)code);
                    i += 5;
                }
                else if (c == '%' && i + 2 < str.Length && TryHex(str.Substring(i + 1, 2), out code))
                {
                    sb.Append((char)code);
                    i += 2;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static bool TryHex(string s, out int value)
        {
            return int.TryParse(s, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value);
        }
    }
}
