/*
 * Caches calling rows ordered by pid ascending and then cid descending, and answers GetModel from
 * that list; each write clears the cache after changing the database. GetTypeName does not use the
 * table: it maps a type id to display text using the first part of the string returned by
 * GALVATRACommon.CallType.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Caches;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRACalling : GALVATRABase
    {
        #region 缓存节点集
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到信息列表
        /// </summary>
        public SourceList<calling> GetAll()
        {
            // This key must match the one in ClearCache.
            string cacheKey = "/IXROTROV26/GALVATRACalling";
            object list = cacheService.RetrieveObject(cacheKey);
            if (list == null)
            {
                list = DbSession.Default.From<calling>()
                                        .OrderBy(calling._.pid.Asc & calling._.cid.Desc)
                                        .ToList();
                cacheService.AddObject(cacheKey, list, 0);
            }
            return (SourceList<calling>)list;
        }

        /// <summary>
        /// 清除静态缓存
        /// </summary>
        public void ClearCache()
        {
            string cacheKey = "/IXROTROV26/GALVATRACalling";
            cacheService.RemoveObject(cacheKey);
        }

        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public calling GetModel(int id)
        {
            // Returns null when no cached row has this cid.
            return ((List<calling>)GetAll()).Find(p => p.cid == id);
        }
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<calling>(calling._.cid == id);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<calling>(calling._.cid.In(id));
            ClearCache();
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(calling model)
        {
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(calling model)
        {

            model.Attach();
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }


        #endregion
        /// <summary>
        /// 得到名称
        /// </summary>
        public string GetTypeName(int typeid)
        {
            // Only the segment before the first || is used below.
            string[] Ctxt = StringArray.SplitString(GALVATRACommon.CallType(), "||");
            // That segment is parsed as JSON into a table whose first column holds a type id and
            // whose second holds a text key.
            DataTable Call = GALVATRAJson.Json2Dtb(Ctxt[0]);
            for (var i = 0; i < Call.Rows.Count; i++)
            {
                DataRow dr = Call.Rows[i];
                // Example: a row holding 3 and key k matches typeid 3 and returns GetText(k); the
                // first matching row wins.
                if (TypeCon.StrToInt(dr[0].ToString()) == typeid)
                {
                    return GALVATRACommon.GetText(dr[1].ToString());
                }
            }
            // No matching row gives an empty string.
            return string.Empty;
        }
    }
}
