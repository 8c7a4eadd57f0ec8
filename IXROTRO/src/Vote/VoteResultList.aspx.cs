/*
 * Sets up the container page for the response list: it passes on the iframe height from the
 * request and points LoadUrl at VoteResultListDP with the vtid filter and empty sort parameters,
 * which that page answers with its default vrid desc order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Vote
{
    public class VoteResultList : AdminPage
    {
        protected HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "VoteResultListDP.aspx?vtid=" + UrlOper.GetInt("vtid", 0) + "&limitkey=&limitclass=";
        }
    }
}
