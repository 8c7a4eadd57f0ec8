/*
 * The client IP address of the current request: the first address of X-Forwarded-For when a proxy
 * in front of the site sets it, else the remote address.
 */
using System;
using System.Net;
using System.Web;

namespace RALDENO.Common
{
    public static class IPHelp
    {
        public static string GetIPAddress()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return string.Empty;
            }
            IPAddress address;
            string forwarded = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (!string.IsNullOrEmpty(forwarded))
            {
                string first = forwarded.Split(',')[0].Trim();
                if (IPAddress.TryParse(first, out address))
                {
                    return first;
                }
            }
            string remote = context.Request.ServerVariables["REMOTE_ADDR"];
            if (string.IsNullOrEmpty(remote))
            {
                remote = context.Request.UserHostAddress;
            }
            return remote ?? string.Empty;
        }
    }
}
