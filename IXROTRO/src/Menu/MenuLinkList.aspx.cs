/*
 * On first load, points LoadUrl at the MenuLinkListDP data page in type mode. loadfun is passed
 * through unchanged, with empty sort and filter values.
 */
using System;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Menu
{
	public class MenuLinkList : AdminPage
	{
		protected HtmlHead Head1;
		protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
		protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

		protected void Page_Load(object sender, EventArgs e)
		{
			
			if (Page.IsPostBack) { return; }
		
	       	IframeHeightWindow=GALVATRAPage.GetString("iframeheightwindow");

			// loadfun is taken from the request as given and put into the URL as is.
			LoadUrl = "MenuLinkListDP.aspx?actype=type&loadfun=" + GALVATRAPage.GetString("loadfun") + "&limitkey=&limitclass=&isshow=";
		}
	}
}
