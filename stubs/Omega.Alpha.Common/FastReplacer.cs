// Stand-in for Omega.Alpha.Common.FastReplacer, as GALVATRAMailSend uses it: text is appended,
// then each placeholder written between the two delimiters (e.g. "[%name%]") is replaced.
using System;
using System.Text;

namespace Omega.Alpha.Common
{
    public class FastReplacer
    {
        private readonly string open;
        private readonly string close;
        private readonly bool caseSensitive;
        private readonly StringBuilder text = new StringBuilder();

        public FastReplacer(string tokenOpen, string tokenClose, bool caseSensitive)
        {
            open = tokenOpen;
            close = tokenClose;
            this.caseSensitive = caseSensitive;
        }

        public void Append(string s)
        {
            text.Append(s);
        }

        public bool Replace(string token, string value)
        {
            if (string.IsNullOrEmpty(token) || !token.StartsWith(open) || !token.EndsWith(close))
                throw new ArgumentException("The token must be written between " + open + " and " + close + ".", "token");
            string s = text.ToString();
            var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int at = s.IndexOf(token, comparison);
            if (at < 0) return false;
            var result = new StringBuilder(s.Length);
            int from = 0;
            while (at >= 0)
            {
                result.Append(s, from, at - from).Append(value);
                from = at + token.Length;
                at = s.IndexOf(token, from, comparison);
            }
            result.Append(s, from, s.Length - from);
            text.Clear().Append(result.ToString());
            return true;
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
