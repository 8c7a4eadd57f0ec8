/*
 * PHP's serialize() format for a Hashtable, as exchanged with the licence server: arrays
 * a:n:{...}, strings s:bytes:"..."; (UTF-8 byte length), integers i:n;, floats d:n;, booleans b:0/1;
 * and null N;. UnSerialize reads the same format back (nested arrays become Hashtables); text that
 * is not in that format gives an empty Hashtable.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Web;

namespace RALDENO.Common
{
    public static class PHP
    {
        /// <summary>
        /// 序列化; urlEncode 为真时结果再做 URL 编码 (UTF-8), 以便放进查询串
        /// </summary>
        public static string Serialize(Hashtable table, bool urlEncode)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, table);
            return urlEncode ? HttpUtility.UrlEncode(sb.ToString(), Encoding.UTF8) : sb.ToString();
        }

        private static void Write(StringBuilder sb, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                sb.Append("N;");
            }
            else if (value is bool)
            {
                sb.Append("b:" + ((bool)value ? "1" : "0") + ";");
            }
            else if (value is int || value is long || value is short || value is byte)
            {
                sb.Append("i:" + Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture) + ";");
            }
            else if (value is double || value is float || value is decimal)
            {
                sb.Append("d:" + Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture) + ";");
            }
            else if (value is IDictionary)
            {
                IDictionary dict = (IDictionary)value;
                sb.Append("a:" + dict.Count + ":{");
                foreach (DictionaryEntry entry in dict)
                {
                    if (entry.Key is int || entry.Key is long)
                    {
                        Write(sb, entry.Key);
                    }
                    else
                    {
                        Write(sb, entry.Key.ToString());
                    }
                    Write(sb, entry.Value);
                }
                sb.Append("}");
            }
            else
            {
                string s = value.ToString();
                sb.Append("s:" + Encoding.UTF8.GetByteCount(s) + ":\"" + s + "\";");
            }
        }

        /// <summary>
        /// 反序列化 PHP 数组; 格式不符时返回空 Hashtable
        /// </summary>
        public static Hashtable UnSerialize(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new Hashtable();
            }
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(str.Trim());
                int pos = 0;
                return Read(data, ref pos) as Hashtable ?? new Hashtable();
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
            {
                return new Hashtable();
            }
        }

        // Works on UTF-8 bytes because string lengths in the format are byte counts.
        private static object Read(byte[] data, ref int pos)
        {
            char type = (char)data[pos];
            if (type == 'N')
            {
                Expect(data, ref pos, "N;");
                return null;
            }
            pos += 2; // type letter and ':'
            switch (type)
            {
                case 'b':
                    return ReadUntil(data, ref pos, ';') == "1";
                case 'i':
                    return long.Parse(ReadUntil(data, ref pos, ';'), CultureInfo.InvariantCulture);
                case 'd':
                    return double.Parse(ReadUntil(data, ref pos, ';'), CultureInfo.InvariantCulture);
                case 's':
                    {
                        int length = int.Parse(ReadUntil(data, ref pos, ':'), CultureInfo.InvariantCulture);
                        Expect(data, ref pos, "\"");
                        string s = Encoding.UTF8.GetString(data, pos, length);
                        pos += length;
                        Expect(data, ref pos, "\";");
                        return s;
                    }
                case 'a':
                    {
                        int count = int.Parse(ReadUntil(data, ref pos, ':'), CultureInfo.InvariantCulture);
                        Expect(data, ref pos, "{");
                        Hashtable table = new Hashtable();
                        for (int i = 0; i < count; i++)
                        {
                            object key = Read(data, ref pos);
                            if (key is long && (long)key >= int.MinValue && (long)key <= int.MaxValue)
                            {
                                key = (int)(long)key;
                            }
                            table[key] = Read(data, ref pos);
                        }
                        Expect(data, ref pos, "}");
                        return table;
                    }
                default:
                    throw new FormatException("unknown type " + type);
            }
        }

        private static string ReadUntil(byte[] data, ref int pos, char end)
        {
            int start = pos;
            while (data[pos] != end)
            {
                pos++;
            }
            string s = Encoding.ASCII.GetString(data, start, pos - start);
            pos++;
            return s;
        }

        private static void Expect(byte[] data, ref int pos, string text)
        {
            foreach (char c in text)
            {
                if (data[pos] != c)
                {
                    throw new FormatException("expected " + text);
                }
                pos++;
            }
        }
    }
}
