/*
 * Carries out the template actions named by the Action request value: delete, name check, copy and
 * in-place update. Each case builds its path by appending a file name to dir, which the list page
 * sends ending in "/". Every path then goes through GetTemplatePath, which throws if it resolves
 * outside the template root. Every case writes a plain "true" or "false" for the calling script
 * and then ends the response.
 */
using System;
using System.Text;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Template
{
    public class TemplateSetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            // Read before the postback check but used only after it. ToLower makes the match
            // case-insensitive, so "TemplateDel" also deletes.
            Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack)
            {
                return;
            }

            switch (Action.ToLower())
            {
                case "templatedel":
                    // Requires the templatedel power, the same one the list page checks before
                    // showing the delete link.
                    bllAdmin.CheckPower("templates", "templatedel");
                    string tfiledir = GALVATRAPage.GetString("dir");
                    string tfilename = GALVATRAPage.GetString("filename");
                    // For dir "default/css/" and filename "a.html", the deleted file is
                    // default/css/a.html under the template root.
                    FileSystemObject.Delete(GetTemplatePath(tfiledir + tfilename), FsoMethod.File);
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("templatemain_del_log"), GetText("log_extra_ok") + " file=" + tfiledir + tfilename);
                    Response.End();
                    break;
                case "checkcode":
                    string codefiledir = GALVATRAPage.GetString("dir");
                    string codefilename = GALVATRAPage.GetString("filename");
                    string codefilecode = GALVATRAPage.GetString("templatecode");
                    // Answers whether a new name is free: "false" when templatecode plus ".html"
                    // already exists in dir, "true" otherwise.
                    if (FileSystemObject.IsExist(GetTemplatePath(codefiledir + codefilecode + ".html"), FsoMethod.File))
                    {
                        Response.Write("false");
                    }
                    else
                    {
                        Response.Write("true");
                    }
                    Response.End();
                    break;
                case "copy":
                    string copyfilecode = GALVATRAPage.GetString("templatecode");
                    string copyfilecontent = GALVATRAPage.GetString("content");
                    string copyfiledir = GALVATRAPage.GetString("dir");
                    string copyfilename = GALVATRAPage.GetString("filename");
                    // Writes the posted content as a new file named templatecode + ".html" in dir;
                    // the log line names the source file, not the new one.
                    FileSystemObject.WriteFile(GetTemplatePath(copyfiledir + copyfilecode + ".html"), copyfilecontent);
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("templatemain_copy_log"), GetText("log_extra_ok") + " file=" + copyfiledir + copyfilename);
                    Response.End();
                    break;
                case "update":
                    bllAdmin.CheckPower("templates", "templateedit");
                    string ufiledir = GALVATRAPage.GetString("dir");
                    string ufilename = GALVATRAPage.GetString("filename");
                    string ufilecontent = GALVATRAPage.GetString("content");
                    // Overwrites the file named by dir and filename with the posted content. It
                    // requires templateedit, the power that shows the edit link.
                    FileSystemObject.WriteFile(GetTemplatePath(ufiledir + ufilename), ufilecontent, false);
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("templatemain_edit_log"), GetText("log_extra_ok") + " file=" + ufiledir + ufilename);
                    Response.End();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Resolves relative against the template root and throws UnauthorizedAccessException if
        /// the result lands outside it, returning the full physical path otherwise.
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
