using System;
using System.Web;
using System.Text;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Config;
using GALVATRA.Caches;
using MySoft.Data;

namespace GALVATRA.TemplateEngine
{
    /// <summary>
    ///功能描述:前台逻辑处理
    /// </summary>	
    public class GALVATRAIndex : PageBase
    {
        #region	变量申明
        /// <summary>
        /// 文章ID
        /// </summary>
        private int id = 0;
        /// <summary>
        /// 栏目ID
        /// </summary>
        private int cid = 0;
        private int ncid = 0;
        /// <summary>
        /// 模版页面
        /// </summary>
        private string template = "/Public/NoHtml.html";
        /// <summary>
        /// 网站导航
        /// </summary>
        private Dictionary<string, string> dicnavigation = new Dictionary<string, string>();
        /// <summary>
        /// 标题
        /// </summary>
        private string titleitemname = string.Empty;
        /// <summary>
        /// 页数
        /// </summary>
        private int rowsCount = 0;

        private DataTable ybbdttable = null;

        private DataRow ybbdtrow = null;

        private typelist modelTypeList = new typelist();

        private document modelDocument = new document();

        private subjectlist modelSubJectList = new subjectlist();

        private bbs_typelist modelBbsTypeList = new bbs_typelist();
        #endregion

        /// <summary>
        /// 数据加载
        /// </summary>
        protected override void Put(ref IDictionary data)
        {
            if (ExpandUtility.StrIsNullOrEmpty(UrlOper.GetQuery()))
            {
                template = "/index.html";
                return;
            }
            data.Add("ac", ac);
            data.Add("at", at);
            switch (ac)
            {
                case "article":
                    switch (at)
                    {
                        case "list":
                            if (modelTypeList == null)
                            {
                                Response.Write("Information parameter error!");
                                Response.End();
                                break;
                            }
                            if((modelTypeList.styleid!=null && modelTypeList.styleid==4)?true:false)
                            {
                                string purview = modelTypeList.purview;
                                if (!purview.Contains(",0,"))
                                {
                                    if (UserInfo == null)
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                    else
                                    {
                                        if (!purview.Contains("," + UserInfo["mcid"] + ","))
                                        {
                                            bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Noprovi, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                            return;
                                        }
                                    }
                                }
                                template = ((Dictionary<string, object>)GALVATRACommon.TemplatesDir())[ac] + "/" + modelTypeList.readtemplate + "." + cms.templates_fileex();
                                data.Add("id", modelTypeList.linkid);
                                SourceList<typelist> tlist = new GALVATRATypeList().GetAll();
                                IEnumerable<typelist> result = null;
                                result = tlist.FindAll(p => p.lng == M_Lngs && p.upid == modelTypeList.tid);
                                if (result.Count() == 0)
                                {
                                    ncid = modelTypeList.upid.Value;
                                    if (ncid == 0)
                                        ncid = cid;
                                }
                                else
                                    ncid = (int)cid;
                                data.Add("ncid", ncid);
                                data.Add("upid", modelTypeList.upid);
                                return;
                            }
                            string mpurview = modelTypeList.purview;
                            string pTemp = string.Empty;
                            string recommend = UrlOper.GetString("recommend");
                            if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                                pTemp = modelTypeList.template;
                            else
                                pTemp = (modelTypeList.styleid.HasValue && modelTypeList.styleid.Value == 2) ? modelTypeList.template : modelTypeList.indextemplates;
                            template = ((Dictionary<string, object>)GALVATRACommon.TemplatesDir())[ac] + "/" + pTemp + "." + cms.templates_fileex();
                            if (!mpurview.Contains(",0,"))
                            {
                                if (UserInfo == null)
                                {
                                    bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                    return;
                                }
                                else
                                {
                                    if (!mpurview.Contains("," + UserInfo["mcid"] + ","))
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Noprovi, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                }
                            }
                            data.Add("type", modelTypeList);
                            SourceList<typelist> tlist2 = new GALVATRATypeList().GetAll();
                            IEnumerable<typelist> result2 = null;
                            result2 = tlist2.FindAll(p => p.lng == M_Lngs && p.upid == modelTypeList.tid);
                            if (result2.Count() == 0)
                            {
                                ncid = modelTypeList.upid.Value;
                                if (ncid == 0)
                                    ncid = cid;
                            }
                            else
                                ncid = (int)cid;
                            data.Add("ncid", ncid);
                            data.Add("upid", modelTypeList.upid);
                            m_prenext prenext = null;
                            int tid = DbSession.Default.Min<typelist, int>(typelist._.tid, typelist._.tid > cid && typelist._.upid == modelTypeList.upid);
                            prenext = new m_prenext();
                            if (tid > 0)
                            {
                                typelist Tmodel = new GALVATRATypeList().GetModel(tid);
                                if (Tmodel != null)
                                {
                                    prenext.Name = Tmodel.typename;
                                    prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, Tmodel.tid);
                                }
                                else
                                {
                                    prenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                    prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                }
                            }
                            else
                            {
                                prenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                            }
                            data.Add("next", prenext);
                            int tid2 = DbSession.Default.Max<typelist, int>(typelist._.tid, typelist._.tid < cid && typelist._.upid == modelTypeList.upid);
                            prenext = new m_prenext();
                            if (tid2 > 0)
                            {
                                typelist Tmodel = new GALVATRATypeList().GetModel(tid2);
                                if (Tmodel != null)
                                {
                                    prenext.Name = Tmodel.typename;
                                    prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, Tmodel.tid);
                                }
                                else
                                {
                                    prenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                    prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                }
                            }
                            else
                            {
                                prenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                prenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                            }

                            data.Add("pre", prenext);
                            break;
                        case "read":
                            if (cid == 0)
                                return;
                            if (ybbdtrow != null)
                            {
                                string purview = modelTypeList.purview;
                                string downpurview = ybbdtrow["purview"].ToString();
                                if (TypeCon.ObjectToInt(ybbdtrow["isclass"]) == 0)
                                {
                                    string script = "<script type=\"text/javascript\">javascript:location.href='" + cms.domain() + "';</script>";
                                    HttpContext.Current.Response.Write(script);
                                    HttpContext.Current.Response.End();
                                }
                                if (TypeCon.ObjectToInt(ybbdtrow["islink"]) == 1)
                                {
                                    string link = ybbdtrow["link"].ToString();
                                    string script = "<script type=\"text/javascript\">javascript:location.href='" + link + "';</script>";
                                    HttpContext.Current.Response.Write(script);
                                    HttpContext.Current.Response.End();
                                }

                                string ytemp = (TypeCon.ObjectToInt(ybbdtrow["istemplates"]) == 1) ? ybbdtrow["template"].ToString() : modelTypeList.readtemplate.ToString();
                                if (!purview.Contains(",0,") || !downpurview.Contains(",0,"))
                                {
                                    if (UserInfo == null)
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, cid, id, ref IsTemCache);
                                        return;
                                    }
                                    else
                                    {
                                        if (!downpurview.Contains(",0,") && !downpurview.Contains("," + UserInfo["mcid"] + ","))
                                        {
                                            bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Noprovi, M_Lngs, ac, cid, id, ref IsTemCache);
                                            return;
                                        }
                                    }
                                }
                                template = ((Dictionary<string, object>)GALVATRACommon.TemplatesDir())[ac] + "/" + ytemp + "." + cms.templates_fileex();
                                data.Add("id", ybbdtrow["did"]);
                                m_typelist ptypelist = modelTypeList.As<m_typelist>();
                                ptypelist.url = UrlLinkHelp.GetArticleListLink("article", M_Lngs, modelTypeList.tid);
                                data.Add("type", ptypelist);
                                SourceList<typelist> tlist = new GALVATRATypeList().GetAll();
                                IEnumerable<typelist> result = null;
                                result = tlist.FindAll(p => p.lng == M_Lngs && p.upid == modelTypeList.tid);
                                if (result.Count() == 0)
                                    ncid = modelTypeList.upid.Value;
                                else
                                    ncid = (int)cid;
                                data.Add("ncid", ncid);
                                m_prenext readprenext = null;
                                int did = DbSession.Default.Min<document, int>(document._.did, document._.did > id && document._.tid == cid);
                                readprenext = new m_prenext();
                                if (did > 0)
                                {
                                    document Dmodel = new GALVATRADocument().GetModel(did);
                                    if (Dmodel != null)
                                    {
                                        readprenext.Name = Dmodel.title;
                                        readprenext.Url = UrlLinkHelp.GetArticleReadLink(ac, M_Lngs, Dmodel.did);
                                    }
                                    else
                                    {
                                        readprenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                        readprenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                    }
                                }
                                else
                                {
                                    readprenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                    readprenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                }
                                data.Add("next", readprenext);
                                int did2 = DbSession.Default.Max<document, int>(document._.did, document._.did < id && document._.tid == cid);
                                readprenext = new m_prenext();
                                if (did2 > 0)
                                {
                                    document Dmodel = new GALVATRADocument().GetModel(did2);
                                    if (Dmodel != null)
                                    {
                                        readprenext.Name = Dmodel.title;
                                        readprenext.Url = UrlLinkHelp.GetArticleReadLink(ac, M_Lngs, Dmodel.did);
                                    }
                                    else
                                    {
                                        readprenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                        readprenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                    }
                                }
                                else
                                {
                                    readprenext.Name = new GALVATRALngPack().GetLangStr(M_Lngs, "prenextno");
                                    readprenext.Url = UrlLinkHelp.GetArticleListLink(ac, M_Lngs, cid);
                                }
                                data.Add("pre", readprenext);
                            }
                            else
                            {
                                HttpContext.Current.Response.Write("Information parameter error!");
                                HttpContext.Current.Response.End();
                            }
                            break;
                        case "sendmail":
                            string mailtype = UrlOper.GetString("mailtype");
                            string language = UrlOper.GetString("language");
                            switch (mailtype)
                            {
                                case "zhaoshangjoin":
                                    Dictionary<string, object> parms = new Dictionary<string, object>();
                                    parms["username"] = UrlOper.GetString("name");
                                    parms["sex"] = UrlOper.GetString("sex");
                                    parms["phone"] = UrlOper.GetString("phone");
                                    parms["mobile"] = UrlOper.GetString("mobile");
                                    parms["email"] = UrlOper.GetString("email");
                                    parms["address"] = UrlOper.GetString("address");
                                    parms["agencyarea"] = UrlOper.GetString("agencyarea");
                                    parms["industry_experience"] = UrlOper.GetString("industry_experience");
                                    parms["plan_investment"] = UrlOper.GetString("plan_investment");
                                    parms["investment_way"] = UrlOper.GetString("investment_way");
                                    parms["shop_market"] = UrlOper.GetString("shop_market");
                                    parms["content"] = UrlOper.GetString("content");
                                    if (new GALVATRAMailSend().MailSend(mailtype, cms.GetValName("admine_mail"), language, parms))
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Sendsuo, M_Lngs, ac, cid, id, ref IsTemCache);
                                    else
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Senderr, M_Lngs, ac, cid, id, ref IsTemCache);

                                    break;
                            }
                            break;
                        case "downloads":
                            modelDocument = new GALVATRADocument().GetModel(id);
                            bool purviewstatus = false;
                            if (modelDocument != null)
                            {
                                int tword = (int)modelDocument.tid;
                                string tpurview = new GALVATRATypeList().GetModel(tword).purview;
                                string dpurview = modelDocument.purview;
                                if (tpurview.Contains(",0,") && dpurview.Contains(",0,"))
                                    purviewstatus = true;
                                if (UserInfo != null)
                                {
                                    if (dpurview.Contains(",0,") || dpurview.Contains("," + UserInfo["mcid"] + ","))
                                    {
                                        purviewstatus = true;
                                    }
                                }
                            }
                            if (purviewstatus)
                            {
                                DataTable dt = DbSession.Default.From(QueryCreator.NewCreator().From("document_attr").AddWhere("did=" + id)).ToTable();
                                if (dt.Rows.Count > 0)
                                {
                                    DataRow dtrow = dt.Rows[0];
                                    string path = dtrow["downloadurl"].ToString();
                                    if (!ExpandUtility.StrIsNullOrEmpty(path))
                                    {
                                        string fname = StringHelper.Right(path, path.Length - (path.LastIndexOf('/') + 1));
                                        filename model = DbSession.Default.From<filename>().Where(filename._.FILENAME == fname).ToSingle();
                                        if (model != null)
                                        {
                                            DbSession.Default.Update<filename>(filename._.downclick, filename._.downclick + 1, filename._.fiid == model.fiid);
                                            path = UrlOper.GetMapPath(BaseConfigs.InstallDir + path);
                                            FileStream fStream = new FileStream(path, FileMode.Open);
                                            byte[] byteArray1 = new byte[(int)fStream.Length];
                                            fStream.Read(byteArray1, 0, byteArray1.Length);
                                            fStream.Close();
                                            HttpContext.Current.Response.ContentType = "application/octet-stream";
                                            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;  filename=" + HttpUtility.UrlEncode(fname, System.Text.Encoding.UTF8));
                                            HttpContext.Current.Response.BinaryWrite(byteArray1);
                                            HttpContext.Current.Response.Flush();
                                            HttpContext.Current.Response.End();
                                        }
                                        else
                                        {
                                            path = UrlOper.GetMapPath(BaseConfigs.InstallDir + path);
                                            if (FileSystemObject.IsExist(path, FsoMethod.File))
                                            {
                                                FileStream fStream = new FileStream(path, FileMode.Open);
                                                byte[] byteArray1 = new byte[(int)fStream.Length];
                                                fStream.Read(byteArray1, 0, byteArray1.Length);
                                                fStream.Close();
                                                HttpContext.Current.Response.ContentType = "application/octet-stream";
                                                HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;  filename=" + HttpUtility.UrlEncode(fname, System.Text.Encoding.UTF8));
                                                HttpContext.Current.Response.BinaryWrite(byteArray1);
                                                HttpContext.Current.Response.Flush();
                                                HttpContext.Current.Response.End();
                                            }
                                            else
                                            {
                                                MessageBox.Alert("文件不存在!", 2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Alert("文件不存在!", 2);
                                    }
                                }
                                else
                                {
                                    MessageBox.Alert("文件不存在!", 2);
                                }
                            }
                            else
                            {
                                bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Noprovi, M_Lngs, ac, cid, id, ref IsTemCache);
                            }
                            break;
                    }
                    break;
                case "special":
                    switch (at)
                    {
                        case "list":
                            if (modelSubJectList == null)
                            {
                                break;
                            }
                            string spurview = modelSubJectList.purview;
                            string stemp = (modelSubJectList.styleid == 2) ? modelSubJectList.template : modelSubJectList.indextemplates;
                            template = ((Dictionary<string, object>)GALVATRACommon.TemplatesDir())[ac] + "/" + stemp + "." + cms.templates_fileex();
                            if (!spurview.Contains(",0,"))
                            {
                                if (UserInfo == null)
                                {
                                    bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                    return;
                                }
                                else
                                {
                                    if (!spurview.Contains("," + UserInfo["mcid"] + ","))
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Noprovi, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                }
                            }
                            data.Add("cid", modelSubJectList.sid);
                            break;
                    }
                    break;
                case "public":
                    switch (at.ToLower())
                    {
                        case "readpuv":
                            if (id == 0)
                                return;
                            DbSession.Default.Update<document>(document._.click, document._.click + 1, document._.did == id && document._.isclass == 1);
                            break;
                        case "typepuv":
                            break;
                        case "citylist":
                            int parentid = UrlOper.GetInt("parentid", 0);
                            int verid = UrlOper.GetInt("verid", 0);
                            SourceList<city> citylist = new GALVATRACity().GetList(parentid);
                            MyStringBuilder html = new MyStringBuilder();
                            foreach (city c in citylist)
                            {
                                string seced = string.Empty;
                                if (c.id == verid)
                                {
                                    seced = " selected";
                                }
                                html.Append("<option" + seced + " value=\"" + c.id + "\">" + c.cityname + "</option>");
                            }
                            Response.Write(html.ToString());
                            Response.End();
                            break;
                        case "checkusername":
                            string username = UrlOper.GetString("username");
                            bool flagname = DbSession.Default.Exists<member>(member._.username == username);
                            if (flagname)
                            {
                                Response.Write("false");
                                Response.End();
                            }
                            else
                            {
                                Response.Write("true");
                                Response.End();
                            }
                            break;
                        case "checkemail":
                            string email = UrlOper.GetString("email");
                            bool flags = DbSession.Default.Exists<member>(member._.email == email);
                            if (flags)
                            {
                                Response.Write("false");
                                Response.End();
                            }
                            else
                            {
                                Response.Write("true");
                                Response.End();
                            }
                            break;
                    }
                    IsAddC = 0;
                    break;
                case "forum":
                    switch (at)
                    {
                        case "list":
                            modelBbsTypeList = new GALVATRABbsTypeList().GetModel(cid);
                            if (modelBbsTypeList != null)
                            {
                                string bpurview = modelBbsTypeList.purview;
                                string btemp = (modelBbsTypeList.ispage == 1) ? "message_forumbbs" : "message_forumlist";
                                if (!bpurview.Contains(",0,"))
                                {
                                    if (UserInfo == null)
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                }
                                template = ((Dictionary<string, object>)GALVATRACommon.TemplatesDir())[ac] + "/" + btemp + "." + cms.templates_fileex();
                                data.Add("cid", modelBbsTypeList.btid);
                            }
                            break;
                        case "save":
                            if (CookieHelper.GetCookies("forum") != null)
                            {
                                bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.MessageTime, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                return;
                            }
                            else
                            {
                                #region 发布留言
                                modelBbsTypeList = new GALVATRABbsTypeList().GetModel(cid);
                                if (modelBbsTypeList != null)
                                {
                                    if (modelBbsTypeList.isseccode == 1)
                                    {
                                        string scode = UrlOper.GetString("seccode");
                                        if (!bt_common.CheckValidateCode(scode))
                                        {
                                            bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Codeerr, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                            return;
                                        }
                                    }
                                    string bname = cms.GetValName("bbs_filter");
                                    string content = UrlOper.GetString("content");
                                    if (!GALVATRACommon.IsFilter(content, bname))
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Filter, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                    bname = cms.GetValName("bbs_username");
                                    string username = UrlOper.GetString("username");
                                    string bbsusername = UrlOper.GetString("bbsusername");
                                    if (!GALVATRACommon.IsFilter(bbsusername, bname))
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Filter1, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                    bbs bmodel = new bbs()
                                     {
                                         isclass = (modelBbsTypeList.isaddclass == 1) ? 0 : 1,
                                         userid = UrlOper.GetInt("userid", 0),
                                         btid = cid,
                                         upbid = 0,
                                         adminid = 0,
                                         lng = UrlOper.GetString("lng"),
                                         title = UrlOper.GetString("title"),
                                         content = content,
                                         username = username,
                                         email = UrlOper.GetString("email"),
                                         qq = UrlOper.GetString("qq"),
                                         msn = UrlOper.GetString("msn"),
                                         address = UrlOper.GetString("address"),
                                         tel = UrlOper.GetString("tel"),
                                         mobile = UrlOper.GetString("mobile"),
                                         replynum = 0,
                                         click = 0,
                                         addtime = DateTime.Now,
                                         istop = 0,
                                         ipadd = IPHelp.GetIPAddress(),
                                     };
                                    if (new GALVATRABbs().Add(bmodel) > 0)
                                    {
                                        if (modelBbsTypeList.inputtime != null)
                                            CookieHelper.SetCookie1("forum", "1", DateTime.Now.AddSeconds((double)modelBbsTypeList.inputtime.Value));
                                        if (modelBbsTypeList.ismail == 1)
                                        {
                                            string mmail = modelBbsTypeList.putmail;
                                            if (ExpandUtility.StrIsNullOrEmpty(mmail))
                                            {
                                                mmail = cms.GetValName("admine_mail");
                                            }
                                            if (!ExpandUtility.StrIsNullOrEmpty(mmail))
                                            {
                                                string mailcode = modelBbsTypeList.mailcode;
                                                if (ExpandUtility.StrIsNullOrEmpty(mailcode))
                                                {
                                                    mailcode = "forumnew";
                                                }
                                                GALVATRAMailSend mail = new GALVATRAMailSend();
                                                Dictionary<string, object> parms = new Dictionary<string, object>();
                                                parms["Id"] = bmodel.bid;
                                                mail.MailSend(mailcode, mmail, M_Lngs, parms);
                                            }
                                        }
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.MessageOk, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                    else
                                    {
                                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.MessageOk, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                        return;
                                    }
                                }
                                #endregion
                            }
                            break;
                        case "search":
                            string lng = UrlOper.GetString("lng");
                            string keyword = UrlOper.GetString("keyword");
                            WhereClip where = bbs._.lng == lng && bbs._.upbid == 0;
                            if (keyword.Contains("请输入") || keyword.Contains("enter") || keyword.Contains("keyword"))
                            {
                                keyword = string.Empty;
                            }
                            if (!ExpandUtility.StrIsNullOrEmpty(keyword))
                            {
                                where &= bbs._.title.Contains(keyword);
                            }
                            if (cid > 0)
                            {
                                where &= (bbs._.btid == cid);
                            }
                            int rowscount = DbSession.Default.Count<bbs>(where);
                            if (rowscount == 0)
                            {
                                bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.SearchRecord, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                return;
                            }
                            else
                            {
                                HttpContext.Current.Response.Redirect(UrlLinkHelp.GetPath(M_Lngs) + "Index.aspx?ac=forum&at=list&btid=" + cid + "&keyword=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.UTF8));
                                HttpContext.Current.Response.End();
                            }
                            break;
                    }
                    break;
                case "search":
                    switch (at.ToLower())
                    {
                        case "list":
                            int mid = UrlOper.GetInt("mid", 0);
                            string keyword = UrlOper.GetString("keyword");
                            WhereClip where = document._.lng == M_Lngs;
                            if (keyword.Contains("请输入") || keyword.Contains("enter") || keyword.Contains("keyword"))
                            {
                                keyword = string.Empty;
                            }
                            if (!ExpandUtility.StrIsNullOrEmpty(keyword))
                            {
                                WhereClip attwhere = WhereClip.None;
                                SourceList<model_att> attlist = new SourceList<model_att>();
                                if (mid == 1)
                                    attlist = new GALVATRAModelAtt().GetAll().FindAll(p => (p.mid == mid || p.mid == 0) && p.isclass == 1 && p.issearch == 1);
                                else if (mid != 0)
                                    attlist = new GALVATRAModelAtt().GetAll().FindAll(p => p.mid == mid && p.isclass == 1 && p.issearch == 1);
                                foreach (model_att att in attlist)
                                {
                                    string attvalue = UrlOper.GetString(att.attrname);
                                    if (!ExpandUtility.StrIsNullOrEmpty(attvalue))
                                        attwhere = attwhere || (new Field(att.attrname).Contains(keyword) || new Field(att.attrname).Contains(attvalue));
                                    else
                                        attwhere = attwhere || new Field(att.attrname).Contains(keyword);
                                }
                                attwhere = attwhere || new Field("tsn").Contains(keyword);
                                where &= attwhere;
                            }
                            if (mid > 0)
                            {
                                where &= (document._.mid == mid);
                            }
                            if (cid > 0)
                            {
                                int[] tids = StringArray.SplitInt(new GALVATRATypeList().GetChildStr(cid, true), ",");
                                where &= (document._.tid.In(tids) || document._.extid.In(tids));
                            }
                            QueryCreator query = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did").Join("document_content", "document.did = document_content.did").AddWhere(where);
                            int rowscount = DbSession.Default.From(query).Count();
                            if (rowscount == 0)
                            {
                                bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.SearchRecord, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                return;
                            }
                            else
                            {
                                HttpContext.Current.Response.Redirect(UrlLinkHelp.GetPath(M_Lngs) + "Index.aspx?ac=search&at=result&lng=" + HttpUtility.UrlEncode(M_Lngs, System.Text.Encoding.UTF8) + "&mid=" + mid + "&tid=" + cid + "&keyword=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.UTF8));
                                HttpContext.Current.Response.End();
                            }
                            break;
                        case "result":
                            template = "article/search." + cms.templates_fileex();
                            break;
                        case "taglist":
                            string tagkey = UrlOper.GetString("tagkey");
                            if (ExpandUtility.StrIsNullOrEmpty(tagkey))
                            {
                                bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.TagNoData, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                                return;
                            }
                            template = "article/tag_list." + cms.templates_fileex();
                            break;
                    }
                    break;
                case "member":
                    if (cms.GetValName("mem_isclose") == "0")
                    {
                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.FunctionNotOpen, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                        return;
                    }
                    switch (at.ToLower())
                    {
                        case "reg":
                            template = "member/member_reg." + cms.templates_fileex();
                            break;
                    }
                    break;
                case "membermain":
                    if (!new GALVATRAMember().CheckLogin())
                    {
                        bt_common.CreateMessage(ref template, ref data, (int)ErrorCord.Nologin, M_Lngs, ac, BaseCID, BaseID, ref IsTemCache);
                        return;
                    }
                    switch (at.ToLower())
                    {
                        case "center":
                            template = "member/member_center." + cms.templates_fileex();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 数据和分页加载: runs before Put. Loads the category, document, special topic or board that
        /// the request names (setting cid from the document on a read page), the page title and the
        /// breadcrumb, and puts the page's rows into data["list"] (forum replies in "relist"); the
        /// returned Tuple makes the pagers: Item0 rows per page, Item1 row count, Item2/Item3 show
        /// ybbpage1/ybbpage2, then the ac, at, cid, keyword, recommend, tagkey and mid of the links.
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
                        int recommend = UrlOper.GetInt("recommend", 0);
                        if (modelTypeList.pageput.GetValueOrDefault() > 0)
                            pagesize = modelTypeList.pageput.Value;
                        ybbdttable = bt_common.get_DocumentPager(BasePager, pagesize, out count, out pagecount, modelTypeList, M_Lngs, ac, get_ArticlePagerOrder.pidasc, recommend);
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
                        ybbdttable = bt_common.dtDocument(id, modelTypeList.conlymt.GetValueOrDefault(), ac, M_Lngs);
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
                    modelSubJectList = new GALVATRASubjectList().GetModel(cid);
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
                    string forumkey = UrlOper.GetString("keyword");
                    if (modelBbsTypeList.pagemax.GetValueOrDefault() > 0)
                        pagesize = modelBbsTypeList.pagemax.Value;
                    bt_common.PutForumList(data, cid, forumkey, pagesize, BasePager + 1, out count);
                    return new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(pagesize, count, true, true, ac, at, cid, forumkey, 0, "", 0);
                case "search":
                    string keyword = string.Empty, tagkey = string.Empty;
                    if (at == "result")
                    {
                        keyword = UrlOper.GetString("keyword");
                        bt_common.SetHeadMeta(HeadMeta, keyword, "", "", "");
                        dicnavigation.Add(keyword, "");
                        data.Add("keyword", keyword);
                    }
                    else if (at == "taglist")
                    {
                        tagkey = UrlOper.GetString("tagkey");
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
                    int mid = UrlOper.GetInt("mid", 0);
                    ybbdttable = bt_common.get_DocumentSearchPager(BasePager, pagesize, out count, out pagecount, cid, M_Lngs, ac, get_ArticlePagerOrder.pidasc, keyword, 0, tagkey);
                    data.Add("list", ybbdttable);
                    return new Tuple<int, int, bool, bool, string, string, int, string, int, string, int>(pagesize, count, true, true, ac, at, cid, keyword, 0, tagkey, mid);
            }
            return null;
        }

        /// <summary>
        /// 网站导航处理
        /// </summary>
        protected override Dictionary<string, string> M_PageNavigation()
        {
            return dicnavigation;
        }

        /// <summary>
        /// 当前模版
        /// </summary>
        protected override string M_TemplateName
        {
            get
            {
                return template;
            }
        }

        /// <summary>
        /// 语言包处理
        /// </summary>
        protected override string M_Lngs
        {
            get
            {
                switch (cms.home_lng())
                {
                    case "big5":
                        return "cn";
                    default:
                        return cms.home_lng();
                }
            }
        }

        /// <summary>
        /// per参数
        /// </summary>
        protected override string[] SetPara
        {
            get { return new string[] { }; }
        }

        /// <summary>
        /// 获取和设置缓存ID
        /// </summary>
        protected override int SetID
        {
            get
            {
                switch (ac)
                {
                    case "article":
                        switch (at)
                        {
                            case "read":
                            case "downloads":
                                id = UrlOper.GetInt("did");
                                break;
                        }
                        break;
                    case "public":
                        switch (at)
                        {
                            case "readpuv":
                                id = UrlOper.GetInt("did");
                                break;
                        }
                        break;
                }
                return id;
            }
        }

        /// <summary>
        /// 获取和设置栏目ID
        /// </summary>
        protected override int SetCID
        {
            get
            {
                switch (ac)
                {
                    case "article":
                        switch (at)
                        {
                            case "list":
                                cid = UrlOper.GetInt("tid");
                                break;
                        }
                        break;
                    case "special":
                        switch (at)
                        {
                            case "list":
                                cid = UrlOper.GetInt("sid");
                                break;
                        }
                        break;
                    case "public":
                        switch (at)
                        {
                            case "typepuv":
                                cid = UrlOper.GetInt("tid");
                                break;
                        }
                        break;
                    case "form":
                        switch (at)
                        {
                            case "list":
                                cid = UrlOper.GetInt("fgid");
                                break;
                        }
                        break;
                    case "forum":
                        switch (at)
                        {
                            case "list":
                            case "save":
                            case "search":
                                cid = UrlOper.GetInt("btid", 0);
                                break;
                        }
                        break;
                    case "search":
                        switch (at)
                        {
                            case "list":
                            case "result":
                                cid = UrlOper.GetInt("tid", 0);
                                break;
                        }
                        break;
                }
                return cid;
            }
        }
    }
}
