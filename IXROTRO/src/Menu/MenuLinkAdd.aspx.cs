/*
 * Prepares the menu-link add form after a login check. The mlid query value is read into Id on
 * every request, before the postback check, and stays 0 when absent. Only the first load copies
 * the iframe name and height settings and sets Tab.
 */
using System;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Menu
{
	public class MenuLinkAdd : AdminPage
	{
        protected HtmlHead Head1;
        protected HtmlInputText menulinkname;
        protected HtmlInputText menulinkloadfun;
        protected HtmlInputText menulinkurl;
        readonly GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
		public int Id = 0;

		protected void Page_Load(object sender, EventArgs e) 
		{
			bllAdmin.CheckIsLogin();
			
			Id = UrlOper.GetInt("mlid", Id);

			if (Page.IsPostBack) { return; }
			
	       	IframeName=GALVATRAPage.GetString("iframename");//显示WebBrower用的

			IframeHeightWindow=GALVATRAPage.GetString("iframeheightwindow");

			Tab = "true";
		}
	}
}
