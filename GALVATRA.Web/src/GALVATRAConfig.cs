using MySoft.Data;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// GALVATRAConfig
    /// </summary>
    public class GALVATRAConfig : GALVATRA.Web.GALVATRABase
    {
        public SourceList<config> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRAConfig";
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            object objModel = cache.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = DbSession.Default.From<config>().OrderBy(config._.groupid.Asc & config._.pid.Asc & config._.id.Asc).ToList();
                cache.AddObject(cachekey, objModel);
            }
            return (SourceList<config>)objModel;
        }

        /// <summary>
        /// 获取组数
        /// </summary>
        public int GetDis()
        {
            return DbSession.Default.From<config>().Select(config._.groupid).Distinct().ToList().Count;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRAConfig";
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            cache.RemoveObject(cachekey);
            cache.RemoveObject(cachekey + "callstyle");
            cache.RemoveObject(cachekey + "isimcall");
            cache.RemoveObject(cachekey + "isclose");
            cache.RemoveObject(cachekey + "homelng");
            cache.RemoveObject(cachekey + "ishtml");
            cache.RemoveObject(cachekey + "iscaching");
            cache.RemoveObject(cachekey + "isrewrite");
            cache.RemoveObject(cachekey + "cachetime");
            cache.RemoveObject(cachekey + "istemplatecaching");
            cache.RemoveObject(cachekey + "templatecachetime");
            cache.RemoveObject(cachekey + "templatesfileex");
            cache.RemoveObject(cachekey + "iswap");
            cache.RemoveObject(cachekey + "domain");
            cache.RemoveObject(cachekey + "memisclose");
        }

        /// <summary>
        /// 根据类型获取
        /// </summary>
        public System.Collections.Generic.List<config> FindByGroupId(int id)
        {
            return GetAll().FindAll(p => p.groupid == id);
        }

        /// <summary>
        /// 更新配置值
        /// </summary>
        /// <returns></returns>
        public bool UpdateconfigInfo(string value, string where)
        {
            return DbSession.Default.Update<config>(config._.value.Set(value), config._.valname == where) > 0;
        }

        /// <summary>
        /// 呼叫样式
        /// </summary>
        public string callstyle()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigcallstyle";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("call_style");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 域名
        /// </summary>
        public string domain()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigdomain";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("domain");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 是否在线交谈
        /// </summary>
        public string isimcall()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigisimcall";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_imcall");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 是否关闭网站
        /// </summary>
        public string isclose()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigisclose";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_close");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 首页默认语言
        /// </summary>
        public string home_lng()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfighomelng";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("home_lng");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 是否静态化
        /// </summary>
        public string is_html()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigishtml";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_html");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 是否数据库缓存
        /// </summary>
        public string is_caching()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigiscaching";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_caching");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 是否隐藏文件
        /// </summary>
        public string is_rewrite()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigisrewrite";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_rewrite");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 数据库缓存时间分
        /// </summary>
        public int cache_time()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigcachetime";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("cache_time").ToInt();
                cache.AddObject(key, val);
            }
            return (int)val;
        }


        /// <summary>
        /// 是否手机浏览
        /// </summary>
        public int is_wap()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigiswap";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_wap").ToInt();
                cache.AddObject(key, val);
            }
            return (int)val;
        }

        /// <summary>
        /// 网站会员全局开关
        /// </summary>
        public int mem_isclose()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigmemisclose";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("mem_isclose").ToInt();
                cache.AddObject(key, val);
            }
            return (int)val;
        }

        /// <summary>
        /// 是否模板缓存
        /// </summary>
        public string is_templatecaching()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigistemplatecaching";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("is_templatecaching");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        /// <summary>
        /// 模板缓存时间
        /// </summary>
        public int templatecache_time()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigtemplatecachetime";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("templatecache_time").ToInt();
                cache.AddObject(key, val);
            }
            return (int)val;
        }

        /// <summary>
        ///  可编辑的文件扩展名
        /// </summary>
        public string templates_fileex()
        {
            RALDENO.Common.GALVATRACache cache = RALDENO.Common.GALVATRACache.GetCacheService();
            string key = "/IXROTROV26/GALVATRAConfigtemplatesfileex";
            object val = cache.RetrieveObject(key);
            if (val == null)
            {
                val = GetValName("templates_fileex");
                cache.AddObject(key, val);
            }
            return (string)val;
        }

        public string GetValName(string name)
        {
            config model = GetAll().Find(p => p.valname == name);
            return model != null ? model.value : string.Empty;
        }

        public string GetTextName(string name, string type)
        {
            config model = GetAll().Find(p => p.valname == name);
            if (model == null)
                return string.Empty;

            string strArrary = model.bottonname;
            string[] tempArray = StringArray.SplitString(strArrary, ",");
            foreach (string[] strArray1 in from strArray in tempArray
                                           select StringArray.SplitString(strArray, "|") into tempArray1
                                           where tempArray1[0] == model.value
                                           select tempArray1)
            {
                return strArray1[1];
            }
            return string.Empty;
        }
    }
}
