using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;

using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;

using RALDENO.Common;

using MySoft.Data;

namespace IXROTRO.AdminSoft.Article
{
    public partial class ArticleSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private string Action = string.Empty;
        GALVATRADocument bllDocument = new GALVATRADocument();
        document modelDocument = new document();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        typelist modelTypeList = new typelist();
        GALVATRADocumentAlbum bllDocumentAlbum = new GALVATRADocumentAlbum();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (!this.Page.IsPostBack)
            {
                switch (Action.ToLower())
                {
                    case "sort":
                        bllAdmin.CheckPower("article", "docedit");
                        string infoid = GALVATRAPage.GetString("articleinfoid").TrimEnd(',');
                        string pid = GALVATRAPage.GetString("articlepid").TrimEnd(',');
                        string[] id = StringArray.SplitString(infoid);
                        string[] pids = StringArray.SplitString(pid);
                        for (int i = 0; i < id.Length; i++)
                        {
                            DbSession.Default.Update<document>(document._.pid, pids[i], document._.did == id[i]);
                        }
                        bllLog.Add(AdminName, GetText("article_sort_log"), GetText("log_extra_ok"));
                        Response.Write("true");
                        Response.End();
                        break;
                    case "articledel":
                        bllAdmin.CheckPower("article", "docedit");
                        string ids = GALVATRAPage.GetString("articleselectinfoid").TrimEnd(',');
                        if (bllDocument.Delete(ids) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("article_del_log"), GetText("log_extra_ok") + " did=" + ids);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("article_del_log"), GetText("log_extra_no") + " " + ids);
                        }
                        Response.End();
                        break;
                    case "setting":
                        bllAdmin.CheckPower("article", "docedit");
                        string articleselectinfoid = GALVATRAPage.GetString("articleselectinfoid").TrimEnd(',');
                        string SettingValue = GALVATRAPage.GetString("value");
                        string SettingDbName = GALVATRAPage.GetString("dbname");

