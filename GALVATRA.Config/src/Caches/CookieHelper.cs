/*
 * Reads and writes the site's cookies on the current request. Every method that takes a cookie
 * name stores or finds the cookie under BaseConfigs.CookieKey(name), so a cookie that a caller
 * builds itself as new HttpCookie(BaseConfigs.CookieKey("Admin")) and hands to AddCookie is read
 * back as GetCookie("Admin", ...). Missing cookies or values read as "".
 */
using System;
using System.Web;
using GALVATRA.Config;
using RALDENO.Common;

namespace GALVATRA.Caches
{
    public static class CookieHelper
    {
        /// <summary>
        /// 读取 Cookie, 不存在时返回 null
        /// </summary>
        public static HttpCookie GetCookies(string name)
        {
            return HttpContext.Current.Request.Cookies[BaseConfigs.CookieKey(name)];
        }

        /// <summary>
        /// 读取 Cookie 的值
        /// </summary>
        public static string GetCookie(string name)
        {
            HttpCookie cookie = GetCookies(name);
            return cookie == null ? "" : cookie.Value ?? "";
        }

        /// <summary>
        /// 读取 Cookie 中某个键的值(AddCookie 写入时已编码)
        /// </summary>
        public static string GetCookie(string name, string key)
        {
            HttpCookie cookie = GetCookies(name);
            return cookie == null ? "" : HttpUtility.UrlDecode(cookie.Values[key] ?? "");
        }

        /// <summary>
        /// 写入会话 Cookie
        /// </summary>
        public static void SetCookie(string name, string value)
        {
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(BaseConfigs.CookieKey(name), value));
        }

        /// <summary>
        /// 写入 Cookie, 保存 hours 小时
        /// </summary>
        public static void SetCookie(string name, string value, int hours)
        {
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(BaseConfigs.CookieKey(name), value) { Expires = DateTime.Now.AddHours(hours) });
        }

        /// <summary>
        /// 设置 Cookie 过期时间(过去的时间即删除该 Cookie)
        /// </summary>
        public static void SetCookie1(string name, DateTime expires)
        {
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(BaseConfigs.CookieKey(name)) { Expires = expires });
        }

        /// <summary>
        /// 写入 Cookie, 到 expires 过期
        /// </summary>
        public static void SetCookie1(string name, string value, DateTime expires)
        {
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(BaseConfigs.CookieKey(name), value) { Expires = expires });
        }

        /// <summary>
        /// 写入调用者建好的 Cookie(名称已由调用者取自 BaseConfigs.CookieKey); 各键的值经 URL 编码,
        /// 值中的 & 与 = 不会拆开 Cookie
        /// </summary>
        public static void AddCookie(HttpCookie cookie)
        {
            foreach (string key in cookie.Values.AllKeys)
            {
                cookie.Values[key] = HttpUtility.UrlEncode(cookie.Values[key]);
            }
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 修改 Cookie 中某个键的值. The value is stored encrypted with the site key, as
        /// GALVATRAPage.EncryptK does, because every reader of an edited key (the admin cookie's
        /// "Lngs") passes it through DecryptK.
        /// </summary>
        public static void Edit(string name, string key, string value)
        {
            HttpCookie cookie = GetCookies(name);
            if (cookie != null)
            {
                cookie.Values[key] = DESEncrypt.Encrypt(value, DESEncrypt.MD5(SiteConfigs.GetConfig().Passwordkey));
                HttpContext.Current.Response.Cookies.Set(cookie);
            }
        }

        /// <summary>
        /// 删除 Cookie
        /// </summary>
        public static void RemoveCookie(string name)
        {
            SetCookie1(name, DateTime.Now.AddDays(-1));
        }
    }
}
