/*
 * Keeps the page-template table as one cached list sorted by tmid, and lookups read that list.
 * Add, Update and both Delete overloads write to the database and then remove the cache entry, so
 * the next GetAll reloads.
 */
using System.Linq;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRATemplates : GALVATRABase
    {
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到模板集合
        /// </summary>
        public MySoft.Data.SourceList<GALVATRA.Model.templates> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRATemplates";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // Loaded once, and the same list is returned to every caller until ClearCache.
                objModel = DbSession.Default.From<templates>().OrderBy(templates._.tmid.Asc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (MySoft.Data.SourceList<GALVATRA.Model.templates>)objModel;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRATemplates";
            cacheService.RemoveObject(cachekey);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public GALVATRA.Model.templates GetModel(int id)
        {
            // Returns null when no cached template has this id.
            return GetAll().Find(p => p.tmid == id);
        }

        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<templates>(templates._.tmid == id);
            ClearCache();
            return result;
        }

        public int Delete(string ids)
        {
            string[] s = ids.SplitString(",");
            // ids is a comma-separated list of tmid values, all deleted in one statement.
            int result = DbSession.Default.Delete<templates>(templates._.tmid.In(s));
            ClearCache();
            return result;
        }

        public int Add(templates model)
        {
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        public int Update(templates model)
        {
            // Attach is what makes this Save an update rather than the plain save that Add does.
            model.Attach();
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }
    }
}
