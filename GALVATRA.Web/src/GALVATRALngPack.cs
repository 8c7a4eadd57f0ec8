/*
 * Manages language strings (lngpack rows), each keyed by a language code and a keycode. All rows
 * are cached in one list, sorted by pid and then lpid. GetModel and GetLangStr search that list,
 * while Exists asks the database. CopyLng builds a new language's strings by copying every "cn"
 * row inside one transaction. Every write clears the cache afterwards.
 */
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using System.Linq;

namespace GALVATRA.Web
{
    /// <summary>
    /// 语言包操作类
    /// </summary>
    public class GALVATRALngPack : GALVATRABase
    {
        #region 多语言包列表
        /// <summary>
        /// 取得所有系统语言列表
        /// </summary>
        public SourceList<lngpack> GetAll()
        {
            // This key is separate from the language list, so each class evicts only its own data.
            string cacheName = "/IXROTROV26/GALVATRALngPack";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // One list holds the strings of all languages. GetLangStr filters it by language
                // code and keycode.
                queryObject = DbSession.Default.From<lngpack>().OrderBy(lngpack._.pid.Asc & lngpack._.lpid.Asc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            return (SourceList<lngpack>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRALngPack";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public lngpack GetModel(int id)
        {
            return GetAll().Find(p => p.lpid == id);
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool Exists(string keycode,string lng)
        {
            // Checks the database rather than the cache, so rows saved since the last reload are
            // also seen.
            return DbSession.Default.Exists<lngpack>(lngpack._.keycode == keycode & lngpack._.lng == lng);
        }


        /// <summary>
        /// 复制到当前语言
        /// </summary>
        public void CopyLng(string lng)
        {
            // The source rows come from the cached list, and only rows whose lng is exactly "cn"
            // are used.
            var cnlang = GetAll().FindAll(p => p.lng == "cn");
            // Each source row becomes a new lngpack object. It keeps pid, title, keycode, langstr,
            // lockin and typeid, and takes the target language code. lpid is not copied.
            var model = from row in cnlang
                        select new lngpack()
                        {
                            pid = row.pid,
                            lng = lng,
                            title = row.title,
                            keycode = row.keycode,
                            langstr = row.langstr,
                            lockin = row.lockin,
                            typeid = row.typeid
                        };
            //使用中的事务
            var db = DbSession.Default.BeginTrans();
            try
            {
                //执行代码
                foreach (var m in model)
                {
                    // The LINQ query runs lazily, so the new objects are built as this loop enumerates
                    // it.
                    db.Save<lngpack>(m);
                }
                //提交事务
                db.Commit();
            }
            catch
            {
                db.Rollback();
                throw;
            }
            finally
            {
                db.Dispose();
            }
            // The cache is cleared only after the commit, so the next GetAll includes the new
            // language's rows.
            ClearCache();
        }
        #endregion
        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(lngpack model)
        {
            int outResult = DbSession.Default.Save<lngpack>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(lngpack model)
        {
            model.Attach();
            int outResult = DbSession.Default.Save<lngpack>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] id = StringArray.SplitString(ids, ",");
            // A comma-separated list such as "10,11" becomes one IN clause on lpid.
            int outResult = DbSession.Default.Delete<lngpack>(lngpack._.lpid.In(id));
            ClearCache();
            return outResult;
        }
        /// <summary>
        /// 通过keycode拿到语言包内的信息
        /// </summary>
        public string GetLangStr(string lngs, string keycode)
        {
            // Both comparisons are exact and case-sensitive. Example: GetLangStr("en", "home")
            // returns that row's langstr, or an empty string when no "en" row has the keycode
            // "home".
            var queryObject = GetAll().Find(p => p.lng == lngs && p.keycode == keycode);
            return queryObject != null ? queryObject.langstr : string.Empty;
        }

        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
