/*
 * Reads and writes album_file rows directly through DbSession.Default, with no cache, so every
 * call queries or changes the database at once. Queries take either a caller-built WhereClip or an
 * afid, and the write methods return the row count from the data layer.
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
    public class GALVATRAAlbum_File : GALVATRABase
    {
        #region 查询数据列表

        /// <summary>
        /// 查询数据列表(WhereClip)
        /// </summary>
        public SourceList<album_file> GetAll(WhereClip clip)
        {
            // No OrderBy is applied, so rows come back in whatever order the database returns
            // them.
            return DbSession.Default.From<album_file>().Where(clip).ToList();
        }
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public album_file GetModel(int id)
        {
            // Returns null when no row has this afid.
            return DbSession.Default.From<album_file>().Where(album_file._.afid == id).ToSingle();
        }

        #endregion
        #region 增、删、改
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<album_file>(album_file._.afid == id);
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is comma-separated; e.g. 4,8 deletes both rows in one statement.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<album_file>(album_file._.afid.In(id));
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(album_file model)
        {
            int res = DbSession.Default.Save(model);
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(album_file model)
        {

            // Calling Attach before Save is the only difference from Add.
            model.Attach();
            int res = DbSession.Default.Save(model);
            return res;
        }

        #endregion
    }
}
