using MySoft.Data;
using System.Data;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// DocumentLabel
    /// </summary>
    public class GALVATRADocumentLabel : GALVATRA.Web.GALVATRABase
    {
        RALDENO.Common.GALVATRACache cacheService = RALDENO.Common.GALVATRACache.GetCacheService();

        public SourceList<document_label> GetAll()
        {
            string cachekey = "/IXROTROV26/GALVATRADocumentLabel";
            object objModel = cacheService.RetrieveObject(cachekey);
            if (objModel == null)
            {
                objModel = DbSession.Default.From<document_label>().OrderBy(document_label._.dlid.Desc).ToList();
                cacheService.AddObject(cachekey, objModel);
            }
            return (SourceList<document_label>)objModel;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            string cachekey = "/IXROTROV26/GALVATRADocumentLabel";
            cacheService.RemoveObject(cachekey);
        }

        public SourceList<document_label> GetList(int mid)
        {
            return GetList(GALVATRACommon.Lng, mid);
        }

        public SourceList<document_label> GetList(string lngs, int mid)
        {
            return mid > 0
                ? GetAll().FindAll(p => p.lng == lngs && p.mid == mid)
                : GetAll().FindAll(p => p.lng == lngs);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public document_label GetModel(int id)
        {
            return GetAll().Find(p => p.dlid == id);
        }

        /// <summary>
        /// 得到标签
        /// </summary>
        public string GetLabelName(int id)
        {
            document_label model = GetModel(id);
            if (model != null)
            {
                return model.labelname;
            }
            return string.Empty;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        public int Delete(int id)
        {
            int result = DbSession.Default.Delete<document_label>(document_label._.dlid == id);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            int result = DbSession.Default.Delete<document_label>(document_label._.dlid.In(ids2));
            ClearCache();
            return result;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(document_label model)
        {
            int result = DbSession.Default.Save<document_label>(model);
            ClearCache();
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(document_label model)
        {
            model.Attach();
            int result = DbSession.Default.Save<document_label>(model);
            ClearCache();
            return result;
        }
    }
}
