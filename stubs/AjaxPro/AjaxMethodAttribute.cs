// Stand-in for the AjaxPro library: only the attribute that GALVATRACommon puts on a method.
// It marks a method as callable from the browser; nothing in this program dispatches such calls.
using System;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxMethodAttribute : Attribute
    {
    }
}
