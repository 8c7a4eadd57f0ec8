/*
 * Converts loosely typed input such as boxed values and request text into bool, int, long, float,
 * double, decimal, DateTime and string, returning a fallback instead of throwing when the input is
 * null or cannot be parsed. Object overloads mostly check for null, call ToString and pass the
 * text to the matching string overload, which holds the real parsing rule. Three families overlap
 * with different rules. StrTo and ObjectTo methods screen text with a length cap and a regular
 * expression before parsing. C-prefixed methods rely only on the framework TryParse, while ToInt,
 * ToLong and StrToBool1 let PageValidator decide first. The class holds no fields, so calls are
 * independent and can come in any order.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace RALDENO.Common
{
    /// <summary>
    /// Several members are extension methods on object and string, so any value in scope can call
    /// ObjectToInt, StrToInt or StrToBool directly, e.g. someObject.ObjectToInt(5).
    /// </summary>
    public static class TypeCon 
    {
        #region object扩展
        /// <summary>
        /// A non-null object is formatted with ToString and judged by the string overload, so a
        /// boxed true becomes "True" and returns true, while a boxed 1 or the text "yes" returns
        /// defValue.
        /// </summary>
        public static bool StrToBool(this object expression, bool defValue)
        {
            if (expression != null)
                return StrToBool(expression.ToString(), defValue);
            return defValue;
        }

        /// <summary>
        ///将指定的字符串转换为指定的数据类型(布尔型)
        /// </summary>
        /// <param name="Value">要转换为布尔格式的字符串</param>
        /// <returns>返回的布尔值</returns>
        public static bool StrToBool1(Object Value)
        {
            // Only values that PageValidator accepts as both non-null and boolean are looked up;
            // everything else returns false without being inspected.
            if (!PageValidator.IsNull(Value) && PageValidator.IsBool(Value))
            {
                string[] STR = "true,yes,1".Split(',');
                // Lower-casing before the lookup makes matching case-insensitive: "YES" becomes
                // "yes" and gives true, while any other accepted value gives false.
                return Array.IndexOf(STR, Value.ToString().ToLower()) >= 0;
            }
            else
                return false;

        }
        /// <summary>
        ///将指定的字符串转换为指定的数据类型(布尔型)
        /// </summary>
        /// <param name="Value">要转换为布尔格式的字符串</param>
        /// <param name="DefaultValue">如果转无法换成功时返回的默认值</param>
        /// <returns>返回的布尔值</returns>
        public static bool StrToBool1(Object Value, bool DefaultValue)
        {
            if (!PageValidator.IsNull(Value) && PageValidator.IsBool(Value))
            {
                string[] STR = "true,yes,1".Split(',');
                // A value matching one of the three tokens gives true; every other accepted value,
                // like rejected input, returns DefaultValue.
                return Array.IndexOf(STR, Value.ToString().ToLower()) >= 0 ? true : DefaultValue;
            }
            else
                return DefaultValue;
        }

        public static bool StrToBool(string expression, bool defValue)
        {
            if (expression != null)
            {
                // Passing true as the third argument makes the comparison ignore case, so "TRUE"
                // and "True" both match; surrounding spaces are not trimmed, so " true" does not.
                if (string.Compare(expression, "true", true) == 0)
                    return true;
                else if (string.Compare(expression, "false", true) == 0)
                    return false;
            }
            // Null and any other text, including "1", "yes" or "on", return defValue.
            return defValue;
        }


        /// <summary>
        ///将指定的字符串转换为指定的数据类型(字符型)
        /// </summary>
        /// <param name="Value">要转换为字符格式的字符串</param>
        /// <returns>返回的字符</returns>
        public static string ToString(Object Value)
        {
            // Values PageValidator treats as null come back as string.Empty rather than null.
            if (PageValidator.IsNull(Value))
            {
                return string.Empty;
            }
            else
                return Value.ToString();
        }
        /// <summary>
        ///将指定的字符串转换为指定的数据类型(字符型)
        /// </summary>
        /// <param name="Value">要转换为字符格式的字符串</param>
        /// <param name="DefaultValue">如果转无法换成功时返回的默认值</param>
        /// <param name="Trim">是否进行剪切</param>
        /// <returns>返回的字符</returns>
        public static string ToString(Object Value, string DefaultValue, bool Trim)
        {
            if (PageValidator.IsNull(Value))
            {
                // Casting to object selects the single-argument overload instead of recursing into
                // this one, so DefaultValue gets the same null handling; Trim is never applied to
                // the default.
                return ToString((object)DefaultValue);
            }
            else if (Trim)
            {
                return Value.ToString().Trim();
            }
            else
                return Value.ToString();

        }
        #endregion

        #region 字符串转换扩展
        /// <summary>
        /// object型转换为int型
        /// </summary>
        /// <param name="expression">要处理的对象</param>
        /// <returns>转换后的int类型结果</returns>
        public static int ObjectToInt(this object expression)
        {
            // The fallback is 0, so a real zero and a failed conversion give the same result.
            return ObjectToInt(expression, 0);
        }

        /// <summary>
        /// object型转换为int型
        /// </summary>
        /// <param name="expression">要处理的对象</param>
        /// <param name="defValue">缺省值</param>
        /// <returns>转换后的int类型结果</returns>
        public static int ObjectToInt(this object expression, int defValue)
        {
            // Null goes straight to defValue; any other object is formatted with ToString and
            // parsed by StrToInt(string, int).
            if (expression != null)
                return StrToInt(expression.ToString(), defValue);

            return defValue;
        }

        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int StrToInt(this string str)
        {
            return StrToInt(str, 0);
        }

        /// <summary>
        /// string型转换为int型
        /// </summary>
        /// <param name="str">要处理的字符串</param>
        /// <param name="defValue">缺省值</param>
        /// <returns>转换后的int类型结果</returns>
        public static int StrToInt(string str, int defValue)
        {
            // Three screens run before any parse: null or empty text, a trimmed length of 11 or
            // more characters, and a pattern allowing an optional leading minus, digits and an
            // optional dot followed by word characters. The cap keeps text within int's ten
            // digits, so "2147483647" passes and "12345678901" returns defValue; "+3", "1e5" and
            // "1,000" fail the pattern.
            if (string.IsNullOrEmpty(str) || str.Trim().Length >= 11 || !Regex.IsMatch(str.Trim(), @"^([-]|[0-9])[0-9]*(\.\w*)?$"))
                return defValue;

            int result;
            // A plain integer returns here; text such as "12.5" fails Int32.TryParse and goes to
            // StrToFloat, whose result Convert.ToInt32 rounds to the nearest integer with ties to
            // even, so "12.5" gives 12 and "13.5" gives 14.
            if (Int32.TryParse(str, out result))
                return result;
            else //如果转换失败，试转转换为float类型，再取整
            {
                try
                {
                    return Convert.ToInt32(StrToFloat(str, defValue));
                }
                catch (OverflowException)
                {
                    return defValue;
                }
            }
        }

        #region object型转换为float型
        /// <summary>
        /// Null gives defValue; otherwise the ToString text must pass the string overload's length
        /// and pattern checks.
        /// </summary>
        public static float StrToFloat(object strValue, float defValue)
        {
            if (strValue == null)
            {
                return defValue;
            }
            return StrToFloat(strValue.ToString(), defValue);
        }

        /// <summary>
        /// Behaves exactly like StrToFloat(object, float): null yields defValue and other objects
        /// are judged by their ToString text.
        /// </summary>
        public static float ObjectToFloat(object strValue, float defValue)
        {
            if (strValue == null)
            {
                return defValue;
            }
            return StrToFloat(strValue.ToString(), defValue);
        }
        public static float ObjectToFloat(object strValue)
        {
            return ObjectToFloat(strValue, 0);
        }
        #endregion

        #region string型转换为float型
        /// <summary>
        /// string型转换为float型
        /// </summary>
        /// <param name="strValue">要处理的字符串</param>
        /// <returns>转换后的float类型结果</returns>
        public static float StrToFloat(string strValue)
        {
            // Null returns 0 directly; calling ToString on a string returns the same text, which
            // the two-argument overload then checks with a fallback of 0.
            if (strValue == null)
            {
                return 0;
            }
            return StrToFloat(strValue.ToString(), 0);
        }

        /// <summary>
        /// string型转换为float型
        /// </summary>
        /// <param name="strValue">要处理的字符串</param>
        /// <param name="defValue">缺省值</param>
        /// <returns>转换后的float类型结果</returns>
        public static float StrToFloat(string strValue, float defValue)
        {
            // Text longer than 10 characters is rejected before any parsing, so "3.14159265358"
            // returns defValue although a float could hold an approximation of it.
            if ((strValue == null) || (strValue.Length > 10))
                return defValue;

            // Starting from defValue means text the pattern refuses, such as "abc" or "1,000",
            // returns the default without float.TryParse being called.
            float intValue = defValue;
            if (strValue != null)
            {
                // Same pattern as StrToInt, so a leading plus sign, exponent notation and group
                // separators are refused here even though float.TryParse alone would accept some
                // of them.
                bool IsFloat = Regex.IsMatch(strValue, @"^([-]|[0-9])[0-9]*(\.\w*)?$");
                if (IsFloat && !float.TryParse(strValue, out intValue))
                    intValue = defValue;
            }
            return intValue;
        }
        #endregion

        #region 字符串转换为日期格式
        public static DateTime StrToDateTime(string str, DateTime defValue)
        {
            if (!string.IsNullOrEmpty(str))
            {
                DateTime result;
                // DateTime.TryParse follows the current thread culture, so the order of day and
                // month in numeric text depends on server settings; null, empty and unparsable
                // text all give defValue.
                if (DateTime.TryParse(str, out result))
                    return result;
            }
            return defValue;
        }
        public static DateTime StrToDateTime(string str)
        {
            // The fallback is DateTime.Now read at call time, so a missing or bad value becomes
            // the current local time.
            return StrToDateTime(str, DateTime.Now);
        }
        public static DateTime ObjectToDateTime(object obj)
        {
            // ToString is called on obj directly, so obj must not be null; the text then follows
            // StrToDateTime's rules with the current time as fallback.
            return StrToDateTime(obj.ToString());
        }

        public static DateTime ObjectToDateTime(object obj, DateTime defValue)
        {
            // Needs a non-null obj for the same reason; unparsable text yields defValue.
            return StrToDateTime(obj.ToString(), defValue);
        }
        #endregion

        /// <summary>
        /// 将以逗号分隔的字符串列表拆分为Int数组
        /// </summary>
        /// <param name="idList">字符串列表</param>
        /// <returns>转换后的Int数组</returns>
        public static int[] StringToIntArray(string idList)
        {
            // Uses -1 as the per-item fallback, so an entry that cannot be converted shows up as
            // -1 rather than 0.
            return StringToIntArray(idList, -1);
        }

        /// <summary>
        /// 将字符串列表拆分为Int数组
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static int[] StringToIntArray(string idList, int defValue)
        {
            // Null or empty input returns null, not an empty array, so callers must check for null
            // before iterating.
            if (string.IsNullOrEmpty(idList))
                return null;

            // Each piece SplitString returns goes through StrToInt with its length and pattern
            // screens, so a piece "x" becomes defValue while "7" stays 7.
            string[] strArray = StringArray.SplitString(idList, ",");
            // One slot per piece keeps result positions aligned with the input order.
            int[] intArray = new int[strArray.Length];

            for (int i = 0; i < strArray.Length; i++)
                intArray[i] = StrToInt(strArray[i], defValue);

            return intArray;
        }
        #endregion

        #region string类型转换
        public static decimal CDecimal(object input)
        {
            return CDecimal(input, 0);
        }
        public static decimal CDecimal(string input)
        {
            return CDecimal(input, 0);
        }

        public static decimal CDecimal(object input, decimal defaultValue)
        {
            if (!PageValidator.IsNull(input))
            {
                return CDecimal(input.ToString(), defaultValue);
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// decimal.TryParse uses the current culture and accepts surrounding spaces, a sign and
        /// group separators, so under a culture with comma grouping " 1,234.5 " parses to 1234.5;
        /// anything else yields defaultValue.
        /// </summary>
        public static decimal CDecimal(string input, decimal defaultValue)
        {
            decimal number;
            if (!decimal.TryParse(input, out number))
            {
                number = defaultValue;
            }
            return number;
        }

        public static double CDouble(object input)
        {
            return CDouble(input, 0);
        }
        public static double CDouble(object input, double defaultValue)
        {
            if (!PageValidator.IsNull(input))
            {
                return CDouble(input.ToString(), defaultValue);
            }
            else
                return defaultValue;
        }
        public static double CDouble(string input)
        {
            return CDouble(input, 0);
        }
        /// <summary>
        /// double.TryParse also accepts exponent notation and group separators, so "1e3" gives 1000
        /// here although StrToFloat would refuse it; unparsable or null text returns defaultValue.
        /// </summary>
        public static double CDouble(string input, double defaultValue)
        {
            double number;
            if (!double.TryParse(input, out number))
            {
                return defaultValue;
            }
            return number;
        }


        public static int CLng(object input)
        {
            return CLng(input, 0);
        }
        public static int CLng(object input, int defaultValue)
        {
            // Input PageValidator treats as null returns defaultValue; anything else is formatted
            // with ToString and parsed by the string overload.
            if (!PageValidator.IsNull(input))
            {
                return CLng(input.ToString(), defaultValue);
            }
            else
                return defaultValue;
        }
        public static int CLng(string input)
        {
            return CLng(input, 0);
        }
        /// <summary>
        /// Parses into a 32-bit int with default integer styles, so text out of int range such as
        /// "3000000000", or with a decimal point such as "1.5", fails and yields defaultValue.
        /// </summary>
        public static int CLng(string input, int defaultValue)
        {
            int number;
            if (!int.TryParse(input, out number))
            {
                number = defaultValue;
            }
            return number;
        }

        public static float CSingle(object input)
        {
            return CSingle(input, 0);
        }
        public static float CSingle(object input, float defaultValue)
        {
            if (!PageValidator.IsNull(input))
            {
                return CSingle(input.ToString(), defaultValue);
            }
            else
                return defaultValue;
        }
        public static float CSingle(string input)
        {
            return CSingle(input, 0);
        }
        /// <summary>
        /// float.TryParse accepts the same broad formats as double.TryParse, including exponents,
        /// and any failure returns defaultValue.
        /// </summary>
        public static float CSingle(string input, float defaultValue)
        {
            float number;
            if (!float.TryParse(input, out number))
            {
                number = defaultValue;
            }
            return number;
        }

        /// <summary>
        ///将指定的字符串转换为指定的数据类型(整数型)
        /// </summary>
        /// <param name="Value">要转换为数字格式的字符串</param>
        /// <returns>返回的数字</returns>
        public static int ToInt(Object Value)
        {
            return ToInt(Value, 0);
        }
        /// <summary>
        ///将指定的字符串转换为指定的数据类型(整数型)
        /// </summary>
        /// <param name="Value">要转换为数字格式的字符串</param>
        /// <param name="DefaultValue">如果转无法换成功时返回的默认值</param>
        /// <returns>返回的数字</returns>
        public static int ToInt(Object Value, int DefaultValue)
        {
            // int.Parse runs only after PageValidator.IsNull and IsInt have both approved the
            // value; otherwise DefaultValue is returned without parsing.
            if (!PageValidator.IsNull(Value) && PageValidator.IsInt(Value))
            {
                return int.Parse(Value.ToString());
            }
            else
                return DefaultValue;
        }

        /// <summary>
        ///将指定的字符串转换为指定的数据类型(长整数型)
        /// </summary>
        /// <param name="Value">要转换为数字格式的字符串</param>
        /// <returns>返回的长整型数字</returns>
        public static long ToLong(Object Value)
        {
            return ToLong(Value, 0);
        }
        /// <summary>
        ///将指定的字符串转换为指定的数据类型(长整数型)
        /// </summary>
        /// <param name="Value">要转换为数字格式的字符串</param>
        /// <param name="DefaultValue">如果转无法换成功时返回的默认值</param>
        /// <returns>返回的长整型数字</returns>
        public static long ToLong(Object Value, long DefaultValue)
        {
            // Uses the same IsInt approval as ToInt before long.Parse, so acceptance is decided by
            // PageValidator rather than by the range of long.
            if (!PageValidator.IsNull(Value) && PageValidator.IsInt(Value))
            {
                return long.Parse(Value.ToString());
            }
            else
                return DefaultValue;
        }
        #endregion

        #region 日期处理

        public static DateTime CDate(object input)
        {
            // Input PageValidator treats as null gives DateTime.Now, the same fallback the string
            // overload uses for unparsable text.
            if (!PageValidator.IsNull(input))
            {
                return CDate(input.ToString());
            }
            else
                return DateTime.Now;
        }
        public static DateTime CDate(string input)
        {
            DateTime date;
            // A failed TryParse leaves date at DateTime.MinValue, so it is replaced by the current
            // local time before returning.
            if (!DateTime.TryParse(input, out date))
            {
                date = DateTime.Now;
            }
            return date;

        }
        /// <summary>
        /// The nullable fallback lets a caller pass null, so a failed parse can return null instead
        /// of a made-up time; TryParse already returns false for a null input, so no separate check
        /// is needed.
        /// </summary>
        public static DateTime? CDate(string input, DateTime? outTime)
        {
            DateTime date;
            if (!DateTime.TryParse(input, out date))
            {
                return outTime;
            }
            return date;

        }
        #endregion

        /// <summary>
        /// 将int型转换为string型
        /// </summary>
        /// <param name="intValue">要处理的数字</param>
        /// <returns>转换后的string类型结果</returns>
        public static string IntToStr(int intValue)
        {
            return Convert.ToString(intValue);
        }

        /// <summary>
        /// 获得安全的 Int32.
        /// </summary>
        /// <param name="objNum">The num.</param>
        /// <returns></returns>
        public static int SafeInt32(object objNum)
        {
            // Null input gives 0.
            if (objNum == null)
            { return 0; }

            string str = objNum.ToString();
            // Only text PageValidator.IsNumeric accepts is converted; everything else falls
            // through to 0 at the end.
            if (PageValidator.IsNumeric(str))
            {
                // Text longer than 9 characters is clamped by its sign without parsing:
                // "-1234567890" gives int.MinValue and "1234567890" gives int.MaxValue, while up
                // to nine characters such as "-12345678" go to int.Parse.
                if (str.ToString().Length > 9)
                {
                    if (str.StartsWith("-"))
                    {
                        return int.MinValue;
                    }
                    else
                    {
                        return int.MaxValue;
                    }
                }
                else
                {
                    return int.Parse(str);
                }
            }

            // Text IsNumeric rejects returns 0.
            return 0;
        }
    }
}
