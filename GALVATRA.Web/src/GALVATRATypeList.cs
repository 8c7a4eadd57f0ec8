/*
 * Manages the category tree held in one cached list: GetAll loads every category ordered by pid
 * then tid and caches it. Every lookup, id chain, navigation builder and folder-name check then
 * filters that list in memory instead of querying. Writes go straight to the database and then
 * call ClearCache, so the next GetAll reloads. Id chains are comma-separated strings built by
 * recursion over upid links. Navigation builders walk down from a parent id depth-first and emit
 * each category before its descendants, with an indent marker for its depth.
 */
using System;
using System.Data;
using RALDENO.Common;
using MySoft;
using MySoft.Data;
using GALVATRA.Model;
using GALVATRA.VModel;
using System.Collections.Generic;
using GALVATRA.Caches;

namespace GALVATRA.Web
{
    public class GALVATRATypeList : GALVATRABase
    {
        #region  获取栏目列表缓存存根

        /// <summary>
        /// GetAll and ClearCache share one entry through this service; both use the same key
        /// string, so changing one without the other would leave stale categories after writes.
        /// </summary>
        GALVATRACache cacheService = GALVATRACache.GetCacheService();


        /// <summary>
        /// 获取所有列表数据
        /// </summary>
        /// <returns>SourceList<typelist></returns>
        public SourceList<typelist> GetAll()
        {

            string cachekey = "/IXROTROV26/GALVATRAType";
            object objCache = cacheService.RetrieveObject(cachekey);
            if (objCache == null)
            {
                // On a miss, every category is loaded ordered by pid then tid, and this order is
                // the sibling order each tree walk below follows when no sort is requested; later
                // calls reuse the stored list until ClearCache removes it.
                objCache = DbSession.Default.From<typelist>().OrderBy(typelist.@_.pid.Asc & typelist.@_.tid.Asc).ToList();
                cacheService.AddObject(cachekey, objCache);
            }
            return (SourceList<typelist>)objCache;
        }

        /// <summary>
        /// 清空所有列表数据缓存
        /// </summary>

        public void ClearCache()
        {

            // Must match the key in GetAll; every write in this class calls this afterwards so the
            // next read comes from the database.
            string cachekey = "/IXROTROV26/GALVATRAType";
            cacheService.RemoveObject(cachekey);

        }

        public typelist GetModel(int id)
        {
            // Searches the cached list by tid, so a category saved elsewhere is seen only after
            // the cache has been cleared.
            return GetAll().Find(p => p.tid == id);
        }

        public string GetName(int id)
        {
            typelist model = this.GetModel(id);
            // An id with no category gives an empty string rather than a null name.
            return model != null ? model.typename : string.Empty;
        }

        #endregion



        /// <summary>
        /// 删除类别，同时清空文章数据
        /// </summary>
        /// <param name="id">类别编号</param>
        /// <returns>受影响行数</returns>
        public int Delete(int id)
        {
            // Collects the id and all its descendants, e.g. deleting 1 where 2 and 3 are children
            // of 1 and 4 is a child of 2 gives "1,2,4,3". The articles of all of them are removed
            // before the category rows.
            string tids = GetChildStr(id, true);
            //删除文章；
            new GALVATRADocument().DeleteFortid(tids);
            //删除栏目；
            int count = DbSession.Default.Delete<typelist>(typelist.@_.tid.In(StringArray.SplitString(tids, ",")));
            // Cleared after the delete so the reload no longer holds the removed rows; the
            // returned count covers category rows only, not articles.
            this.ClearCache();
            return count;
        }

        public int Add(typelist model)
        {
            int count = DbSession.Default.Save(model);
            // Clearing after the save makes the new category visible to the next GetAll.
            ClearCache();
            return count;
        }

        public int Update(typelist model)
        {
            // Attaching before Save is what separates this from Add, which saves the model without
            // it; the cache is cleared afterwards as in Add.
            model.Attach();
            int count = DbSession.Default.Save(model);
            ClearCache();
            return count;

        }


        #region   获取子类所有子类编号字符串

