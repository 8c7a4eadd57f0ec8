/*
 * Provides the subject list table through one cached list sorted by pid, then sid. GetModel finds
 * a row by sid in that list, and ClearCache drops it under cachesubjectkey so the next GetAll
 * queries the database again.
 */
using System.Collections.Generic;
using System.Data;
using GALVATRA.Entity;
using PWMIS.DataMap.Entity;
using RALDENO.Common;


namespace GALVATRA.BLL
{
    /// <summary>
    /// 专题
    /// </summary>
    public class subjectlistBIZ
    {
        GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        ///  获取所有数据
        /// </summary>
        /// <returns></returns>
        public List<GALVATRA.Entity.subjectlist> GetAll()
        {
            string cachekey = BIZUtils.cachesubjectkey;//缓存的Key
            // Filled only when the cache entry is missing, so edits to the table show only after
            // ClearCache.
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                var model = new subjectlist();
                OQL o = OQL.From(model)
                   .Select("*")
                   .OrderBy(model.pid, "asc")
                   .OrderBy(model.sid, "asc")
                   .END;
                objModel = EntityQuery<GALVATRA.Entity.subjectlist>.QueryList(o, BIZUtils.ado);
                cacheService.AddObject(cachekey, objModel);
            }
            return (List<GALVATRA.Entity.subjectlist>)objModel;
        }
        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <returns></returns>
        public void ClearCache()
        {
            string cachekey = BIZUtils.cachesubjectkey;
            cacheService.RemoveObject(cachekey);
        }  
        #region  基本方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public GALVATRA.Entity.subjectlist GetModel(int id)
        {
          
            // Searches the cached list by sid.
            return GetAll().Find(p => p.sid == id);
        }
        #endregion
    }
}
