/*
 * Reads and writes custom form field definitions (form_attr rows) and checks proposed field names
 * against JSON tables from GALVATRACommon. GetAll loads the whole table once, ordered by pid and
 * then faid, and keeps it in a shared cache entry under a fixed key. GetModel and the ExistField
 * checks search that in-memory list instead of querying the database. Every write goes to the
 * database first and then calls ClearCache, so the next read reloads fresh rows. The ExistField
 * overloads answer with small integer codes rather than booleans.
 */
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 表单字段属性操作类
    /// </summary>
    public class GALVATRAFormAttr : GALVATRABase
    {
        #region 表单属性
        /// <summary>
        /// 取得所有表单字段属性列表
        /// </summary>
        public SourceList<form_attr> GetAll()
        {
            // The key must match the one in ClearCache exactly, or writes would never evict this
            // list.
            string cacheName = "/IXROTROV26/GALVATRAFormAttr";
            //第1步：从缓存中读取
            object queryObject = cacheService.RetrieveObject(cacheName);
            //第2步：如果缓存中没有，则从数据库中读取
            if (queryObject == null)
            {
                // The whole table is loaded, sorted by pid and then faid, so callers get a stable
                // order without sorting again.
                queryObject = DbSession.Default.From<form_attr>().OrderBy(form_attr._.pid.Asc & form_attr._.faid.Asc).ToList();
                //第3步：将数据源添加到缓存
                cacheService.AddObject(cacheName, queryObject, 0);
            }
            // Every caller receives the same cached list object.
            return (SourceList<form_attr>)queryObject;
        }

        public void ClearCache()
        {
            string cacheName = "/IXROTROV26/GALVATRAFormAttr";
            cacheService.RemoveObject(cacheName);
        }
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public form_attr GetModel(int id)
        {
            // Served from the cached list. It returns null when no row has this faid.
            return GetAll().Find(p => p.faid == id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            // Clearing after the delete makes the next GetAll reload without the removed row.
            int outResult = DbSession.Default.Delete<form_attr>(form_attr._.faid == id);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is a comma-separated list such as "3,7,12". The split values go into one IN
            // clause, so all matching rows are removed in a single statement.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<form_attr>(form_attr._.faid.In(id));
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(form_attr model)
        {
            int outResult = DbSession.Default.Save<form_attr>(model);
            ClearCache();
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(form_attr model)
        {
            // Attach marks the model as an existing row, so Save writes it as an update.
            model.Attach();
            int outResult = DbSession.Default.Save<form_attr>(model);
            ClearCache();
            return outResult;
        }
        #endregion
        /// <summary>
        /// 检查字段是否添加
        /// </summary>
        /// <param name="attrname"></param>
        /// <returns></returns>
        public int ExistField(string attrname)
        {
            // -2 is the default when the name is not found. It becomes 0 when the first column of
            // any row in the FormsqlStr table equals the lowercased name. That column must itself
            // be lowercase to match: "Title" is compared as "title".
            int outResult = -2; //存在字段没有添加
            var jsonstr = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.FormsqlStr());
            for (int i = 0; i < jsonstr.Rows.Count; i++)
            {
                System.Data.DataRow dr = jsonstr.Rows[i];
                if (dr[0].ToString() == attrname.ToLower())
                {
                    outResult = 0;//字段存在
                    break;
                }
            }
            return outResult;
        }
        /// <summary>
        /// 检查字段是否创建
        /// </summary>
        /// <returns></returns>
        public int ExistField(string attrname, int mid)
        {
            int outResult = -2;
            // The JSON-table result is taken first and then overridden. Example: if the name is
            // absent from the table (-2) but the cached list has a row with fgid equal to mid and
            // the same name ignoring case, the result is -1.
            outResult = ExistField(attrname);
            var form_attrbase = GetAll().FindAll(p => p.fgid == mid && p.attrname.ToLower() == attrname.ToLower());
            if (form_attrbase.Count > 0)
            {
                outResult = -1;
            }
            return outResult;
        }
        /// <summary>
        /// 检查字段是否存在
        /// </summary>
        /// <param name="attrname"></param>
        /// <param name="inputtype"></param>
        /// <returns></returns>
        public int ExistField(string attrname, string inputtype)
        {
            // The code finds the FormType row whose Key equals inputtype. It then scans the
            // FormsqlStr rows for one whose Key matches attrname ignoring case. The first such row
            // decides the result: 1 when its Alter value equals the input type's Alter, otherwise
            // 0.
            var jsonstr = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
            var jsonsql = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.FormsqlStr());
            for (int i = 0; i < jsonstr.Rows.Count; i++)
            {
                System.Data.DataRow dr = jsonstr.Rows[i];
                if (dr["Key"].ToString() == inputtype)
                {
                    for (int t = 0; t < jsonsql.Rows.Count; t++)
                    {
                        System.Data.DataRow dc = jsonsql.Rows[t];
                        if (dr["Alter"].ToString() == dc["Alter"].ToString() && dc["Key"].ToString().ToLower() == attrname.ToLower())
                        {
                            return 1;
                        }
                        if (dr["Alter"].ToString() != dc["Alter"].ToString() && dc["Key"].ToString().ToLower() == attrname.ToLower())
                        {
                            return 0;
                        }
                    }
                }
            }
            // Fallback to saved fields, compared without regard to case.
            var attrlist = GetAll().Find(p => p.attrname.ToLower() == attrname.ToLower());
            if (attrlist != null)
            {
                return attrlist.inputtype == inputtype ? 1 : 0;
            }
            // -1 means the name appears in neither the JSON table nor the saved fields.
            return -1;
        }

        /// <summary>
        /// A cache service instance created for each object. All entries share the same key names,
        /// so ClearCache from any instance evicts the list.
        /// </summary>
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
    }
}
