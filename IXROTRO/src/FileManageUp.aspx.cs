/*
 * Prepares the upload/file-picker dialog on its first, non-postback request after a login check.
 * It reads the caller's settings from the query string: which field to fill, the file type filter,
 * the maximum selection, and the dialog and iframe sizing. From these it builds the URLs for the
 * album view, the file list view, the single upload page and the batch upload window. Each URL
 * starts at the root folder (empty dirlist) and carries the same settings.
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
namespace IXROTRO.AdminSoft
{
    public class FileManageUp : GALVATRA.Web.AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        protected string checkfrom = string.Empty;
        protected string getbyid = string.Empty;
        protected string iframeid = string.Empty;
        protected string fileinputid = string.Empty;
        protected int framt = 405;
        protected string picview = string.Empty;
        protected string fileview = string.Empty;
        protected string filetype = string.Empty;
        protected string batupwindow = string.Empty;
        protected int maxselect = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;
            // Iframe name and height window are stored on the shared AdminPage statics rather than
            // on this instance, for use by the page layout.
            AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            checkfrom = GALVATRAPage.GetString("checkfrom");
            getbyid = GALVATRAPage.GetString("getbyid");
            iframeid = GALVATRAPage.GetString("iframeid");
            fileinputid = GALVATRAPage.GetString("fileinputid");
            AdminPage.DigHeight = UrlOper.GetInt("digheight", 0);
            // maxselect is used as its own default, so a missing parameter keeps 0.
            maxselect = UrlOper.GetInt("maxselect", maxselect);
            filetype = GALVATRAPage.GetString("filetype");
            picview = "AlbumList.aspx?dirlist=&checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=" + maxselect + "";
            fileview = "FileList.aspx?dirlist=&checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=" + maxselect + "";
            AdminPage.LoadUrl = "UpFile.aspx?dirlist=&checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=1" + maxselect + "";
            batupwindow = "BatupFile.aspx?dirlist=&checkfrom=" + checkfrom + "&fileinputid=" + fileinputid + "&filetype=" + filetype + "&maxselect=" + maxselect + "";
        }
    }
}
