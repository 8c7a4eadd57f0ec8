/*
 * Gives cached access to the model table. GetAll keeps all rows, ordered by mid, under one cache
 * key, and GetModel and GetModelName search that list. Add, Update and Delete clear the key after
 * writing so the next read reloads from the database.
 */
using System.Data;
using GALVATRA.Model;
using MySoft.Data;
namespace GALVATRA.Web
{
    /// <summary>
    /// 模式模型
    /// </summary>
    public class GALVATRAModel : GALVATRABase
    {
        private RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 根据全部模式模型获取列表
        /// </summary>
        /// <returns>Model.SourceList返回model列表</returns>
        public SourceList<GALVATRA.Model.model> GetAll()
        {
            string key = "/IXROTROV26/GALVATRAModel";
            object cacheobj = cacheService.RetrieveObject(key);
            // Only a cache miss queries the database; otherwise the cached list is returned.
            if (cacheobj == null)
            {
                cacheobj = DbSession.Default.From<GALVATRA.Model.model>().OrderBy(model._.mid.Asc).ToList();
                cacheService.AddObject(key, cacheobj, 0);
            }
            return (SourceList<model>)cacheobj;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string key = "/IXROTROV26/GALVATRAModel";
            cacheService.RemoveObject(key);
        }

        /// <summary>
        /// 根据编号获取model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>model</returns>
        public GALVATRA.Model.model GetModel(int id)
        {
            return GetAll().Find(p => p.mid == id);
        }

        /// <summary>
        /// 根据编号获取模型名称
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>模型名称</returns>
        public string GetModelName(int id)
        {
            // An unknown id gives an empty string instead of null.
            GALVATRA.Model.model model = GetModel(id);
            if (model != null)
                return model.modelname;
            else
                return string.Empty;
        }
           


        /// <summary>
        /// 根据编号删除model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>影响的行数</returns>
        public int Delete(int id)
        {
            int l = DbSession.Default.Delete<GALVATRA.Model.model>(model._.mid == id);
            // The cache is cleared after the write so a later GetAll rereads the table.
            ClearCache();
            return l;
        }

        /// <summary>
        /// 根据model增加一条记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Add(GALVATRA.Model.model model)
        {
            int l = DbSession.Default.Save<GALVATRA.Model.model>(model);
            ClearCache();
            return l;
        }

        /// <summary>
        /// 根据model更新记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Update(GALVATRA.Model.model model)
        {
            // Attach marks the entity as existing so Save updates it instead of inserting a new
            // row.
            model.Attach();
            int l = DbSession.Default.Save<GALVATRA.Model.model>(model);
            ClearCache();
            return l;
        }
    }

}
