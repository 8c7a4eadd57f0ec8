/*
 * Builds the URL of the forum list data page for the frame to load. It passes the btid and upbid
 * query values through and leaves the other filters empty.
 */
namespace IXROTRO.AdminSoft.Bbs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using GALVATRA.Pager;
    using GALVATRA.Web;
    using RALDENO.Common;
    using IXROTRO.AdminSoft.Control;

    public class BbsMainList : AdminPage
    {
        protected HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Both ids are read as integers defaulting to 0. btid=3 with no upbid gives
            // "BbsMainListDP.aspx?btid=3&upbid=0&isclass=&istop=&noreply=&limitkey=&limitclass=".
            AdminPage.LoadUrl = string.Concat(new object[] { "BbsMainListDP.aspx?btid=", UrlOper.GetInt("btid", 0), "&upbid=", UrlOper.GetInt("upbid", 0), "&isclass=&istop=&noreply=&limitkey=&limitclass=" });
        }
    }
}
