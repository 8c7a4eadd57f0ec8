/*
 * Builds the HTML fragment that lists one folder of the file manager, under the install path plus
 * FilePath(). Page_Load reads dirlist (the relative subfolder) and filedir from the request. It
 * loads the folder's entries into a DataTable, newest first, and then writes either the bare entry
 * count or the full markup. The choice depends on whether the request carries form fields. Folder
 * links and editor links call the parent page's search and onbotton scripts and pass dirlist back,
 * and JsAttr encodes every value placed inside those script strings.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Caches;
using GALVATRA.Config;
using RALDENO.Common;
using GALVATRA.TemplateEngine;
using System.Data;
using System.Text;


namespace IXROTRO.AdminSoft.File
{
    public class FileAdminListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Relative path of the folder being shown; empty means the root. Child-folder links below
        /// append name + "/", so a non-empty value ends with a slash, and the parent-folder logic
        /// depends on that.
        /// </summary>
        string dirlist = string.Empty;
        string filedir = string.Empty;
        /// <summary>
        /// 1 when a subfolder is shown, which adds an "up one level" row; 2 at the root. Only the
        /// value 1 is tested.
        /// </summary>
        int updirtype = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any request value is read, and a postback returns with
            // no output at all.
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            dirlist = GALVATRAPage.GetString("dirlist");
            // Any ".." anywhere in dirlist drops back to the root listing, e.g. "a/../b/" becomes
            // "".
            if (!dirlist.StrIsNullOrEmpty() && dirlist.Contains("..")) dirlist = string.Empty;
            filedir = GALVATRAPage.GetString("filedir");
            // The physical folder is plain concatenation of install path, FilePath() and dirlist.
            // The table's type, name, size and lastWriteTime columns are read below.
            DataTable dt = FileSystemObject.GetDirectoryInfos(bci.InstallPath + FilePath() + dirlist, FsoMethod.File);
            DataView dv = dt.DefaultView;
            // Sorting the DefaultView and copying it with ToTable yields a new table whose rows
            // are physically in newest-first order, which the index loop below relies on.
            dv.Sort = "lastWriteTime desc";
            dt = dv.ToTable();
            int fiilecount = dt.Rows.Count;
            // A request with no posted form fields gets only the count, e.g. "7", and Response.End
            // stops the page here. Only POST requests receive the markup.
            if (Request.Form.Count == 0)
            {
                Response.Write(fiilecount);
                Response.End();
            }
            StringBuilder strb = new StringBuilder();
            if (!dirlist.StrIsNullOrEmpty())
            {
                updirtype = 1;
            }
            else
            {
                updirtype = 2;
            }
            if (updirtype == 1)
            {
                strb.AppendLine("<div class=\"infolist\">");
                // The second-to-last split piece is taken as the last folder name, because dirlist
                // ends with "/". Its length plus one slash is cut off the right end with Left,
                // e.g. "a/b/" gives "a/", and "a/" gives "" (the root).
                string[] dirlistarray = StringArray.SplitString(dirlist, "/");
                string updirlist = dirlistarray[dirlistarray.Length - 2] + "/";
                updirlist = GALVATRAPage.Left(dirlist, dirlist.Length - updirlist.Length);
                // JsAttr is needed because these values sit inside a quoted JavaScript string that
                // is itself inside an HTML attribute.
                string updirlisturl = "FileAdminListDP.aspx?filedir=" + JsAttr(filedir) + "&dirlist=" + JsAttr(updirlist);
                strb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" onclick=\"javascript:search('" + updirlisturl + "');\">");
                strb.AppendLine("			<tr>");
                strb.AppendLine("				<td width=\"5%\"></td>");
                strb.AppendLine("				<td width=\"40%\" id=\"left\" class=\"padding-left3\"><img src=\"../images/fileicon/dir.png\"> /" + HttpUtility.HtmlEncode(dirlist) + "</td>");
                strb.AppendLine("				<td width=\"10%\"></td>");
                strb.AppendLine("				<td width=\"20%\"></td>");
                strb.AppendLine("				<td width=\"25%\" id=\"infotype\">");
                strb.AppendLine("					<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                strb.AppendLine("						<tr>");
                strb.AppendLine("							<td><a class=\"setedit3\" href=\"#body\" onclick=\"javascript:search('" + updirlisturl + "');\" title=\"" + GetText("filemanage_view_updir") + "\" hidefocus=\"true\">" + GetText("filemanage_view_updir") + "</a></td>");
                strb.AppendLine("						</tr>");
                strb.AppendLine("					</table>");
                strb.AppendLine("				</td>");
                strb.AppendLine("			</tr>");
                strb.AppendLine("		</table>");
                strb.AppendLine("</div>");
            }
            // The hidden filepath field carries the current relative folder, HTML-encoded, for the
            // page's own form.
            strb.AppendLine("<input type=\"hidden\" name=\"filepath\" id=\"filepath\" value=\"" + HttpUtility.HtmlEncode(dirlist) + "\">");
            if (fiilecount > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    strb.AppendLine("<div class=\"infolist\">");
                    string fileext = string.Empty;
                    // A type value of "1" marks a folder. Any other row uses its extension, which
                    // chooses both the icon and which action links appear.
                    fileext = dr["type"].ToString() == "1" ? "dir" : Utils.GetFileExtName(dr["name"].ToString());
                    if (fileext == "dir")
                    {
                        // Only folder rows respond to double-click, reloading the list with
                        // dirlist + name + "/" so the trailing-slash rule holds at every depth.
                        strb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" title=\"" + GetText("filemanage_view_opendir") + "\" ondblClick=\"javascript:search('FileAdminListDP.aspx?filedir=" + JsAttr(filedir) + "&dirlist=" + JsAttr(dirlist + dr["name"] + "/") + "');\">");
                    }
                    else
                    {
                        strb.AppendLine("	<table border=\"0\"  style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    }
                    strb.AppendLine("		<tr>");
                    // The checkbox carries the bare entry name. FileAdminSetting's delfile splits
                    // selectinfoid on commas and joins each piece to its path value.
                    strb.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + HttpUtility.HtmlAttributeEncode(dr["name"].ToString()) + "\"></td>");
                    // The icon file is named after the extension, and files show their name
                    // without it, e.g. "report.pdf" shows pdf.png and "report".
                    strb.AppendLine("			<td width=\"40%\" id=\"left\" class=\"padding-left3\"><img src=\"../images/fileicon/" + fileext + ".png\"> " + HttpUtility.HtmlEncode(fileext == "dir" ? dr["name"].ToString() : System.IO.Path.GetFileNameWithoutExtension(dr["name"].ToString())) + "</td>");
                    // Size appears only for files, converted with CLng and formatted by ToSize.
                    // Folders get an empty cell.
                    if (fileext != "dir")
                        strb.AppendLine("			<td width=\"10%\">" + RALDENO.Common.Utils.ToSize(RALDENO.Common.TypeCon.CLng(dr["size"].ToString())) + "</td>");
                    else
                        strb.AppendLine("			<td width=\"10%\"></td>");
                    strb.AppendLine("			<td width=\"20%\">" + dr["lastWriteTime"] + "</td>");
                    strb.AppendLine("			<td width=\"25%\" id=\"infotype\">");
                    strb.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    strb.AppendLine("					<tr>");
                    // fileurl is the public address of the entry, used as the View link target.
                    string fileurl = AdminUrl();
                    fileurl = fileurl + FilePath() + dirlist + dr["name"];
                    // The DES-encrypted address serves only as a suffix for the popup link ids
                    // (imagecrop…, filerename…), which keeps them distinct per entry.
                    string filevalue = RALDENO.Common.DESEncrypt.Encrypt(fileurl, 1);
                    if (fileext != "dir")
                    {
                        // View and crop links appear only for jpg, gif and png, compared exactly
                        // as GetFileExtName returns them.
                        if (fileext == "jpg" || fileext == "gif" || fileext == "png")
                        {
                            strb.AppendLine("						<td>");
                            strb.AppendLine("							<a class=\"setedit\" target=\"_blank\" href=\"" + HttpUtility.HtmlAttributeEncode(fileurl) + "\" hidefocus=\"true\">" + GetText("filemanage_view_botton") + "</a>");
                            strb.AppendLine("						</td>");
                            // Every edit link needs the communicate/fileedit power, checked again
                            // for each row.
                            if (bllAdmin.powercheck("communicate", "fileedit"))
                            {
                                strb.AppendLine("						<td class=\"padding-left3\">");
                                // onbotton receives the ImageCrop page address, with a
                                // Math.random() freshid so each opening gets a distinct URL, and
                                // this frame's name under iframename.
                                strb.AppendLine("							<a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("filemanage_view_edit") + "','File/ImageCrop.aspx?dir=" + JsAttr(dirlist) + "&filename=" + JsAttr(dr["name"].ToString()) + "&type=" + fileext + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'imagecrop" + filevalue + "',self.frameElement.getAttribute('name'));\" id=\"imagecrop" + filevalue + "\" href=\"#body\" title=\"" + GetText("filemanage_view_edit") + "\" hidefocus=\"true\">" + GetText("filemanage_view_edit") + "</a>");
                                strb.AppendLine("						</td>");
                            }
                        }
                    }
                    // Folders and files share RenameDir.aspx, but folders send type=dir.
                    if (fileext == "dir" && bllAdmin.powercheck("communicate", "fileedit"))
                    {
                        strb.AppendLine("						<td class=\"padding-left3\">");
                        strb.AppendLine("							<a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + GetText("filemanage_view_rename1") + "','File/RenameDir.aspx?dir=" + JsAttr(dirlist) + "&filename=" + JsAttr(dr["name"].ToString()) + "&type=dir&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'filerename" + filevalue + "',self.frameElement.getAttribute('name'));\" id=\"filerename" + filevalue + "\" href=\"#body\" title=\"" + GetText("filemanage_view_rename1") + "\" hidefocus=\"true\">" + GetText("filemanage_view_rename1") + "</a>");
                        strb.AppendLine("						</td>");
                    }
                    // Files send their extension as type. FileAdminSetting's renamesave uses that
                    // value to decide whether to put the old extension back onto the new name.
                    if (fileext != "dir" && bllAdmin.powercheck("communicate", "fileedit"))
                    {
                        strb.AppendLine("						<td class=\"padding-left3\">");
                        strb.AppendLine("							<a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + GetText("filemanage_view_rename") + "','File/RenameDir.aspx?dir=" + JsAttr(dirlist) + "&filename=" + JsAttr(dr["name"].ToString()) + "&type=" + fileext + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'filerename" + filevalue + "',self.frameElement.getAttribute('name'));\" id=\"filerename" + filevalue + "\" href=\"#body\" title=\"" + GetText("filemanage_view_rename") + "\" hidefocus=\"true\">" + GetText("filemanage_view_rename") + "</a>");
                        strb.AppendLine("						</td>");
                    }
                    strb.AppendLine("					</tr>");
                    strb.AppendLine("				</table>");
                    strb.AppendLine("			</td>");
                    strb.AppendLine("		</tr>");
                    strb.AppendLine("	</table>");
                    strb.AppendLine("</div>");
                }
            }
            else
            {
                // An empty folder gets a single centred row with the list_nothing_title text
                // instead of entries.
                strb.AppendLine("<div class=\"infolist\">");
                strb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strb.AppendLine("		<tr>");
                strb.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strb.AppendLine("		</tr>");
                strb.AppendLine("	</table>");
                strb.AppendLine("</div>");
            }
            // The whole fragment is written in one call.
            Response.Write(strb);
        }

        /// <summary>
        /// JavaScriptStringEncode first escapes quotes and backslashes for the JS literal, then
        /// HtmlAttributeEncode protects the surrounding double-quoted attribute. The browser undoes
        /// these in reverse order: the attribute is HTML-decoded before the script runs.
        /// </summary>
        private static string JsAttr(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
        }
    }
}
