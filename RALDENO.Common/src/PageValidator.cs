/*
 * Tests on request values and other loosely typed input: null or empty, integer, boolean word,
 * digits only, and text free of characters used in SQL injection.
 */
using System;
using System.Text.RegularExpressions;

namespace RALDENO.Common
{
    public static class PageValidator
    {
        /// <summary>
        /// null, DBNull 或空串
        /// </summary>
        public static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value || value.ToString().Length == 0;
        }

        /// <summary>
        /// 能转换为 int 的整数
        /// </summary>
        public static bool IsInt(object value)
        {
            int i;
            return value != null && int.TryParse(value.ToString(), out i);
        }

        /// <summary>
        /// true/false, yes/no, 1/0 (不区分大小写)
        /// </summary>
        public static bool IsBool(object value)
        {
            if (value == null)
            {
                return false;
            }
            switch (value.ToString().ToLower())
            {
                case "true":
                case "false":
                case "yes":
                case "no":
                case "1":
                case "0":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 可带负号的数字串
        /// </summary>
        public static bool IsNumeric(string str)
        {
            return str != null && Regex.IsMatch(str, @"^-?[0-9]+$");
        }

        /// <summary>
        /// 不含 SQL 注入常用字符时为真
        /// </summary>
        public static bool IsSafeSqlString(string str)
        {
            return str == null || !Regex.IsMatch(str, @"[-;,/()\[\]{}%@*!']");
        }
    }
}
