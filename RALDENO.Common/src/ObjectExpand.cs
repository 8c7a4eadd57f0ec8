/*
 * Null-safe trimming and integer reading of request parameters.
 */
using System;

namespace RALDENO.Common
{
    public static class ObjectExpand
    {
        public static string Trim(string str)
        {
            return str == null ? string.Empty : str.Trim();
        }

        /// <summary>
        /// 转换为整数, 无法转换时为 0
        /// </summary>
        public static int intPara(object value)
        {
            return TypeCon.CLng(Trim(value == null ? null : value.ToString()));
        }
    }
}
