/*
 * DES (CBC, PKCS7) encryption of UTF-8 text with the output written as uppercase hex, so it is
 * safe in cookies, URLs and file names. The key and the IV are both the first 8 characters of the
 * key string (callers pass MD5(secret), 32 hex characters). Encrypt(text, mode) uses one of the
 * library's own keys and is deterministic: mode 1 for stored passwords and file names, mode 0 for
 * the captcha value kept in the session. MD5 gives 32 lowercase hex characters.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RALDENO.Common
{
    public static class DESEncrypt
    {
        private const string CodeKey = "R4Ld3n0C";
        private const string DataKey = "G8lVaTr1";

        /// <summary>
        /// 用内置密钥加密: mode 0 为验证码, 其余 (1) 为密码和文件名
        /// </summary>
        public static string Encrypt(string text, int mode)
        {
            return Encrypt(text, mode == 0 ? CodeKey : DataKey);
        }

        public static string Encrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = CreateDes(key))
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] input = Encoding.UTF8.GetBytes(text ?? string.Empty);
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                    cs.FlushFinalBlock();
                }
                StringBuilder sb = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 解密; 空串或无法解密的内容 (如被改动的 Cookie) 返回空串
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text) || text.Length % 16 != 0)
            {
                return string.Empty;
            }
            try
            {
                byte[] input = new byte[text.Length / 2];
                for (int i = 0; i < input.Length; i++)
                {
                    input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                }
                using (DESCryptoServiceProvider des = CreateDes(key))
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                        cs.FlushFinalBlock();
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        public static string MD5(string str)
        {
            return Utils.MD5(str);
        }

        private static DESCryptoServiceProvider CreateDes(string key)
        {
            byte[] k = Encoding.ASCII.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = k;
            des.IV = k;
            return des;
        }
    }
}
