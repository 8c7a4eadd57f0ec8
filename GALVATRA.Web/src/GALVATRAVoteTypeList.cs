/*
 * Keeps the poll type list in one cache entry: on a miss, GetAll loads every vote_typelist row
 * ordered by pid then vtid and stores it, and GetModel searches that cached list. Every delete,
 * add and update writes to the database first and then calls ClearCache, so the next GetAll
 * reloads.
 */
using System.Data;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Caches;
using System.Collections.Generic;

namespace GALVATRA.Web
{
    public class GALVATRAVoteTypeList : GALVATRABase
    {
        #region  获取信息类型列表缓存存根

        GALVATRACache cacheService = GALVATRACache.GetCacheService();

        /// <summary>
        /// 获取所有列表数据
        /// </summary>
        /// <returns>List<vote_typelist></returns>
        public SourceList<vote_typelist> GetAll()
        {
            // GetAll and ClearCache must use this same key, or writes would leave the cached list
            // stale.
            string cachekey = "/IXROTROV26/GALVATRAVoteTypeList";
            object objCache = cacheService.RetrieveObject(cachekey);
            if (objCache == null)
            {
                objCache = DbSession.Default.From<vote_typelist>().OrderBy(vote_typelist.@_.pid.Asc& vote_typelist.@_.vtid.Asc).ToList();
                cacheService.AddObject(cachekey, objCache);
            }
            return (SourceList<vote_typelist>)objCache;
        }

        /// <summary>
        /// 清空所有列表数据缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRAVoteTypeList";
            cacheService.RemoveObject(cachekey);
        }

        public vote_typelist GetModel(int id)
        {

            // Searches the cached list, so it sees database changes only after ClearCache has run.
            return GetAll().Find(p=>p.vtid==id);
        }

        #endregion

        #region  获得数据列表



	/// <summary>
	/// 删除一条记录
	/// </summary>
	/// <param name="id">对象编号</param>
	public  int Delete(int id)
	{
           int eft= DbSession.Default. Delete<vote_typelist>(vote_typelist.@_.vtid==id);  
           ClearCache();
		return eft;
	}


	/// <summary>
	/// 删除多条记录
	/// </summary>
	/// <param name="ids">逗号分隔的对象编号</param>
	public  int Delete(string ids)
	{
        string[] vs=StringArray.SplitString(ids,",");
        // Deletes every vtid in the comma-separated list in one statement, then clears the cache
        // so the removed types stop appearing.
        int eft= DbSession.Default. Delete<vote_typelist>(vote_typelist.@_.vtid.In(vs));  

            ClearCache();
		return eft;
	}

	#region 添加、更新


	/// <summary>
	/// 添加一条栏目数据
	/// </summary>
	public int Add(vote_typelist model)
	{
        int eft = DbSession.Default.Save<vote_typelist>(model);
        ClearCache();
		return eft;
	}

	/// <summary>
	///  更新一条记录
	/// </summary>
	public int  Update(vote_typelist model)
	{
        // Attaching marks this as the update path, while Add saves without it; the cache is
        // cleared afterwards either way.
        model.Attach();
        int eft = DbSession.Default.Save<vote_typelist>(model);
        ClearCache();
		return eft;

	}
	#endregion

    #endregion

    }
}
