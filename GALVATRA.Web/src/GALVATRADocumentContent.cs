using MySoft.Data;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// DocumentContent
    /// </summary>
    public class GALVATRADocumentContent : GALVATRA.Web.GALVATRABase
    {
        public document_content GetModel(int id)
        {
            return DbSession.Default.From<document_content>().Where(document_content._.did == id).ToSingle();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            return DbSession.Default.Delete<document_content>(document_content._.dcid == id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            return DbSession.Default.Delete<document_content>(document_content._.dcid.In(ids2));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(document_content model)
        {
            return DbSession.Default.Save<document_content>(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(document_content model)
        {
            model.Attach();
            return DbSession.Default.Save<document_content>(model);
        }
    }
}
