/*
 * Reads the site configuration table, each row being a valname with its value. The whole table is
 * queried once and cached as one list under cacheconfigkey, and every lookup (FindByGroupId,
 * GetValName, GetTextName) scans that list in memory. The named getters add a second cache layer,
 * storing each single value under cacheconfigkey plus a suffix. ClearCache removes the list and
 * all twelve per-setting keys, so after UpdateconfigInfo changes a row, ClearCache must be called
 * before readers see the new value.
 */
using System.Collections.Generic;
using System.Linq;
using PWMIS.DataMap.Entity;
using GALVATRA.Entity;
using RALDENO.Common;

namespace GALVATRA.BLL
{
    /// <summary>
    /// 实时系统配置BLL
    /// </summary>
    public class configBIZ
    {
        /// <summary>
        /// 清除缓存的方法
        /// </summary>
        public void ClearCache()
        {
            // Each suffix must match the one its getter uses, which is not always the setting's
            // own name ("homelng" for home_lng, "iswap" for is_wap); a new cached getter needs a
            // matching removal here, or its old value survives a clear.
            string cachekey = BIZUtils.cacheconfigkey;//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            cacheService.RemoveObject(cachekey);//移除总对象的Key
            cacheService.RemoveObject(cachekey + "callstyle");//电话样式的Key
            cacheService.RemoveObject(cachekey + "isimcall");//是否启用及时通讯
            cacheService.RemoveObject(cachekey + "isclose");//是否关闭网站
            cacheService.RemoveObject(cachekey + "homelng");//默认显示语言
            cacheService.RemoveObject(cachekey + "ishtml");//是否启用生成静态
            cacheService.RemoveObject(cachekey + "iscaching");//是否启用缓存
            cacheService.RemoveObject(cachekey + "isrewrite");//是否启用Rewrite
            cacheService.RemoveObject(cachekey + "cachetime");//缓存时间
            cacheService.RemoveObject(cachekey + "istemplatecaching");//是否启用模板缓存
            cacheService.RemoveObject(cachekey + "templatecachetime");//模板缓存时间
            cacheService.RemoveObject(cachekey + "templatesfileex");//模板扩展名
            cacheService.RemoveObject(cachekey + "iswap");//是否支持手机
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>       
        public List<GALVATRA.Entity.config> GetAll()
        {
            string cachekey = BIZUtils.cacheconfigkey;//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            // On a miss, all rows are loaded and cached; later calls return the cached list
            // without touching the database until ClearCache.
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                var isStax = new config();
                // Rows are sorted by groupid, then pid, then id, so FindByGroupId returns each
                // group in pid, id order.
                OQL oql = OQL.From(isStax)
                        .Select("*")
                        .OrderBy(isStax.groupid, "asc")
                        .OrderBy(isStax.pid, "asc")
                        .OrderBy(isStax.id, "asc")
                        .END;
                objModel = EntityQuery<GALVATRA.Entity.config>.QueryList(oql, BIZUtils.ado);
                cacheService.AddObject(cachekey, objModel);
            }
            return (List<GALVATRA.Entity.config>)objModel;
        }

        /// <summary> 
        /// 根据GroupId 获得数据列表
        /// </summary>
        public List<GALVATRA.Entity.config> FindByGroupId(int id)
        {
            // An unknown group gives an empty list, not null.
            return GetAll().FindAll(p => p.groupid == id);
        }

        /// <summary>
        /// Sets the value column on every row whose valname equals where and returns true when at
        /// least one row changed; neither cache layer is cleared here.
        /// </summary>
        public bool UpdateconfigInfo(string value, string where)
        {
            var model = new GALVATRA.Entity.config();
            model.value = value;
            model.valname = where;
            OQL o = OQL.From(model)
                    .Update(model.value)
                    .Where(model.valname)
                    .END;
            return new EntityQuery<GALVATRA.Entity.config>(BIZUtils.ado).ExecuteOql(o) > 0;
        }

