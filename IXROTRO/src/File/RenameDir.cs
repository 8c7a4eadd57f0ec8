/*
 * After the login check, on first load it copies iframename, iframeheightwindow, dir, filename and
 * type into fields for the rename form. type is "dir" for folders or the file's extension, as sent
 * by the list page.
 */
using System;
using System.Web;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.File
{
    public class RenameDir : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected string dir = string.Empty;
        protected string filename = string.Empty;
        protected string type = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            dir = GALVATRAPage.GetString("dir");
            filename = GALVATRAPage.GetString("filename");
            type = GALVATRAPage.GetString("type");
        }
    }
}
