/*
 * Sets up the member class list page, whose rows come from MemberClassListDP.aspx. The iframe
 * height value is copied from the query, and loadfun is passed on through LoadUrl.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using MySoft.Data;


using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.User
{
	public class MemberClassList : AdminPage
	{
		protected HtmlHead Head1;
		protected MenuBotton MenuBotton1;
		protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "MemberClassListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&isinter=&isclass=&limitkey=&limitclass=";
        }
    }
}
