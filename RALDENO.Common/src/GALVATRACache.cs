/*
 * One shared cache service over System.Web.HttpRuntime.Cache, which also works outside a web
 * request. Entries stay until removed or flushed; a positive third argument of AddObject gives
 * them an absolute lifetime in minutes (callers pass 0, meaning no expiry).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace RALDENO.Common
{
    public class GALVATRACache
    {
        private static readonly GALVATRACache instance = new GALVATRACache();
        private readonly Cache cache = HttpRuntime.Cache;

        private GALVATRACache()
        {
        }

        /// <summary>
        /// 获取缓存服务实例
        /// </summary>
        public static GALVATRACache GetCacheService()
        {
            return instance;
        }

        public void AddObject(string key, object o)
        {
            AddObject(key, o, 0);
        }

        /// <summary>
        /// 加入缓存; minutes 大于0时为绝对过期分钟数, 0 为不过期
        /// </summary>
        public void AddObject(string key, object o, int minutes)
        {
            // The underlying cache cannot hold null, so a null value just leaves no entry behind.
            if (o == null)
            {
                cache.Remove(key);
                return;
            }
            DateTime expiry = minutes > 0 ? DateTime.Now.AddMinutes(minutes) : Cache.NoAbsoluteExpiration;
            cache.Insert(key, o, null, expiry, Cache.NoSlidingExpiration);
        }

        public object RetrieveObject(string key)
        {
            return cache.Get(key);
        }

        public void RemoveObject(string key)
        {
            cache.Remove(key);
        }

        /// <summary>
        /// 清空全部缓存
        /// </summary>
        public void FlushAll()
        {
            List<string> keys = new List<string>();
            IDictionaryEnumerator e = cache.GetEnumerator();
            while (e.MoveNext())
            {
                keys.Add(e.Key.ToString());
            }
            foreach (string key in keys)
            {
                cache.Remove(key);
            }
        }
    }
}
