/*
 * Sets up the member attribute list page. LoadUrl points at MemberAttListDP.aspx with loadfun from
 * the query and the filter and sort parameters left empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.User
{
    public class MemberAttList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "MemberAttListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&isline=&isvalidate=&isclass=&limitkey=&limitclass=";
        }
    }
}
