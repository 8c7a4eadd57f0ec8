/*
 * Manages form groups (form_group rows). Reads go through a cached list that holds the whole
 * table, sorted by pid and then fgid. Add, Update and both Delete overloads write to the database
 * first and then drop the cache entry, so the next GetAll reloads. Isexist is the exception: it
 * bypasses the cache and asks the database directly.
 */
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 表单组管理操作类
    /// </summary>
    public class GALVATRAFormGroup : GALVATRABase
    {
        public SourceList<form_group> GetAll()
        {
            // The same literal key is used in ClearCache. Both must stay identical for eviction to
            // work.
            string cacheName = "/IXROTROV26/GALVATRAFormGroup";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // Loaded once per cache lifetime, so later GetModel calls cost no query.
                queryObject = DbSession.Default.From<form_group>().OrderBy(form_group._.pid.Asc & form_group._.fgid.Asc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            return (SourceList<form_group>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRAFormGroup";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public form_group GetModel(int id)
        {
            // Linear search of the cached list. It returns null for an unknown fgid.
            return GetAll().Find(p => p.fgid == id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            int outResult = DbSession.Default.Delete<form_group>(form_group._.fgid == id);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // For example, "4,9" deletes groups 4 and 9 in one IN-clause statement and returns the
            // affected count from Delete.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<form_group>(form_group._.fgid.In(id));
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(form_group model)
        {
            int outResult = DbSession.Default.Save<form_group>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(form_group model)
        {
            // Without Attach the model would be saved as new data instead of updating the existing
            // row.
            model.Attach();
            int outResult = DbSession.Default.Save<form_group>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 检测是否已经存在
        /// </summary>
        public bool Isexist(WhereClip clip)
        {
            // The caller builds the condition, for instance a name match. The query runs against
            // the database, so it also sees rows not yet in the cache.
            return DbSession.Default.Exists<form_group>(clip);
        }

        /// <summary>
        /// Provides the shared cache that GetAll fills and ClearCache empties.
        /// </summary>
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
