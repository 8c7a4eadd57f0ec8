/*
 * Small string helpers, also usable as extension methods on strings (s.StrIsNullOrEmpty(),
 * s.ToInt()).
 */
using System;

namespace RALDENO.Common
{
    public static class ExpandUtility
    {
        public static bool StrIsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 替换字符串, 源为 null 时返回空串
        /// </summary>
        public static string GetReplace(this string str, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(oldValue))
            {
                return str ?? string.Empty;
            }
            return str.Replace(oldValue, newValue ?? string.Empty);
        }

        /// <summary>
        /// 转换为整数, 无法转换时为 0
        /// </summary>
        public static int ToInt(this string str)
        {
            return TypeCon.StrToInt(str, 0);
        }
    }
}
