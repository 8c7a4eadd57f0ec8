using MySoft.Data;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// DocumentAlbum
    /// </summary>
    public class GALVATRADocumentAlbum : GALVATRA.Web.GALVATRABase
    {
        public SourceList<document_album> GetList(int id)
        {
            return DbSession.Default.From<document_album>()
                .Where(document_album._.did == id)
                .OrderBy(document_album._.daid.Asc)
                .ToList();
        }

        public document_album GetModel(int id)
        {
            return DbSession.Default.From<document_album>().Where(document_album._.daid == id).ToSingle();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            return DbSession.Default.Delete<document_album>(document_album._.daid == id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            return DbSession.Default.Delete<document_album>(document_album._.daid.In(ids2));
        }

        /// <summary>
        /// 根据文档摽识号删除
        /// </summary>
        /// <param name="did"></param>
        public int DeleteDid(int did)
        {
            return DbSession.Default.Delete<document_album>(document_album._.did == did);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(document_album model)
        {
            return DbSession.Default.Save<document_album>(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(document_album model)
        {
            model.Attach();
            return DbSession.Default.Save<document_album>(model);
        }
    }
}
