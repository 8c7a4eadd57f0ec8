/*
 * Holds all bbs_typelist rows in a shared cache, ordered by pid and then btid, both ascending.
 * GetAll loads the list once under a fixed key, GetModel searches it in memory, and each delete,
 * add or update writes to the database before calling ClearCache so the next GetAll reloads.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using GALVATRA.Pager;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRABbsTypeList : GALVATRABase
    {
        #region 缓存节点集
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到信息列表
        /// </summary>
        public SourceList<bbs_typelist> GetAll()
        {
            // This key must match the one in ClearCache exactly.
            string cacheKey = "/IXROTROV26/YBBBBSTypeList";
            object list = cacheService.RetrieveObject(cacheKey);
            if (list == null)
            {
                list = DbSession.Default.From<bbs_typelist>()
                                        .OrderBy(bbs_typelist._.pid.Asc & bbs_typelist._.btid.Asc)
                                        .ToList();
                cacheService.AddObject(cacheKey, list, 0);
            }
            return (SourceList<bbs_typelist>)list;
        }

        /// <summary>
        /// 清除静态缓存
        /// </summary>
        public void ClearCache()
        {
            string cacheKey = "/IXROTROV26/YBBBBSTypeList";
            cacheService.RemoveObject(cacheKey);
        }

        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public bbs_typelist GetModel(int id)
        {
            // Returns null when the cached list holds no matching btid.
            return ((List<bbs_typelist>)GetAll()).Find(p => p.btid == id);
        }
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<bbs_typelist>(bbs_typelist._.btid == id);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // e.g. 3,4 deletes both rows, and the cache is cleared afterwards.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<bbs_typelist>(bbs_typelist._.btid.In(id));
            ClearCache();
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(bbs_typelist model)
        {
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(bbs_typelist model)
        {

            // Calling Attach before Save marks this as an update rather than the insert done in
            // Add.
            model.Attach();
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }


        #endregion
    }
}
