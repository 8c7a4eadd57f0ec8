/*
 * Reads and changes bbs rows directly through DbSession.Default, with no cache. Besides lookup by
 * bid, GetCModel finds the latest row whose upbid points at a given bid.
 */
using System.Linq;
using System.Data.SqlClient;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRABbs : GALVATRABase
    {
        #region 查询数据列表


        #region 查询单个实体类==========================================
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public bbs GetModel(int id)
        {
            return DbSession.Default.From<bbs>().Where(bbs._.bid == id).ToSingle();
        }
        /// <summary>
        /// 得到最新一个实体类
        /// </summary>
        public bbs GetCModel(int id)
        {
            // Orders the matching rows by bid descending and takes the first, so rows with upbid 5
            // and bids 7, 9 and 12 give the row with bid 12; returns null when no row points at
            // id.
            return DbSession.Default.From<bbs>().Where(bbs._.upbid == id).OrderBy(bbs._.bid.Desc).ToSingle();
        }

        #endregion==========================================
        #endregion
        #region 增、删、改
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<bbs>(bbs._.bid == id);
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is comma-separated; e.g. 10,11 deletes both rows.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<bbs>(bbs._.bid.In(id));
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(bbs model)
        {
            int res = DbSession.Default.Save(model);
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(bbs model)
        {

            // Calling Attach before Save is what separates this from Add.
            model.Attach();
            int res = DbSession.Default.Save(model);
            return res;
        }

        #endregion
    }
}
