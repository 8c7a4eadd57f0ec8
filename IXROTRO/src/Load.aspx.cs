/*
 * Admin page whose own load handler does nothing, leaving all behavior to AdminPage.
 */
using System;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;


namespace IXROTRO.AdminSoft
{
	public class Load : AdminPage
	{
		protected HtmlHead Head1;

		protected void Page_Load(object sender, EventArgs e) 
		{
		}

	} 
}
