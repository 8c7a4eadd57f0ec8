/*
 * Sets up the pack list page, whose rows are loaded from LngPackListDP.aspx.
 */
using System;
using System.Data;

using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Web;


namespace IXROTRO.AdminSoft.Language
{
    public class LngPackList : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // loadfun is passed through unchanged, while the lockin, lng, typeid and sort
            // parameters start empty, leaving the first load's filters and order to the data page.
            LoadUrl = ("LngPackListDP.aspx?loadfun=" +
                        (GALVATRAPage.GetString("loadfun") + ("&lockin=&lng=&typeid=&limitkey=&limitclass=")));
        }
    }
}
