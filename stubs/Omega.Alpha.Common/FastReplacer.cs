// Stand-in for Omega.Alpha.Common.FastReplacer, as GALVATRAMailSend uses it: text is appended,
// then each placeholder written between the two delimiters (e.g. "[%name%]") is replaced. The
// callers always pass the whole placeholder, delimiters included, and ask for case-sensitive
// matching, so the delimiters and the flag need no further handling here.
using System.Text;

namespace Omega.Alpha.Common
{
    public class FastReplacer
    {
        private readonly StringBuilder text = new StringBuilder();

        public FastReplacer(string tokenOpen, string tokenClose, bool caseSensitive)
        {
        }

        public void Append(string s)
        {
            text.Append(s);
        }

        public void Replace(string token, string value)
        {
            text.Replace(token, value);
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
