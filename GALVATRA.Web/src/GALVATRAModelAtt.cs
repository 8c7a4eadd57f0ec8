/*
 * Keeps the model-field table as one cached list and answers lookups from it. Every add, update or
 * delete goes to the database and then drops the cache entry, so the next read reloads it. The
 * ExistField overloads check a proposed field name against reserved document columns parsed from
 * JSON and against fields already defined, and they return integer codes rather than booleans.
 */
using System;
using System.Data;
using System.Linq;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Plugin;
using GALVATRA.Caches;

namespace GALVATRA.Web
{
    public class GALVATRAModelAtt : GALVATRABase
    {
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        public MySoft.Data.SourceList<GALVATRA.Model.model_att> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRAModelAtt";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // Rows are sorted by pid, then aid, and the same list is handed out until
                // ClearCache runs.
                objModel = DbSession.Default.From<model_att>().OrderBy(model_att._.pid.Asc & model_att._.aid.Asc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (MySoft.Data.SourceList<GALVATRA.Model.model_att>)objModel;
        }
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRAModelAtt";
            cacheService.RemoveObject(cachekey);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public GALVATRA.Model.model_att GetModel(int id)
        {
            // Searches the cached list only, returning null when no field has this aid.
            return GetAll().Find(p => p.aid == id);
        }

        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<model_att>(model_att._.aid == id);
            ClearCache();
            return result;
        }

        public int Delete(string ids)
        {
            string[] strArray = StringArray.SplitString(ids, ",");
            int result = DbSession.Default.Delete<model_att>(GALVATRA.Model.model_att._.aid.In(strArray));
            ClearCache();
            return result;
        }

        public int Add(model_att model)
        {
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        public int Update(model_att model)
        {
            // Attach is the only step that separates Update from Add, which saves without it.
            model.Attach();
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        public int ExistField(string attrname)
        {
            // Stays -2 unless a reserved column matches, in which case it becomes 0.
            int result = -2;
            DataTable dataTable = GALVATRAJson.Json2Dtb(GALVATRACommon.DocumentsqlStr());
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = dataTable.Rows[i];
                // Only the first column is compared, and it is compared against the lower-cased
                // name, so a stored value with capitals never matches.
                if (dataRow[0].ToString() == attrname.ToLower())
                {
                    result = 0;
                    break;
                }
            }
            return result;
        }

        public int ExistField(string attrname, int mid)
        {
            int result = -2;
            result = ExistField(attrname);
            // This match is case-insensitive within one model, and -1 overrides the 0 or -2 from
            // the reserved check, so a name that is both reserved and already defined gives -1.
            var coll = GetAll().FindAll(p => p.mid == mid && p.attrname.ToLower() == attrname.ToLower());
            if (coll.Count > 0)
            {
                result = -1;
            }
            return result;
        }

        public int ExistField(string attrname, string inputtype)
        {
            DataTable dataTable1 = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
            DataTable dataTable2 = GALVATRAJson.Json2Dtb(GALVATRACommon.DocumentsqlStr());
            for (int i = 0; i < dataTable1.Rows.Count; i++)
            {
                DataRow dataRow1 = dataTable1.Rows[i];
                if (!(dataRow1["Key"].ToString() != inputtype))
                {
                    for (int j = 0; j < dataTable2.Rows.Count; j++)
                    {
                        DataRow dataRow2 = dataTable2.Rows[j];
                        // A reserved column with this name returns 1 when its Alter equals the
                        // form type's and 0 when it differs; the first match decides.
                        if (dataRow1["Alter"].ToString() == dataRow2["Alter"].ToString())
                        {
                            if (dataRow2["Key"].ToString().ToLower() == attrname.ToLower())
                            {
                                return 1;
                            }
                        }
                        else if (dataRow2["Key"].ToString().ToLower() == attrname.ToLower())
                        {
                            return 0;
                        }
                    }
                }
            }
            // Compares the stored name with the given name ignoring case, returning
            // 1 for the same input type, 0 for a different one, -1 when unknown.
            var list = GetAll().Find(p => p.attrname.ToLower() == attrname.ToLower());
            if (list != null)
            {
                return list.inputtype == inputtype ? 1 : 0;
            }
            return -1;
        }
    }
}
