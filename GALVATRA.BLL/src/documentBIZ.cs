/*
 * Queries the document table directly, with no caching. GetModel selects only the requested
 * columns for one did, and GetTopListByDocument returns up to count rows for one type or for a
 * type together with its children.
 */
using System.Data;
using System.Collections.Generic;
using PWMIS.DataMap.Entity;
using RALDENO.Common;
using GALVATRA.Entity;

namespace GALVATRA.BLL
{
    /// <summary>
    /// 文章列表实例 
    /// </summary>
    public class documentBIZ
    {
     
        #region  BasicMethod
        /// <summary>
        /// 得到一个对象实体 by 文章ID
        /// </summary>
        public GALVATRA.Entity.document GetModel(int id, params string[] Fields)
        {
            GALVATRA.Entity.document mdocument = new document { did = id };
            // Only the listed columns are loaded; other properties of the returned entity keep
            // their defaults.
            OQL o = OQL.From(mdocument).Select(Fields).Where(mdocument.did).END;
            return EntityQuery<GALVATRA.Entity.document>.QueryObject(o, BIZUtils.ado);
        }

        /// <summary>
        /// 获取一个文章的联合HTMLid by 文章ID
        /// </summary>
        public string GetLinkDid(int id)
        {
            // Loads just the linkdid column for the given id.
            return GetModel(id, "linkdid").linkdid;
        }
        #endregion 
        /// <summary>
        /// 按照 document 表查询当前类型下（包含小类、或不包含小类）的文章列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="tid"></param>
        /// <param name="ispart"></param>
        /// <returns></returns> 
        public List<GALVATRA.Entity.document> GetTopListByDocument(int count, int tid, int ispart, params string[] Fields)
        {
            // With ispart 1, the comma-separated id string from typelistBIZ.GetChildStr is used;
            // any other value restricts the list to tid alone.
            string tidstr = ispart == 1 ? new typelistBIZ().GetChildStr(tid, true) : tid.ToString(); ;
            var doc = new document();
            OQL o = new OQL(doc);
            o.Select(Fields).Where(o.Condition.IN(doc.tid, StringArray.SplitString(tidstr, ",")));
            // Takes the first count rows from offset 0; the query sets no ordering, so which rows
            // come first is up to the database.
            o.Limit(count, 0);
            return EntityQuery<GALVATRA.Entity.document>.QueryList(o, BIZUtils.ado); ;
        }
    }
}
