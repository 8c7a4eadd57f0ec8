/*
 * After the login check, on first load it copies the iframename, iframeheightwindow and path
 * request values into page fields used by the new-folder form.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Config;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.File
{
    public class FileAdminMadd : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected string path = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            path = GALVATRAPage.GetString("path");
        }
    }
}
