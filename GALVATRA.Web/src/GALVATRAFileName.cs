using MySoft.Data;
using System.Data;

namespace GALVATRA.Web
{
    /// <summary>
    /// FileName
    /// </summary>
    public class GALVATRAFileName
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public GALVATRA.Model.filename GetModel(string fn, params Field[] Fields)
        {
            return DbSession.Default.From<GALVATRA.Model.filename>().Select(Fields).Where(GALVATRA.Model.filename._.FILENAME == fn).ToSingle();
        }
    }
}
