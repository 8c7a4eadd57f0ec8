/*
 * Loads the text of one template file for the copy form. The dir and filename query values are
 * joined under the install path and template folder, and both paths are resolved to full paths.
 * The file is read into Content only when it lies inside that folder; otherwise Content stays
 * empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Config;

namespace IXROTRO.AdminSoft.Template
{
    /// <summary>
    /// TemplateCopy 事件法则
    /// </summary>
    public class TemplateCopy : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected string dir = string.Empty;
        protected string filename = string.Empty;
        protected string Content = string.Empty;

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) { return; }

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            
            dir = GALVATRAPage.GetString("dir");
            filename = GALVATRAPage.GetString("filename");

            string basePath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(bci.InstallPath + templateDIR));
            string filePath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(bci.InstallPath + templateDIR + "/" + dir + filename));
            if (IsInsideFolder(basePath, filePath))
            {
                Content = FileSystemObject.ReadFile(filePath);
            }
        }
        #endregion

        /// <summary>
        /// Adds exactly one separator to the trimmed base path before the case-insensitive prefix
        /// test; with base C:\site\tpl, the file C:\site\tpl\a.htm passes, while C:\site\tplx\a.htm
        /// and the folder path itself fail.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string filePath)
        {
            string root = basePath.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return filePath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
