/*
 * Sets up an admin message-list page for one form group by pointing its content loader at
 * MessListDP.aspx.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Form
{
    public class MessList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // fgid falls back to 0, and the filter and sort parameters are sent empty.
            LoadUrl = "MessListDP.aspx?fgid=" + UrlOper.GetInt("fgid", 0) + "&isclass=&isreply=&limitkey=&limitclass=";
        }
    }
}
