/*
 * Custom exception type with an empty and a message-only constructor.
 */
using System;

namespace RALDENO.Common
{
    public class GALVATRAException : System.Exception
    {
        public GALVATRAException()
        {
        }
        public GALVATRAException(string msg) : base(msg)
        {
        }
    }
}
