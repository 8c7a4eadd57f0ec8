/*
 * Returns an HTML fragment listing the folders and files in one folder of a skin's template tree.
 * A request with no form fields gets only the entry count. A request with form fields gets rows:
 * first an up-one-level row when inside a subfolder, then one row per entry. Folder rows reload
 * this page one level deeper, and file rows carry edit, copy and delete links that depend on the
 * admin's powers. The skin falls back to the default one when none is given, and the folder is
 * checked against the template root before it is read.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Template
{
    public class TemplateListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASkin bllSkin = new GALVATRASkin();
        /// <summary>
        /// Folder path below the skin, read from the request. It is empty at the skin root;
        /// otherwise the folder links below build it as names each followed by "/", for example
        /// "css/img/".
        /// </summary>
        private string dirlist = string.Empty;
        private string skindir = string.Empty;
        /// <summary>
        /// Carried unchanged through every folder link so it survives navigation; this page uses it
        /// for nothing else.
        /// </summary>
        private string filedir = string.Empty;    //文件路径

        //共享用于判断是否显示文件夹返回上一层目录
        private int updirtype = 0;  //1是内容不为空，实际显示，2是内容为空，不显示
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // A WebForms postback writes nothing; the fragment is produced only on the first
            // request.
            if (Page.IsPostBack)
            {
                return;
            }

            dirlist = GALVATRAPage.GetString("dirlist");

            skindir = GALVATRAPage.GetString("skindir");

            filedir = GALVATRAPage.GetString("filedir");

            // An empty skindir falls back to the default skin, so both the path check and every
            // link below use that name.
            if (ExpandUtility.StrIsNullOrEmpty(skindir))
            {
                skindir = bllSkin.GetDefault();
            }

            //取出目录列表
            GetTemplatePath(skindir + "/" + dirlist);
            // Each row carries at least type ("1" for a folder), name and lastWriteTime, as read
            // below.
            DataTable dirtable = FileSystemObject.GetDirectoryInfos(bci.InstallPath + templateDIR + "/" + skindir + "/" + dirlist, FsoMethod.All);
            int dirsum = dirtable.Rows.Count;

            // A request with no form fields gets just the entry count, and Response.End stops the
            // page there. So the count and the rows come from two separate requests, the same
            // split the admin list uses.
            if (Request.Form.Count == 0)
            {
                Response.Write(dirsum);
                Response.End();
            }

            StringBuilder sb = new StringBuilder();

            if (!ExpandUtility.StrIsNullOrEmpty(dirlist))
            {
                updirtype = 1;
            }
            else
            {
                updirtype = 2;
            }

            if (updirtype == 1)
            {
                sb.AppendLine("<div class=\"infolist\">");
                // Finds the parent folder by dropping the last segment. For dirlist "css/img/",
                // when the split yields "css", "img" and an empty piece, the second-to-last piece
                // gives "img/", and keeping the left 8 - 4 = 4 characters leaves "css/". A
                // one-level dirlist such as "css/" gives an empty parent, which links back to the
                // skin root.
                string[] sArray = StringArray.SplitString(dirlist, "/");
                string updir = sArray[sArray.Length - 2] + "/";
                updir = GALVATRAPage.Left(dirlist, dirlist.Length - updir.Length);
                // Each value goes through JsAttr because it sits inside a quoted JavaScript string
                // inside an HTML attribute.
                string oncklick_updir = "TemplateListDP.aspx?skindir=" + JsAttr(skindir) + "&filedir=" + JsAttr(filedir) + "&dirlist=" + JsAttr(updir);
                sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" onclick=\"javascript:search('" + oncklick_updir + "');\">");
                sb.AppendLine("\t\t\t<tr>");
                sb.AppendLine("\t\t\t\t<td width=\"45%\" id=\"left\" class=\"padding-left3\"><img src=\"../images/fileicon/dir.png\"> /" + HttpUtility.HtmlEncode(dirlist) + "</td>");
                sb.AppendLine("\t\t\t\t<td width=\"10%\"></td>");
                sb.AppendLine("\t\t\t\t<td width=\"20%\"></td>");
                sb.AppendLine("\t\t\t\t<td width=\"25%\" id=\"infotype\">");
                sb.AppendLine("\t\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("\t\t\t\t\t\t\t<td><a class=\"setedit3\" id=\"center\" href=\"#body\" onclick=\"javascript:search('" + oncklick_updir + "');\" title=\"" + GetText("filemanage_view_updir") + "\" hidefocus=\"true\">" + GetText("filemanage_view_updir") + "</a></td>");
                sb.AppendLine("\t\t\t\t\t\t</tr>");
                sb.AppendLine("\t\t\t\t\t</table>");
                sb.AppendLine("\t\t\t\t</td>");
                sb.AppendLine("\t\t\t</tr>");
                sb.AppendLine("\t\t</table>");
                sb.AppendLine("</div>");

            }

            if (dirsum > 0)
            {
                for (int i = 0; i < dirtable.Rows.Count; i++)
                {
                    DataRow dr = dirtable.Rows[i];
                    sb.AppendLine("<div class=\"infolist\">");
                    string picd = string.Empty;
                    // A type of "1" marks a folder. Any other row is a file, and whatever
                    // GetFileExtName returns for its name chooses both the icon image and the text
                    // of the type column.
                    if (dr["type"].ToString() == "1")
                    {
                        picd = "dir";
                    }
                    else
                    {
                        picd = Utils.GetFileExtName(dr["name"].ToString());
                    }
                    if (picd == "dir")
                    {

                        // Clicking a folder reloads this page with the folder name and a trailing
                        // "/" appended to dirlist. That keeps the form the parent calculation
                        // above depends on.
                        sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" title=\"" + GetText("filemanage_view_opendir") + "\" onclick=\"javascript:search('TemplateListDP.aspx?skindir=" + JsAttr(skindir) + "&filedir=" + JsAttr(filedir) + "&dirlist=" + JsAttr(dirlist + dr["name"]) + "/');\">");
                    }
                    else
                    {
                        sb.AppendLine("\t<table border=\"0\"  style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    }
                    sb.AppendLine("\t\t<tr>");
                    // Only the part before the first dot is shown, so "list.en.html" shows as
                    // "list"; folder names with dots are cut the same way.
                    sb.AppendLine("\t\t\t<td width=\"45%\" id=\"left\" class=\"padding-left3\"><img src=\"../images/fileicon/" + picd + ".png\"> " + StringArray.SplitString(dr["name"].ToString(), ".")[0] + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"10%\">" + picd + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"20%\">" + dr["lastWriteTime"] + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"25%\" id=\"infotype\">");
                    // Folder rows get no action links; only files can be edited, copied or deleted
                    // here.
                    if (picd != "dir")
                    {
                        sb.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("\t\t\t\t\t<tr>");
                        // Edit and copy share the templateedit power, and both open a dialog
                        // through parent.onbotton. Their dir value is skindir + "/" + dirlist,
                        // which ends with "/" whenever dirlist does or is empty, so the target
                        // page can append the file name directly.
                        if (bllAdmin.powercheck("templates", "templateedit"))
                        {
                            sb.AppendLine("\t\t\t\t\t\t<td>");
                            sb.AppendLine("\t\t\t\t\t\t\t<a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("templatemain_edit_title") + "','Template/TemplateUpdate.aspx?dir=" + skindir + "/" + dirlist + "&filename=" + dr["name"] + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'tempfileedit',self.frameElement.getAttribute('name'));\" id=\"tempfileedit\" href=\"#body\" title=\"" + GetText("templatemain_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a>");
                            sb.AppendLine("\t\t\t\t\t\t</td>");
                            sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\">");
                            sb.AppendLine("\t\t\t\t\t\t\t<a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("templatemain_copy_title") + "','Template/TemplateCopy.aspx?dir=" + skindir + "/" + dirlist + "&filename=" + dr["name"] + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'tempfilecopy',self.frameElement.getAttribute('name'));\" id=\"tempfilecopy\" href=\"#body\" title=\"" + GetText("templatemain_copy_title") + "\" hidefocus=\"true\">" + GetText("setcopy_botton") + "</a>");
                            sb.AppendLine("\t\t\t\t\t\t</td>");
                        }

                        // Delete needs templatedel and posts action=templatedel to
                        // TemplateSetting, which checks the same power again on the server.
                        if (bllAdmin.powercheck("templates", "templatedel"))
                        {
                            sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('TemplateSetting.aspx?dir=" + skindir + "/" + dirlist + "&filename=" + dr["name"] + "&action=templatedel&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("templatemain_del_log_mess") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                        }

                        sb.AppendLine("\t\t\t\t\t</tr>");
                        sb.AppendLine("\t\t\t\t</table>");
                    }

                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t</tr>");
                    sb.AppendLine("\t</table>");
                    sb.AppendLine("</div>");
                }
            }
            else
            {
                // Shown when the folder has no entries; the up-folder row above may still precede
                // it.
                sb.AppendLine("<div class=\"infolist\">");
                sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("\t\t<tr>");
                sb.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sb.AppendLine("\t\t</tr>");
                sb.AppendLine("\t</table>");
                sb.AppendLine("</div>");
            }

            Response.Write(sb);
        }

        /// <summary>
        /// Maps the template root, and the root plus relative, to physical paths; GetFullPath
        /// resolves any "." or ".." so the comparison sees the real target. The trailing separator
        /// stops a sibling folder whose name merely starts with the root's name from passing the
        /// prefix check, and case is ignored. Anything outside the root throws
        /// UnauthorizedAccessException; otherwise the resolved full path comes back.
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

        /// <summary>
        /// Encodes for JavaScript first, escaping quotes and backslashes, then for the HTML
        /// attribute. The browser undoes the attribute encoding before running the script, so the
        /// reverse order would let a quote end the script string.
        /// </summary>
        private static string JsAttr(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
        }
    }
}
