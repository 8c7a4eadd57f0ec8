/*
 * Serves the category tree. GetAll loads every category row once, ordered by pid then tid, and
 * keeps that list in the shared GALVATRACache. GetModel, GetName and the child-ID walk then search
 * that cached list in memory. ClearCache drops the same key, so the next GetAll reloads from the
 * database. GetList instead queries the database one level at a time for the current language, and
 * its rows get link addresses from UrlLinkHelp.
 */
using System;
using System.Collections.Generic;
using GALVATRA.Entity;
using RALDENO.Common;
using GALVATRA.VModel;
using System.Data;
using PWMIS.DataMap.Entity;



namespace GALVATRA.BLL
{
    public class typelistBIZ
    {
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        #region 获取所有分类
        public List<typelist> GetAll()
        {


            // The same key string is written in ClearCache, and the two must match or clearing has
            // no effect. The query below has no Where clause, so the cached list holds categories
            // of every language.
            string cachekey = "/IXROTROV25/GALVATRAType";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                typelist em = new typelist();
                OQL oql = OQL.From(em)
                         .Select("*")
                        .OrderBy(em.pid, "asc")
                        .OrderBy(em.tid, "asc")
                        .END;
                objModel = EntityQuery<typelist>.QueryList(oql, BIZUtils.ado);
                cacheService.AddObject(cachekey, objModel);//加入缓存

            }
            return (List<typelist>)objModel;


        }
        #endregion
        #region 获取实体对象

        public typelist GetModel(int id)
        {

            // A linear search of the cached list that returns null when no category has this tid;
            // GetName turns that null into an empty string.
            return GetAll().Find(p => p.tid == id);
        }
        #endregion
        #region 清除缓存
        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV25/GALVATRAType";

            cacheService.RemoveObject(cachekey);

        }

        #endregion
        #region 根据ID获得类型名称
        /// <summary>
        /// 根据ID获得类型名称
        /// </summary>
        public string GetName(int id)
        {
            typelist model = GetModel(id);
            return model != null ? model.typename : string.Empty;
        }
        #endregion
        #region 递归得到ID字符串

        public string GetChildStr(int tid, bool isNow)
        {
            // Builds comma-separated descendant IDs in depth-first order, optionally led by tid
            // itself. Example: tid 1 has children 2 and 3, and 2 has child 4; isNow true gives
            // "1,2,4,3" and false gives "2,4,3". A leaf with isNow false gives an empty string.
            string str = string.Empty;
            if (isNow)
            {
                str += tid + ",";
            }
            GetChildStr(tid, ref str);
            // Every ID is written with a trailing comma, so the last one is trimmed here.
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1, 1);
            }
            return str;
        }

        private void GetChildStr(int tid, ref string str)
        {
            List<typelist> listt = GetAll().FindAll(p => p.upid == tid);
            foreach (typelist item in listt)
            {
                str += item.tid + ",";
                GetChildStr((int)item.tid, ref str);
            }
        }
        #endregion
        #region 分类
        public List<v_typelist> GetList(string limitkey, string limitclass, int mid)
        {
            List<v_typelist> listv = new List<v_typelist>();
            getlist(listv, 0, 0, limitkey, limitclass, mid);
            return listv;
        }
        private void getlist(List<v_typelist> listv, int level, int tid, string limitkey, string limitclass, int mid)
        {
            List<typelist> list = new List<typelist>();
            ///限制查询板块
            typelist la = new typelist();
            // The upid and lng set here become the Where conditions below, so each call reads only
            // the direct children of tid in BIZUtils.Lng.
            la.upid = tid;
            la.lng = BIZUtils.Lng;
            OQL OQL = new OQL(la);

            // A limitclass of "asc", or an empty one, sorts siblings by pid ascending; any other
            // non-empty value sorts by pid descending. Ties always go by tid ascending.
            if (!ExpandUtility.StrIsNullOrEmpty(limitclass))
            {
                if (limitclass == "asc")
                {
                    OQL.Select().Where(la.upid, la.lng).OrderBy(la.pid, "asc").OrderBy(la.tid, "asc");
                }
                else
                {
                    OQL.Select().Where(la.upid, la.lng).OrderBy(la.pid, "desc").OrderBy(la.tid, "asc");
                }
            }
            else
            {
                OQL.Select().Where(la.upid, la.lng).OrderBy(la.pid, "asc").OrderBy(la.tid, "asc");
            }

            list = EntityQuery<typelist>.QueryList(OQL, BIZUtils.ado);//取出下一级板块索引


            foreach (typelist model in list)
            {

                // mid 0 keeps every module. A category of another module is left out, but its
                // children are still searched at the same level, so matching descendants move up
                // under the nearest kept ancestor.
                if ((mid == 0 || model.mid == mid))
                {
                    v_typelist mod = new v_typelist();
                    mod.tid = (int)model.tid;
                    mod.pid = (int)model.pid;
                    mod.typename = model.typename;
                    mod.dirpath = model.dirpath;
                    string tszm = string.Empty;
                    // Builds the tree prefix. Level 0 gets none and level 1 gets "├─"; each
                    // further level adds one full-width space in front, so level 3 gives two
                    // spaces and then "├─".
                    for (int i = 1; i < level + 1; i++)
                    {
                        if (i == 1)
                        {
                            tszm = "├─";
                        }
                        else
                        {
                            tszm = "　" + tszm;
                        }
                    }
                    mod.level = tszm;
                    mod.styleid = (int)model.styleid;
                    // When styleid is 3 the stored typeurl becomes the link; otherwise the article
                    // list address is built in the category's own language.
                    if (model.styleid == 3)
                    {
                        mod.glink = model.typeurl;
                    }
                    else
                    {

                        mod.glink = UrlLinkHelp.GetArticleListLink("article", model.lng, model.tid, "");
                    }

                    mod.stylename = BIZUtils.StyleName((int)model.styleid);
                    mod.mid = (int)model.mid;
                    mod.lng = model.lng;
                    mod.topid = (int)model.topid;
                    listv.Add(mod);
                    // Recursing straight after adding the row puts each category's descendants
                    // directly beneath it in the flat list.
                    getlist(listv, level + 1, (int)model.tid, limitkey, limitclass, mid);
                }
                else
                { getlist(listv, level, (int)model.tid, limitkey, limitclass, mid); }

            }

        }
        #endregion


    }
}
