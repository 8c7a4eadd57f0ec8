using MySoft.Data;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// EnquiryInfo
    /// </summary>
    public class GALVATRAEnquiryInfo : GALVATRA.Web.GALVATRABase
    {
        public SourceList<enquiry_info> GetAll(WhereClip clip)
        {
            return DbSession.Default.From<enquiry_info>()
                .Where(clip)
                .ToList();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public enquiry_info GetModel(int id)
        {
            return DbSession.Default.From<enquiry_info>().Where(enquiry_info._.eiid == id).ToSingle();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            return DbSession.Default.Delete<enquiry_info>(enquiry_info._.eiid == id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            return DbSession.Default.Delete<enquiry_info>(enquiry_info._.eiid.In(ids2));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(enquiry_info model)
        {
            return DbSession.Default.Save<enquiry_info>(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(enquiry_info model)
        {
            model.Attach();
            return DbSession.Default.Save<enquiry_info>(model);
        }
    }
}
