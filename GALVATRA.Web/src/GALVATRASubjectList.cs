/*
 * Serves special-topic records from one cached list ordered by pid then sid, and clears that entry
 * after every write. It also checks directory names, so a topic never takes a name already held by
 * another topic or by a GALVATRATypeList entry. CDirName builds a free name by adding a counter.
 */
using System.Linq;
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

//专题类 

namespace GALVATRA.Web
{
    public class GALVATRASubjectList : GALVATRABase
    {
        /// <summary>
        /// Fetched when the instance is created; GetAll and ClearCache use it with the same fixed
        /// key.
        /// </summary>
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到专题集合列表
        /// </summary>
        public MySoft.Data.SourceList<GALVATRA.Model.subjectlist> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRASubject";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                // Loaded once and kept until ClearCache, so GetModel, GetSubjectName and
                // CheckDirName all search this in-memory list.
                objModel = DbSession.Default.From<subjectlist>().OrderBy(subjectlist._.pid.Asc & subjectlist._.sid.Asc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (MySoft.Data.SourceList<GALVATRA.Model.subjectlist>)objModel;
        }
        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRASubject";
            cacheService.RemoveObject(cachekey);
        }
        /// <summary>
        /// 根据id得到一个专题实体
        /// </summary>
        public GALVATRA.Model.subjectlist GetModel(int id)
        {
            return GetAll().Find(p => p.sid == id);
        }
        /// <summary>
        /// 得到专题名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetSubjectName(int id)
        {
            var modelLM = GetModel(id);
            // An unknown id gives an empty string rather than null.
            return modelLM!=null?modelLM.subjectname:string.Empty;
        }

        /// <summary>
        /// 删除专题
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<subjectlist>(subjectlist._.sid == id);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 删除专题
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int Delete(string ids)
        {
            string[] s = ids.SplitString(",");
            // ids is comma-separated, so "2,9" removes both topics in one statement.
            int result = DbSession.Default.Delete<subjectlist>(subjectlist._.sid.In(s));
            ClearCache();
            return result;
        }

        /// <summary>
        /// 增加专题
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(subjectlist model)
        {
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 更新专题
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(subjectlist model)
        {
            // Attach makes this Save an update; Add saves without it.
            model.Attach();
            int result = DbSession.Default.Save(model);
            ClearCache();
            return result;
        }
        /// <summary>
        /// 检验专题目录名
        /// </summary>
        /// <param name="dirname">目录名</param>
        /// <returns></returns>
        public bool CheckDirName(string dirname)
        {
            // Comparison is exact and case-sensitive, and true is returned only when neither a
            // topic dirname nor a type dirpath equals the name.
            var list = GetAll().Find(p => p.dirname == dirname);
            if (list != null)
            {
                return false;
            }
            else
            {
                var typeModel = new GALVATRATypeList().GetAll().Find(p => p.dirpath == dirname);
                return typeModel == null ? true : false;
            }
        }
        /// <summary>
        /// 返回重复目录名 如：news=>news1
        /// </summary>
        /// <param name="dirname">目录名</param>
        /// <returns></returns>
        public string CDirName(string dirname)
        {
            string newDirName = dirname;   //新目录名
            int n = 1;
            // The counter is appended to the original name, not to the last try: if "news" and
            // "news1" are taken, the loop tests "news1", then "news2", and returns "news2". An
            // unused name comes back unchanged.
            while (!CheckDirName(newDirName))
            {
                newDirName = dirname + n;
                n++;
            }
            return newDirName;
        }
        /// <param name="dirname">比较的目录名</param>
        /// <param name="newDirName">新目录名</param>
        /// <param name="n">计数器</param>
        public void CDirName(string dirname, string newDirName, int n)
        {
            if (CheckDirName(newDirName))
                return;
            else
            {
                newDirName = dirname + n;
                CDirName(dirname, newDirName, n + 1);
            }
        }
    }
}
