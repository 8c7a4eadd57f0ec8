/*
 * A thin StringBuilder wrapper used to build HTML fragments line by line.
 */
using System;
using System.Text;

namespace RALDENO.Common
{
    public class MyStringBuilder
    {
        private readonly StringBuilder sb = new StringBuilder();

        public MyStringBuilder Append(string str)
        {
            sb.Append(str);
            return this;
        }

        public MyStringBuilder AppendLine(string str)
        {
            sb.AppendLine(str);
            return this;
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
