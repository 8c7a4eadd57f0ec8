/*
 * Serves language pack strings from one cached list holding the whole table, sorted by pid, then
 * lpid. GetModel, Exists and GetLangStr all search that list in memory, and ClearCache drops it so
 * the next call reloads from the database.
 */
using System.Collections.Generic;
using System.Linq;
using PWMIS.DataMap.Entity;
using GALVATRA.Entity;
using RALDENO.Common;


namespace GALVATRA.BLL
{
    /// <summary>
    /// 语言包表《新生成配置文件》
    /// </summary>
    public class lngpackBIZ
    {
        /// <summary>
        /// Each instance fetches the cache service when it is created and uses it for every call.
        /// </summary>
        GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 清除缓存的方法
        /// </summary>
        public void ClearCache()
        {
            string cachekey = BIZUtils.cachelngpackkey;//缓存的Key
            cacheService.RemoveObject(cachekey);//移除总对象
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>       
        public List<GALVATRA.Entity.lngpack> GetAll()
        {
            string cachekey = BIZUtils.cachelngpackkey;//缓存的Key

            // Loaded once and kept until ClearCache; changes to the table are invisible until
            // then.
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                var model = new lngpack();

                OQL o = OQL.From(model)
                   .Select("*")
                   .OrderBy(model.pid, "asc")
                   .OrderBy(model.lpid, "asc")
                   .END;
                objModel = EntityQuery<GALVATRA.Entity.lngpack>.QueryList(o, BIZUtils.ado);
                cacheService.AddObject(cachekey, objModel);
            }
            return (List<GALVATRA.Entity.lngpack>)objModel;
        }

        public GALVATRA.Entity.lngpack GetModel(int id)
        {

            // Searches the cached list by lpid.
            return GetAll().Find(p => p.lpid == id);
        }


        /// <summary>
        /// 是否存在指定keycode，lng的记录
        /// </summary>
        /// <param name="keycode">键名</param>
        /// <returns></returns>
        public bool Exists(string keycode, string lng)
        {
            // Both keycode and lng must match the same row.
            var m = GetAll().Find(p => p.keycode == keycode && p.lng == lng);
            return m != null;
        }


        /// <summary>
        /// 某种语言文化下指定键名得到的动态语句
        /// </summary>
        /// <param name="lngs">语言文化</param>
        /// <param name="keycode">键名</param>
        /// <returns></returns>
        public string GetLangStr(string lngs, string keycode)
        {
            // A missing lng and keycode pair yields an empty string rather than null, so callers
            // cannot tell it apart from an empty stored string.
            var m = GetAll().Find(p => p.lng == lngs && p.keycode == keycode);
            return m != null ? m.langstr : string.Empty;
        }

    }
}
