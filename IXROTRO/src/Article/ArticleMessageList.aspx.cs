using System;
using System.Web;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Model;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Article
{
    public partial class ArticleMessageList : GALVATRA.Web.AdminPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            GALVATRA.Web.AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            int did = UrlOper.GetInt("did", 0);
            GALVATRA.Web.AdminPage.LoadUrl = "ArticleMessageListDP.aspx?did=" + did + "&isclass=&isreply=&limitkey=&limitclass";
        }

    }
}