        /// <summary>
        ///  获取父类所有下级栏目编号字符串
        /// </summary>
        /// <param name="tid">类别编号</param>
        /// <param name="isNow">是否包含自身</param>
        /// <returns>逗号分隔的PID,PID,PID...</returns>
        public string GetChildStr(int tid, bool isNow)
        {
            
            // Builds the list depth-first: the starting id when isNow is true, then each child
            // followed by its own descendants, all comma-terminated; with 2 and 3 under 1 and 4
            // under 2, GetChildStr(1, true) gives "1,2,4,3" and GetChildStr(1, false) gives
            // "2,4,3".
            string str = string.Empty;
            if (isNow)
            {
                str += tid + ",";
            }
            GetChildStr(tid, ref str);
            // Drops the one trailing comma; a category with no children and isNow false yields an
            // empty string.
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1, 1);
            }
            return str;


        }

        /// <summary>
        /// 该函数根据栏目编号返回该栏目下所有下级栏目编号串
        /// </summary>
        /// <param name="tid">父级类别编号</param>
        /// <param name="str">返回子串结果</param>
        private void GetChildStr(int tid, ref string str)
        {
            // Children are those whose upid equals tid, in cached-list order, and each child's
            // whole subtree is appended right after it before the next sibling.
            SourceList<typelist> sublist = GetAll().FindAll(p => p.upid == tid);
            foreach (var model in sublist)
            {
                str += model.tid + ",";
                GetChildStr(model.tid, ref str);
            }
        }
        #endregion

        #region  获取父栏目某类的同级栏目

        /// <summary>
        /// 获取父类所有下级类别编号字符串
        /// </summary>
        /// <param name="tid">类别编号</param>
        /// <param name="isNow">是否包含自身</param>
        /// <returns>逗号分隔的PID,PID,PID...</returns>
        public string GetParentChildStr(int tid, bool isNow)
        {
            // Expands the category's parent instead of the category, so the result is the
            // category, its siblings and all their descendants; isNow adds the parent id, not tid,
            // and an unknown tid gives an empty string.
            typelist model = GetAll().Find(p => p.tid == tid);
            if (model != null)
            {
                return GetChildStr(model.upid.Value, isNow);
            }
            return string.Empty;
        }
        #endregion
        #region 获取父栏目下某类的同级栏目

        /// <summary>
        ///  获取父类所有下级类别编号字符串
        /// </summary>
        /// <param name="tid">类别编号</param>
        /// <param name="isNow">是否包含自身</param>
        /// <returns>逗号分隔的PID,PID,PID...</returns>
        public string GetCurrentParentChildStr(int tid, bool isNow)
        {
            // Like GetParentChildStr but one level only: with isNow false the result is tid and
            // its siblings, e.g. "2,3" for tid 2 under parent 1.
            typelist model = GetAll().Find(p => p.tid == tid);
            if (model != null)
            {
                return GetCurrentChildStr(model.upid.Value, isNow);
            }
            return string.Empty;
        }

        public string GetCurrentChildStr(int tid, bool isNow)
        {

            // Shaped like GetChildStr, but only direct children are listed, with no recursion into
            // grandchildren.
            string str = string.Empty;
            if (isNow)
            {
                str += tid + ",";
            }
            GetCurrentChildStr(tid, ref str);
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1, 1);
            }
            return str;


        }

        /// <summary>
        /// 该函数根据栏目编号返回该栏目下一级栏目编号串
        /// </summary>
        /// <param name="tid">父级类别编号</param>
        /// <param name="str">返回子串结果</param>
        private void GetCurrentChildStr(int tid, ref string str)
        {
            SourceList<typelist> sublist = GetAll().FindAll(p => p.upid == tid);
            foreach (var model in sublist)
            {
                str += model.tid + ",";
            }
        }
        #endregion

        public string GetParentStr(int tid, bool isNow)
        {
            // Builds the chain from the top ancestor down to tid by prepending each ancestor; with
            // 4 under 2 under 1, GetParentStr(4, true) gives "1,2,4" and with isNow false "1,2".
            string str = string.Empty;
            if (isNow)
            {
                str += tid + ",";
            }
            typelist model = GetAll().Find(p => p.tid == tid);
            if (model != null)
            {
                GetParentStr(model.upid.Value, ref str);
            }
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1, 1);
            }
            return str;
        }

        /// <summary>
        /// 该函数根据栏目编号返回该栏目上级栏目编号串
        /// </summary>
        /// <param name="upid">父级类别编号</param>
        /// <param name="str">返回子串结果</param>
        private void GetParentStr(int upid, ref string str)
        {
            // Walks upward by matching tid to the parent id; the walk ends when no category has
            // that id, as for a top-level category whose upid points at no row.
            SourceList<typelist> sublist = GetAll().FindAll(p => p.tid == upid);
            foreach (var model in sublist)
            {
                str = model.tid+","+str;
                GetParentStr(model.upid.Value, ref str);
            }
        }

        #region 取得分类表信息/DataTable,List<T>

       public DataTable GetList(int mid)
       {
           // Uses type 0, so depth is given as tree-level class names rather than drawn prefixes.
           return this.GetList(mid, 0);
       }

        /// <summary>
        /// 栏目列表导航递归DataTable格式
        /// </summary>
        /// <param name="mid">模型ID</param>
        /// <param name="type">栏目列表导航或分类列表导航</param>
        /// <returns>Datatable结果集</returns>
        public DataTable GetList(int mid, int type)
        {
           DataTable table = new DataTable();
		    table.Columns.Add("tid", typeof(int));
			table.Columns.Add("typename", typeof(string));
			table.Columns.Add("class", typeof(string));
			table.Columns.Add("mid", typeof(int));
			table.Columns.Add("styleid", typeof(int));
            table.Columns.Add("linkid", typeof(int));
            // Walks from root id 0 at level 0 in the current site language; the column order above
            // matters because getlist writes cells by index.
            getlist(table, 0, 0, mid, type, GALVATRACommon.Lng);
            return table;
        }

        public DataTable GetList(int mid, int type,string lngs)
        {
           DataTable table = new DataTable();
		    table.Columns.Add("tid", typeof(int));
			table.Columns.Add("typename", typeof(string));
			table.Columns.Add("class", typeof(string));
			table.Columns.Add("mid", typeof(int));
			table.Columns.Add("styleid", typeof(int));
            table.Columns.Add("linkid", typeof(int));
            // Same as the overload above, with the language passed in instead of taken from
            // GALVATRACommon.Lng.
            getlist(table, 0, 0, mid, type, lngs);
            return table;
        }

        /// <summary>
        /// 一般列表导航递归DataTable格式
        /// </summary>
        /// <param name="mid">模型ID</param>
        /// <param name="lngs">语言</param>
        /// <returns>Datatable结果集</returns>
        public DataTable GetList(string limitkey, string limitclass, int mid,string lngs)
        {
           SourceTable table = new SourceTable();
		    table.Columns.Add("tid", typeof(int));
		    table.Columns.Add("pid", typeof(int));
			table.Columns.Add("typename", typeof(string));
			table.Columns.Add("dirpath", typeof(string));
			table.Columns.Add("level", typeof(string));
			table.Columns.Add("styleid", typeof(int));
			table.Columns.Add("glink", typeof(string));
			table.Columns.Add("stylename", typeof(string));
			table.Columns.Add("mid", typeof(int));
			table.Columns.Add("lng", typeof(string));
			table.Columns.Add("topid", typeof(int));
            // The seven-argument getlist fills cells by index 0 to 10, so these eleven columns
            // must stay in this order.
            getlist(table, 0, 0, limitkey, limitclass, mid, lngs);
            return table;
        }


        private void getlist(DataTable table, int level, int tid, int mid, int type, string lngs)
        {
            // Only children of tid in the requested language are visited, in cached-list order.
            SourceList<typelist> list = GetAll().FindAll(p => p.upid == tid && p.lng == lngs);
            foreach (var model in list)
            {
                // mid 0 accepts every model; a category of another model is left out, but its
                // children are still searched at the same level, so they move up into its place.
                if (mid == 0 || model.mid == mid)
                {
                    DataRow row = table.NewRow();
                    row[0] = model.tid;
                    row[1] = model.typename;

                    // Top-level rows get no marker; below that, type 0 gives a class name such as
                    // tree2, and any other type draws ├─ at level 1 with one more full-width space
                    // in front per further level, so level 3 gives two spaces then ├─.
                    if (level == 0)
                    {
                        row[2] = "";
                    }
                    else
                    {
                        if (type == 0)
                        {
                            row[2] = "tree" + level;
                        }
                        else
                        {
                            string str = string.Empty;
                            for (int i = 1; i < level + 1; i++)
                            {
                                if (i == 1)
                                {
                                    str = "├─";
                                }
                                else
                                {
                                    str = "　" + str;
                                }
                            }
                            row[2] = str;
                        }
                    }
                    row[3] = model.mid;
                    row[4] = model.styleid;
                    row[5] = model.linkid;
                    table.Rows.Add(row);
                    // Recursing right after adding the row keeps each category directly followed
                    // by its descendants.
                    getlist(table, level + 1, model.tid, mid, type, lngs);
                }
                else
                {
                    getlist(table, level, model.tid, mid, type, lngs);
                }

            }
        }



        /// <summary>
        /// 发布/修改文章/栏目列表导航
        /// </summary>
        /// <param name="mid">模型ID</param>
        /// <param name="tid">栏目ID</param>
        /// <param name="type">栏目列表导航或分类列表导航</param>
        /// <returns>Datatable结果集</returns>
        public DataTable GetList(int mid, int tid, int type,string lngs)
        {
            DataTable table = new DataTable();
            table.Columns.Add("tid", typeof(int));
            table.Columns.Add("typename", typeof(string));
            table.Columns.Add("class", typeof(string));
            table.Columns.Add("mid", typeof(int));
            table.Columns.Add("styleid", typeof(int));
            table.Columns.Add("linkid", typeof(int));
            // Starts from the given tid instead of the root, so that category itself is not in the
            // table and its children sit at level 0.
            getlist(table, 0, tid, mid, type, lngs);
            return table;
        }

        /// <summary>
        /// 前台导航条
        /// </summary>
        /// <param name="limitclass">支持上下calss的导航样式</param>
        /// <param name="mid">0代表所有模型，栏目内容比较模型统一</param>
        /// <returns></returns>
        public List<v_typelist> GetList(string limitkey, string limitclass, int mid)
        {
            List<v_typelist> listv = new List<v_typelist>();
            // Walks from the root in the current site language and fills v_typelist objects
            // instead of table rows.
            getlist(listv, 0, 0, limitkey, limitclass, mid);
            return listv;
        }

        private void getlist(List<v_typelist> listv, int level, int tid, string limitkey, string limitclass, int mid)
        {
            SourceList<typelist> list = GetAll().FindAll(p => p.upid == tid && p.lng == GALVATRACommon.Lng);
            if (!limitclass.StrIsNullOrEmpty())
            {
                // When limitclass is set, siblings are sorted by the property named in limitkey,
                // ascending for "asc" and descending for any other non-empty value, with ties
                // broken by tid ascending; the sort applies within each sibling group, not across
                // the tree.
                SortProperty sp = limitclass == "asc"
                    ? new SortProperty(limitkey).Asc
                    : new SortProperty(limitkey).Desc;

                SortProperty spid = new SortProperty("tid").Asc;
                SortComparer<typelist> sc = new SortComparer<typelist>(sp, spid);
                list = list.Sort(sc);
            }
            foreach (var model in list)
            {
                if (mid == 0 || model.mid == mid)
                {
                    // pid, styleid, mid and topid are read with .Value, so they must hold values
                    // for every category that passes the model filter.
                    v_typelist row = new v_typelist
                    {
                        tid = model.tid,
                        pid = model.pid.Value,
                        typename = model.typename,
                        dirpath = model.dirpath
                    };

                    #region level

                    // Same drawn prefix as the table navigation: empty at level 0, ├─ at level 1,
                    // and one more full-width space per extra level.
                    string str = string.Empty;
                    for (int i = 1; i < level + 1; i++)
                    {
                        if (i == 1)
                        {
                            str = "├─";
                        }
                        else
                        {
                            str = "　" + str;
                        }
                    }
                    row.level = str;

                    #endregion

                    #region style

                    row.styleid = model.styleid.Value;
                    // Style 3 links to the category's own typeurl; every other style gets the
                    // generated article list link for its language and id.
                    if (model.styleid == 3)
                    {
                        row.glink = model.typeurl;
                    }
                    else
                    {
                        row.glink = UrlLinkHelp.GetArticleListLink("article", model.lng, model.tid, "");
                    }
                    row.stylename = GALVATRACommon.StyleName(model.styleid.Value);

                    #endregion

                    row.mid = model.mid.Value;

                    row.lng = model.lng;

                    row.topid = model.topid.Value;

                    listv.Add(row);

                    getlist(listv, level + 1, model.tid, limitkey, limitclass, mid);
                }
                else
                {
                    // Skipped categories still contribute their children, at the same indentation.
                    getlist(listv, level, model.tid, limitkey, limitclass, mid);
                }

            }
        }

        private void getlist(DataTable table, int level, int tid, string limitkey, string limitclass, int mid, string lngs)
        {
            // Same walk as the list-building getlist, but for an explicit language, writing the
            // eleven columns by index in the order its caller set up.
            SourceList<typelist> list = GetAll().FindAll(p => p.upid == tid&&p.lng==lngs);

            if (!limitclass.StrIsNullOrEmpty())
            {
                SortProperty sp = limitclass == "asc"
                    ? new SortProperty(limitkey).Asc
                    : new SortProperty(limitkey).Desc;

                SortProperty spid = new SortProperty("tid").Asc;
                SortComparer<typelist> sc = new SortComparer<typelist>(sp,spid);
                list = list.Sort(sc);
            }
            foreach (var model in list)
            {
                if (mid == 0 || model.mid == mid)
                {
                    DataRow row = table.NewRow();
                    row[0] = model.tid;
                    row[1] = model.pid;
                    row[2] = model.typename;
                    row[3] = model.dirpath;
                    string str = string.Empty;
                    for (int i = 1; i < level + 1; i++)
                    {
                        if (i == 1)
                        {
                            str = "├─";
                        }
                        else
                        {
                            str = "　" + str;
                        }
                    }
                    row[4] = str;
                    row[5] = model.styleid;
                    if (model.styleid == 3)
                    {
                        row[6] = model.typeurl;
                    }
                    else
                    {
                        row[6] = UrlLinkHelp.GetArticleListLink("article", model.lng, model.tid, "");
                    }
                    row[7] = GALVATRACommon.StyleName(model.styleid.Value);
                    row[8] = model.mid;
                    row[9] = model.lng;
                    row[10] = model.topid;
                    table.Rows.Add(row);
                    getlist(table, level + 1, model.tid, limitkey, limitclass, mid, lngs);
                }
                else
                {
                    getlist(table, level, model.tid, limitkey, limitclass, mid, lngs);
                }

            }
        }
        #endregion


        #region 判断是否有目录名相同的情况（专题，栏目）

        /// <summary>
        /// 新建目录时判断目录是否重复
        /// </summary>
        /// <param name="upid"></param>
        /// <param name="topid"></param>
        /// <param name="dirname"></param>
        /// <returns></returns>
        public bool CheckDirName(int upid, int topid, string dirname)
        {
            // Returns false when a sibling with the same upid and topid already uses dirname; the
            // same name elsewhere in the tree is allowed.
            var model = this.GetAll().Find(p => p.upid == upid && p.topid == topid && p.dirname == dirname);
            if (model != null)
            {
                return false;
            }
            
            //这里判断专题
            GALVATRA.Model.subjectlist subModel = new GALVATRASubjectList().GetAll().Find(p => p.dirname == dirname);
            // Subject folders are checked by name alone, so any subject using dirname blocks it;
            // true means the name is free in both places.
            return subModel == null;
        }

        //单个目录
        public string CDirName(int upid, int topid, string dirname)
        {
            // Tries dirname first, then dirname with 1, 2 and so on appended until CheckDirName
            // accepts one; if news and news1 are taken, the result is news2.
            string newDirName = dirname;
            int n = 1;
            while (!CheckDirName(upid, topid, newDirName))
            {
                newDirName = dirname + n;
                n++;
            }
            return newDirName;
        }

        public void CDirName(int upid, int topid, string dirname, string newDirName, int n)
        {
            // Stops at the first free candidate; otherwise it retries with dirname followed by n
            // and raises n for the next try.
            if (CheckDirName(upid, topid, newDirName)) return;

            newDirName = dirname + n;
            CDirName(upid, topid, dirname, newDirName, n + 1);
        }

        #endregion


    }
}
