/*
 * Sets up the vote list frame. It keeps the window height from the request and points LoadUrl at
 * VoteMainListDP.aspx with the vtid (0 when absent) and with empty isclass, limitkey and
 * limitclass values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Vote
{
    public class VoteMainList : AdminPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "VoteMainListDP.aspx?vtid=" + UrlOper.GetInt("vtid", 0) + "&isclass=&limitkey=&limitclass=";
        }
    }
}
