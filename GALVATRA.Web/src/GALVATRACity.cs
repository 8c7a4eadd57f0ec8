/*
 * Looks up city rows directly in the database: GetList returns the children of a parentid, and
 * GetCityName returns one name by id.
 */
using System.Data.SqlClient;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRACity : GALVATRABase
    {
        #region 查询数据列表

        /// <summary>
        /// 查询数据列表
        /// </summary>
        public SourceList<city> GetList(int parentid)
        {
            return DbSession.Default.From<city>().Where(city._.parentid == parentid).ToList();
        }
        #endregion
        #region 得到城市名称
        /// <summary>
        /// 得到城市名称
        /// </summary>
        public string GetCityName(int id)
        {
            city model = DbSession.Default.From<city>().Where(city._.id == id).ToSingle();
            // An unknown id gives an empty string, never null.
            if (model == null) return string.Empty;
            return model.cityname;
        }
        #endregion
    }
}
