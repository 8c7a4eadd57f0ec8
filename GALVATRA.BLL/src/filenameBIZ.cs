/*
 * Looks up a single filename row by its FileName value, loading only the requested columns
 * straight from the database without caching.
 */
using System.Data;
using RALDENO.Common;
using PWMIS.DataMap.Entity;
using GALVATRA.Entity;


namespace GALVATRA.BLL
{
    /// <summary>
    /// 动态文件列表实例 
    /// </summary>
    public class filenameBIZ
    {
       
        /// <summary>
        /// 根据名称得到一个对象实体
        /// </summary>
        public GALVATRA.Entity.filename GetModel(string fn, params string[] Fields)
        {
            var model = new filename { FileName = fn };
            OQL o = OQL.From(model).Select(Fields).Where(model.FileName)
               .END;
            model = EntityQuery<GALVATRA.Entity.filename>.QueryObject(o, BIZUtils.ado);

            return model;
        }
    }
}
