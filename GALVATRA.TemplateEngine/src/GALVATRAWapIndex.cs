using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.IO;
using System.Data;
using System.Text;

using MySoft.Data;

using GALVATRA.Model;
using GALVATRA.NVelocityTemplateEngine;
using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Caches;
using RALDENO.Common;

namespace GALVATRA.TemplateEngine
{
    /// <summary>
    /// 手机访问首页
    /// </summary>
    public class GALVATRAWapIndex : WapPageBase
    {
        private int id = 0, cid = 0, ncid = 0;
        private string template = "/Public/NoHtml.html";
        private Dictionary<string, string> dicnavigation = new Dictionary<string, string>();
        private string titleitemname = string.Empty;
        private int rowsCount = 0;
        private DataTable ybbdttable = null;
        private DataRow ybbdtrow = null;
        private GALVATRA.Model.typelist modelTypeList = new GALVATRA.Model.typelist();
        private GALVATRA.Model.document modelDocument = new GALVATRA.Model.document();
        private GALVATRA.Model.subjectlist modelSubJectList = new GALVATRA.Model.subjectlist();
        private GALVATRA.Model.bbs_typelist modelBbsTypeList = new GALVATRA.Model.bbs_typelist();

        protected override void Put(ref IDictionary data)
        {
            if (ExpandUtility.StrIsNullOrEmpty(RALDENO.Common.UrlOper.GetQuery()))
            {
                template = "/index.html";
            }
            else
            {
                    data.Add("ac", ac);
                    data.Add("at", at);

                    switch (ac)
                    {
                        case "article":/***文章管理***/

                            switch (at)
                            {
                                case "list":/***栏目列表***/
                                    if (modelTypeList == null)
                                    {
                                        Response.Write("Information parameter error!");
                                        Response.End();
                                    }
                                    else if (modelTypeList.styleid == 4)
                                    {
                                        string listverinfo = modelTypeList.purview;/***栏目浏览权限***/
                                        if (!listverinfo.Contains(",0,"))
                                        {
                                            if (UserInfo == null)
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***请先登陆***/
                                                return;
                                            }
                                            else if (!listverinfo.Contains("," + UserInfo["mcid"] + ","))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 35, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***该内容权限***/
                                                return;
                                            }
                                        }

                                        this.template = GALVATRACommon.TemplatesDir()[ac] + "/" + modelTypeList.wapreadtemplate + "." + cms.templates_fileex(); //***TemPlate文件***/

                                        data.Add("id", modelTypeList.linkid);
                                        data.Add("cid", modelTypeList.tid);

                                        SourceList<GALVATRA.Model.typelist> typelist = new GALVATRATypeList().GetAll();
                                        SourceList<GALVATRA.Model.typelist> s = typelist.FindAll(p =>
                                        {
                                            return p.lng == this.M_Lngs && p.upid == this.modelTypeList.tid;
                                        });
                                        if (s.Count == 0)
                                        {
                                            this.ncid = modelTypeList.upid.Value;
                                            if (ncid == 0) ncid = cid;
                                        }
                                        else
                                        {
                                            ncid = cid;
                                        }
                                        data.Add("ncid", ncid);
                                        return;
                                    }
                                    else
                                    {
                                        string listverinfo = modelTypeList.purview;/***栏目浏览权限***/
                                        string isTemplate = modelTypeList.waptempalte;
                                        this.template = GALVATRACommon.TemplatesDir()[ac] + "/" + isTemplate + "." + cms.templates_fileex(); //***TemPlate文件***/
                                        if (!listverinfo.Contains(",0,"))
                                        {
                                            if (UserInfo == null)
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***请先登陆***/
                                                return;
                                            }
                                            else if (!listverinfo.Contains("," + UserInfo["mcid"] + ","))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 35, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***该内容权限***/
                                                return;
                                            }
                                        }

                                        data.Add("cid", modelTypeList.tid);
                                        data.Add("type", modelTypeList);

                                        SourceList<GALVATRA.Model.typelist> typelist = new GALVATRATypeList().GetAll();
                                        SourceList<GALVATRA.Model.typelist> s = typelist.FindAll(p =>
                                        {
                                            return p.lng == this.M_Lngs && p.upid == this.modelTypeList.tid;
                                        });
                                        if (s.Count == 0)
                                        {
                                            this.ncid = modelTypeList.upid.Value;
                                            if (ncid == 0) ncid = cid;
                                        }
                                        else
                                        {
                                            ncid = cid;
                                        }
                                        data.Add("ncid", ncid);

                                        /*******上一个下一个栏目**********/
                                        m_prenext prenextinfor = null;
                                        int minNextId = DbSession.Default.Min<GALVATRA.Model.typelist, int>(GALVATRA.Model.typelist._.tid, GALVATRA.Model.typelist._.tid > this.cid && GALVATRA.Model.typelist._.upid == this.modelTypeList.upid);
                                        prenextinfor = new m_prenext();
                                        if (minNextId > 0)
                                        {
                                            GALVATRA.Model.typelist minNextInfor = new GALVATRATypeList().GetModel(minNextId);
                                            if (minNextInfor != null)
                                            {
                                                prenextinfor.Name = minNextInfor.typename;
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, minNextInfor.tid, string.Empty);
                                            }
                                            else
                                            {
                                                prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                            prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                        }
                                        data.Add("next", prenextinfor);
                                        int maxpreId = DbSession.Default.Max<GALVATRA.Model.typelist, int>(GALVATRA.Model.typelist._.tid, GALVATRA.Model.typelist._.tid < this.cid && GALVATRA.Model.typelist._.upid == this.modelTypeList.upid);
                                        prenextinfor = new m_prenext();
                                        if (maxpreId > 0)
                                        {
                                            GALVATRA.Model.typelist maxpreInfor = new GALVATRATypeList().GetModel(maxpreId);
                                            if (maxpreInfor != null)
                                            {
                                                prenextinfor.Name = maxpreInfor.typename;
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, maxpreInfor.tid, string.Empty);
                                            }
                                            else
                                            {
                                                prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                            prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                        }
                                        data.Add("pre", prenextinfor);
                                        /****************************************************/
                                    }
                                    break;
                                case "read":/***文章阅读***/

