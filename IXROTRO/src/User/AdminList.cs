/*
 * Sets up the admin list shell: it passes the iframe height on and points LoadUrl at AdminListDP.
 * The URL forwards loadfun and leaves the status, review and power-group filters empty;
 * AdminListDP reads these with a default of 0, which means no filter.
 */
using System;
using System.Text;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.User
{
    public class AdminList : GALVATRA.Web.AdminPage
    {
        protected HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            GALVATRAPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            GALVATRAPage.LoadUrl = "AdminListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&isclass=&inputclassid=&powergroup=";
        }
    }
}
