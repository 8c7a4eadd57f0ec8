/*
 * Caches the skin list sorted by skid descending, and under a second key the code of the default
 * skin. ClearCache removes both entries, so any write refreshes the default too.
 */
using System.Linq;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRASkin : GALVATRABase
    {
        /// <summary>
        /// 得到模板集合
        /// </summary>
        public MySoft.Data.SourceList<GALVATRA.Model.skin> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRASkin";
            // Each method fetches the cache service itself rather than holding it in a field.
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = DbSession.Default.From<skin>().OrderBy(skin._.skid.Desc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (MySoft.Data.SourceList<GALVATRA.Model.skin>)objModel;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRASkin";
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            cacheService.RemoveObject(cachekey);
            // This is the same key string GetDefault builds, so the two must change together.
            cacheService.RemoveObject(cachekey + "skindefault");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public GALVATRA.Model.skin GetModel(int id)
        {
            return GetAll().Find(p => p.skid == id);
        }

        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<skin>(skin._.skid == id);
            ClearCache();
            return result;
        }

        public int Add(skin model)
        {
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        public int Update(skin model)
        {
            // Attach is what makes this Save an update; Add saves without it.
            model.Attach();
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }
        /// <summary>
        /// 验证模版CODE是否存在
        /// </summary>
        public string CheckCode(string code)
        {
            // Returns the text "true" when no skin has this code and "false" when one does, so it
            // reports whether the code is free.
            return DbSession.Default.Exists<skin>(skin._.code == code) ? "false" : "true";
        }

        public string GetDefault()
        {
            string cachekey = "/IXROTROV26/GALVATRASkinskindefault";
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // The list is sorted by skid descending, so the flagged skin with the highest skid
                // wins.
                var listc = GetAll().Find(p => p.isclass == 1);
                if (listc == null)
                {
                    // With no flagged skin, the site config value default_templates becomes the
                    // default.
                    objModel = new GALVATRAConfig().GetValName("default_templates");
                }
                else
                {
                    objModel = listc.code;
                }
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
    }
}
