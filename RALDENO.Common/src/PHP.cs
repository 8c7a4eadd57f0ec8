/*
 * PHP's serialize() format, as exchanged with the licence server: arrays a:n:{...}, strings
 * s:bytes:"..."; (UTF-8 byte length), integers i:n;, floats d:n;, booleans b:0/1; and null N;.
 * Serialize writes a Hashtable of texts (the licence request) as an array of strings; UnSerialize
 * reads any value of the format back (nested arrays become Hashtables); text that is not in that
 * format gives an empty Hashtable.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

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
            sb.Append("a:" + table.Count + ":{");
            foreach (DictionaryEntry entry in table)
            {
                Write(sb, entry.Key.ToString());
                Write(sb, (string)entry.Value);
            }
            sb.Append("}");
            return urlEncode ? DataSecurity.UrlEncodes(sb.ToString()) : sb.ToString();
        }

        private static void Write(StringBuilder sb, string s)
        {
            if (s == null)
            {
                sb.Append("N;");
            }
            else
            {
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
