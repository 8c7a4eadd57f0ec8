/*
 * Gives cached access to member attribute definitions. GetAll loads every member_attr row, ordered
 * by pid then maid, into the cache under a fixed key and serves later reads from there. GetModel
 * searches that list, and each write clears the key so the next read reloads. The two ExistField
 * overloads check a proposed attribute name first against the built-in member fields listed by
 * MembersqlStr, then against the stored attributes of the current language, and return status
 * codes.
 */
using System;
using System.Data;
using GALVATRA.Model;
using MySoft.Data;
namespace GALVATRA.Web
{
    /// <summary>
    /// 会员属性
    /// </summary>
    public class GALVATRAMemberAtt : GALVATRABase
    {
        private RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 根据全部会员属性为列表
        /// </summary>
        /// <returns>Model.SourceList返回model列表</returns>
        public SourceList<GALVATRA.Model.member_attr> GetAll()
        {
            string key = "/IXROTROV26/GALVATRAMemberAtt";
            object cacheobj = cacheService.RetrieveObject(key);
            // Only a cache miss queries the database.
            if (cacheobj == null)
            {
                cacheobj = DbSession.Default.From<GALVATRA.Model.member_attr>().OrderBy(member_attr._.pid.Asc & member_attr._.maid.Asc).ToList();
                cacheService.AddObject(key, cacheobj);
            }
            return (SourceList<member_attr>)cacheobj;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string key = "/IXROTROV26/GALVATRAMemberAtt";
            cacheService.RemoveObject(key);
        }

        /// <summary>
        /// 根据编号获取model
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GALVATRA.Model.member_attr GetModel(int id)
        { 
            // Searches the cached list, so a row changed in the database by other means is not
            // seen until ClearCache runs.
            return GetAll().Find(p => p.maid == id);
        }

        /// <summary>
        /// 根据编号删除model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>影响的行数</returns>
        public int Delete(int id)
        {
            int l = DbSession.Default.Delete<GALVATRA.Model.member_attr>(member_attr._.maid == id);
            ClearCache();
            return l;

        }

        /// <summary>
        /// 根据编号组删除model
        /// </summary>
        /// <param name="ids">编号组，逗号组合起来</param>
        /// <returns>影响的行数</returns>
        public int Delete(string ids)
        {
            string[] id = RALDENO.Common.StringArray.SplitString(ids, ",");
            int l = DbSession.Default.Delete<GALVATRA.Model.member_attr>(member_attr._.maid.In(id));
            ClearCache();
            return l;

        }

        /// <summary>
        /// 根据model增加一条记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Add(GALVATRA.Model.member_attr model)
        {
            int l = DbSession.Default.Save<GALVATRA.Model.member_attr>(model);
            this.ClearCache();
            return l;
        }

        /// <summary>
        /// 根据model更新记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Update(GALVATRA.Model.member_attr model)
        {
            // Attach marks the entity as existing so Save writes an update rather than an insert.
            model.Attach();
            int l = DbSession.Default.Save<GALVATRA.Model.member_attr>(model);
            ClearCache();
            return l;
        }

        /// <summary>
        /// 判断会员属性是否存在
        /// </summary>
        /// <param name="attrname">管理名</param>
        /// <returns></returns>
        public int ExistField(string attrname)
        {
            // Return codes: 0 when the name is a built-in member field, -1 when a stored attribute
            // of the current language already has it, -2 when neither.
            int restatus = -2;
            DataTable dt = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.MembersqlStr());
            for (int i = 0; i < dt.Rows.Count; i++)
			{
			    DataRow dr = dt.Rows[i];
                // The built-in name in the first column is compared unchanged with the lower-cased
                // input, so "Email" matches a row holding "email" but not one holding "Email".
                if (dr[0].ToString() == attrname.ToLower())
                {
                    restatus = 0;
                    return restatus;
                }
            }
            if (restatus == -2)
            {
                // Here attribute names compare case-insensitively, and only within
                // GALVATRACommon.Lng.
                SourceList<GALVATRA.Model.member_attr> attr = GetAll().FindAll(p => p.attrname.ToLower() == attrname.ToLower() && p.lng == GALVATRACommon.Lng);
                if (attr.Count > 0)
                {
                    restatus = -1;
                }
            }
            return restatus;   
        }

        /// <summary>
        /// 判断会员属性是否存在
        /// </summary>
        /// <param name="attrname">管理名</param>
        /// <param name="inputtype">控件类型</param>
        /// <returns></returns>
        public int ExistField(string attrname, string inputtype)
        {
            // Return codes: 1 when the name exists with a matching control kind, 0 when it exists
            // with a different kind, -1 when it is unknown.
            DataTable dtype = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
            DataTable dt = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.MembersqlStr());
            for (int i = 0; i < dtype.Rows.Count; i++)
			{
                DataRow drtype = dtype.Rows[i];
                // Only the FormType row whose Key equals inputtype is used; its Alter value is
                // then compared with each built-in field's Alter.
                if (drtype["Key"].ToString() != inputtype)
                {
                    continue;
                }
                else
                {
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        // The first built-in field whose Key matches attrname case-insensitively
                        // decides the result: the same Alter gives 1, a different Alter gives 0.
                        if (drtype["Alter"].ToString() == dr["Alter"].ToString() && dr["Key"].ToString().ToLower() == attrname.ToLower())
                        {
                            return 1;
                        }
                        else if (drtype["Alter"].ToString() != dr["Alter"].ToString() && dr["Key"].ToString().ToLower() == attrname.ToLower())
                        {
                            return 0;
                        }
                        else
                        {
                            continue;
                        }
                    } 
                }
			}
            // Reached when no FormType row has this inputtype or no built-in field has this name.
            // The stored attributes of the current language are then checked against their own
            // inputtype.
            member_attr memberinfo = GetAll().Find(p => p.attrname.ToLower() == attrname.ToLower() && p.lng == GALVATRACommon.Lng);
            if (memberinfo != null)
            {
                if (memberinfo.inputtype == inputtype) return 1;
                else return 0;
            }
            else return -1;
        }
    }
}