                                    if (cid == 0) return;

                                    if (ybbdtrow != null)
                                    {
                                        string verinfo = modelTypeList.purview;/***栏目浏览权限***/
                                        string IsTemPuv = ybbdtrow["purview"].ToString();

                                        if (TypeCon.ObjectToInt(ybbdtrow["isclass"])==0)
                                        {
                                            string message = "<script type=\"text/javascript\">javascript:location.href='" + cms.domain() + "';</script>";
                                            HttpContext.Current.Response.Write(message);
                                            HttpContext.Current.Response.End();
                                        }

                                        if (TypeCon.ObjectToInt(ybbdtrow["islink"]) == 1)
                                        {
                                            string link = ybbdtrow["link"].ToString();
                                            string message = "<script type=\"text/javascript\">javascript:location.href='" + HttpUtility.JavaScriptStringEncode(link) + "';</script>";
                                            HttpContext.Current.Response.Write(message);
                                            HttpContext.Current.Response.End();
                                        }

                                        string isTemPlate = TypeCon.ObjectToInt(ybbdtrow["istemplates"]) == 1 ? ybbdtrow["template"].ToString() : modelTypeList.readtemplate.ToString(); //***内容页模板***/
                                        if (!verinfo.Contains(",0,") || !IsTemPuv.Contains(",0,"))
                                        {
                                            if (UserInfo == null)
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, cid, id, ref IsTemCache);/***请先登陆***/
                                                return;
                                            }
                                            else if (!IsTemPuv.Contains(",0,") && !IsTemPuv.Contains("," + UserInfo["mcid"] + ","))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 35, M_Lngs, ac, cid, id, ref IsTemCache);/***该内容权限***/
                                                return;
                                            }
                                        }

                                        this.template = GALVATRACommon.TemplatesDir()[ac] + "/" + isTemPlate + "." + cms.templates_fileex(); //***TemPlate文件***/

                                        data.Add("id", ybbdtrow["did"]);
                                        data.Add("cid", ybbdtrow["tid"]);

                                        m_typelist mtype = modelTypeList.As<m_typelist>();/***获取当前栏目的父ID***/
                                        mtype.url = UrlLinkHelp.GetWapArticleListLink("article", M_Lngs, modelTypeList.tid, string.Empty);
                                        data.Add("type", mtype);
                                        SourceList<GALVATRA.Model.typelist> typelist = new GALVATRATypeList().GetAll();
                                        SourceList<GALVATRA.Model.typelist> s = typelist.FindAll(p =>
                                        {
                                            return p.lng == this.M_Lngs && p.upid == this.modelTypeList.tid;
                                        });
                                        if (s.Count == 0)
                                        {
                                            this.ncid = modelTypeList.upid.Value;
                                        }
                                        else
                                        {
                                            ncid = cid;
                                        }
                                        data.Add("ncid", ncid);


                                        /*******上一篇下一篇文章**********/
                                        m_prenext prenextinfor = null;
                                        int minNextId = DbSession.Default.Min<document, int>(document._.did, document._.did > this.id && document._.tid == this.cid);
                                        prenextinfor = new m_prenext();
                                        if (minNextId > 0)
                                        {
                                            document minNextInfor = new GALVATRADocument().GetModel(minNextId);
                                            if (minNextInfor != null)
                                            {
                                                prenextinfor.Name = minNextInfor.title;
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleReadLink(ac, M_Lngs, minNextInfor.did);
                                            }
                                            else
                                            {
                                                prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                            prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, cid, string.Empty);
                                        }
                                        data.Add("next", prenextinfor);
                                        int maxpreId = DbSession.Default.Max<document, int>(document._.did, document._.did < this.id && document._.tid == this.cid);
                                        prenextinfor = new m_prenext();
                                        if (maxpreId > 0)
                                        {
                                            document maxpreInfor = new GALVATRADocument().GetModel(maxpreId);
                                            if (maxpreInfor != null)
                                            {
                                                prenextinfor.Name = maxpreInfor.title;
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleReadLink(ac, M_Lngs, maxpreInfor.did);
                                            }
                                            else
                                            {
                                                prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                                prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            prenextinfor.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                            prenextinfor.Url = UrlLinkHelp.GetWapArticleListLink(ac, M_Lngs, this.cid, string.Empty);
                                        }
                                        data.Add("pre", prenextinfor);
                                        /****************************************************/
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Write("Information parameter error!");
                                        HttpContext.Current.Response.End();
                                    }
                                    break;
                                case "sendmail"://发送邮件
                                    string mailtype = RALDENO.Common.UrlOper.GetString("mailtype");
                                    string language = RALDENO.Common.UrlOper.GetString("language");
                                    switch (mailtype)
                                    {
                                        case "zhaoshangjoin":
                                            Dictionary<string, object> mailcols = new Dictionary<string, object>();
                                            mailcols["username"] = RALDENO.Common.UrlOper.GetString("name");
                                            mailcols["sex"] = RALDENO.Common.UrlOper.GetString("sex");
                                            mailcols["phone"] = RALDENO.Common.UrlOper.GetString("phone");
                                            mailcols["mobile"] = RALDENO.Common.UrlOper.GetString("mobile");
                                            mailcols["email"] = RALDENO.Common.UrlOper.GetString("email");
                                            mailcols["address"] = RALDENO.Common.UrlOper.GetString("address");
                                            mailcols["agencyarea"] = RALDENO.Common.UrlOper.GetString("agencyarea");
                                            mailcols["industry_experience"] = RALDENO.Common.UrlOper.GetString("industry_experience");
                                            mailcols["plan_investment"] = RALDENO.Common.UrlOper.GetString("plan_investment");
                                            mailcols["investment_way"] = RALDENO.Common.UrlOper.GetString("investment_way");
                                            mailcols["shop_market"] = RALDENO.Common.UrlOper.GetString("shop_market");
                                            mailcols["content"] = RALDENO.Common.UrlOper.GetString("content");
                                            if (new GALVATRA.Web.GALVATRAMailSend().MailSend(mailtype, cms.GetValName("admine_mail"), language, mailcols))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 14, M_Lngs, ac, cid, id, ref IsTemCache);
                                            }
                                            else
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 15, M_Lngs, ac, cid, id, ref IsTemCache);
                                            }
                                            break;
                                    }
                                    break;
                                case "downloads"://下载
                                    modelDocument = new GALVATRA.Web.GALVATRADocument().GetModel(id);
                                    bool CIsTem = false;
                                    if (modelDocument != null)
                                    {
                                        int tempid = modelDocument.tid.Value;
                                        string verinfo = new GALVATRA.Web.GALVATRATypeList().GetModel(tempid).purview;
                                        string mverinfo = modelDocument.purview;
                                        if (verinfo.Contains(",0,") && mverinfo.Contains(",0,"))
                                        {
                                            CIsTem = true;
                                        }
                                        else
                                        {
                                            if (UserInfo != null)
                                            {
                                                if (mverinfo.Contains(",0,") || mverinfo.Contains("," + UserInfo["mcid"] + ","))
                                                {
                                                    CIsTem = true;
                                                }
                                            }
                                        }
                                    }
                                    if (CIsTem)
                                    {
                                        QueryCreator cr = QueryCreator.NewCreator().From("document_attr").AddWhere("did=" + id);
                                        SourceTable table = DbSession.Default.From(cr).ToTable();
                                        if (table.Rows.Count > 0)
                                        {
                                            DataRow row = table.Rows[0];
                                            string downfileStr = row["downloadurl"].ToString();
                                            if (!ExpandUtility.StrIsNullOrEmpty(downfileStr))
                                            {
                                                string downfilename = StringHelper.Right(downfileStr, downfileStr.Length - (downfileStr.LastIndexOf('/') + 1));
                                                filename model = DbSession.Default.From<filename>().Where(filename._.FILENAME == downfilename).ToSingle();
                                                if (model != null)
                                                {
                                                    DbSession.Default.Update<filename>(filename._.downclick, filename._.downclick + 1,filename._.fiid==model.fiid);

                                                    string path = UrlOper.GetMapPath(BaseConfigs.InstallDir + downfileStr);
                                                    FileStream fs = new FileStream(path, FileMode.Open);
                                                    byte[] bytes = new byte[(int)fs.Length];
                                                    fs.Read(bytes, 0, bytes.Length);
                                                    fs.Close();
                                                    HttpContext.Current.Response.ContentType = "application/octet-stream";
                                                    //通知浏览器下载文件而不是打开 
                                                    HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;  filename=" + HttpUtility.UrlEncode(downfilename, System.Text.Encoding.UTF8));
                                                    HttpContext.Current.Response.BinaryWrite(bytes);
                                                    HttpContext.Current.Response.Flush();
                                                    HttpContext.Current.Response.End();
                                                }
                                                else
                                                {
                                                    string path = UrlOper.GetMapPath(BaseConfigs.InstallDir + downfileStr);
                                                    if (FileSystemObject.IsExist(path, FsoMethod.File))
                                                    {
                                                        FileStream fs = new FileStream(path, FileMode.Open);
                                                        byte[] bytes = new byte[(int)fs.Length];
                                                        fs.Read(bytes, 0, bytes.Length);
                                                        fs.Close();
                                                        HttpContext.Current.Response.ContentType = "application/octet-stream";
                                                        //通知浏览器下载文件而不是打开 
                                                        HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;  filename=" + HttpUtility.UrlEncode(downfilename, System.Text.Encoding.UTF8));
                                                        HttpContext.Current.Response.BinaryWrite(bytes);
                                                        HttpContext.Current.Response.Flush();
                                                        HttpContext.Current.Response.End();
                                                    }
                                                }

                                                MessageBox.Alert("文件不存在!", 2);
                                            }
                                            MessageBox.Alert("文件不存在!", 2);
                                        }
                                        MessageBox.Alert("文件不存在!", 2);
                                        return;
                                    }
                                    else
                                    {
                                        bt_common.CreateMessage(ref this.template, ref data, 35, M_Lngs, ac, cid, id, ref IsTemCache);/***该内容权限***/
                                        return;
                                    }
                            }
                            break;

                        case "special":/***专题管理***/

                            switch (at)
                            {
                                case "list":
                                    if (modelSubJectList == null)
                                    {
                                        break;
                                    }
                                    string verinfo = modelSubJectList.purview;/***专题浏览权限***/
                                    string isTemplate = modelSubJectList.styleid==2?modelSubJectList.template:modelSubJectList.indextemplates;
                                    this.template = GALVATRACommon.TemplatesDir()[ac] + "/" + isTemplate + "." + cms.templates_fileex();//***TemPlate文件***/
                                    if (!verinfo.Contains(",0,"))
                                    {
                                        if (UserInfo == null)
                                        {
                                            bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***请先登陆***/
                                            return;
                                        }
                                        else if (!verinfo.Contains("," + UserInfo["mcid"] + ","))
                                        {
                                            bt_common.CreateMessage(ref this.template, ref data, 35, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***该内容权限***/
                                            return;
                                        }
                                    }

                                    data.Add("cid", modelSubJectList.sid);
                                    break;
                            }
                            break;
                        case "public":/***公共管理***/
                            switch (at.ToLower())
                            {
                                case "readpuv":
                                    if (id == 0)
                                        return;

                                    DbSession.Default.Update<document>(document._.click, document._.click + 1, document._.did == this.id && document._.isclass == 1);
                                   
                                    break;
                                case "typepuv":
                                    break;
                                case "citylist":
                                    int pid = UrlOper.GetInt("parentid", 0);
                                    int verid = UrlOper.GetInt("verid", 0);
                                    SourceList<GALVATRA.Model.city> cityList = new GALVATRACity().GetList(pid);
                                    RALDENO.Common.MyStringBuilder strBuilder = new RALDENO.Common.MyStringBuilder();
                                    foreach (GALVATRA.Model.city cmodel in cityList)
                                    {
                                        string con = string.Empty;
                                        if (cmodel.id == verid)
                                        {
                                            con = " selected";
                                        }
                                        strBuilder.Append("<option" + con + " value=\"" + cmodel.id + "\">" + cmodel.cityname + "</option>");
                                    }
                                    HttpContext.Current.Response.Write(strBuilder.ToString());
                                    HttpContext.Current.Response.End();
                                    break;
                                case "checkusername":/***验证用户名是否已存在***/
                                    string username = RALDENO.Common.UrlOper.GetString("username");
                                    if (DbSession.Default.Exists<GALVATRA.Model.member>(GALVATRA.Model.member._.username == username))
                                    {
                                        HttpContext.Current.Response.Write("false");
                                        HttpContext.Current.Response.End();
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Write("true");
                                        HttpContext.Current.Response.End();
                                    }
                                    break;
                                case "checkemail":/***验证用户邮箱是否已存在***/
                                    string email = RALDENO.Common.UrlOper.GetString("email");
                                    if (DbSession.Default.Exists<GALVATRA.Model.member>(GALVATRA.Model.member._.email == email))
                                    {
                                        HttpContext.Current.Response.Write("false");
                                        HttpContext.Current.Response.End();
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Write("true");
                                        HttpContext.Current.Response.End();
                                    }
                                    break;
                                case "share"://分享
                                case "map"://站点地图
                                case "map_cont"://地图内容

                                    this.template = "/public/" + at + "." + cms.templates_fileex();
                                    break;
                                case "share_cont"://分享
                                    this.template = "/public/" + at + "." + cms.templates_fileex();
                                    if (CookieHelper.GetCookies("Share") == null)
                                    {
                                        data.Add("summAry", "");
                                        data.Add("shareUrl", "");
                                    }
                                    else
                                    {
                                        string summary = CookieHelper.GetCookie("Share", "productName");
                                        string summaryNews = CookieHelper.GetCookie("Share", "newsName");
                                        if (!ExpandUtility.StrIsNullOrEmpty(summary))
                                        {
                                            data.Add("summAry", summary);
                                        }
                                        else
                                        {
                                            data.Add("summAry", summaryNews);
                                        }
                                        data.Add("shareUrl", CookieHelper.GetCookie("Share", "shareUrl"));
                                    }

                                    break;
                            }
                            IsAddC = 0;
                            break;

                        /*** 论坛管理 ***/
                        case "forum":
                            switch (at)
                            {
                                case "list":
                                    modelBbsTypeList = new GALVATRABbsTypeList().GetModel(cid);
                                    if (modelBbsTypeList != null)
                                    {
                                        string mname = modelBbsTypeList.ispage == 1 ? "message_forumbbs" : "message_forumlist";
                                        string verinfo = modelBbsTypeList.purview;
                                        if (!verinfo.Contains(",0,"))
                                        {
                                            if (UserInfo == null)
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***请先登陆***/
                                                return;
                                            }
                                        }

                                        this.template = GALVATRACommon.TemplatesDir()[ac] + "/" + mname + "." + cms.templates_fileex(); //***TemPlate文件***/

                                        data.Add("cid", modelBbsTypeList.btid);
                                    }
                                    break;
                                case "save":
                                    if (CookieHelper.GetCookies("forum") == null)
                                    {
                                        modelBbsTypeList = new GALVATRABbsTypeList().GetModel(cid);
                                        if (modelBbsTypeList != null)
                                        {
                                            if (modelBbsTypeList.isseccode == 1)
                                            {
                                                string c = RALDENO.Common.UrlOper.GetString("seccode");
                                                if (!bt_common.CheckValidateCode(c))
                                                {
                                                    bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Codeerr, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                                    return;
                                                }
                                            }
                                            string filterKey = cms.GetValName("bbs_filter");
                                            string content = RALDENO.Common.UrlOper.GetString("content");

                                            if (!GALVATRACommon.IsFilter(content, filterKey))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 3, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                                return;
                                            }

                                            filterKey = cms.GetValName("bbs_username");
                                            string username = RALDENO.Common.UrlOper.GetString("username");
                                            string updatetime = RALDENO.Common.UrlOper.GetString("bbsusername");
                                            if (!GALVATRACommon.IsFilter(updatetime, filterKey))
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 5, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                                return;
                                            }
                                            bbs model = new bbs();
                                            model.isclass = modelBbsTypeList.isaddclass == 1 ? 0 : 1;
                                            model.userid = RALDENO.Common.UrlOper.GetInt("userid", 0);
                                            model.btid = RALDENO.Common.UrlOper.GetInt("btid", 0);
                                            model.upbid = 0;
                                            model.adminid = 0;
                                            model.lng = RALDENO.Common.UrlOper.GetString("lng");
                                            model.title = RALDENO.Common.UrlOper.GetString("title");
                                            model.content = content;
                                            model.username = username;
                                            model.email = RALDENO.Common.UrlOper.GetString("email");
                                            model.qq = RALDENO.Common.UrlOper.GetString("qq");
                                            model.msn = RALDENO.Common.UrlOper.GetString("msn");
                                            model.address = RALDENO.Common.UrlOper.GetString("address");
                                            model.tel = RALDENO.Common.UrlOper.GetString("tel");
                                            model.mobile = RALDENO.Common.UrlOper.GetString("mobile");
                                            model.replynum = 0;
                                            model.click = 0;
                                            model.addtime = DateTime.Now;
                                            model.istop = 0;
                                            model.ipadd = RALDENO.Common.IPHelp.GetIPAddress();

                                            if (new GALVATRA.Web.GALVATRABbs().Add(model) > 0)
                                            {
                                                if (modelBbsTypeList.inputtime.HasValue)
                                                    CookieHelper.SetCookie1("forum", "1", DateTime.Now.AddSeconds(modelBbsTypeList.inputtime.Value));
                                                if (modelBbsTypeList.ismail == 1)///***邮件发送
                                                {
                                                    string mailadd=modelBbsTypeList.putmail;
                                                    if(ExpandUtility.StrIsNullOrEmpty(mailadd))
                                                    {
                                                        mailadd=cms.GetValName("admine_mail");
                                                    }
                                                    if (!ExpandUtility.StrIsNullOrEmpty(mailadd))
                                                    {
                                                        string pstitle=modelBbsTypeList.mailcode;
                                                        if(ExpandUtility.StrIsNullOrEmpty(pstitle))
                                                        {
                                                            pstitle="forumnew";
                                                        }
                                                        GALVATRA.Web.GALVATRAMailSend sm = new GALVATRAMailSend();
                                                        Dictionary<string, object> cols = new Dictionary<string, object>();
                                                        cols["Id"] = model.bid;
                                                        sm.MailSend(pstitle, mailadd, M_Lngs, cols);
                                                    }
                                                }
                                                bt_common.CreateMessage(ref this.template, ref data, 4, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                                return;
                                            }
                                            else
                                            {
                                                bt_common.CreateMessage(ref this.template, ref data, 4, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        bt_common.CreateMessage(ref this.template, ref data, 6, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                    break;
                                case "search":
                                    string lng = RALDENO.Common.UrlOper.GetString("lng");
                                    string keyword = RALDENO.Common.UrlOper.GetString("keyword");
                                    WhereClip wc = bbs._.lng == lng && bbs._.upbid == 0;
                                    if (keyword.Contains("请输入") || keyword.Contains("enter") || keyword.Contains("keyword"))
                                    {
                                        keyword = string.Empty;
                                    }
                                    if (!ExpandUtility.StrIsNullOrEmpty(keyword))
                                    {
                                        wc = wc && (bbs._.title.Contains(keyword));
                                    }
                                    if (cid > 0)
                                    {
                                        wc = wc && (bbs._.btid == cid);
                                    }
                                    int count = DbSession.Default.Count<bbs>(wc);
                                    if (count == 0)
                                    {
                                        bt_common.CreateMessage(ref this.template, ref data, 7, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/**无数据**/
                                        return;
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Redirect(UrlLinkHelp.GetWapPath(M_Lngs) + "Index.aspx?ac=forum&at=list&btid=" + cid + "&keyword=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.UTF8));
                                        HttpContext.Current.Response.End();
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "search":/***搜索管理***/
                            switch (at.ToLower())
                            {
                                case "list":

                                    int mid = UrlOper.GetInt("mid", 0);
                                    string keyword = UrlOper.GetString("keyword");
                                    WhereClip wclip = document._.lng == this.M_Lngs;

                                    if (keyword.Contains("请输入") || keyword.Contains("enter") || keyword.Contains("keyword"))
                                    {
                                        keyword = string.Empty;
                                    }
                                    if (!ExpandUtility.StrIsNullOrEmpty(keyword))
                                    {
                                        WhereClip whereClip = WhereClip.None;
                                        SourceList<model_att> attr = new SourceList<model_att>();
                                        if (mid == 1)///模型属性
                                        {
                                            attr = new GALVATRAModelAtt().GetAll().FindAll(p=>{
                                                return (p.mid == mid || p.mid==0) && p.isclass == 1 && p.issearch == 1;
                                            });
                                        }
                                        else if (mid != 0)///属性
                                        {
                                            attr = new GALVATRAModelAtt().GetAll().FindAll(p=>{
                                                return p.mid == mid && p.isclass == 1 && p.issearch == 1;
                                            });
                                        }
                                        foreach (model_att fact in attr)
                                        {
                                            string confact = RALDENO.Common.UrlOper.GetString(fact.attrname);
                                            if (!ExpandUtility.StrIsNullOrEmpty(confact))
                                            {
                                                whereClip = whereClip || (new Field(fact.attrname).Contains(keyword) || new Field(fact.attrname).Contains(confact));
                                            }
                                            else
                                            {
                                                whereClip = whereClip || new Field(fact.attrname).Contains(keyword);
                                            }
                                        }
                                        whereClip = whereClip || new Field("tsn").Contains(keyword);//tempsn
                                        wclip = wclip & whereClip;
                                    }
                                    if (mid > 0)
                                    {
                                        wclip = wclip && (document._.mid == mid);
                                    }
                                    if (cid > 0)
                                    {
                                        int[] array = StringArray.SplitInt(new GALVATRATypeList().GetChildStr(cid, true), ",");
                                        wclip = wclip && (document._.tid.In(array) || document._.extid.In(array));
                                    }

                                    QueryCreator dcr = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did").Join("document_content", "document.did = document_content.did").AddWhere(wclip);
                                    int dcount = DbSession.Default.From(dcr).Count();
                                    if (dcount == 0)
                                    {
                                        bt_common.CreateMessage(ref this.template, ref data, 7, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/**无数据**/
                                        return;
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Redirect(UrlLinkHelp.GetWapPath(M_Lngs) + "Index.aspx?ac=search&at=result&lng=" + M_Lngs + "&mid=" + mid + "&tid=" + cid + "&keyword=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.UTF8));
                                        HttpContext.Current.Response.End();
                                    }
                                    break;
                                case "result":
                                    template = "article/search."+cms.templates_fileex();
                                    break;
                                case "taglist":
                                    string tagkey = RALDENO.Common.UrlOper.GetString("tagkey");
                                    if (ExpandUtility.StrIsNullOrEmpty(tagkey))
                                    {
                                        bt_common.CreateMessage(ref this.template, ref data, 40, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***该内容无权限访问***/
                                        return;
                                    }
                                    template = "article/tag_list." + cms.templates_fileex();
                                    break;
                            }
                            break;

                        /***会员中心操作处理***/
                        case "member":

                            if (cms.GetValName("mem_isclose") == "0")
                            {
                                bt_common.CreateMessage(ref this.template, ref data, 19, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                return;
                            }
                            switch (at.ToLower())
                            {
                                case "reg":/***会员注册***/
                                    this.template = "member/member_reg." + cms.templates_fileex();
                                    break;
                            }

                            break;
                        case "membermain":/***会员中心***/
                            if (!new GALVATRAMember().CheckLogin())
                            {
                                bt_common.CreateMessage(ref this.template, ref data, 1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);/***请先登陆***/
                                return;
                            }
                            switch (at.ToLower())
                            {
                                case "center":
                                    this.template = "member/member_center." + cms.templates_fileex();
                                    break;
                            }
                            break;
                    }
            }

        }
        /// <summary>
        /// 数据和分页加载: runs before Put, as on the desktop page (GALVATRAIndex.GALVATRASetPager),
        /// with the mobile helpers: the category, document, special topic (by sid) or board the
        /// request names, the title, the breadcrumb, data["list"] (forum replies in "relist") and
        /// the pager values.
        /// </summary>
        protected override Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data)
        {
            int pagesize = 10, count = 0, pagecount = 0;
            string tsp = HeadMeta.Ttitleentity.tsp;
            switch (ac)
            {
                case "article":
                    if (at == "list")
                    {
                        modelTypeList = new GALVATRATypeList().GetModel(cid);
                        if (modelTypeList == null)
                            return null;
                        bt_common.SetHeadMeta(HeadMeta, modelTypeList.typename + bt_common.GetArticleTitle(modelTypeList, ac, M_Lngs, tsp), "", modelTypeList.keywords, modelTypeList.description);
                        dicnavigation = bt_common.GetArticleDictionary(modelTypeList, ac, M_Lngs);
                        if (modelTypeList.styleid == 4)
                            return null;
                        int recommend = RALDENO.Common.UrlOper.GetInt("recommend", 0);
                        if (modelTypeList.pageput.GetValueOrDefault() > 0)
                            pagesize = modelTypeList.pageput.Value;
                        ybbdttable = bt_common.get_WapDocumentPager(BasePager, pagesize, out count, out pagecount, modelTypeList, M_Lngs, ac, get_ArticlePagerOrder.pidasc, recommend);
                        data.Add("list", ybbdttable);
                        return new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(pagesize, count, true, true, ac, at, cid, "", recommend, "", 0);
                    }
                    if (at == "read")
                    {
                        modelDocument = new GALVATRADocument().GetModel(id);
                        if (modelDocument == null)
                            return null;
                        modelTypeList = new GALVATRATypeList().GetModel(modelDocument.tid.GetValueOrDefault());
                        if (modelTypeList == null)
                            return null;
                        cid = modelTypeList.tid;
                        ybbdttable = bt_common.dtWapDocument(id, modelTypeList.wapconlymt.GetValueOrDefault(), ac, M_Lngs);
                        if (ybbdttable.Rows.Count == 0)
                            return null;
                        ybbdtrow = ybbdttable.Rows[0];
                        titleitemname = bt_common.GetDocumentTitle(ybbdtrow, ac, M_Lngs, tsp);
                        if (titleitemname.EndsWith(tsp))
                            titleitemname = titleitemname.Substring(0, titleitemname.Length - tsp.Length);
                        bt_common.SetHeadMeta(HeadMeta, modelDocument.title, titleitemname, modelDocument.keywords, modelDocument.description);
                        dicnavigation = bt_common.GetDocumentDictionary(ybbdtrow, ac, M_Lngs);
                    }
                    return null;
                case "special":
                    modelSubJectList = new GALVATRASubjectList().GetModel(RALDENO.Common.UrlOper.GetInt("sid", 0));
                    if (modelSubJectList == null)
                        return null;
                    bt_common.SetHeadMeta(HeadMeta, bt_common.GetSpecialTitle(modelSubJectList, ac, M_Lngs, ""), bllLngPack.GetLangStr(M_Lngs, "subjecttitle"), modelSubJectList.keywords, modelSubJectList.description);
                    dicnavigation = bt_common.GetSpecialDictionary(modelSubJectList, ac, M_Lngs);
                    return null;
                case "forum":
                    if (at != "list")
                        return null;
                    modelBbsTypeList = new GALVATRABbsTypeList().GetModel(cid);
                    if (modelBbsTypeList == null)
                        return null;
                    bt_common.SetHeadMeta(HeadMeta, modelBbsTypeList.typename, "", "", "");
                    dicnavigation.Add(modelBbsTypeList.typename, "");
                    string forumkey = RALDENO.Common.UrlOper.GetString("keyword");
                    if (modelBbsTypeList.pagemax.GetValueOrDefault() > 0)
                        pagesize = modelBbsTypeList.pagemax.Value;
                    bt_common.PutForumList(data, cid, forumkey, pagesize, BasePager + 1, out count);
                    return new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(pagesize, count, true, true, ac, at, cid, forumkey, 0, "", 0);
                case "search":
                    string keyword = string.Empty, tagkey = string.Empty;
                    if (at == "result")
                    {
                        keyword = RALDENO.Common.UrlOper.GetString("keyword");
                        bt_common.SetHeadMeta(HeadMeta, keyword, "", "", "");
                        dicnavigation.Add(keyword, "");
                        data.Add("keyword", keyword);
                    }
                    else if (at == "taglist")
                    {
                        tagkey = RALDENO.Common.UrlOper.GetString("tagkey");
                        if (ExpandUtility.StrIsNullOrEmpty(tagkey))
                            return null;
                        bt_common.SetHeadMeta(HeadMeta, tagkey, "", "", "");
                        dicnavigation.Add(tagkey, "");
                        data.Add("tagkey", tagkey);
                    }
                    else
                    {
                        return null;
                    }
                    int mid = RALDENO.Common.UrlOper.GetInt("mid", 0);
                    ybbdttable = bt_common.get_WapDocumentSearchPager(BasePager, pagesize, out count, out pagecount, cid, M_Lngs, ac, get_ArticlePagerOrder.pidasc, keyword, 0, tagkey);
                    data.Add("list", ybbdttable);
                    return new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(pagesize, count, true, true, ac, at, cid, keyword, 0, tagkey, mid);
            }
            return null;
        }

        protected override Dictionary<string, string> M_PageNavigation()
        {
            return dicnavigation;
        }
        protected override string M_TemplateName
        {
            get { return template; }
        }
        protected override string M_Lngs
        {
            get
            {
                string plgs = cms.home_lng();
                switch (plgs)
                {
                    case "big5":
                        return "cn";
                    default:
                        return plgs;
                }
            }
        }
        protected override string[] SetPara
        {
            get { return new string[] { }; }
        }
        protected override int SetID
        {
            get
            {
                switch (ac)
                {
                    case "article"://***文章处理***/
                        switch (at)
                        {
                            case "read"://***文章阅读***/
                            case "downloads"://***文章下载***/
                                id = RALDENO.Common.UrlOper.GetInt("did");/***文章ID***/
                                break;
                        }
                        break;
                    case "public"://***公共管理***/
                        switch (at)
                        {
                            case "readpuv"://***文章点击***/
                                id = RALDENO.Common.UrlOper.GetInt("did");/***文章ID***/
                                break;
                        }
                        break;
                }
                return id;
            }
        }
        protected override int SetCID
        {
            get
            {

                switch (ac)
                {
                    case "article":/***文章管理***/
                        switch (at)
                        {
                            case "list":
                                cid = RALDENO.Common.UrlOper.GetInt("tid");/***栏目ID***/
                                break;
                        }
                        break;
                    case "public":/***公共管理***/
                        switch (at)
                        {
                            case "typepuv":
                                cid = RALDENO.Common.UrlOper.GetInt("tid");/***栏目ID***/
                                break;
                        }
                        break;

                    case "form"://***表单管理***/

                        switch (at)
                        {
                            case "list":
                                cid = RALDENO.Common.UrlOper.GetInt("fgid");/***表单ID***/
                                break;
                        }
                        break;

                    case "forum"://***论坛管理***/
                        switch (at)
                        {
                            case "list"://(搜索)留言
                            case "save"://发布 留言
                            case "search"://搜索 留言
                                cid = RALDENO.Common.UrlOper.GetInt("btid", 0);/***栏目ID***/
                                break;
                        }
                        break;
                    case "search"://***搜索管理***/
                        switch (at)
                        {
                            case "list":
                            case "result":
                                cid = RALDENO.Common.UrlOper.GetInt("tid", 0);/***栏目ID***/
                                break;
                        }
                        break;
                }

                return cid;
            }
        }
    }
}
