using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Class
{
    public class TypeSetting : GALVATRA.Web.AdminPage
    {
        private GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private GALVATRA.Web.GALVATRATypeList bllTypeList = new GALVATRA.Web.GALVATRATypeList();
        private GALVATRA.Model.typelist modelTypeList = new GALVATRA.Model.typelist();
        private GALVATRA.Model.document modelDocument = new GALVATRA.Model.document();
        private GALVATRA.Web.GALVATRADocument bllDocument = new GALVATRA.Web.GALVATRADocument();
        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            //判断请求方式
            Action = GALVATRAPage.GetString("Action");
            if (!Page.IsPostBack)
            {
                int tid;
                switch (Action.ToLower())
                {
                    case "deltype":
                        bllAdmin.CheckPower("article", "deltype");
                        tid = UrlOper.GetInt("tid", 0);
                        if (bllTypeList.Delete(tid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("typemanage_del_log"), GetText("log_extra_ok") + "id=" + tid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("typemanage_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;

                    case "sort":
                        bllAdmin.CheckPower("article", "typeedit");
                        string infoid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                        string pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                        string[] infoidArr = StringArray.SplitString(infoid, ",");
                        string[] pidArr = StringArray.SplitString(pid, ",");
                        for (int i = 0; i < infoidArr.Length; i++)
                        {
                            DbSession.Default.Update<GALVATRA.Model.typelist>(GALVATRA.Model.typelist._.pid, pidArr[i], GALVATRA.Model.typelist._.tid == infoidArr[i]); //调用类里的方法
                        }
                        bllTypeList.ClearCache();
                        bllLog.Add(AdminName, GetText("typemanage_log_sort"), GetText("log_extra_ok"));
                        Response.Write("true");
                        Response.End();
                        break;
                    case "typesetting":
                        bllAdmin.CheckPower("article", "typeedit");
                        string selectInfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        string value = GALVATRAPage.GetString("value");
                        string dbname = GALVATRAPage.GetString("dbname");
                        string[] selectInfoidArr = StringArray.SplitString(selectInfoid, ",");
                        if (Regex.IsMatch(dbname, @"^\w+$") && DbSession.Default.Update<GALVATRA.Model.typelist>(new Field(dbname), value, GALVATRA.Model.typelist._.tid.In(selectInfoidArr)) > 0) //调用类里的方法
                        {
                            bllTypeList.ClearCache();
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("typemanage_log_istype"), GetText("log_extra_ok") + " tid=" + selectInfoid);
                        }
                        else
                        {
                            bllTypeList.ClearCache();
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("typemanage_log_istype"), GetText("log_extra_no") + " tid=" + selectInfoid);
                        }
                        Response.End();

                        break;
                    case "add":     //增加
                        bllAdmin.CheckPower("article", "typeadd");
                        modelTypeList = new GALVATRA.Model.typelist();
                        modelTypeList.pid = 50;

                        int mid = UrlOper.GetInt("mid", 0);
                        modelTypeList.mid = mid;
                        modelTypeList.topid = UrlOper.GetInt("topid", 0);
                        modelTypeList.upid = UrlOper.GetInt("upid", 0);

                        modelTypeList.exmid = UrlOper.GetInt("exmid", 0);
                        modelTypeList.linkid = UrlOper.GetInt("linkid", 0);

                        //判断语言版本
                        string lng = GALVATRAPage.GetString("lng");
                        modelTypeList.lng = lng;
                        modelTypeList.typename = GALVATRAPage.GetString("typename");
                        modelTypeList.othertypename = GALVATRAPage.GetString("othertypename");
                        modelTypeList.content = GALVATRAPage.GetString("content");
                        modelTypeList.keywords = GALVATRAPage.GetString("keywords");
                        modelTypeList.description = GALVATRAPage.GetString("description");
                        string typepic = GALVATRAPage.GetString("typepic");
                        if (typepic.StartsWith("../"))
                        {
                            typepic = GALVATRAPage.Right(typepic, typepic.Length - 3);
                        }
                        modelTypeList.typepic = typepic;      //图片
                        string typeindexpic = GALVATRAPage.GetString("typeindexpic");
                        if (typeindexpic.StartsWith("../"))
                        {
                            typeindexpic = GALVATRAPage.Right(typeindexpic, typeindexpic.Length - 3);
                        }
                        modelTypeList.typeindexpic = typeindexpic;//图片


                        modelTypeList.onindex = UrlOper.GetInt("onindex", 0);
                        modelTypeList.gotoid = 0;//要转向的Id
                        modelTypeList.pageput = UrlOper.GetInt("pageput", 0);//每页数量
                        modelTypeList.onlymastertable = UrlOper.GetInt("onlymastertable");//只显示主表数据
                        modelTypeList.conlymt = UrlOper.GetInt("conlymt");//只显示主表数据
                        modelTypeList.waponlymastertable = UrlOper.GetInt("waponlymastertable");//只显示主表数据
                        modelTypeList.wapconlymt = UrlOper.GetInt("wapconlymt");//只显示主表数据
                        string dirname = GALVATRAPage.GetString("dirname");

                        if (GALVATRAPage.GetString("isdirname") == "1")
                        {
                            dirname = CHSPinYin.Convert(GALVATRAPage.GetString("typename"));
                            modelTypeList.dirname = bllTypeList.CDirName(UrlOper.GetInt("upid", 0), UrlOper.GetInt("topid", 0), dirname);
                        }
                        else
                        {
                            modelTypeList.dirname = dirname;//生成目录
                        }

                        string purview = GALVATRAPage.GetString("purview");
                        if (ExpandUtility.StrIsNullOrEmpty(purview) || purview == "0") { purview = ",0,"; }
                        else
                        {
                            if (("," + purview + ",").Contains(",0,"))
                            {
                                purview = GALVATRAPage.Right(purview, purview.Length - 1) + ",";
                            }
                            else
                            {
                                purview = "," + purview + ",";
                            }
                        }
                        modelTypeList.purview = purview;
                        modelTypeList.ismenu = UrlOper.GetInt("ismenu", 0);
                        modelTypeList.isaccessory = UrlOper.GetInt("isaccessory", 0);

                        modelTypeList.isclass = UrlOper.GetInt("isclass", 1);//分类
                        modelTypeList.ispart = UrlOper.GetInt("ispart", 1);//内页

                        int styleids = UrlOper.GetInt("styleid", 0);
                        modelTypeList.styleid = styleids;//栏目类型

                        modelTypeList.pageclass = UrlOper.GetInt("pageclass", 1);//分页
                        modelTypeList.indextemplates = GALVATRAPage.GetString("indextemplates");//首页
                        modelTypeList.template = GALVATRAPage.GetString("template");//栏目
                        modelTypeList.readtemplate = GALVATRAPage.GetString("readtemplate");//内容
                        modelTypeList.filenamestyle = GALVATRAPage.GetString("filenamestyle");
                        modelTypeList.readnamestyle = GALVATRAPage.GetString("readnamestyle");
                        modelTypeList.typeurl = GALVATRAPage.GetString("typeurl");
                        GALVATRA.Model.typelist tlModel = bllTypeList.GetModel(UrlOper.GetInt("upid", 0));
                        if (tlModel == null)
                        {
                            modelTypeList.dirpath = dirname;//生成目录
                        }
                        else
                        {
                            modelTypeList.dirpath = tlModel.dirpath + "/" + dirname;//生成目录
                        }

                        modelTypeList.iswap = UrlOper.GetInt("iswap", 0);//是否支持Wap
                        modelTypeList.waptempalte = GALVATRAPage.GetString("waptempalte");//手机栏目模板
                        modelTypeList.wapreadtemplate = GALVATRAPage.GetString("wapreadtemplate");//手机内容模板
                        modelTypeList.pagemax = UrlOper.GetInt("pagemax", 0);//最大分页数
                        modelTypeList.wappagemax = UrlOper.GetFormInt("wappagemax", 0);//手机最大分页数
                        modelTypeList.addtime = GALVATRAPage.Now();
                        bllTypeList.Add(modelTypeList);
                        if (styleids == 4)
                        {
                            modelDocument = new GALVATRA.Model.document();
                            modelDocument.lng = lng;
                            modelDocument.pid = 50;
                            modelDocument.mid = mid;
                            modelDocument.aid = UrlOper.GetInt("aid", 1);
                            modelDocument.tid = modelTypeList.tid;
                            modelDocument.extid = "0";
                            modelDocument.sid = 0;
                            modelDocument.fgid = 0;
                            modelDocument.linkdid = string.Empty;
                            modelDocument.isclass = 1;
                            modelDocument.islink = 0;
                            modelDocument.ishtml = 1;
                            modelDocument.ismess = 0;
                            modelDocument.isorder = 0;
                            modelDocument.ktid = 0;
                            modelDocument.purview = ",0,";
                            modelDocument.istemplates = 0;
                            modelDocument.isbase = 1;

                            modelDocument.recommend = string.Empty;
                            modelDocument.tsn = "SN" + System.DateTime.Now.ToString("yyyyMMddHHmmss",
                                System.Globalization.CultureInfo.CurrentCulture) + Rand.MakeRandomString("0123456789", 3);
                            modelDocument.title = GALVATRAPage.GetString("typename");
                            modelDocument.longtitle = GALVATRAPage.GetString("typename");
                            modelDocument.color = string.Empty;
                            modelDocument.author = string.Empty;
                            modelDocument.source = string.Empty;
                            modelDocument.pic = string.Empty;
                            modelDocument.tags = string.Empty;
                            modelDocument.keywords = string.Empty;
                            modelDocument.description = string.Empty;
                            modelDocument.summary = string.Empty;
                            modelDocument.link = string.Empty;
                            modelDocument.oprice = 0;
                            modelDocument.bprice = 0;
                            modelDocument.click = 0;
                            modelDocument.addtime = GALVATRAPage.Now();
                            modelDocument.uptime = GALVATRAPage.Now();
                            modelDocument.template = GALVATRAPage.GetString("readtemplate");
                            modelDocument.filename = string.Empty;
                            modelDocument.filepath = string.Empty;
                            modelDocument.filepage = 0;
                            DbSession.Default.Save<GALVATRA.Model.document>(modelDocument);
                            DbSession.Default.Update<GALVATRA.Model.typelist>(GALVATRA.Model.typelist._.linkid, modelDocument.did, GALVATRA.Model.typelist._.tid == modelTypeList.tid);
                            bllTypeList.ClearCache();
                        }

                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("typemanage_add_log"), GetText("log_extra_ok") + " typename=" + GALVATRAPage.GetString("typename"));
                        Response.End();
                        break;

                    case "update":  //更新
                        bllAdmin.CheckPower("article", "typeedit");
                        modelTypeList = new GALVATRA.Model.typelist();
                        modelTypeList.typename = GALVATRAPage.GetString("typename");
                        modelTypeList.othertypename = GALVATRAPage.GetString("othertypename");
                        tid = UrlOper.GetInt("tid", 0);
                        string[] tidArr = StringArray.SplitString(bllTypeList.GetChildStr(tid, false), ",");
                        modelTypeList.tid = tid;

                        int defaultp = UrlOper.GetInt("beedit", 0);

                        string typepictmp = GALVATRAPage.GetString("typepic");
                        if (typepictmp.StartsWith("../"))
                        {
                            typepictmp = GALVATRAPage.Right(typepictmp, typepictmp.Length - 3);
                        }
                        if (defaultp == 1)
                        {
                            DbSession.Default.Update<GALVATRA.Model.typelist>(GALVATRA.Model.typelist._.typepic, typepictmp, GALVATRA.Model.typelist._.tid.In(tidArr));
                        }
                        modelTypeList.upid = UrlOper.GetInt("upid", 0);
                        modelTypeList.topid = UrlOper.GetInt("topid", 0);
                        modelTypeList.typepic = typepictmp;//图片
                        string typeindexpictmp = GALVATRAPage.GetString("typeindexpic");
                        if (typeindexpictmp.StartsWith("../"))
                        {
                            typeindexpictmp = GALVATRAPage.Right(typeindexpictmp, typeindexpictmp.Length - 3);
                        }
                        modelTypeList.typeindexpic = typeindexpictmp;//首页
                        modelTypeList.content = GALVATRAPage.GetString("content");//内容
                        modelTypeList.keywords = GALVATRAPage.GetString("keywords");
                        modelTypeList.description = GALVATRAPage.GetString("description");

                        string purview1 = GALVATRAPage.GetString("purview");
                        if (ExpandUtility.StrIsNullOrEmpty(purview1) || purview1 == "0") { purview1 = ",0,"; }
                        else
                        {
                            if (("," + purview1 + ",").Contains(",0,"))
                            {
                                purview1 = GALVATRAPage.Right(purview1, purview1.Length - 1) + ",";
                            }
                            else
                            {
                                purview1 = "," + purview1 + ",";
                            }
                        }
                        modelTypeList.typeurl = GALVATRAPage.GetString("typeurl");
                        modelTypeList.purview = purview1;//栏目限制

 
                        modelTypeList.pageclass = UrlOper.GetInt("pageclass", 0);//首页分类
                        modelTypeList.styleid = UrlOper.GetInt("styleid", 0);


                        modelTypeList.onindex = UrlOper.GetInt("onindex", 0);
                        modelTypeList.gotoid = UrlOper.GetInt("gotoid", 0);//要转向的Id
                        modelTypeList.ispart = UrlOper.GetInt("ispart", 1);
                        modelTypeList.pageput = UrlOper.GetInt("pageput", 0);//每页数量
                        modelTypeList.pagemax = UrlOper.GetInt("pagemax", 0);//分页
                        modelTypeList.wappagemax = UrlOper.GetFormInt("wappagemax", 0);//分页
                        modelTypeList.onlymastertable = UrlOper.GetInt("onlymastertable");//只显示主表数据
                        modelTypeList.conlymt = UrlOper.GetInt("conlymt");//只显示主表数据
                        modelTypeList.waponlymastertable = UrlOper.GetInt("waponlymastertable");//只显示主表数据
                        modelTypeList.wapconlymt = UrlOper.GetInt("wapconlymt");//只显示主表数据

                        int istemplatesedit = UrlOper.GetInt("beistemplatesedit", 0);
                        if (istemplatesedit == 1)
                        {
                            IDictionary<Field, object> dic = new Dictionary<Field, object>();
                            dic[GALVATRA.Model.typelist._.readtemplate] = GALVATRAPage.GetString("readtemplate");//内容
                            dic[GALVATRA.Model.typelist._.indextemplates] = GALVATRAPage.GetString("indextemplates");//首页
                            dic[GALVATRA.Model.typelist._.template] = GALVATRAPage.GetString("template");//栏目
                            dic[GALVATRA.Model.typelist._.filenamestyle] = GALVATRAPage.GetString("filenamestyle");//栏目
                            dic[GALVATRA.Model.typelist._.readnamestyle] = GALVATRAPage.GetString("readnamestyle");
                            dic[GALVATRA.Model.typelist._.pagemax] = GALVATRAPage.GetString("pagemax");
                            DbSession.Default.Update<GALVATRA.Model.typelist>(new FieldValueCollection<GALVATRA.Model.typelist>(dic).ToList(), GALVATRA.Model.typelist._.tid.In(tidArr)); //调用类里的方法
                        }

                        modelTypeList.indextemplates = GALVATRAPage.GetString("indextemplates");//首页
                        modelTypeList.template = GALVATRAPage.GetString("template");//栏目
                        modelTypeList.readtemplate = GALVATRAPage.GetString("readtemplate");//内容
                        modelTypeList.ismenu = UrlOper.GetInt("ismenu", 0);
                        modelTypeList.isaccessory = UrlOper.GetInt("isaccessory", 0);//上传附件

                        modelTypeList.iswap = UrlOper.GetInt("iswap", 0);//是否支持Wap

                        int editwap = UrlOper.GetInt("editwap", 0);
                        if (editwap == 1)
                        {
                            IDictionary<Field, object> dic = new Dictionary<Field, object>();
                            dic[GALVATRA.Model.typelist._.waptempalte] = GALVATRAPage.GetString("waptempalte");//手机栏目模板
                            dic[GALVATRA.Model.typelist._.wapreadtemplate] = GALVATRAPage.GetString("wapreadtemplate");//手机内容模板
                            dic[GALVATRA.Model.typelist._.wappagemax] = UrlOper.GetFormInt("wappagemax", 0);//手机最大分页数
                            DbSession.Default.Update<GALVATRA.Model.typelist>(new FieldValueCollection<GALVATRA.Model.typelist>(dic).ToList(), GALVATRA.Model.typelist._.tid.In(tidArr)); //调用类里的方法
                        }
                        modelTypeList.waptempalte = GALVATRAPage.GetString("waptempalte");//手机栏目模板
                        modelTypeList.wapreadtemplate = GALVATRAPage.GetString("wapreadtemplate");//手机内容模板

                        if (bllTypeList.Update(modelTypeList) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("typemanage_edit_log"), GetText("log_extra_ok") + " tid=" + tid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("typemanage_edit_log"), GetText("log_extra_no") + " tid=" + tid);
                        }
                        Response.End();
                        break;

                    case "checkdirname":
                        if (bllTypeList.CheckDirName(UrlOper.GetInt("upid", 0), UrlOper.GetInt("topid", 0), GALVATRAPage.GetString("dirname")))
                        {
                            Response.Write("true");
                        }
                        else
                        {
                            Response.Write("false");
                        }
                        Response.End();
                        break;
                    //转移内容
                    case "shift":
                        bllAdmin.CheckPower("article", "typeedit");
                        int updtid = UrlOper.GetInt("tid", 0);
                        int upid = UrlOper.GetInt("inputupid", 0);
                        int topid = UrlOper.GetInt("topid", 0);

                        string lng1 = GALVATRAPage.GetString("lng");
                        int mid1 = UrlOper.GetInt("mid", 0);
                        string dname = GALVATRAPage.GetString("dirname");
                        int shifttid = UrlOper.GetInt("shifttid", 0);
                        int isshift = UrlOper.GetInt("isshift", 0);

                        SourceList<GALVATRA.Model.document> docModel = new SourceList<document>();
                        if (isshift == 0)
                        {
                            docModel = DbSession.Default.From<document>().Where(document._.tid == updtid).Select(document._.did).ToList();
                        }
                        else
                        {
                            string tidStr = bllTypeList.GetChildStr(updtid, true);
                            docModel = DbSession.Default.From<document>().Where(document._.tid.In(StringArray.SplitString(tidStr, ","))).Select(document._.did).ToList();
                        }
                        foreach (document docs in docModel)
                        {
                            document doc = docs;
                            modelDocument = new document();
                            modelDocument.mid = mid1;
                            modelDocument.lng = lng1;
                            modelDocument.tid = shifttid;
                            GALVATRA.Model.typelist typeModel = bllTypeList.GetModel(shifttid);
                            modelDocument.filepath = typeModel.dirpath;
                            modelDocument.did = doc.did;
                            modelDocument.Attach();
                            DbSession.Default.Save<GALVATRA.Model.document>(modelDocument);
                        }
                        Response.Write("true");
                        Response.End();
                        break;
                    case "sctypelist":
                        //判断语言版本
                        string lng2 = GALVATRAPage.GetString("lng");
                        int mid2 = UrlOper.GetInt("mid", 0);
                        DataTable dt = bllTypeList.GetList(mid2, 1, lng2);
                        StringBuilder strSection = new StringBuilder();
                        strSection.Append("<option value=\"0\">请选择同步目标分类</option>");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            strSection.Append("<option value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
                        }
                        Response.Write(strSection);
                        Response.End();
                        break;

                    case "synchrosave":
                        bllAdmin.CheckPower("article", "synchro");
                        //栏目ID= tid
                        tid = UrlOper.GetInt("tid", 0);

                        lng = GALVATRAPage.GetString("lng");
                        mid = UrlOper.GetInt("mid", 0);
                        string tolng = GALVATRAPage.GetString("tolng");
                        //目标栏目ID
                        int totid = UrlOper.GetInt("totid", 0);
                        string translate = GALVATRAPage.GetString("translate");

                        SourceList<document> docS = DbSession.Default.From<document>().Where(document._.tid == tid && document._.lng == lng && document._.mid == mid).ToList();
                        foreach (document docs in docS)
                        {
                            document doc = docs;
                            int did = doc.did;
                            if (!DbSession.Default.Exists<document>(document._.lng == tolng && document._.tid == totid && document._.tsn == doc.tsn && document._.mid == mid))
                            {
                                document docNew = doc;
                                docNew.lng = tolng;
                                docNew.tid = totid;
                                GALVATRA.Model.typelist typeModel = bllTypeList.GetModel(tid);
                                docNew.filepath = typeModel.dirpath;
                                docNew.addtime = GALVATRAPage.Now();
                                if (translate == "on")
                                {
                                    docNew.title = BaiduTranslate.Translate(docNew.title);
                                    docNew.summary = BaiduTranslate.Translate(docNew.summary);
                                    docNew.keywords = BaiduTranslate.Translate(docNew.keywords);
                                    docNew.description = BaiduTranslate.Translate(docNew.description);
                                    docNew.tags = BaiduTranslate.Translate(docNew.tags);
                                    docNew.longtitle = BaiduTranslate.Translate(docNew.longtitle);
                                   
                                }
                                docNew.Detach();
                                DbSession.Default.Save<document>(docNew);
                                int newdid = docNew.did;
                                DbSession.Default.Update<document>(document._.filename.Set(newdid), document._.did == newdid);

                                //内容附件表

                                SourceList<document_album> docAlbumS = new GALVATRADocumentAlbum().GetList(did);

                                foreach (document_album docAlbums in docAlbumS)
                                {
                                    document_album docAlbum = docAlbums;
                                    docAlbum.did = newdid;
                                    docAlbum.addtime = GALVATRAPage.Now();
                                    docAlbum.Detach();

                                    DbSession.Default.Save<document_album>(docAlbum);
                                }

                                //内容属性表
                                QueryCreator qc = QueryCreator.NewCreator().AddWhere("did=" + did).From("document_attr");
                                SourceTable td = DbSession.Default.From(qc).ToTable();

                                for (int i = 0; i < td.Rows.Count; i++)
                                {
                                    DataRow datatr = td.Rows[i];
                                    InsertCreator creator = InsertCreator.NewCreator().From("document_attr");

                                    IDictionary<string, object> dy = new Dictionary<string, object>();
                                    for (int j = 0; j < td.Columns.Count; j++)
                                    {
                                        DataColumn dc = td.Columns[j];
                                        if (dc.ColumnName == "did")
                                        {
                                            dy[dc.ColumnName] = newdid;
                                        }
                                        else
                                        {
                                            if (translate != "on")
                                            {
                                                dy[dc.ColumnName] = datatr[dc.ColumnName];
                                            }
                                            else
                                            {
                                                dy[dc.ColumnName] = BaiduTranslate.Translate(datatr[dc.ColumnName].ToString());
                                            }
                                        }
                                    }
                                    creator = creator.AddInsert(dy).RemoveInsert("datid");
                                    DbSession.Default.Execute(creator);

                                }
                                //内容体表
                                SourceList<document_content> docCS =  DbSession.Default.From<document_content>().Where(document_content._.did == did).ToList();
                                foreach (document_content docCs in docCS)
                                {
                                    document_content docC = docCs;
                                    docC.did = newdid;
                                    if (translate == "on")
                                    {
                                        string r = BaiduTranslate.Translate(docC.content);
                                        string docContent = string.Empty;
                                        try
                                        {
                                            if (r.Contains("远程服务器返回错误: (400) 错误的请求。") || r.Contains("应为来自命名空间“”的元素“root”。。遇到名称为“”、命名空间为“”的“None”。"))
                                            {
                                                docContent = YouDaoTranslate.TranslateChineseToEnglish(docC.content);
                                            }
                                            else
                                            {
                                                docContent = BaiduTranslate.Translate(StringHelper.GetTextFromHTML(docC.content));
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.SaveLog(r);
                                        }
                                        docC.content = DataSecurity.HtmlDecode(docContent);
                                    }
                                    docC.Detach();
                                    DbSession.Default.Save<document_content>(docC);
                                }
                            }
                            else
                            {
                                doc = DbSession.Default.From<document>().Where(document._.lng == tolng && document._.tid == totid && document._.tsn == doc.tsn && document._.mid == mid).ToSingle();
                            }
                        }
                        Response.Write("true");
                        Response.End();

                        break;

                    default:

                        break;
                }
            }
        }
    }
}
