/*
 * Gives access to the model table through one cached list sorted by mid. GetModel searches that
 * list in memory, and ClearCache removes it under cachemodelkey so the next GetAll reloads it.
 */
using System.Collections.Generic;
using PWMIS.DataMap.Entity;
using GALVATRA.Entity;
using RALDENO.Common;


namespace GALVATRA.BLL
{
    /// <summary>
    /// 模型
    /// </summary>
    public class modelBIZ
    {
        GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 获取所有数据
        /// </summary>
        public List<GALVATRA.Entity.model> GetAll()
        {
            string cachekey = BIZUtils.cachemodelkey;//缓存的Key

            // On a miss, the table is queried and stored; later calls use the cached list until
            // ClearCache.
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                var model = new model();
                OQL o = OQL.From(model)
                   .Select("*")
                   .OrderBy(model.mid, "asc")
                   .END;
                 objModel = EntityQuery<GALVATRA.Entity.model>.QueryList(o, BIZUtils.ado);
                 cacheService.AddObject(cachekey, objModel);
            }
            return (List<GALVATRA.Entity.model>)objModel;    
        }

        /// <summary>
        /// 根据ID返回model
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GALVATRA.Entity.model GetModel(int id)
        {
          
            // Searches the cached list by mid.
            return GetAll().Find(p => p.mid == id);
        }  
        /// <summary>
        /// 清除模型缓存
        /// </summary>
        /// <returns></returns>
        public void ClearCache()
        {
            string cachekey = BIZUtils.cachemodelkey;//缓存的Key
            cacheService.RemoveObject(cachekey);//移除总对象的Key
        }
    }
}
