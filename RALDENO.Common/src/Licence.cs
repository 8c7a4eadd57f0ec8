/*
 * Licence check. The machine code is derived from this machine (host name, network hardware
 * addresses and processor count). A licence is valid only when its machine code is this machine's
 * and its serial is the licence server's RSA signature (SHA-256, PKCS#1, hex) of user, domain and
 * machine code. Only the server can sign; this library holds no signing key. The server's public
 * key is not available here, so the modulus below is a stand-in built from fixed hashes, for which
 * no private key exists: every serial is refused until the server's own public key is put in.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace RALDENO.Common
{
    public static class Licence
    {
        private static readonly byte[] ServerKeyModulus = StandInModulus();

        /// <summary>
        /// 本机机器码, 形如 XXXX-XXXX-XXXX-XXXX
        /// </summary>
        public static string GetMachineCode()
        {
            List<string> parts = new List<string>();
            parts.Add(Environment.MachineName);
            parts.Add(Environment.ProcessorCount.ToString());
            List<string> macs = new List<string>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                string mac = nic.GetPhysicalAddress().ToString();
                if (mac.Length > 0 && mac.Trim('0').Length > 0)
                {
                    macs.Add(mac);
                }
            }
            macs.Sort(StringComparer.Ordinal);
            parts.AddRange(macs);
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", parts.ToArray())));
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i > 0 && i % 2 == 0)
                {
                    sb.Append('-');
                }
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 授权是否有效: 机器码须为本机, 序列号须为授权服务器对用户, 域名, 机器码的签名
        /// </summary>
        public static bool IsAuthorized(string user, string domain, string machine, string serial)
        {
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(machine) || string.IsNullOrEmpty(serial))
            {
                return false;
            }
            if (!string.Equals(machine.Trim(), GetMachineCode(), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string hex = serial.Replace("-", "").Trim();
            if (hex.Length != ServerKeyModulus.Length * 2)
            {
                return false;
            }
            byte[] signature = new byte[ServerKeyModulus.Length];
            for (int i = 0; i < signature.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out signature[i]))
                {
                    return false;
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(user.Trim() + "|" + domain.Trim().ToLowerInvariant() + "|" + machine.Trim().ToUpperInvariant());
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = ServerKeyModulus, Exponent = new byte[] { 1, 0, 1 } });
                try
                {
                    return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), signature);
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
        }

        // 2048-bit odd number from SHA-256 of fixed texts: nobody knows its factors, so nobody can sign.
        private static byte[] StandInModulus()
        {
            byte[] modulus = new byte[256];
            using (SHA256 sha = SHA256.Create())
            {
                for (int i = 0; i < 8; i++)
                {
                    sha.ComputeHash(Encoding.ASCII.GetBytes("licence server public key stand-in " + i)).CopyTo(modulus, i * 32);
                }
            }
            modulus[0] |= 0x80;
            modulus[255] |= 0x01;
            return modulus;
        }
    }
}
