/*
 * Answers the mobile news list request with JSON. For method=mobilelist01json it reads paging,
 * category and language from the query string and asks bt_common.get_WapDocumentPager for that
 * page of the category's articles, newest first. Each row becomes a v_newslist with a link, a date
 * and a title. Other methods write nothing.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Collections.Generic;

using GALVATRA.Pager;
using GALVATRA.VModel;
using GALVATRA.Model;
using GALVATRA.Config;
using GALVATRA.Web;

using BasePage = GALVATRA.Pager.GALVATRAPage;
using RALDENO.Common;

namespace IXROTRO.Common
{
    public class WapNews : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack) { return; }
            string method = UrlOper.GetQueryString("method");
            switch (method.ToLower())
            {
                case "mobilelist01json":
                    int pageno = UrlOper.GetQueryInt("pageno");
                    int pagemax = UrlOper.GetQueryInt("pagemax");
                    int categoryId = UrlOper.GetQueryInt("categoryId");
                    string keyword = UrlOper.GetQueryString("keyword");
                    string Lngs = UrlOper.GetQueryString("Lngs");
                    int count = 0;
                    int pagecout = 0;
                    GALVATRA.Model.typelist modTypelist = new GALVATRA.Web.GALVATRATypeList().GetModel(categoryId);
                    // The pager is given pageno - 1, so pageno 1 becomes index 0; count and
                    // pagecout are filled by the pager but are not part of the reply.
                    var newslist = GALVATRA.TemplateEngine.bt_common.get_WapDocumentPager((pageno - 1), pagemax, out count, out pagecout, modTypelist, Lngs, "article", GALVATRA.TemplateEngine.get_ArticlePagerOrder.DateTimeDesc, 0);
                    List<v_newslist> _lists = new List<v_newslist>();
                    v_newslist modlist = null;
                    foreach (DataRow row in newslist.Rows)
                    {
                        modlist = new v_newslist();
                        // The link is built from the row's did with the requested language, and
                        // addtime and title fill the date and name.
                        modlist.link = UrlLinkHelp.GetWapArticleReadLink("article", Lngs, row["did"]);
                        modlist.datetime = row["addtime"].ToString();
                        modlist.name = row["title"].ToString();
                        _lists.Add(modlist);
                    }
                    Response.Write(GALVATRAJson.GetJson<List<v_newslist>>(_lists));
                    Response.End();
                    break;
            }
        }
    }
}
