/*
 * Random strings for file names, serial numbers and cache-busting URL parameters.
 */
using System;
using System.Text;

namespace RALDENO.Common
{
    public static class Rand
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// 从 chars 中随机取 length 个字符
        /// </summary>
        public static string MakeRandomString(string chars, int length)
        {
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length && !string.IsNullOrEmpty(chars); i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// length 位随机数字串
        /// </summary>
        public static string RndNum(int length)
        {
            return MakeRandomString("0123456789", length);
        }
    }
}
