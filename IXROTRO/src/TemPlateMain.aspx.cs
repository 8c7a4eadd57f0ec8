/*
 * Lists the files and folders of a template directory as HTML rows in Literal1. The directory is
 * built from the skin (the requested skindir or bllSkin's default), the current language and a
 * relative filedir, and it is read through FileSystemObject.GetDirectoryInfos. Folder rows reload
 * this page with the folder name passed as dirlist, which the next load joins onto filedir, so
 * each click goes down one level. File rows carry a checkbox whose click passes an encrypted full
 * path to alselected. The other request values are carried along unchanged.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft
{
    public partial class TemPlateMain : AdminPage
    {
        #region 声明变量
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASkin bllSkin = new GALVATRASkin();
        protected string inputtext = string.Empty;
        protected string typeclass = string.Empty;
        protected string skindir = string.Empty;
        protected string filedir = string.Empty;
        protected string fileclass = string.Empty;
        protected string dirlist = string.Empty;
        protected int updirtype = 0;
        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            inputtext = GALVATRAPage.GetString("inputtext");
            typeclass = GALVATRAPage.GetString("typeclass");
            skindir = GALVATRAPage.GetString("skindir");
            // Joins the current folder with the chosen subfolder and trims slashes at both ends:
            // filedir "css/" and dirlist "img/" give "css/img". The trailing slash that links add
            // after filedir is removed here.
            filedir = (GALVATRAPage.GetString("filedir") + GALVATRAPage.GetString("dirlist")).Trim('/');
            fileclass = GALVATRAPage.GetString("fileclass");
            // Any .. in either part resets both to empty, which falls back to the skin's language
            // root.
            if (skindir.Contains("..") || filedir.Contains(".."))
            {
                skindir = string.Empty;
                filedir = string.Empty;
            }
            DigHeight = UrlOper.GetInt("digheight",0);   
            IframeName = GALVATRAPage.GetString("IframeName");

            // All request settings are carried forward so that later requests keep the same
            // values.
            LoadUrl = "&inputtext=" + inputtext + "&typeclass=" + typeclass + "&skindir=" + skindir + "&filedir=" + filedir + "/&fileclass=" + fileclass + "&digheight=" + DigHeight + "&iframename=" + IframeName;
            // Example: no skindir, a default skin named blue, Lng cn and filedir css give
            // /blue/cn/css/; an empty filedir gives /blue/cn//.
            if (!ExpandUtility.StrIsNullOrEmpty(skindir))
            {
                dirlist = "/" + skindir + "/" + GALVATRACommon.Lng + "/" + filedir + "/";
            }
            else
            {
                dirlist = "/" + bllSkin.GetDefault() + "/" + GALVATRACommon.Lng + "/" + filedir + "/";
            }
            var list = FileSystemObject.GetDirectoryInfos(bci.InstallPath + templateDIR + dirlist, FsoMethod.All);
            StringBuilder strhtml = new StringBuilder();
            if (list.Rows.Count > 0)
            {
                for (int i = 0; i < list.Rows.Count; i++)
                {
                    //取出一列DataRow
                    DataRow dr = list.Rows[i];
                    strhtml.AppendLine("	<div class=\"infolist gallery clearfix\" >");
                    string sExt = string.Empty;
                    // type 1 in the listing marks a folder; any other row takes its icon name from
                    // the file's extension.
                    if (dr["type"].ToString() == "1")
                    {
                        sExt = "dir";
                    }
                    else
                    {
                        sExt = Utils.GetFileExtName(dr["name"].ToString());
                    }

                    if (sExt == "dir")
                    {
                        // Each value is URL-encoded and then escaped for the single-quoted
                        // JavaScript string in onclick; dirlist gets the folder name plus a slash.
                        strhtml.AppendLine("		<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\" onclick=\"javascript:document.location='TemPlateMain.aspx?inputtext=" + JsUrl(inputtext) + "&typeclass=" + JsUrl(typeclass) + "&skindir=" + JsUrl(skindir) + "&filedir=" + JsUrl(filedir) + "/&fileclass=" + JsUrl(fileclass) + "&digheight=" + DigHeight + "&iframename=" + JsUrl(IframeName) + "&dirlist=" + JsUrl(dr["name"].ToString()) + "/';\">");
                    }
                    else
                    {
                        strhtml.AppendLine("		<table border=\"0\"  style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    }
                    strhtml.AppendLine("			<tr>");
                    strhtml.AppendLine("				<td width=\"5%\">");
                    if (sExt != "dir")
                    {
                        // Folders get no checkbox. The value is the name before its first dot, so
                        // index.html gives index, and the click passes the full path encrypted by
                        // DESEncrypt.
                        strhtml.AppendLine("					<input type=\"checkbox\" id=\"Checkbox1\" name=\"selectinfoid\" value=\"" + StringArray.SplitString(dr["name"].ToString(), ".")[0] + "\" onclick=\"alselected('" + DESEncrypt.Encrypt(bci.InstallPath + templateDIR + dirlist + dr["name"].ToString(),1) + "',this.value,'selected');\">");
                    }
                    strhtml.AppendLine("				</td>");
                    // The icon path is images/fileicon/ plus either dir or the extension, plus
                    // .png.
                    strhtml.AppendLine("				<td width=\"75%\" id=\"left\" class=\"padding-left3\"><img src=\"images/fileicon/" + sExt + ".png\"> " + StringArray.SplitString(dr["name"].ToString(), ".")[0] + "</td>");
                    strhtml.AppendLine("				<td width=\"20%\">" + dr["lastWriteTime"] + "</td>");
                    strhtml.AppendLine("			</tr>");
                    strhtml.AppendLine("		</table>");
                    strhtml.AppendLine("	</div>");
                }
            }
            else
            {
                // Shown when the directory has no entries.
                strhtml.AppendLine("	<div class=\"infolist\">");
                strhtml.AppendLine("		<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strhtml.AppendLine("			<tr>");
                strhtml.AppendLine("				<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strhtml.AppendLine("			</tr>");
                strhtml.AppendLine("		</table>");
                strhtml.AppendLine("	</div>");
            }
            Literal1.Text = strhtml.ToString();
        }
        #endregion
        #region 其它方法
        /// <summary>
        /// Order matters: URL-encoding comes first and JavaScript escaping second, so the text is
        /// valid both in the query string and inside the quoted literal.
        /// </summary>
        private static string JsUrl(string value)
        {
            return HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(value));
        }
        #endregion
    }
}
