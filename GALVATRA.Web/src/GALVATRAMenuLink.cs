/*
 * Gives cached access to menu links. GetAll keeps all menulink rows under one cache key, and
 * GetModel searches that list. Each write clears the key so the next read reloads. DeleteandPid
 * also removes the links filed under the given top-level ids.
 */
using GALVATRA.Model;
using MySoft.Data;
namespace GALVATRA.Web
{
    /// <summary>
    /// 菜单连接
    /// </summary>
    public class GALVATRAMenuLink : GALVATRABase
    {
        private RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 获取菜单连接排序列表
        /// </summary>
        /// <returns></returns>
        public SourceList<GALVATRA.Model.menulink> GetAll()
        {
            string key = "/IXROTROV26/GALVATRAMenuLink";
            object cacheobj = cacheService.RetrieveObject(key);
            if (cacheobj == null)
            {
                // The sort groups links by top-level id, then by parent, then by their own id.
                cacheobj = DbSession.Default.From<GALVATRA.Model.menulink>().OrderBy(menulink._.topmlid.Asc & menulink._.pid.Asc & menulink._.mlid.Asc).ToList();
                cacheService.AddObject(key, cacheobj);
            }
            return (SourceList<menulink>)cacheobj;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string key = "/IXROTROV26/GALVATRAMenuLink";
            cacheService.RemoveObject(key);
        }

        /// <summary>
        /// 根据编号返回菜单连接
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>菜单连接</returns>
        public GALVATRA.Model.menulink GetModel(int id)
        {
            // A null result means no cached link has this id.
            return GetAll().Find(p => p.mlid == id);
        }

        /// <summary>
        /// 根据model增加一条记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>新记录的编号</returns>
        public int Add(GALVATRA.Model.menulink model)
        {
            DbSession.Default.Save<GALVATRA.Model.menulink>(model);
            this.ClearCache();
            // Returns the model's mlid as read after Save, not an affected-row count like the
            // other Add methods in these files.
            return model.mlid;
        }

        /// <summary>
        /// 根据model更新记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Update(menulink model)
        {
            // Attach marks the entity as existing so Save updates it instead of inserting a new
            // row.
            model.Attach();
            int l = DbSession.Default.Save<GALVATRA.Model.menulink>(model);
            ClearCache();
            return l;
        }

        /// <summary>
        /// 根据编号组删除model
        /// </summary>
        /// <param name="ids">编号组，逗号组合起来</param>
        /// <returns>影响的行数</returns>
        public int Delete(string ids)
        {
            string[] id = RALDENO.Common.StringArray.SplitString(ids, ",");
            int l = DbSession.Default.Delete<GALVATRA.Model.menulink>(menulink._.mlid.In(id));
            ClearCache();
            return l;

        }


        /// <summary>
        /// 根据编号组删除model及其下级
        /// </summary>
        /// <param name="ids">编号组，逗号组合起来</param>
        /// <returns>影响的行数</returns>
        public int DeleteandPid(string ids)
        {
            string[] id = RALDENO.Common.StringArray.SplitString(ids, ",");
            // First deletes links whose topmlid is one of the ids, then the ids themselves; the
            // result is the sum of both counts. Links whose pid is in the list but whose topmlid
            // is not are left in place.
            int l = DbSession.Default.Delete<GALVATRA.Model.menulink>(menulink._.topmlid.In(id));
            l += DbSession.Default.Delete<GALVATRA.Model.menulink>(menulink._.mlid.In(id));
            // The cache is cleared once, after both deletes.
            ClearCache();
            return l;

        }

        /// <summary>
        /// 根据编号删除model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>影响的行数</returns>
        public int Delete(int id)
        {
            int l = DbSession.Default.Delete<GALVATRA.Model.menulink>(menulink._.mlid == id);
            ClearCache();
            return l;
        }
    }

}
