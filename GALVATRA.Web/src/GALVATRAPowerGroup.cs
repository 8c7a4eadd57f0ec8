/*
 * Serves admin permission groups from one cached list sorted by id. Every add, update or batch
 * delete writes to the database and then removes the cache entry, so the next GetAll reloads the
 * table.
 */
using System.Data;
using System.Linq;
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    public class GALVATRAPowerGroup:GALVATRABase
    {
        /// <summary>
        /// Fetched once per instance; GetAll and ClearCache must use the same fixed key with it.
        /// </summary>
        RALDENO.Common.GALVATRACache cacheService=RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到权限组集合列表
        /// </summary>
        public MySoft.Data.SourceList<GALVATRA.Model.admin_powergroup> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRAPowerGroup";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // Loaded once and kept until ClearCache, so GetModel and GetPowerName search
                // memory, not the database.
                objModel = DbSession.Default.From<admin_powergroup>().OrderBy(admin_powergroup._.id.Asc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (MySoft.Data.SourceList<GALVATRA.Model.admin_powergroup>)objModel;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRAPowerGroup";
            cacheService.RemoveObject(cachekey);
        }

        /// <summary>
        /// 根据id得到一个权限组实体
        /// </summary>
        public GALVATRA.Model.admin_powergroup GetModel(int id)
        {
            return GetAll().Find(P => P.id == id);
        }
        /// <summary>
        /// 得到角色名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetPowerName(int id)
        {
            GALVATRA.Model.admin_powergroup modelLM = GetModel(id);
            // Returns an empty string rather than null when no group has this id.
            return modelLM != null ? modelLM.powername : string.Empty;
        }
        /// <summary>
        /// 添加权限组
        /// </summary>
        /// <param name="model">权限组实体</param>
        /// <returns>返回成功或者失败</returns>
        public int Add(GALVATRA.Model.admin_powergroup model)
        {
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 更新权限组
        /// </summary>
        /// <param name="model">权限组实体</param>
        /// <returns></returns>
        public int Update(GALVATRA.Model.admin_powergroup model)
        {
            // Attach is what turns this Save into an update; Add saves without it.
            model.Attach();
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 删除权限组
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int Delete(string ids)
        {
            // ids is a comma-separated list, so "3,8" deletes groups 3 and 8 in one statement.
            string[] s = ids.SplitString(",");
            int result = DbSession.Default.Delete<admin_powergroup>(admin_powergroup._.id.In(s));
            ClearCache();
            return result;
        }
    }
}
