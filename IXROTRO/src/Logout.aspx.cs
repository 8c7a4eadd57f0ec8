/*
 * Logs the admin out by clearing the login cookie, then redirects to the login page under the
 * install path.
 */
using System;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft
{
	public class Logout : AdminPage
	{
	    readonly GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
		protected void Page_Load(object sender, EventArgs e) 
		{
			bllAdmin.ClearCookie();
			Response.Redirect(bci.InstallPath + "adminsoft/Login.aspx");
		}

	}
}
