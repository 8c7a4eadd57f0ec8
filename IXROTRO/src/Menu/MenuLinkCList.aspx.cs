/*
 * On every request, sets LoadUrl to the MenuLinkListDP data page for the given mlid, passing empty
 * sort and filter values.
 */
using System;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Menu
{
	public class MenuLinkCList : AdminPage
	{
		protected HtmlHead Head1;
		protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
		protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

		protected void Page_Load(object sender, EventArgs e)
		{

	       	IframeHeightWindow=GALVATRAPage.GetString("iframeheightwindow");

            // mlid is 0 when absent and is passed on as 0.
            int id = UrlOper.GetInt("mlid", 0);

			LoadUrl = "MenuLinkListDP.aspx?&mlid=" + id + "&limitkey=&limitclass=&isshow=";
		}
	}
}
