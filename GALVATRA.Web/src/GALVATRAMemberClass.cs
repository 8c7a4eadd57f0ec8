/*
 * Gives cached access to member ranks. GetAll keeps the member_class rows, ordered by mcid, in the
 * cache under a fixed key, and the lookups search that list. Every write clears the key so the
 * next read reloads from the database. The helper methods turn rank ids into display text.
 */
using System;
using System.Data;
using GALVATRA.Model;
using MySoft.Data;

namespace GALVATRA.Web
{
    /// <summary>
    /// 会员等级
    /// </summary>
    public class GALVATRAMemberClass : GALVATRABase
    {
        private RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();

        /// <summary>
        /// 获取会员等级
        /// </summary>
        /// <returns>Model.SourceList返回model列表</returns>
        public SourceList<GALVATRA.Model.member_class> GetAll()
        {
            string key = "/IXROTROV26/GALVATRAMemberClass";
            // Only a cache miss queries the database; otherwise the cached list is returned.
            object cacheobj = cacheService.RetrieveObject(key);
            if (cacheobj == null)
            {
                cacheobj = DbSession.Default.From<GALVATRA.Model.member_class>().OrderBy(member_class._.mcid.Asc).ToList();
                cacheService.AddObject(key, cacheobj, 0);
            }
            return (SourceList<member_class>)cacheobj;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string key = "/IXROTROV26/GALVATRAMemberClass";
            cacheService.RemoveObject(key);
        }


        /// <summary>
        /// 根据编号获取model
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GALVATRA.Model.member_class GetModel(int id)
        {
            // A null result means no cached rank has this id.
            return GetAll().Find(p => p.mcid == id);
        }

        /// <summary>
        /// 根据编号删除model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>影响的行数</returns>
        public int Delete(int id)
        {
            int l = DbSession.Default.Delete<GALVATRA.Model.member_class>(member_class._.mcid == id);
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
            int l = DbSession.Default.Delete<GALVATRA.Model.member_class>(member_class._.mcid.In(id));
            ClearCache();
            return l;

        }

        /// <summary>
        /// 根据model增加一条记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Add(GALVATRA.Model.member_class model)
        {
            int l = DbSession.Default.Save<GALVATRA.Model.member_class>(model);
            this.ClearCache();
            return l;
        }

        /// <summary>
        /// 根据model更新记录
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>影响的行数</returns>
        public int Update(GALVATRA.Model.member_class model)
        {
            // Attach marks the entity as existing so Save updates it instead of inserting a new
            // row.
            model.Attach();
            int l = DbSession.Default.Save<GALVATRA.Model.member_class>(model);
            ClearCache();
            return l;
        }

        /// <summary>
        /// 获取会员等级权限
        /// </summary>
        /// <param name="ids">会员等级ID组合成的字符串</param>
        /// <returns>会员等级权限</returns>
        public string GetMemberType(string ids)
        {
            // The test needs commas on both sides of the 0. A list written as ",0,3," gives "无限制",
            // while a bare "0" or "0,3" gives "有限制".
            if (ids.Contains(",0,"))
                return "无限制";
            else
                return "有限制";
               
        }

        /// <summary>
        /// 获取会员等级权限
        /// </summary>
        /// <param name="id">会员等级ID</param>
        /// <returns>会员等级权限</returns>
        public string GetMemberType(int id)
        {
            // Id 0 means no restriction, and an id with no matching rank also falls back to the
            // unrestricted text.
            if (id == 0)
                return "无限制";
            else
            {
                GALVATRA.Model.member_class mb = GetModel(id);
                if (mb != null)
                    return mb.rankname;
                else
                    return "无限制";
            }
        }

        /// <summary>
        /// 获取会员等级名称
        /// </summary>
        /// <param name="id">会员等级ID</param>
        /// <returns>返回字符串,如普通会员</returns>
        public string GetMemberName(int id)
        {
            // Returns an empty string for an unknown id, unlike GetMemberType(int), which returns
            // the unrestricted text.
            GALVATRA.Model.member_class mb = GetModel(id);
            if (mb != null)
                return mb.rankname;
            else
                return string.Empty;
        }
    }

}
