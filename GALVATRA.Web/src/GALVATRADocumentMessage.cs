using MySoft.Data;
using System.Data;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// DocumentMessage
    /// </summary>
    public class GALVATRADocumentMessage : GALVATRA.Web.GALVATRABase
    {
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();

        public SourceList<document_message> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRADocumentMessage";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = DbSession.Default.From<document_message>().OrderBy(document_message._.dmid.Desc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (SourceList<document_message>)objModel;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRADocumentMessage";
            cacheService.RemoveObject(cachekey);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public document_message GetModel(int id)
        {
            return GetAll().Find(p => p.dmid == id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<document_message>(document_message._.dmid == id);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            int result = DbSession.Default.Delete<document_message>(document_message._.dmid.In(ids2));
            ClearCache();
            return result;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(document_message model)
        {
            int result = DbSession.Default.Save<document_message>(model);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(document_message model)
        {
            model.Attach();
            int result = DbSession.Default.Save<document_message>(model);
            ClearCache();
            return result;
        }
    }
}
