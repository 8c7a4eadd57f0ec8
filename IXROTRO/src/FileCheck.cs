/*
 * Checks the admin login and sets DigHeight from the digheight query value, falling back to 0.
 */
using System;
using RALDENO.Common;
using System.Web;
using GALVATRA.Web;


namespace IXROTRO.AdminSoft
{
    public class FileCheck : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            DigHeight = UrlOper.GetInt("digheight", 0);
        }
    }
}
