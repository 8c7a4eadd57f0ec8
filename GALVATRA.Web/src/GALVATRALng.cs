/*
 * Manages the list of site languages (lng rows) through a cached, ordered list. Adding a language
 * also seeds its strings: after the save, GALVATRALngPack.CopyLng duplicates every "cn" string row
 * under the new language code. The Exist checks query the database and answer with the strings
 * "true" or "false".
 */
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// Every write ends with ClearCache, so GetAll and GetModel see the change on their next call.
    /// </summary>
    public class GALVATRALng : GALVATRABase
    {
        #region 系统语言包列表
        /// <summary>
        /// 取得所有系统语言列表
        /// </summary>
        public SourceList<lng> GetAll()
        {
            string cacheName = "/IXROTROV26/GALVATRALng";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // Ordered by pid and then id, and held in the cache until a write clears it.
                queryObject = DbSession.Default.From<lng>().OrderBy(lng._.pid.Asc & lng._.id.Asc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            return (SourceList<lng>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRALng";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public lng GetModel(int id)
        {
            // Returns null when no cached language has this id.
            return GetAll().Find(p => p.id == id);
        }

        #endregion
        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(lng model)
        {
            // The row is saved and the cache cleared before the strings are copied. The new
            // language's LNG code is passed to CopyLng, so its pack starts as a copy of the "cn"
            // strings.
            int outResult = DbSession.Default.Save<lng>(model);
            ClearCache();
            new GALVATRALngPack().CopyLng(model.LNG);
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(lng model)
        {
            // Attach marks the row as existing so that Save issues an update. Only the language
            // row changes; its string pack is left alone.
            model.Attach();
            int outResult = DbSession.Default.Save<lng>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // Deletes only lng rows in a single IN clause. The language string rows are not
            // touched here.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<lng>(lng._.id.In(id));
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 检查是否已语言存在
        /// </summary>
        public string ExistLng(string name)
        {
            // The answer is inverted: "false" means the name is already taken, and "true" means it
            // is free to use.
            if (DbSession.Default.Exists<lng>(lng._.LNG == name))
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }
        /// <summary>
        /// 检查是否已语言包存在
        /// </summary>
        public string ExistLngPath(string name)
        {
            // Only rows with ispack equal to 1 and the same packname count, so a matching name on
            // a row with ispack 0 still yields "true".
            if (DbSession.Default.Exists<lng>(lng._.ispack == 1 & lng._.packname == name))
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }

        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
