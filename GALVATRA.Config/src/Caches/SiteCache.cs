/*
 * Keeps objects in the application's cache (HttpRuntime.Cache), which also exists outside a web
 * request.
 */
using System;
using System.Web;

namespace GALVATRA.Caches
{
    public static class SiteCache
    {
        /// <summary>
        /// 读取缓存, 不存在时返回 null
        /// </summary>
        public static object Get(string key)
        {
            return HttpRuntime.Cache[key];
        }

        /// <summary>
        /// 删除缓存, 返回是否有该项
        /// </summary>
        public static bool Remove(string key)
        {
            return HttpRuntime.Cache.Remove(key) != null;
        }

        /// <summary>
        /// 保存缓存(不过期), 返回保存的值
        /// </summary>
        public static object SCache(string key, object value)
        {
            HttpRuntime.Cache.Insert(key, value);
            return value;
        }

        /// <summary>
        /// 保存缓存, 到 absoluteExpiration 过期(slidingExpiration 为 TimeSpan.Zero)
        /// </summary>
        public static void SetCache(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            HttpRuntime.Cache.Insert(key, value, null, absoluteExpiration, slidingExpiration);
        }
    }
}
