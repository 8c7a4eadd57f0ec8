/*
 * Sets IframeHeightWindow from the request and points LoadUrl at ForMattListDP.aspx with the
 * integer fgid from the query and empty filter parameters.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Config;

namespace IXROTRO.AdminSoft.Form
{
    public class ForMattList : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "ForMattListDP.aspx?fgid=" + UrlOper.GetInt("fgid") + "&isclass=&isvalidate=&isline=&limitkey=&limitclass=";
        }
    }
}
