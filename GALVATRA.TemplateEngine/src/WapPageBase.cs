/*
 * Serves as the abstract base for mobile pages rendered from an NVelocity template in the shared
 * wap template folder. On first, non-postback requests it sends visitors back to the main domain
 * when WAP is switched off. Otherwise it builds one Hashtable with site settings including the wap
 * folder, the member row, the language, pager markup, subclass data, head meta and breadcrumb. It
 * renders that data, appends an optional hidden footer and ends the response. Unlike PageBase it
 * keeps no page cache and no render timer, while error logging and compressed view state work the
 * same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using GALVATRA.Config;
using GALVATRA.NVelocityTemplateEngine;
using GALVATRA.NVelocityTemplateEngine.Interfaces;
using GALVATRA.Web;
using RALDENO.Common;
using log4net;
using MySoft.Data;
using System.Data;

namespace GALVATRA.TemplateEngine
{
    /// <summary>
    /// ASP.NET creates one instance per request, so the parameter dictionary and UserInfo never
    /// carry over between requests.
    /// </summary>
    public abstract class WapPageBase : System.Web.UI.Page
    {

        #region Other

        /// <summary>
        /// Replaced in Page_Load and filled from the home language pack. Put may adjust it before
        /// it is stored as "HeadMeta".
        /// </summary>
        public t_HeadMeta HeadMeta = null;
        /// <summary>
        /// Set in OnPreInit from the first row of the logged-in member table when the member close
        /// flag equals 1. Otherwise it stays null and the template receives null as "member".
        /// </summary>
        public DataRow UserInfo = null;
        protected GALVATRALngPack bllLngPack = new GALVATRALngPack();
        protected GALVATRAConfig cms = new GALVATRAConfig();
        protected GALVATRASkin _bllSkin = new GALVATRASkin();
        /// <summary>
        /// Lower-cased query values read at construction. Nothing in this class uses them, but
        /// subclasses can.
        /// </summary>
        protected string ac = UrlOper.GetQueryString("ac").ToLower();
        protected string at = UrlOper.GetQueryString("at").ToLower();

        /// <summary>
        /// 是否启用模板ID缓存
        /// </summary>
        protected int IsTemCache = 1;
        /// <summary>
        /// 是否启用网站作者后台版权公布
        /// </summary>
        protected int IsAddC = 1;


        #endregion

        #region 抽象方法
        /// <summary>
        /// Keys are breadcrumb texts and values their hrefs. An empty value renders the key
        /// unlinked, and null gives an empty breadcrumb.
        /// </summary>
        protected abstract Dictionary<string, string> M_PageNavigation();
        /// <summary>
        /// 模板数据赋值
        /// </summary>
        /// <param name="data"></param>
        protected abstract void Put(ref IDictionary data);
        /// <summary>
        /// 模板完整路径和文件名
        /// </summary>        
        protected abstract string M_TemplateName { get; }
        /// <summary>
        /// Language segment. It picks ~/templates/wap/{language}/ and is also exposed to templates
        /// as "Lngs".
        /// </summary>
        protected abstract string M_Lngs { get; }
        /// <summary>
        /// 初始化路径参数
        /// </summary>
        protected abstract string[] SetPara { get; }

        /// <summary>
        /// 设置缺省ID
        /// </summary>
        protected abstract int SetID { get; }

        /// <summary>
        /// 设置缺省CID
        /// </summary>
        protected abstract int SetCID { get; }

        #endregion

        #region 控件状态处理

        /// <summary>
        /// Without a base call the Error event is not raised. The error is cleared and its message
        /// and stack trace go to the "Record" logger.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            ILog log = LogManager.GetLogger("Record");
            Exception myException = Server.GetLastError();
            Server.ClearError();
            log.Info("消息:" + myException.Message + " 消息源:" + myException.StackTrace);
            log = null;
        }

        /// <summary>
        /// No mobile redirect happens here, because these pages are already the mobile entry. Only
        /// the member row is loaded.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {


            if (cms.mem_isclose() == 1)
            {
                GALVATRAMember bll = new GALVATRAMember();
                if (bll.CheckLogin())
                {
                    SourceTable sm = bll.GetLoginModelTable();
                    if (sm.Rows.Count > 0)
                        UserInfo = sm.Rows[0];
                }
            }

            base.OnPreInit(e);
        }

        /// <summary>
        /// Provides a HeadMeta instance during PreLoad. Page_Load builds a new one before
        /// rendering.
        /// </summary>
        protected override void OnPreLoad(EventArgs e)
        {
            HeadMeta = new t_HeadMeta();
           
            base.OnPreLoad(e);
        }

        protected virtual void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip rendering entirely and continue through the normal page lifecycle.
            if (!IsPostBack)
            {                
                // With WAP disabled the visitor is sent to the site domain, and the redirect ends
                // the response.
                if (cms.is_wap() != 1)
                {
                    Response.Redirect(cms.domain(), true);
                }

                HeadMeta = new t_HeadMeta();
                HeadMeta.Ttitleentity.tsp = " - ";
                HeadMeta.Ttitleentity.sitename = bllLngPack.GetLangStr(cms.home_lng(), "sitename");
                HeadMeta.description = bllLngPack.GetLangStr(cms.home_lng(), "description");
                HeadMeta.keywords = bllLngPack.GetLangStr(cms.home_lng(), "keyword");

                // Clears output buffered by earlier events so only the rendered template is sent.
                Response.ClearContent();
                Response.Clear();

                // Every skin shares one wap template tree, split only by language.
                INVelocityEngine engine = NVelocityEngineFactory.CreateNVelocityFileEngine(HttpContext.Current.Server.MapPath("~/templates/wap/" + M_Lngs + "/"), true);

                IDictionary data = new Hashtable();
                data.Add("site", GetSite);
                data.Add("member", UserInfo);
                // Extra key not present on desktop pages. Put must not add "Lngs" again, since
                // Hashtable.Add throws on duplicates.
                data.Add("Lngs", M_Lngs);

                // Must precede PageInit, the pager and Put, which read parameters through GetPara.
                InitPara();

                PageInit(ref data);

                // Pager keys "ybbpage1" and "ybbpage2" exist before Put runs.
                GALVATRAShowPager(ref data);

                Put(ref data);

                string templateName = M_TemplateName;

                // Added after Put so subclass changes to HeadMeta reach the template.
                data.Add("HeadMeta", HeadMeta);

                SetPageNavigation(ref data);
				
				StringWriter sw = new StringWriter();
				
                // Here sw is the StringWriter receiving the rendered text.
                engine.Process(data, sw, templateName, M_Lngs);
				// The footer has the publish time but no elapsed time, since this class keeps no
				// timer.
				if (IsAddC == 1)
                {
                    Response.Write(sw + "<span style=\"display:none\">Published at " + DateTime.Now + ", Powered By Sample Web Studio (contact@mail.example)</span>");
				}
				else
				{
                    Response.Write(sw);
				}
                // Ends the response so no control markup follows the template output.
                Response.End();
            }
        }

        /// <summary>
        /// Stores id and cid from SetID and SetCID, a trimmed "page", an int "page1", and each
        /// SetPara entry. A SetPara name that repeats or clashes with these four throws on Add.
        /// </summary>
        private void InitPara()
        {

            ID = this.SetID;
            CID = this.SetCID;

            _PagePara.Add("id", ID);
            _PagePara.Add("cid", CID);
            _PagePara.Add("page", ObjectExpand.Trim(Request.Params["page"]));
            _PagePara.Add("page1", ObjectExpand.intPara(Request.Params["page1"]));

            if (SetPara != null)
            {
                foreach (string _P in SetPara)
                {
                    string gs = string.IsNullOrEmpty(Request.Params[_P]) ? "" : Request.Params[_P];
                    // Keeps the trimmed first comma-separated part, then URL-decodes it, for
                    // example "7,9" gives "7".
                    string gs1 = ObjectExpand.Trim(gs.Split(new Char[] { ',' })[0]);
                    _PagePara.Add(_P, Server.UrlDecode(gs1));
                }
            }

        }

        #endregion

        #region 前台提示和跳转
        /// <summary>
        /// The message is placed unchanged inside a double-quoted alert and registered with the key
        /// "information" under the PageBase type.
        /// </summary>
        protected void ShowMessage(string information)
        {
            ClientScriptManager kwscs = this.Page.ClientScript;
            string alert = @"<script language=""javascript"" type=""text/javascript"">alert(""{0}"");</script>";
            alert = string.Format(alert, information);
            if (!kwscs.IsStartupScriptRegistered("information"))
                kwscs.RegisterStartupScript(typeof(PageBase), "information", alert);
        }
        /// <summary>
        /// A non-empty location appends a redirect assignment after the alert. An empty or null
        /// location gives only the alert.
        /// </summary>
        protected void ShowMessage(string information, string location)
        {
            ClientScriptManager kwscs = this.Page.ClientScript;
            string alert = @"<script language=""javascript"" type=""text/javascript"">alert(""{0}"");{1}</script>";
            if (string.IsNullOrEmpty(location))
                alert = string.Format(alert, information, string.Empty);
            else
                alert = string.Format(alert, information, string.Format(@"window.location.href=""{0}"";", location));
            if (!kwscs.IsStartupScriptRegistered("information"))
                kwscs.RegisterStartupScript(typeof(PageBase), "information", alert);
        }
        #endregion

        #region viewstate 压缩和解压处理
        /*压缩viewstate虽然在一定程度上节省flow但是会增加机器负荷建议不开译*/
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // Reads __COMPRESSEDVIEWSTATE, unzips it and deserializes with MAC and
            // ViewStateUserKey. Any failure returns null, so no state is loaded.
            try
            {
                string viewState = Request.Form["__COMPRESSEDVIEWSTATE"];
                byte[] bytes = Convert.FromBase64String(viewState);
                bytes = DecompressData(bytes);
                LosFormatter formatter = new LosFormatter(true, ViewStateUserKey);
                return formatter.Deserialize(Convert.ToBase64String(bytes));
            }
            catch
            {
                return null;
            }

        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            try
            {
                LosFormatter break_out_after_attempt_to_rebind = new LosFormatter(true, ViewStateUserKey);
                StringWriter writer = new StringWriter();
                break_out_after_attempt_to_rebind.Serialize(writer, viewState);
                // The serializer's base64 text is decoded to bytes so gzip works on raw data
                // before re-encoding.
                byte[] vs = Convert.FromBase64String(writer.ToString());
                vs = CompressData(vs);

                // Updates a declared hidden input with this ID when present, and registers the
                // hidden field in every case.
                if (this.Page.FindControl("__COMPRESSEDVIEWSTATE") != null)
                {
                    (this.Page.FindControl("__COMPRESSEDVIEWSTATE") as HtmlInputHidden).Value = Convert.ToBase64String(vs);
                }
                this.ClientScript.RegisterHiddenField("__COMPRESSEDVIEWSTATE", Convert.ToBase64String(vs));
            }
            catch
            {
                // Exceptions are ignored, so no compressed state is written for this response.
                ;
            }
        }


        /// <summary>
        /// Closing the gzip stream flushes its trailer into ms, which stays open because of
        /// leaveOpen.
        /// </summary>
        public byte[] CompressData(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);
            zip.Write(data, 0, data.Length);
            zip.Close();
            return ms.ToArray();
        }


        /// <summary>
        /// Rewinds to position 0 before decompressing, then copies 64 bytes at a time until Read
        /// returns 0.
        /// </summary>
        public byte[] DecompressData(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(data, 0, data.Length);
            ms.Position = 0;

            GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);
            MemoryStream msreader = new MemoryStream();
            byte[] buffer = new byte[0x40];
            int bytesRead = -1;
            bytesRead = zip.Read(buffer, 0, buffer.Length);
            while (bytesRead > 0)
            {
                msreader.Write(buffer, 0, bytesRead);
                bytesRead = zip.Read(buffer, 0, buffer.Length);
            }
            zip.Close();
            return msreader.ToArray();
        }

        #endregion

        #region 分页
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="data"></param>
        private void ShowPager(ref IDictionary data)
        {
            // A null tuple adds nothing. Item2 stores the full pager as "page1" and Item3 the
            // simple one as "page2".
            Tuple<int, int, bool, bool> pager = SetPager(ref data);
            if (pager != null)
            {
                if (pager.Item2)
                {
                    data.Add("page1", new PageInfo(pager.Item1, pager.Item0).ToString());
                }
                if (pager.Item3)
                {
                    data.Add("page2", new SimplePageInfo(pager.Item1, pager.Item0).ToString());
                }
            }
        }

        /// <summary>
        /// 二级分页
        /// </summary>
        /// <param name="data"></param>
        private void ShowPager1(ref IDictionary data)
        {
            // Second pager on the "page1" parameter, stored as "page3" and "page4".
            Tuple<int, int, bool, bool> pager = SetPager1(ref data);
            if (pager != null)
            {
                if (pager.Item2)
                {
                    data.Add("page3", new PageInfo(pager.Item1, pager.Item0, "page1").ToString());
                }
                if (pager.Item3)
                {
                    data.Add("page4", new SimplePageInfo(pager.Item1, pager.Item0, "page1").ToString());
                }
            }
        }


        private void GALVATRAShowPager(ref IDictionary data)
        {

            // Runs before Put. Item2 builds "ybbpage1" from the request path, Item4 to Item10 and
            // the language. Item3 builds "ybbpage2".
            Tuple<int, int, bool, bool, string, string, int, string, int, string, int> pager = GALVATRASetPager(ref data);
            if (pager != null)
            {
                if (pager.Item2)
                {
                    data.Add("ybbpage1", new GALVATRAPageInfo(pager.Item1, pager.Item0, Request.Url.AbsolutePath, pager.Item4, pager.Item5, pager.Item6, pager.Item7, pager.Item8, pager.Item9, M_Lngs,pager.Item10).ToString());
                }
                if (pager.Item3)
                {
                    data.Add("ybbpage2", new GALVATRASimplePageInfo(pager.Item1, pager.Item0).ToString());
                }
            }
        }

        /// <summary>
        /// 分页方法1
        /// </summary>
        /// <param name="data"></param>
        /// <returns>
        ///     0 total
        ///     1 size
        /// </returns>
        protected abstract Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data);
        #endregion

        /// <summary>
        /// Hook between InitPara and the pager. It does nothing by default.
        /// </summary>
        protected virtual void PageInit(ref IDictionary data)
        {
        }


        /// <summary>
        /// Unlike PageBase, the trailing separator is kept: Home→"/" alone gives `&lt;a
        /// href="/"&gt;Home&lt;/a&gt; &amp;gt;&amp;gt; `.
        /// </summary>
        protected void SetPageNavigation(ref IDictionary data)
        {
            StringBuilder sb = new StringBuilder();
            string itemFormat = "<a href=\"{0}\">{1}</a> &gt;&gt; ";

            Dictionary<string, string> pageNavigation = M_PageNavigation();
            if (pageNavigation != null)
            {
                foreach (KeyValuePair<string, string> item in pageNavigation)
                {
                    if (item.Value.Length > 0)
                        sb.AppendFormat(itemFormat, item.Value, item.Key);
                    else
                        sb.Append(item.Key);
                }
            }
            data.Add("daohang", sb.ToString());
        }



        /// <summary>
        /// Builds a new m_site on each read. The skin path is fixed to the wap folder and wapdir
        /// points to InstallDir + "wap/".
        /// </summary>
        protected m_site GetSite
        {
            get
            {

                m_site s = new m_site();
                s.dir = BaseConfigs.InstallDir;
                s.skinpath = BaseConfigs.InstallDir + "templates/wap/";
                s.lngs = M_Lngs;
                s.siteurl = cms.domain();
                s.sitename = cms.GetValName("sitename");
                s.statisticalcode = cms.GetValName("statistical_code");
                s.email = cms.GetValName("admine_mail");
                s.announce = cms.GetValName("announce");
                s.wapdir = BaseConfigs.InstallDir + "wap/";
                s.home = UrlLinkHelp.GetHomeLink(M_Lngs);
                s.lngpath = GALVATRA.Web.UrlLinkHelp.GetPath(M_Lngs);
                s.loginiframe = GALVATRA.Web.UrlLinkHelp.GetMemberLoginIframeLink(M_Lngs);


                string position = string.Empty;
                // call_type "1" uses call_position (1 gives "lm", 2 gives "rm"). call_type "2"
                // gives "lm". Any other case leaves position empty.
                switch (cms.GetValName("call_type"))
                {
                    case "1":
                        switch (cms.GetValName("call_position"))
                        {
                            case "1":
                                position = "lm";
                                break;
                            case "2":
                                position = "rm";
                                break;
                            default:
                                break;
                        }
                        break;
                    case "2":
                        position = "lm";
                        break;
                    default:
                        break;
                }
                s.position = position;
                s.isimcall = cms.isimcall();

                return s;
            }
        }

        /// <summary>
        /// Falls back to the query string when the stored value converts to 0. For example, cid
        /// stored as 0 with ?cid=4 returns 4.
        /// </summary>
        protected int GetPara(string s)
        {
            int a = ObjectExpand.intPara(_PagePara[s]);
            if (a == 0)
            {
                a = ObjectExpand.intPara(HttpContext.Current.Request.QueryString.Get(s));
            }
            return a;
        }
        protected string GetParaStr(string s)
        {
            // Indexing a name InitPara never stored throws KeyNotFoundException.
            return _PagePara[s].ToString();
        }

        /// <summary>
        /// Returns null by default, meaning no "page1" or "page2" pager.
        /// </summary>
        protected virtual Tuple<int, int, bool, bool> SetPager(ref IDictionary data)
        {
            return null;
        }
        protected virtual Tuple<int, int, bool, bool> SetPager1(ref IDictionary data)
        {
            return null;
        }

        /// <summary>
        /// Filled by InitPara once per request and read through GetPara and GetParaStr.
        /// </summary>
        private Dictionary<string, Object> _PagePara = new Dictionary<string, Object>();
        private int ID = 0;
        private int CID = 0;

        /// <summary>
        /// Returns SetID, or the query "id" when that converts to 0.
        /// </summary>
        protected virtual int BaseID
        {
            get
            {
                return GetPara("id");
            }
        }
        protected virtual int BaseCID
        {
            get
            {
                return GetPara("cid");
            }
        }
        protected int BasePager
        {
            get
            {
                // Turns the 1-based "page" into a 0-based index: page=4 gives 3, and values under
                // 1 give 0.
                int currentPageIndex = GetPara("page") - 1;
                if (currentPageIndex < 0)
                {
                    currentPageIndex = 0;
                }
                return currentPageIndex;
            }
        }
        protected int BasePager1
        {
            get
            {
                // Same conversion for "page1": page1=2 gives 1, and anything below 1 gives 0.
                int currentPageIndex = GetPara("page1") - 1;
                if (0 > currentPageIndex)
                {
                    currentPageIndex = 0;
                }
                return currentPageIndex;
            }
        }


    }
}
