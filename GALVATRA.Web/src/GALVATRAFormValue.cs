/*
 * Reads and writes form_value rows directly through DbSession, with no caching. Each call is a
 * single query or save, and the values returned come straight from the MySoft.Data calls.
 */
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 表单属性数据操作类
    /// </summary>
    public class GALVATRAFormValue : GALVATRABase
    {
        /// <summary>
        /// 取得一个Model
        /// </summary>
        public form_value GetModel(int id)
        {
            // ToSingle fetches one row by fvid from the database on every call.
            return DbSession.Default.From<form_value>().Where(form_value._.fvid == id).ToSingle();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int id)
        {
            int outResult = DbSession.Default.Delete<form_value>(form_value._.fvid == id);
            return outResult;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // The comma-separated ids, such as "5,6", become one IN clause, so a single statement
            // deletes all of them.
            string[] id = StringArray.SplitString(ids, ",");
            int outResult = DbSession.Default.Delete<form_value>(form_value._.fvid.In(id));
            return outResult;
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int Add(form_value model)
        {
            int outResult = DbSession.Default.Save<form_value>(model);
            return outResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(form_value model)
        {
            // Attach turns the Save into an update of the existing fvid row.
            model.Attach();
            int outResult = DbSession.Default.Save<form_value>(model);
            return outResult;
        }
    }
}
