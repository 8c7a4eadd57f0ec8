/*
 * Sets up the model attribute list page. It copies the iframe height from the query and builds the
 * URL from which the page loads its rows. That URL passes on loadfun and mid, with mid defaulting
 * to 0, and sends the remaining filter and sort parameters empty.
 */
using System;
using System.Data;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Model
{
    public class ModelAttList : AdminPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = ("ModelAttListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&mid=" + UrlOper.GetInt("mid", 0) + "&isclass=" + "" + "&isvalidate=" + "" + "&issearch=" + "" + "&limitkey=" + "" + "&limitclass=" + "");
        }
    }
}
