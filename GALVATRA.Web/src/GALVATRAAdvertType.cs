/*
 * Caches the full list of advert types and answers lookups from it. GetAll fills the cache on
 * first use with all types ordered by atid descending, and GetModel and GetTypeName search that
 * list in memory. Delete, Add and Update change the database and then drop the cached list through
 * ClearCache, so later reads see the change.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRAAdvertType : GALVATRABase
    {
        #region 缓存节点集
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到信息列表
        /// </summary>
        public SourceList<advert_type> GetAll()
        {
            // This key must equal the one in ClearCache, or writes will leave a stale list behind.
            string cacheKey = "/IXROTROV26/GALVATRAAdvertType";
            object list = cacheService.RetrieveObject(cacheKey);
            if (list == null)
            {
                list = DbSession.Default.From<advert_type>()
                                        .OrderBy(advert_type._.atid.Desc)
                                        .ToList();
                cacheService.AddObject(cacheKey, list, 0);
            }
            return (SourceList<advert_type>)list;
        }

        /// <summary>
        /// 清除静态缓存
        /// </summary>
        public void ClearCache()
        {
            string cacheKey = "/IXROTROV26/GALVATRAAdvertType";
            cacheService.RemoveObject(cacheKey);
        }

        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public advert_type GetModel(int id)
        {
            // Returns null when the cached list has no matching atid, which GetTypeName turns into
            // an empty string.
            return ((List<advert_type>)GetAll()).Find(p => p.atid == id);
        }

        /// <summary>
        /// 得到栏目的名称
        /// </summary>
        public string GetTypeName(int id)
        {
            advert_type model = GetModel(id);
            // Unknown ids give an empty string, never null, so callers can print the result
            // directly.
            if (model == null) return string.Empty;
            return model.adtypename;
        }
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<advert_type>(advert_type._.atid == id);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is comma-separated; e.g. 2,5 deletes both types, and the cache is cleared
            // whatever the row count.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<advert_type>(advert_type._.atid.In(id));
            ClearCache();
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(advert_type model)
        {
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(advert_type model)
        {

            // Calling Attach before Save is the only difference from Add.
            model.Attach();
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }


        #endregion
    }
}
