using System;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Model;
using IXROTRO.AdminSoft.Control;
using System.Text;

namespace IXROTRO.AdminSoft.Article
{
    public partial class RecommandList : GALVATRA.Web.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            AdminPage.IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            AdminPage.LoadUrl = "RecommandListDP.aspx?loadfun=" + GALVATRA.Pager.GALVATRAPage.GetString("loadfun") + "&mid=" + GALVATRA.Pager.GALVATRAPage.GetString("mid") + "&limitkey=&limitclass=";
        }
    }
}
