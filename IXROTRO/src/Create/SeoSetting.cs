namespace IXROTRO.AdminSoft.Create
{
    #region 命名空间

    using System;
    using System.IO;
    using BLL = GALVATRA.Web;
    using GALVATRA.Pager;
    using MySoft.Data;
    using System.Data;
    using GALVATRA.Model;
    using GALVATRA.Web;
    using RALDENO.Common;

    #endregion

    public class SeoSetting : AdminPage
    {

        #region sitemap.xml操作

        //函数addXMLSitMap
        //	功能：操作XML文件加入URL
        private static void addXMLSitMap(System.IO.StreamWriter writerFile, string strLoc, double priority, string changefreq)
        {
            writerFile.WriteLine(" <url>");
            writerFile.WriteLine("  <loc>" + System.Security.SecurityElement.Escape(strLoc) + "</loc>");
            writerFile.WriteLine("  <lastmod>" + System.DateTime.Now.ToString("yyyy-MM-dd") + "</lastmod>");
            writerFile.WriteLine("  <changefreq>" + changefreq + "</changefreq>");
            writerFile.WriteLine("  <priority>" + priority.ToString("0.0") + "</priority>");
            writerFile.WriteLine(" </url>");
        }
        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (this.Page.IsPostBack)
            {
                return;
            }
            switch (Action.ToLower())
            {                
                case "seosave":
                    string types = UrlOper.GetString("sitemaptype");
                    if (types.Equals("baidu"))
                    {
                        types = "";
                    }
                    if (types.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                    {
                        break;
                    }
                    writeMap("http://" + Request.Url.Host, UrlOper.GetMapPath(GALVATRACommon.InstallPath + this.HtmlDir + "/" + types + "sitemap.xml"));
                    break;

            }

        }

        /// <summary>
        /// Action 执行动作
        /// </summary>
        private string Action = string.Empty;

        /// <summary>
        /// bllAdmin 对象
        /// </summary>
        private BLL.GALVATRAAdmin bllAdmin = new BLL.GALVATRAAdmin();

        protected void writeMap(string _fullFileName, string mapPath)
        {
            string sitemaptype = UrlOper.GetString("sitemaptype");
            string changefreq = UrlOper.GetString("changefreq");
            string _fullFileNames = _fullFileName;
            string mapPath2 = mapPath;
            string strPriority = UrlOper.GetString("priority");
            StreamWriter writerFile = null;
            FileInfo pathFile = new FileInfo(mapPath2);
            pathFile.Directory.Create();
            writerFile = pathFile.CreateText();
            writerFile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            if (sitemaptype.Equals("google"))
            {
                writerFile.WriteLine("<urlset xmlns=\"http://www.google.com/schemas/sitemap/0.9\">");
            }
            else
            {
                writerFile.WriteLine("<urlset>");
            }
            addXMLSitMap(writerFile, _fullFileNames, 1.0, changefreq);
            SourceList<lng> lngs = new BLL.GALVATRALng().GetAll().FindAll(p => p.isopen == 1);
            foreach (lng row in lngs)
            {
                addXMLSitMap(writerFile, _fullFileNames + UrlLinkHelp.GetHomeLink(row.LNG), 1.0, changefreq);
                SourceList<bbs_typelist> bbstypes = new BLL.GALVATRABbsTypeList().GetAll().FindAll(p => p.lng == row.LNG);
                foreach (bbs_typelist typerow in bbstypes)
                {
                    addXMLSitMap(writerFile, _fullFileNames + UrlLinkHelp.GetForumListLink("forum", row.LNG, typerow.btid), 0.6, changefreq);
                }
                DataTable dataTable_0 = new BLL.GALVATRATypeList().GetList(null, null, 0, row.LNG);
                for (int i = 0; i < dataTable_0.Rows.Count; i++)
                {
                    DataRow dataRow_0 = dataTable_0.Rows[i];
                    if (dataRow_0["styleid"].ToString() == "4")
                    {
                        addXMLSitMap(writerFile, _fullFileNames + dataRow_0["glink"], 0.7, changefreq);
                    }
                    else
                    {
                        if (dataRow_0["styleid"].ToString() == "1" || dataRow_0["styleid"].ToString() == "2")
                        {
                            addXMLSitMap(writerFile, _fullFileNames + dataRow_0["glink"], 0.9, changefreq);
                        }
                    }
                }
                SourceList<document> documents = new BLL.GALVATRADocument().GetList(UrlOper.GetInt("linknum", 0), row.LNG);
                foreach (document item in documents)
                {
                    if (item.mid != 8)
                    {
                        addXMLSitMap(writerFile, _fullFileNames + UrlLinkHelp.GetArticleReadLink("article", item.lng, item.did), TypeCon.CDouble(strPriority), changefreq);
                    }
                }
            }
            writerFile.WriteLine("</urlset>");
            writerFile.Close();
            writerFile.Dispose();
            Response.Write("true");
            Response.End();
        }

    }
}
