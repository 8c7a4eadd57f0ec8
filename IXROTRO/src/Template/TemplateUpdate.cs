/*
 * Loads one template file's text into Content for the edit form. The dir and filename values are
 * taken from the request, as the list page's edit link sends them. The path goes through
 * GetTemplatePath first, which throws UnauthorizedAccessException if it would resolve outside the
 * template root.
 */
using System;
using System.Text;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Template
{
    public class TemplateUpdate : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected string dir = string.Empty;
        protected string filename = string.Empty;
        protected string Content = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack)
            {
                return;
            }

            GALVATRAPage.IframeName = GALVATRAPage.GetString("iframename");
            GALVATRAPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            GALVATRAPage.Tab = "true";

            dir = GALVATRAPage.GetString("dir");
            filename = GALVATRAPage.GetString("filename");
            // dir arrives ending in "/", so plain joining gives, for example, default/css/a.html.
            Content = FileSystemObject.ReadFile(GetTemplatePath(dir + filename));


        }

        /// <summary>
        /// Same root check as the list and action pages: GetFullPath resolves "..", and the
        /// separator-terminated, case-insensitive prefix test rejects anything outside the template
        /// root.
        /// </summary>
        private string GetTemplatePath(string relative)
        {
            string basePath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(bci.InstallPath + templateDIR + "/"));
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                basePath += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(bci.InstallPath + templateDIR + "/" + relative));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException();
            }
            return fullPath;
        }
    }
}
