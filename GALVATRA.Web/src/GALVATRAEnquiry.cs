using MySoft.Data;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// Enquiry
    /// </summary>
    public class GALVATRAEnquiry : GALVATRA.Web.GALVATRABase
    {
        public SourceList<enquiry> GetAll(WhereClip clip)
        {
            return DbSession.Default.From<enquiry>().Where(clip).ToList();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public enquiry GetModel(int id)
        {
            return DbSession.Default.From<enquiry>().Where(enquiry._.eid == id).ToSingle();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            return DbSession.Default.Delete<enquiry>(enquiry._.eid == id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            return DbSession.Default.Delete<enquiry>(enquiry._.eid.In(ids2));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(enquiry model)
        {
            return DbSession.Default.Save<enquiry>(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(enquiry model)
        {
            model.Attach();
            return DbSession.Default.Save<enquiry>(model);
        }
    }
}