        /// <summary>
        /// 根据配置名称获取配置值
        /// </summary>
        /// <param name="name">配置名称</param>
        /// <returns></returns>
        public string GetValName(string name)
        {
            // Find returns the first row with that valname in the sorted list; a missing name
            // gives an empty string.
            GALVATRA.Entity.config mConfig = GetAll().Find(p => p.valname == name);
            return mConfig != null ? mConfig.value : string.Empty;
        }
        /// <summary>
        /// 样式
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetTextName(string name, string type)
        {
            // bottonname holds comma-separated "value|label" pairs, and the label whose value
            // equals the row's current value is returned; e.g. "1|On,0|Off" with value "0" gives
            // "Off", and no match or no row gives "".
            string str = "";
            var model = GetAll().Find(p => p.valname == name);
            if (model != null)
            {
                var bottonname = model.bottonname;
                string[] arr = StringArray.SplitString(bottonname, ",");
                // The loop stops at the first matching pair, so with duplicate values the earlier
                // label wins.
                foreach (string[] strArray1 in from t in arr select StringArray.SplitString(t, "|") into parts where parts[0] == model.value select parts)
                {
                    str = strArray1[1];
                    break;
                }
            }
            return str;
        }
        #region  属性与方法

        /// <summary>
        /// 电话管理样式call_style
        /// </summary>        
        public string callstyle()
        {
            // Because GetValName returns "" rather than null for a missing setting, that empty
            // string is cached too, and it stays until ClearCache even if the row is added later.
            string cachekey = BIZUtils.cacheconfigkey + "callstyle";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("call_style");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }


        /// <summary>
        /// 是否启用及时通讯is_imcall
        /// </summary>       
        public string isimcall()
        {
            string cachekey = BIZUtils.cacheconfigkey + "isimcall";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_imcall");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 是否关闭网站is_close
        /// </summary>       
        public string isclose()
        {
            string cachekey = BIZUtils.cacheconfigkey + "isclose";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_close");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 默认显示语言home_lng
        /// </summary>       
        public string home_lng()
        {
            string cachekey = BIZUtils.cacheconfigkey + "homelng";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("home_lng");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 是否生成静态is_html
        /// </summary>        
        public string is_html()
        {
            string cachekey = BIZUtils.cacheconfigkey + "ishtml";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_html");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 是否启用缓存is_caching
        /// </summary>        
        public string is_caching()
        {
            string cachekey = BIZUtils.cacheconfigkey + "iscaching";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_caching");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 是否启用Rewrite（伪静态)is_rewrite
        /// </summary>        
        public string is_rewrite()
        {
            string cachekey = BIZUtils.cacheconfigkey + "isrewrite";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_rewrite");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 缓存时间cache_time
        /// </summary>        
        public int cache_time()
        {
            string cachekey = BIZUtils.cacheconfigkey + "cachetime";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // The value is converted once and cached as a boxed int, which the cast below
                // unboxes; the same pattern holds for is_wap and templatecache_time.
                objModel = ExpandUtility.ToInt(GetValName("cache_time"));
                cacheService.AddObject(cachekey, objModel);
            }
            return (int)objModel;
        }

        /// <summary>
        /// 是否与手机共享url is_wap
        /// </summary>        
        public int is_wap()
        {
            string cachekey = BIZUtils.cacheconfigkey + "iswap";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // Unlike the other flags, which are cached as raw strings, this one is cached and
                // returned as an int.
                objModel = ExpandUtility.ToInt(GetValName("is_wap"));
                cacheService.AddObject(cachekey, objModel);
            }
            return (int)objModel;
        }
        /// <summary>
        /// 是否启用模板缓存is_templatecaching
        /// </summary>        
        public string is_templatecaching()
        {
            string cachekey = BIZUtils.cacheconfigkey + "istemplatecaching";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("is_templatecaching");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        /// <summary>
        /// 模板缓存时间templatecache_time
        /// </summary>        
        public int templatecache_time()
        {
            string cachekey = BIZUtils.cacheconfigkey + "templatecachetime";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = RALDENO.Common.ExpandUtility.ToInt(GetValName("templatecache_time"));
                cacheService.AddObject(cachekey, objModel);
            }
            return (int)objModel;
        }
        /// <summary>
        /// 模板扩展名templates_fileex
        /// </summary>        
        public string templates_fileex()
        {
            // Raw string value, cached under the suffix "templatesfileex", which ClearCache also
            // removes.
            string cachekey = BIZUtils.cacheconfigkey + "templatesfileex";//缓存的Key
            GALVATRACache cacheService = GALVATRACache.GetCacheService();
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = GetValName("templates_fileex");
                cacheService.AddObject(cachekey, objModel);
            }
            return (string)objModel;
        }
        #endregion
    }
}
