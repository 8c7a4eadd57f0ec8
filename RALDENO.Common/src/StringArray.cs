/*
 * Splits delimited strings into string or int arrays and tests membership in such lists. The
 * default separator is a comma; pieces are kept as they are, so "1,2," gives "1", "2" and "".
 */
using System;
using System.Collections.Generic;

namespace RALDENO.Common
{
    public static class StringArray
    {
        public static string[] SplitString(string str)
        {
            return SplitString(str, ",");
        }

        /// <summary>
        /// 按分隔字符串拆分; null 或空串得到空数组
        /// </summary>
        public static string[] SplitString(this string str, string separator)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new string[0];
            }
            if (string.IsNullOrEmpty(separator))
            {
                return new string[] { str };
            }
            return str.Split(new string[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// 拆分为整数数组; 空项和非整数项被跳过
        /// </summary>
        public static int[] SplitInt(string str, string separator)
        {
            List<int> list = new List<int>();
            foreach (string s in SplitString(str, separator))
            {
                int i;
                if (int.TryParse(s.Trim(), out i))
                {
                    list.Add(i);
                }
            }
            return list.ToArray();
        }

        public static bool InArray(string str, string list)
        {
            return InArray(str, list, ",");
        }

        /// <summary>
        /// str 是否为 list (以 separator 分隔) 中的一项, 区分大小写
        /// </summary>
        public static bool InArray(string str, string list, string separator)
        {
            return Array.IndexOf(SplitString(list, separator), str) >= 0;
        }
    }
}
