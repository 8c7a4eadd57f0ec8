using MySoft.Data;
using System;
using System.Data;
using System.Linq;
using RALDENO.Common;
using GALVATRA.Model;

namespace GALVATRA.Web
{
    /// <summary>
    /// Document
    /// </summary>
    public class GALVATRADocument : GALVATRA.Web.GALVATRABase
    {
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public document GetModel(int id, params Field[] Fields)
        {
            return DbSession.Default.From<document>().Select(Fields).Where(document._.did == id).ToSingle();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public document GetModel(int id)
        {
            return DbSession.Default.From<document>().Where(document._.did == id).ToSingle();
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public int Delete(int id)
        {
            //相册
            DbSession.Default.Delete<document_album>(document_album._.did == id);
            //附属表
            DbSession.Default.Delete<document_content>(document_content._.did == id);

            DbSession.Default.Execute(DeleteCreator.NewCreator().From("document_attr").AddWhere("did", id));
            //主表删除
            return DbSession.Default.Delete<document>(document._.did == id);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public int Delete(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            var tables = DbSession.Default.From<document>().Where(document._.did.In(ids2)).ToList();
            int count = 0;
            foreach (document model in tables)
            {
                Delete(model.did);
                count++;
            }
            return count;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public int DeleteFortid(string ids)
        {
            string[] ids2 = StringArray.SplitString(ids, ",");
            var tables = DbSession.Default.From<document>().Where(document._.tid.In(ids2)).ToList();
            int count = 0;
            foreach (document model in tables)
            {
                Delete(model.did);
                count++;
            }
            return count;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exist(int did)
        {
            return DbSession.Default.Exists<document>(document._.did == did);
        }

        #region

        /// <summary>
        /// 得到文档的 标题，页面标题，简介，文档属性并且按从小到大排序(用于首页)
        /// </summary>
        /// <param name="tid">文档数据类别ID</param>
        /// <param name="ispart">是否包含子类</param>
        /// <param name="count">记录条数</param>
        public SourceTable GetTopList(int count, int tid, int ispart)
        {
            string childstr = ispart == 1 ? new GALVATRATypeList().GetChildStr(tid, true) : tid.ToString();
            var sql = QueryCreator.NewCreator()
                .From("document")
                .Join("document_attr", "document.did = document_attr.did")
                .Join("document_content", "document.did = document_content.did")
                .AddField("document", "*")
                .AddField("document_attr", "*")
                .AddField("document_content", "*")
                .AddWhere(document._.tid.In(childstr.Split(','))
                    || document._.isclass == 1)
                .AddOrder(document._.pid.Asc
                    & document._.did.Desc);
            return new SourceTable(DbSession.Default.From(sql)
                .ToTablePage(count, 1).DataSource);
        }

        /// <summary>
        /// 得到文档的 标题，页面标题，简介，文档属性并且按从小到大排序(用于首页)
        /// </summary>
        public SourceTable GetList(string childstr)
        {
            var sql = QueryCreator.NewCreator()
                .From("document")
                .Join("document_attr", "document.did = document_attr.did")
                .Join("document_content", "document.did = document_content.did")
                .AddField("document", "*")
                .AddField("document_attr", "*")
                .AddField("document_content", "*")
                .AddWhere(document._.did.In(childstr.Split(','))
                    || document._.isclass == 1)
                .AddOrder(document._.pid.Asc
                    & document._.did.Desc);

            return new SourceTable(DbSession.Default.From(sql).ToTable());
        }

        /// <summary>
        /// 得到文档的 标题，页面标题，简介，文档属性并且按从小到大排序(用于首页)
        /// </summary>
        public SourceList<document> GetList(int count, string lngs, params Field[] Fields)
        {
            var clip = document._.mid != 8;

            //多语言
            if (!string.IsNullOrEmpty(lngs)) 
                clip &= document._.lng == lngs;

            return DbSession.Default.From<document>()
                .Select(Fields)
                .Where(clip)
                .OrderBy(document._.did.Desc)
                .ToList(0, count);
        }

        /// <summary>
        /// 得到文档
        /// </summary>
        public string GetLinkDid(int id)
        {
            return GetModel(id, document._.linkdid).linkdid;
        }

        #endregion



        #region

        /// <summary>
        /// 得到文档的 标题并且按从小到大排序(用于首页)
        /// </summary>
        /// <param name="tid">文档数据类别ID</param>
        /// <param name="ispart">是否包含子类</param>
        /// <param name="count">记录条数</param>
        public SourceList<document> GetTopListByDocument(int count, int tid, int ispart, params Field[] Fields)
        {
            string childstr = ispart == 1 ? new GALVATRATypeList().GetChildStr(tid, true) : tid.ToString();
            return DbSession.Default.From<document>()
                .Select(Fields)
                .Where(document._.tid.In(StringArray.SplitString(childstr, ",")))
                .ToList(0, count);
        }

        /// <summary>
        /// 得到文档的 标题并且按从小到大排序
        /// </summary>
        public SourceList<document> GetOnlyList(string childstr, params Field[] Fields)
        {
            var clip = document._.did.In(childstr.Split(','));

            //添加单页
            clip |= document._.isclass == 1;

            return DbSession.Default.From<document>()
                .Select(Fields)
                .Where(clip)
                .OrderBy(document._.pid.Asc
                    & document._.did.Desc)
                .ToList();
        }

        #endregion
    }
}
