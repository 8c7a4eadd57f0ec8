/*
 * Manages keyword links (keylink rows). The whole table is read into a cache entry, ordered by pid
 * and then kid, and lookups by id search that list. Each add, update or delete writes to the
 * database and then calls ClearCache. The next GetAll therefore reloads from the database, which
 * keeps cached readers in step with the table.
 */
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 键值链接操作类
    /// </summary>
    public class GALVATRAKeyLink : GALVATRABase
    {
        public SourceList<keylink> GetAll()
        {
            // The key must stay identical to the one removed in ClearCache.
            string cacheName = "/IXROTROV26/GALVATRAKeyLink";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // Sorting by pid and then kid gives callers a fixed order. Example: rows with pid
                // 0 come before pid 1, and rows with the same pid are ordered by kid.
                queryObject = DbSession.Default.From<keylink>().OrderBy(keylink._.pid.Asc & keylink._.kid.Asc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            return (SourceList<keylink>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRAKeyLink";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public keylink GetModel(int id)
        {
            // Returns null when no cached row has this kid.
            return GetAll().Find(p => p.kid == id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            int outResult = DbSession.Default.Delete<keylink>(keylink._.kid == id);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // All ids from the comma-separated string go into one IN clause, and the number of
            // deleted rows is returned.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<keylink>(keylink._.kid.In(id));
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(keylink model)
        {
            int outResult = DbSession.Default.Save<keylink>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(keylink model)
        {
            // Attach makes Save update the existing kid row instead of adding one.
            model.Attach();
            int outResult = DbSession.Default.Save<keylink>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// Provides the cache that GetAll fills and the write methods clear.
        /// </summary>
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
