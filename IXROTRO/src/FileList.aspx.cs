/*
 * Renders a browsable listing of one folder under the site's upload path as HTML and puts it in a
 * Literal on the first, non-postback request. The query string supplies the subfolder and the
 * picker settings. The settings are copied into every link the page builds, so they survive moving
 * between folders. Each entry from FileSystemObject.GetDirectoryInfos becomes a small table.
 * Folders navigate deeper, pictures get a preview class, and files get a selection checkbox. If
 * the folder has no entries, a single "nothing" row is shown instead.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Config;
using GALVATRA.Caches;
using GALVATRA.Model;
namespace IXROTRO.AdminSoft
{
    public class FileList : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        /// <summary>
        /// fheight and maxselect default to 0 when the query string omits them, and are passed on
        /// unchanged in every generated link.
        /// </summary>
        protected int fheight = 0;
        protected int maxselect = 0;
        protected string dirlist = string.Empty;
        /// <summary>
        /// 1 means a subfolder is being shown and uploadurl points to its parent; 2 means the root
        /// folder is shown.
        /// </summary>
        protected int updirtype = 0;
        protected string uploadurl = string.Empty;
        private string checkfrom = string.Empty;
        private string fileinputid = string.Empty;
        private string filetype = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before anything else, on postbacks too.
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;
            fheight = UrlOper.GetInt("fheight", 0);
            maxselect = UrlOper.GetInt("maxselect", 0);
            AdminPage.LoadUrl = string.Empty;
            dirlist = GALVATRAPage.GetString("dirlist");
            // A dirlist holding ".." is dropped, and listing falls back to the root folder.
            if (!dirlist.StrIsNullOrEmpty() && dirlist.Contains("..")) dirlist = string.Empty;
            checkfrom = GALVATRAPage.GetString("checkfrom");
            fileinputid = GALVATRAPage.GetString("fileinputid");
            filetype = GALVATRAPage.GetString("filetype");
            if (!ExpandUtility.StrIsNullOrEmpty(dirlist))
            {
                updirtype = 1;
                // Example for the parent folder: dirlist "a/b/" loses its trailing slash and gains
                // a leading one to give "/a/b". Cutting at the last '/' gives "/a", trimming gives
                // "a", and the slash is added back to make "a/". For "a/", the cut leaves "", so
                // the parent link points to the root.
                string updirlist = "/" + GALVATRAPage.Left(dirlist, dirlist.Length - 1);
                updirlist = GALVATRAPage.Left(updirlist, updirlist.LastIndexOf('/')).TrimStart('/');
                if (!ExpandUtility.StrIsNullOrEmpty(updirlist))
                    updirlist = updirlist + "/";
                // The parent link repeats every picker parameter so the selection context is kept
                // when going up.
                uploadurl = "FileList.aspx?checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=" + maxselect + "&fheight=" + fheight + "&dirlist=" + updirlist;
            }
            else
            {
                updirtype = 2;
            }
            // dirlist is appended directly to the install path plus FilePath(), so it is expected
            // to be relative and end in "/".
            DataTable dt = FileSystemObject.GetDirectoryInfos(bci.InstallPath + FilePath() + dirlist, FsoMethod.All);
            StringBuilder sb = new StringBuilder();
            int strrows = dt.Rows.Count;
            if (strrows > 0)
            {
                for (int di = 0; di < dt.Rows.Count; di++)
                {
                    DataRow dr = dt.Rows[di];
                    sb.AppendLine("	<div class=\"infolist gallery clearfix\"  title=\"\">");
                    string fileexts = string.Empty;

                    // A "type" column value of "1" marks a directory. Anything else is treated as
                    // a file, and its extension decides how it is drawn.
                    if (dr["type"].ToString() == "1")
                    {
                        fileexts = "dir";
                    }
                    else
                    {
                        fileexts = Utils.GetFileExtName(dr["name"].ToString());
                    }
                    if (fileexts == "dir")
                    {
                        // Clicking a folder reloads this page with dirlist extended by the folder
                        // name and a trailing "/". This keeps the format that the parent-link
                        // calculation above relies on.
                        sb.AppendLine("		<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" title=\"" + GetText("filemanage_view_opendir") + "\" onclick=\"javascript:document.location='FileList.aspx?checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=" + maxselect + "&fheight=" + fheight + "&dirlist=" + dirlist + dr["name"] + "/';\">");
                    }
                    else if (fileexts == "jpg" || fileexts == "png" || fileexts == "gif")
                    {

                        // Only jpg, png and gif (exact lowercase comparison) get the showpic
                        // class. The table id is the file's full URL, presumably for the preview
                        // script.
                        sb.AppendLine("		<table border=\"0\" class=\"showpic\" id=\"" + AdminUrl() + FilePath() + dirlist + dr["name"] + "\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    }
                    else
                    {
                        sb.AppendLine("<table border=\"0\"  style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    }

                    sb.AppendLine("			<tr>");
                    sb.AppendLine("				<td width=\"5%\">");
                    string fileUrls = AdminUrl() + FilePath() + dirlist + dr["name"];
                    // The encrypted URL becomes the checkbox id. It is also passed to alselected,
                    // so the client script identifies a file by this token, while the checkbox
                    // value carries the site-relative path.
                    string fileUrldes = DESEncrypt.Encrypt(fileUrls, 1);
                    int radoSelect = 1;


                    // Folders get no checkbox, so only files can be selected.
                    if (fileexts != "dir")
                    {
                        sb.AppendLine("					<input type=\"checkbox\" id=\"" + fileUrldes + "\" name=\"selectinfoid\" value=\"" + FilePath() + dirlist + dr["name"] + "\" onclick=\"alselected('" + fileUrldes + "',this.value,'selected'," + radoSelect + ");\">");
                    }
                    sb.AppendLine("				</td>");

                    // The icon file is named after the extension, or "dir" for folders. The
                    // displayed name is the text before the first dot, so "a.b.jpg" shows as "a".
                    sb.AppendLine("				<td width=\"65%\" id=\"left\" class=\"padding-left3\"><img src=\"images/fileicon/" + fileexts + ".png\"> " + StringArray.SplitString(dr["name"].ToString(), ".")[0] + "</td>");
                    if (fileexts != "dir")
                    {
                        // Size is written as the raw column value. Folders leave the cell empty so
                        // the columns stay aligned.
                        sb.AppendLine("				<td width=\"10%\" id=\"right\" class=\"padding-right3\">" + dr["size"] + "</td>");
                    }
                    else
                    {
                        sb.AppendLine("				<td width=\"10%\" id=\"right\" class=\"padding-right3\"></td>");
                    }

                    sb.AppendLine("				<td width=\"20%\">" + dr["lastWriteTime"] + "</td>");
                    sb.AppendLine("			</tr>");
                    sb.AppendLine("		</table>");
                    sb.AppendLine("	</div>");
                }
            }
            else
            {
                sb.AppendLine("	<div class=\"infolist\">");
                sb.AppendLine("		<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("			<tr>");
                sb.AppendLine("				<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sb.AppendLine("			</tr>");
                sb.AppendLine("		</table>");
                sb.AppendLine("	</div>");
            }
            // The whole listing is emitted as one HTML string through the Literal.
            Literal1.Text = sb.ToString();
        }
    }
}