                        string[] arrayid = StringArray.SplitString(articleselectinfoid);
                        if (Regex.IsMatch(SettingDbName, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<document>(new Field(SettingDbName), SettingValue, document._.did.In(arrayid)) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("article_setting_log"), GetText("log_extra_ok") + " did=" + articleselectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("article_setting_log"), GetText("log_extra_no") + " did=" + articleselectinfoid);
                        }
                        Response.End();
                        break;
                    case "update": //修改投稿
                        bllAdmin.CheckPower("article", "docedit");
                        int update_did = UrlOper.GetInt("did", 0);
                        int update_mid = UrlOper.GetInt("mid", 0);
                        SourceList<model_att> update_modelatt = new SourceList<model_att>();
                        if (update_mid > 1)
                        {
                            update_modelatt = new GALVATRAModelAtt().GetAll().FindAll(p => p.mid == update_mid);
                        }
                        else
                        {
                            update_modelatt = new GALVATRAModelAtt().GetAll().FindAll(p => (p.mid == 1 || (p.mid == 0 && !(p.aid > 7))));
                        }
                        foreach (model_att update_att in update_modelatt)
                        {
                            string update_attValue = GALVATRAPage.GetString(update_att.inputtype == "checkbox" ? update_att.attrname + "[]" : update_att.attrname);

                            switch (update_att.attrname)
                            {
                                case "content"://文章内容
                                    if (update_att.inputtype == "editor")
                                    {
                                        //是否过滤超链接
                                        if (UrlOper.GetInt("input_isdellink", 0) == 1)
                                        {
                                            String sitedomain = SiteUrl();
                                            Regex rLink = new Regex("(?is)<a[^>]*?href=(['\"\\s])(?:(?!" + sitedomain + ")[^'\"\\s])*\\1[^>]*?>(.*?)</a>");
                                            update_attValue = rLink.Replace(update_attValue, "$2");
                                        }
                                        //远程图片下载到本地
                                        if (UrlOper.GetInt("donwloadpic", 0) == 1)
                                        {
                                            //抓取图片，传到服务器上
                                            string regexImgUrl = string.Empty;
                                            regexImgUrl = "<img.*? src=(?:\"|')?(.*?)(?:\"|')? .*?>";
                                            MatchCollection imgmatchs = Regex.Matches(update_attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            update_attValue = Regex.Replace(update_attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                            regexImgUrl = "<embed.*? src=(?:\"|')?(.+\\.(swf|))(?:\"|')?.*?>";
                                            imgmatchs = Regex.Matches(update_attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            update_attValue = Regex.Replace(update_attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        //把TAG转换成超链接
                                        if (cms.GetValName("is_keylink") == "1")
                                        {
                                            string Tags = GALVATRAPage.GetString("tags");
                                            int tid = UrlOper.GetInt("tid", 0);
                                            SourceList<keylink> keylinklist = new GALVATRAKeyLink().GetAll();
                                            string[] aryTags = StringArray.SplitString(Tags);
                                            for (int i = 0; i < aryTags.Length; i++)
                                            {
                                                string taghref = string.Empty;
                                                bool l = false;
                                                foreach (keylink K in keylinklist)
                                                {
                                                    if (K.keywordname == aryTags[i])
                                                    {
                                                        if (K.islink == 1)
                                                        {
                                                            taghref = "<a class=\"taglink\" title=\"" + K.keywordname + "\" href=\"" + K.linkurl + "\" target=\"_blank\">" + K.keywordname + "</a>";
                                                        }
                                                        else
                                                        {
                                                            taghref = "<a class=\"taglink\" title=\"" + K.keywordname + "\" href=\"" + bci.InstallPath + "Index.aspx?ac=search&at=taglist&tagkey=" + DataSecurity.UrlEncodes(K.keywordname) + "\" target=\"_blank\">" + K.keywordname + "</a>";
                                                        }
                                                        l = true;
                                                        break;
                                                    }

                                                }
                                                if (!l)
                                                {
                                                    taghref = "<a class=\"taglink\" title=\"" + aryTags[i] + "\" href=\"" + bci.InstallPath + "Index.aspx?ac=search&at=taglist&tagkey=" + DataSecurity.UrlEncodes(aryTags[i]) + "\" target=\"_blank\">" + aryTags[i] + "</a>";
                                                }
                                                update_attValue = Regex.Replace(update_attValue, aryTags[i], taghref);
                                            }
                                        }
                                    }
                                    if (DbSession.Default.Update<document_content>(document_content._.content.Set(update_attValue), document_content._.did == update_did) == 0)
                                    {
                                        IDictionary<Field, object> fvs = new Dictionary<Field, object>();
                                        fvs[document_content._.content] = update_attValue;
                                        fvs[document_content._.did] = update_did;
                                        DbSession.Default.Insert<document_content>(new FieldValueCollection<document_content>(fvs).ToList());
                                    }
                                    continue;
                                case "wapcontent"://Wap内容
                                    if (update_att.inputtype == "editor")
                                    {
                                        //远程图片下载到本地
                                        if (UrlOper.GetInt("donwloadpic", 0) == 1)
                                        {
                                            //抓取图片，传到服务器上
                                            string regexImgUrl = string.Empty;
                                            regexImgUrl = "<img.*? src=(?:\"|')?(.*?)(?:\"|')? .*?>";
                                            MatchCollection imgmatchs = Regex.Matches(update_attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            update_attValue = Regex.Replace(update_attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                            regexImgUrl = "<embed.*? src=(?:\"|')?(.+\\.(swf|))(?:\"|')?.*?>";
                                            imgmatchs = Regex.Matches(update_attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            update_attValue = Regex.Replace(update_attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (DbSession.Default.Update<document_content>(document_content._.wapcontent.Set(update_attValue), document_content._.did == update_did) == 0)
                                    {
                                        IDictionary<Field, object> fvs = new Dictionary<Field, object>();
                                        fvs[document_content._.wapcontent] = update_attValue;
                                        fvs[document_content._.did] = update_did;
                                        DbSession.Default.Insert<document_content>(new FieldValueCollection<document_content>(fvs).ToList());
                                    }
                                    continue;
                            }
                            switch (update_att.inputtype)
                            {
                                case "htmltext":
                                    update_attValue = StringHelper.TextToHTML(update_attValue);
                                    break;
                                case "img":
                                    if (update_attValue.StartsWith("../"))
                                    {
                                        update_attValue = GALVATRAPage.Right(update_attValue, update_attValue.Length - 3);
                                    }
                                    break;
                            }
                            int update_ExistField = new GALVATRAModelAtt().ExistField(update_att.attrname, update_mid);
                            //-1:存在字段 不存在附属表 直接更新主表
                            //0:存在字段,且存在附属表 进一步检查
                            //1:存在附属表,但不存在字段 直接更新附属
                            if ((update_ExistField == -1 || update_ExistField == 0) && new GALVATRAModelAtt().ExistField(update_att.attrname) == 0)
                            {
                                //主表更新
                                UpdateCreator dcu = UpdateCreator.NewCreator().From("document")
                                .AddUpdate(update_att.attrname, update_attValue)
                                .AddWhere("did", update_did);
                                if (DbSession.Default.Execute(dcu) == 0)
                                {
                                    //直接输出
                                    Response.Write("false");
                                    Response.End();
                                }
                            }
                            else
                            {
                                //附表更新
                                UpdateCreator dcu = UpdateCreator.NewCreator().From("document_attr")
                                .AddUpdate(update_att.attrname, update_attValue)
                                .AddWhere("did", update_did);
                                if (DbSession.Default.Execute(dcu) == 0)
                                {
                                    //进行添加
                                    InsertCreator dci = InsertCreator.NewCreator().From("document_attr")
                                    .AddInsert(update_att.attrname, update_attValue)
                                    .AddInsert("did", update_did);
                                    DbSession.Default.Execute(dci);
                                }
                            }
                        }
                        //主表
                        document updatemoedel = new document();
                        string AllTags_up = GALVATRAPage.GetString("tags");
                        if (!ExpandUtility.StrIsNullOrEmpty(AllTags_up))
                        {
                            AllTags_up = "," + AllTags_up + ",";
                        }
                        updatemoedel.tags = AllTags_up;//Tag标签
                        updatemoedel.keywords = GALVATRAPage.GetString("keywords");
                        updatemoedel.description = GALVATRAPage.GetString("description");

                        updatemoedel.ishtml = UrlOper.GetInt("ishtml", 0);//是否生成HTML
                        updatemoedel.istemplates = UrlOper.GetInt("istemplates", 0);
                        updatemoedel.template = GALVATRAPage.GetString("template");//模型模板
                        updatemoedel.sid = UrlOper.GetInt("sid", 0);
                        updatemoedel.tid = UrlOper.GetInt("tid", 0);

                        updatemoedel.addtime = TypeCon.CDate(GALVATRAPage.GetString("addtime"));
                        updatemoedel.extid = GALVATRAPage.GetString("extid[]");
                        string AllRec_up = GALVATRAPage.GetString("recommend[]");
                        if (!ExpandUtility.StrIsNullOrEmpty(AllRec_up))
                        {
                            AllRec_up = "," + AllRec_up + ",";
                        }
                        updatemoedel.recommend = AllRec_up;//推荐位
                        updatemoedel.fgid = UrlOper.GetInt("fgid", 0);
                        string update_purview = GALVATRAPage.GetString("purview");
                        if (ExpandUtility.StrIsNullOrEmpty(update_purview) || update_purview == "0")
                        {
                            update_purview = ",0,";
                        }
                        else
                        {
                            if (("," + update_purview + ",").Contains(",0,"))
                            {
                                update_purview = GALVATRAPage.Right(update_purview, update_purview.Length - 1) + ",";
                            }
                            else
                            {
                                update_purview = "," + update_purview + ",";
                            }
                        }
                        updatemoedel.purview = update_purview;//浏览权限

                        updatemoedel.uptime = GALVATRAPage.Now();
                        updatemoedel.click = UrlOper.GetInt("click", 0);
                        updatemoedel.islink = UrlOper.GetInt("islink", 0);
                        updatemoedel.link = GALVATRAPage.GetString("link");
                        updatemoedel.ismess = UrlOper.GetInt("ismessage", 0);
                        updatemoedel.linkdid = GALVATRAPage.GetString("linkdid");

                        updatemoedel.isorder = UrlOper.GetInt("isorder", 0);

                        string updatefilename = GALVATRAPage.GetString("filename"); //静态文件名
                        if (ExpandUtility.StrIsNullOrEmpty(updatefilename))
                        {
                            updatefilename = update_did.ToString();
                        }
                        updatemoedel.filename = updatefilename;
                        modelTypeList = bllTypeList.GetModel(UrlOper.GetInt("tid", 0));
                        if (modelTypeList != null)
                            updatemoedel.filepath = modelTypeList.dirpath;
                        updatemoedel.filepage = UrlOper.GetInt("filepage", 1);

                        if (ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("tsn")))
                        {
                            updatemoedel.tsn = "SN" + DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.CurrentInfo) + Rand.MakeRandomString("0123456789", 3);
                        }
                        else
                        {
                            updatemoedel.tsn = GALVATRAPage.GetString("tsn");
                        }
                        updatemoedel.Attach();
                        updatemoedel.did = update_did;
                        DbSession.Default.Save(updatemoedel);

                        //专辑表更新
                        //先删除专辑
                        bllDocumentAlbum.DeleteDid(update_did);
                        string AlbumPics = GALVATRAPage.GetString("albumlist");
                        string[] AryAlbumPics = StringArray.SplitString(AlbumPics, "|");
                        string PicName = GALVATRAPage.GetString("picname[]");
                        string[] AryPicName = StringArray.SplitString(PicName);
                        string FileDes = GALVATRAPage.GetString("filedes[]");
                        string[] AryFileDes = StringArray.SplitString(FileDes);

                        if (AryAlbumPics.Length > 0)
                        {
                            for (int i = 0; i < AryAlbumPics.Length - 1; i++)
                            {
                                document_album modelDocumentAlbum = new document_album();
                                modelDocumentAlbum.did = update_did;
                                if (AryPicName.Length == 0) { modelDocumentAlbum.picname = string.Empty; }
                                else modelDocumentAlbum.picname = AryPicName[i];
                                if (AryFileDes.Length == 0) { modelDocumentAlbum.filedes = string.Empty; }
                                else modelDocumentAlbum.filedes = AryFileDes[i];
                                modelDocumentAlbum.picfile = AryAlbumPics[i];
                                modelDocumentAlbum.addtime = GALVATRAPage.Now();
                                bllDocumentAlbum.Add(modelDocumentAlbum);
                            }
                        }
                        Response.Write("true");
                        Response.End();
                        break;
                    case "add"://添加信息
                        int mid = UrlOper.GetInt("mid", 0);
                        modelDocument = new document();
                        modelDocument.mid = mid;//模型ID
                        modelDocument.lng = GALVATRAPage.GetString("lng");
                        modelDocument.aid = UrlOper.GetInt("aid", 1);
                        modelDocument.tid = UrlOper.GetInt("tid", 0);
                        modelDocument.pid = 50;

                        modelDocument.extid = GALVATRAPage.GetString("extid[]");
                        string AllRec = GALVATRAPage.GetString("recommend[]");
                        if (!ExpandUtility.StrIsNullOrEmpty(AllRec))
                        {
                            AllRec = "," + AllRec + ",";
                        }
                        modelDocument.recommend = AllRec;//推荐位
                        modelDocument.fgid = UrlOper.GetInt("fgid", 0);
                        string purview = GALVATRAPage.GetString("purview");
                        if (ExpandUtility.StrIsNullOrEmpty(purview) || purview == "0")
                        {
                            purview = ",0,";
                        }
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
                        modelDocument.purview = purview;//浏览权限

                        modelDocument.uptime = GALVATRAPage.Now();
                        modelDocument.addtime = TypeCon.CDate(GALVATRAPage.GetString("addtime"));
                        modelDocument.click = UrlOper.GetInt("click", 0);
                        modelDocument.islink = UrlOper.GetInt("islink", 0);
                        modelDocument.link = GALVATRAPage.GetString("link");
                        string AllTags = GALVATRAPage.GetString("tags");
                        if (!ExpandUtility.StrIsNullOrEmpty(AllTags))
                        {
                            AllTags = "," + AllTags + ",";
                        }
                        modelDocument.tags = AllTags;//Tag标签
                        modelDocument.keywords = GALVATRAPage.GetString("keywords");

                        modelDocument.ishtml = UrlOper.GetInt("ishtml", 0);//是否生成HTML
                        modelDocument.istemplates = UrlOper.GetInt("istemplates", 0);
                        if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("template")))
                        {
                            modelDocument.template = GALVATRAPage.GetString("template");//模型模板
                        }
                        else
                        {
                            modelDocument.template = "article_read";//模型模板
                        }
                        modelDocument.sid = UrlOper.GetInt("sid", 0);
                        modelTypeList = bllTypeList.GetModel(UrlOper.GetInt("tid", 0));
                        if (modelTypeList != null)
                            modelDocument.filepath = modelTypeList.dirpath;
                        modelDocument.filepage = UrlOper.GetInt("filepage", 1);

                        modelDocument.ismess = UrlOper.GetInt("ismessage", 0);
                        modelDocument.linkdid = GALVATRAPage.GetString("linkdid");
                        if (bllAdmin.GetModel(AdminId).inputclassid == 1)//自动归集本栏目
                        {
                            modelDocument.isclass = UrlOper.GetInt("isclass", 1);
                        }
                        else
                        {
                            modelDocument.isclass = UrlOper.GetInt("isclass", 0);
                        }

                        modelDocument.isorder = UrlOper.GetInt("isorder", 0);
                        modelDocument.ktid = UrlOper.GetInt("ktid", 0);//是否医学百科知识
                        modelDocument.isbase = UrlOper.GetInt("isbase", 0);//是否医学知识库
                        if (ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("tsn")))
                        {
                            modelDocument.tsn = "SN" + DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.CurrentInfo) + Rand.MakeRandomString("0123456789", 3);
                        }
                        else
                        {
                            modelDocument.tsn = GALVATRAPage.GetString("tsn");
                        }
                        modelTypeList = bllTypeList.GetModel(UrlOper.GetInt("tid", 0));
                        if (modelTypeList != null)
                            modelDocument.filepath = modelTypeList.dirpath;

                        DbSession.Default.Save(modelDocument);
                        int did = modelDocument.did;
                        SourceList<model_att> modelatt = new SourceList<model_att>();
                        if (mid > 1)
                        {
                            modelatt = new GALVATRAModelAtt().GetAll().FindAll(p => p.mid == mid);
                        }
                        else
                        {
                            modelatt = new GALVATRAModelAtt().GetAll().FindAll(p => (p.mid == 1 || (p.mid == 0 && !(p.aid > 7))));
                        }
                        foreach (model_att att in modelatt)
                        {
                            string attValue = GALVATRAPage.GetString(att.inputtype == "checkbox" ? att.attrname + "[]" : att.attrname);

                            switch (att.attrname)
                            {
                                case "content"://文章内容
                                    if (att.inputtype == "editor")
                                    {
                                        #region 对编辑器进区处理
                                        //是否过滤超链接
                                        if (UrlOper.GetInt("input_isdellink", 0) == 1)
                                        {
                                            String sitedomain = SiteUrl();
                                            Regex rLink = new Regex("(?is)<a[^>]*?href=(['\"\\s])(?:(?!" + sitedomain + ")[^'\"\\s])*\\1[^>]*?>(.*?)</a>");
                                            attValue = rLink.Replace(attValue, "$2");
                                        }
                                        //远程图片下载到本地
                                        if (UrlOper.GetInt("donwloadpic", 0) == 1)
                                        {
                                            //抓取图片，传到服务器上
                                            string regexImgUrl = string.Empty;
                                            regexImgUrl = "<img.*? src=(?:\"|')?(.*?)(?:\"|')? .*?>";
                                            MatchCollection imgmatchs = Regex.Matches(attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    //判断为外链 进行下载
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            attValue = Regex.Replace(attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                            regexImgUrl = "<embed.*? src=(?:\"|')?(.+\\.(swf|))(?:\"|')?.*?>";
                                            imgmatchs = Regex.Matches(attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    //判断为外链 进行下载
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            attValue = Regex.Replace(attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                        //把TAG转换成超链接
                                        if (cms.GetValName("is_keylink") == "1")
                                        {
                                            string Tags = GALVATRAPage.GetString("tags");
                                            int tid = UrlOper.GetInt("tid", 0);
                                            SourceList<keylink> keylinklist = new GALVATRAKeyLink().GetAll();
                                            string[] aryTags = StringArray.SplitString(Tags);
                                            for (int i = 0; i < aryTags.Length; i++)
                                            {
                                                string taghref = string.Empty;
                                                bool l = false;
                                                foreach (keylink K in keylinklist)
                                                {
                                                    if (K.keywordname == aryTags[i])
                                                    {
                                                        if (K.islink == 1)
                                                        {
                                                            taghref = "<a class=\"taglink\" title=\"" + K.keywordname + "\" href=\"" + K.linkurl + "\" target=\"_blank\">" + K.keywordname + "</a>";
                                                        }
                                                        else
                                                        {
                                                            taghref = "<a class=\"taglink\" title=\"" + K.keywordname + "\" href=\"" + bci.InstallPath + "Index.aspx?ac=search&at=taglist&tagkey=" + DataSecurity.UrlEncodes(K.keywordname) + "\" target=\"_blank\">" + K.keywordname + "</a>";
                                                        }
                                                        l = true;
                                                        break;
                                                    }

                                                }
                                                if (!l)
                                                {
                                                    taghref = "<a class=\"taglink\" title=\"" + aryTags[i] + "\" href=\"" + bci.InstallPath + "Index.aspx?ac=search&at=taglist&tagkey=" + DataSecurity.UrlEncodes(aryTags[i]) + "\" target=\"_blank\">" + aryTags[i] + "</a>";
                                                }
                                                //保存内容到数据库
                                                attValue = Regex.Replace(attValue, aryTags[i], taghref);
                                            }
                                        }
                                        //保存内容到数据库
                                        if (cms.GetValName("input_isdes") == "1")
                                        {
                                            string descriptionwz = HTML.NoHTML(attValue);
                                            descriptionwz = StringHelper.CutStrings(descriptionwz, TypeCon.StrToInt(cms.GetValName("input_isdescription")));
                                            if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("description")))
                                            {
                                                modelDocument.description = GALVATRAPage.GetString("description");
                                            }
                                            else
                                            {
                                                modelDocument.description = descriptionwz;
                                            }
                                        }
                                    }
                                    if (DbSession.Default.Update<document_content>(document_content._.content.Set(attValue), document_content._.did == did) == 0)
                                    {
                                        IDictionary<Field, object> fvs = new Dictionary<Field, object>();
                                        fvs[document_content._.content] = attValue;
                                        fvs[document_content._.did] = did;
                                        DbSession.Default.Insert<document_content>(new FieldValueCollection<document_content>(fvs).ToList());
                                    }
                                    continue;
                                case "wapcontent"://Wap内容
                                    if (att.inputtype == "editor")
                                    {
                                        //远程图片下载到本地
                                        if (UrlOper.GetInt("donwloadpic", 0) == 1)
                                        {
                                            //抓取图片，传到服务器上
                                            string regexImgUrl = string.Empty;
                                            regexImgUrl = "<img.*? src=(?:\"|')?(.*?)(?:\"|')? .*?>";
                                            MatchCollection imgmatchs = Regex.Matches(attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            attValue = Regex.Replace(attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                            regexImgUrl = "<embed.*? src=(?:\"|')?(.+\\.(swf|))(?:\"|')?.*?>";
                                            imgmatchs = Regex.Matches(attValue, regexImgUrl, RegexOptions.IgnoreCase);
                                            foreach (Match imgmatch in imgmatchs)
                                            {
                                                if (imgmatch.Groups.Count > 1)
                                                {
                                                    string img = imgmatch.Groups[1].Value;
                                                    string NewImg = string.Empty;
                                                    if (!isLocalImageURL(img))
                                                    {
                                                        NewImg = SaveLocalImage(img);
                                                        if (NewImg != string.Empty)
                                                        {
                                                            attValue = Regex.Replace(attValue, img, NewImg, RegexOptions.IgnoreCase);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (DbSession.Default.Update<document_content>(document_content._.wapcontent.Set(attValue), document_content._.did == did) == 0)
                                    {
                                        IDictionary<Field, object> fvs = new Dictionary<Field, object>();
                                        fvs[document_content._.wapcontent] = attValue;
                                        fvs[document_content._.did] = did;
                                        DbSession.Default.Insert<document_content>(new FieldValueCollection<document_content>(fvs).ToList());
                                    }
                                    continue;
                            }
                            switch (att.inputtype)
                            {
                                case "htmltext":
                                    attValue = StringHelper.TextToHTML(attValue);
                                    break;
                                case "img":
                                    if (attValue.StartsWith("../"))
                                    {
                                        attValue = GALVATRAPage.Right(attValue, attValue.Length - 3);
                                    }
                                    break;
                            }
                            int ExistField = new GALVATRAModelAtt().ExistField(att.attrname, mid);
                            //-1:存在字段 不存在附属表 直接更新主表
                            //0:存在字段,且存在附属表 进一步检查
                            //1:存在附属表,但不存在字段 直接更新附属
                            if ((ExistField == -1 || ExistField == 0) && new GALVATRAModelAtt().ExistField(att.attrname) == 0)
                            {
                                //主表更新
                                UpdateCreator dcu = UpdateCreator.NewCreator().From("document")
                                .AddUpdate(att.attrname, attValue)
                                .AddWhere("did", did);
                                if (DbSession.Default.Execute(dcu) == 0)
                                {
                                    //直接输出
                                    Response.Write("false");
                                    Response.End();
                                }
                            }
                            else
                            {
                                //附表更新
                                UpdateCreator dcu = UpdateCreator.NewCreator().From("document_attr")
                                .AddUpdate(att.attrname, attValue)
                                .AddWhere("did", did);
                                if (DbSession.Default.Execute(dcu) == 0)
                                {
                                    //进行添加
                                    InsertCreator dci = InsertCreator.NewCreator().From("document_attr")
                                    .AddInsert(att.attrname, attValue)
                                    .AddInsert("did", did);
                                    DbSession.Default.Execute(dci);
                                }
                            }
                        }

                        //强行更新一下主表
                        string filename = GALVATRAPage.GetString("filename"); //静态文件名
                        if (ExpandUtility.StrIsNullOrEmpty(filename))
                        {
                            filename = did.ToString();
                        }
                        modelDocument.filename = filename;

                        modelDocument.Attach();
                        modelDocument.did = did;
                        DbSession.Default.Save(modelDocument);

                        //专辑表插入
                        string AlbumPic = GALVATRAPage.GetString("albumlist");
                        string[] AryAlbumPic = StringArray.SplitString(AlbumPic, "|");
                        string PicName_add = GALVATRAPage.GetString("picname[]");
                        string[] AryPicName_add = StringArray.SplitString(PicName_add);
                        string FileDes_add = GALVATRAPage.GetString("filedes[]");
                        string[] AryFileDes_add = StringArray.SplitString(FileDes_add, ",");

                        if (AryAlbumPic.Length > 0)
                        {
                            for (int i = 0; i < AryAlbumPic.Length - 1; i++)
                            {
                                document_album modelDocumentAlbum = new document_album();
                                modelDocumentAlbum.did = did;
                                if (AryPicName_add.Length == 0) { modelDocumentAlbum.picname = string.Empty; }
                                else modelDocumentAlbum.picname = AryPicName_add[i];
                                if (AryFileDes_add.Length == 0) { modelDocumentAlbum.filedes = string.Empty; }
                                else modelDocumentAlbum.filedes = AryFileDes_add[i];
                                modelDocumentAlbum.picfile = AryAlbumPic[i];
                                modelDocumentAlbum.addtime = GALVATRAPage.Now();
                                bllDocumentAlbum.Add(modelDocumentAlbum);
                            }
                        }
                        Response.Write("true");
                        Response.End();
                        break;
                    case "scsublist":
                        StringBuilder str = new StringBuilder();
                        int mid_SC = UrlOper.GetInt("mid", 0);
                        string OptionTitle_SC = GALVATRAPage.GetString("optiontitle");
                        str.Append("<option value=\"0\">" + OptionTitle_SC + "</option>");
                        SourceList<subjectlist> list_SC = new SourceList<subjectlist>();
                        if (mid_SC > 0)
                        {
                            list_SC = new GALVATRASubjectList().GetAll().FindAll(p => p.mid == mid_SC && p.lng == GALVATRACommon.Lng);
                        }
                        else
                        {
                            list_SC = new GALVATRASubjectList().GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
                        }
                        foreach (subjectlist L in list_SC)
                        {
                            str.Append("<option value=\"" + L.sid + "\">" + L.subjectname + "</option>");
                        }
                        Response.Write(str);
                        Response.End();
                        break;
                    case "sctypelist":
                        StringBuilder typelistoptions = new StringBuilder();
                        int mid2 = UrlOper.GetInt("mid", 0);
                        string optiontitle = GALVATRAPage.GetString("optiontitle");
                        typelistoptions.Append("<option value=\"0\">" + optiontitle + "</option>");
                        DataTable dt = new GALVATRATypeList().GetList(mid2, 1);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            if (TypeCon.StrToInt(dr["styleid"].ToString()) <= 2)
                            {
                                typelistoptions.Append("<option value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
                            }
                        }
                        Response.Write(typelistoptions);
                        Response.End();
                        break;

                    case "doclabellist":
                        StringBuilder doclabeloptions = new StringBuilder();
                        int mid3 = UrlOper.GetInt("mid", 0);
                        doclabeloptions.Append("<input type=\"radio\" value=\"0\" checked=\"checked\" name=\"dlid\"/> 全部&nbsp;");
                        SourceList<document_label> doclabellist = new SourceList<document_label>();
                        if (mid3 > 0)
                        {
                            doclabellist = new GALVATRADocumentLabel().GetAll().FindAll(p => p.mid == mid3 && p.lng == GALVATRACommon.Lng);
                        }
                        else
                        {
                            doclabellist = new GALVATRADocumentLabel().GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
                        }
                        int j = 0;
                        foreach (document_label D in doclabellist)
                        {
                            j++;
                            doclabeloptions.Append("\t\t\t\t\t\t\t\t<input type=\"radio\" name=\"dlid\" value=\"" + D.dlid + "\"/> " + D.labelname + "&nbsp;");
                            if ((j) % 5 == 0)
                                doclabeloptions.Append("\t\t\t\t\t\t\t\t<br />");
                        }
                        Response.Write(doclabeloptions);
                        Response.End();
                        break;
                    case "linklist":
                        string infoidtest = GALVATRAPage.GetString("did");
                        StringBuilder infolist = new StringBuilder();
                        SourceList<document> doclist = DbSession.Default.From<document>().Where(document._.did.In(StringArray.SplitString(infoidtest))).ToList();
                        foreach (document doc in doclist)
                        {
                            infolist.AppendLine("<li id=\"didlinklist" + doc.did + "\">" + doc.title + " <span class=\"del\" onclick=\"delinfolist('didlinklist" + doc.did + "','" + doc.did + "','linkdid')\">删除</span></li>");
                        }
                        Response.Write(infolist);
                        Response.End();
                        break;
                }
            }
        }
        /// <summary>
        /// 确定保存的图片是本地图片还是外链图片
        /// </summary>
        /// <param name="imgpath">保存路径</param>
        /// <returns></returns>
        private bool isLocalImageURL(string imgpath)
        {
            string img = imgpath.ToLower();
            //按域名判断
            if (img.StartsWith(cms.domain().ToLower()))
            {
                return true;
            }
            else
            {
                //完整的URL且不是本域名的
                if (img.StartsWith("http://"))
                {
                    return false;
                }
            }
            return true; //剩下相对路径
        }
        /// <summary>
        /// 处理站点URL
        /// </summary>
        /// <returns></returns>
        private string SiteUrl()
        {
            string site = cms.domain();
            if (site.StartsWith("http://"))
                site = GALVATRAPage.Right(site, site.Length - 7);
            if (site.EndsWith("/"))
                site = GALVATRAPage.Left(site, site.Length - 1);
            if (site.StartsWith("www."))
                site = GALVATRAPage.Right(site, site.Length - 4);
            return site;
        }
        /// <summary>
        /// 自动将外链图下载到本地
        /// </summary>
        /// <param name="imgPath">图片保存路径</param>
        /// <returns></returns>
        private string SaveLocalImage(string imgPath)
        {
            string file_path = Path() + GALVATRAPage.Now().ToString("yyyy/MM/dd/", DateTimeFormatInfo.InvariantInfo);
            string file_name = DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.CurrentInfo) + "_" + Rand.MakeRandomString("0123456789", 3);
            string extension = System.IO.Path.GetExtension(imgPath).ToLower();
            if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + file_path), FsoMethod.Folder))
            {
                FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + file_path), FsoMethod.Folder);
            }
            string strPath = bci.InstallPath + file_path + file_name + extension;
            System.Net.WebClient webClient = new System.Net.WebClient();
            try
            {
                webClient.DownloadFile(imgPath, UrlOper.GetMapPath(strPath));
                return strPath;
            }
            catch
            {
                webClient.Dispose();
                return string.Empty;
            }
        }
    }
}
