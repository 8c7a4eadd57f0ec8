/*
 * Sets up the power group list page. The iframe height value is copied from the query, and LoadUrl
 * points at PowerGroupListDP.aspx, passing loadfun on and delclass empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data;

using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.User
{
	public class PowerGroupList : AdminPage
	{
		protected HtmlHead Head1;
		protected MenuBotton MenuBotton1;
		protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "PowerGroupListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&delclass=";
        }
	}
}
