/*
 * Displays the add-model page after the login check, copying the iframe settings from the query
 * and setting Tab to "true" on the first request.
 */
using System;
using System.Data;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Model
{
    public class ModelAdd : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (!Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
            }
        }
    }
}
