/*
 * Licence check. The machine code is derived from this machine (host name, network hardware
 * addresses and processor count). A licence is valid only when its machine code is this machine's
 * and its serial equals the library's keyed hash (HMAC-SHA256) of user, domain and machine code.
 * Serials are issued by the licence server only: nothing here hands one out.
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
        private static readonly byte[] SerialKey = Encoding.ASCII.GetBytes("RALDENO.Common/Licence/7f3a9c2e51b84d06");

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
        /// 授权是否有效: 机器码须为本机, 序列号须与用户, 域名, 机器码相符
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
            byte[] hash;
            using (HMACSHA256 hmac = new HMACSHA256(SerialKey))
            {
                hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(user.Trim() + "|" + domain.Trim().ToLowerInvariant() + "|" + machine.Trim().ToUpperInvariant()));
            }
            StringBuilder expected = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                expected.Append(hash[i].ToString("X2"));
            }
            return string.Equals(serial.Replace("-", "").Trim(), expected.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
