/*
 * Serves advert rows from a shared cache and keeps that cache in line with the database. GetAll
 * loads every advert once, ordered by pid ascending and then adid descending, and stores the list
 * under a fixed key; GetModel searches that cached list instead of querying. Each delete, add and
 * update writes to the database first and then calls ClearCache, so the next GetAll reloads fresh
 * rows.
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
    public class GALVATRAAdvert : GALVATRABase
    {
        #region 缓存节点集
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到信息列表
        /// </summary>
        public SourceList<advert> GetAll()
        {
            // The same key string appears in ClearCache, and the two must match or clearing will
            // not remove the cached list.
            string cacheKey = "/IXROTROV26/GALVATRAAdvert";
            object list = cacheService.RetrieveObject(cacheKey);
            if (list == null)
            {
                list = DbSession.Default.From<advert>()
                                        .OrderBy(advert._.pid.Asc & advert._.adid.Desc)
                                        .ToList();
                cacheService.AddObject(cacheKey, list, 0);
            }
            return (SourceList<advert>)list;
        }

        /// <summary>
        /// 清除静态缓存
        /// </summary>
        public void ClearCache()
        {
            string cacheKey = "/IXROTROV26/GALVATRAAdvert";
            cacheService.RemoveObject(cacheKey);
        }

        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public advert GetModel(int id)
        {
            // List.Find returns null when no advert in the cached list has this adid.
            return ((List<advert>)GetAll()).Find(p => p.adid == id);
        }
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<advert>(advert._.adid == id);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is comma-separated; e.g. 2,6 removes both adverts, and the cache is cleared
            // afterwards whatever the row count.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<advert>(advert._.adid.In(id));
            ClearCache();
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(advert model)
        {
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(advert model)
        {

            // Attach is what separates this from Add, which calls Save without it.
            model.Attach();
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }


        #endregion



    }
}
