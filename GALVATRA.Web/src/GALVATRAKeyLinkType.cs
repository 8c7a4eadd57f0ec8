/*
 * Manages keyword link types (keylink_type rows) with the same cache-then-database pattern as the
 * link class. The list is cached under its own key and sorted by ktid, highest first. Writes hit
 * the database and then evict that key, so the next GetAll reloads the full table.
 */
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 键值链接操作类
    /// </summary>
    public class GALVATRAKeyLinkType : GALVATRABase
    {
        public SourceList<keylink_type> GetAll()
        {
            // A separate key from the keyword-link list, so clearing one list leaves the other
            // cached.
            string cacheName = "/IXROTROV26/GALVATRAKeyLinkType";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // Sorting by descending ktid puts the highest ids first. For ids 1, 2 and 3, the
                // list is 3, 2, 1.
                queryObject = DbSession.Default.From<keylink_type>().OrderBy(keylink_type._.ktid.Desc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            return (SourceList<keylink_type>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRAKeyLinkType";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public keylink_type GetModel(int id)
        {
            // A lookup in the cached list. It returns null if the ktid is unknown.
            return GetAll().Find(p => p.ktid == id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            int outResult = DbSession.Default.Delete<keylink_type>(keylink_type._.ktid == id);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // For example, "2,5" becomes IN (2,5), so one statement removes both types.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<keylink_type>(keylink_type._.ktid.In(id));
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(keylink_type model)
        {
            int outResult = DbSession.Default.Save<keylink_type>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(keylink_type model)
        {
            // Attach is required so that Save updates the existing row instead of inserting.
            model.Attach();
            int outResult = DbSession.Default.Save<keylink_type>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// The cache service shared with ClearCache. Evicting through any instance affects all
        /// readers.
        /// </summary>
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
