/*
 * Handles album file commands and answers with plain true or false. After the login and
 * communicate/albumfileedit power checks, the lower-cased Action selects albumfiledel, which
 * deletes a comma-joined id list, or update, which saves a file's title, description and album.
 * Either way, an admin log entry records success or failure and the response ends. Other Action
 * values write nothing here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.File
{
    public class AlbumFileSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAAlbum_File bllAlbumFile = new GALVATRAAlbum_File();
        album_file modelAlbumFile = new album_file();
        string Action = string.Empty;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            bllAdmin.CheckPower("communicate", "albumfileedit");
            Action = GALVATRAPage.GetString("Action");
            if (!IsPostBack)
            {
                switch (Action.ToLower())
                {
                    //删除
                    case "albumfiledel":
                        // A trailing comma is trimmed, so "4,9," reaches Delete as "4,9"; a count
                        // above zero means success.
                        string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        if (bllAlbumFile.Delete(selectinfoid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_del_log2"), GetText("log_extra_ok") + " id=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_del_log2"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    //修改
                    case "update":
                        // Only filetitle, amid, filedes and afid are set. amid is the album id
                        // sent with the request, and afid, defaulting to 0, picks the row Update
                        // targets.
                        modelAlbumFile = new album_file();
                        modelAlbumFile.filetitle = GALVATRAPage.GetString("filetitle");
                        modelAlbumFile.amid = UrlOper.GetInt("amid", 0);
                        modelAlbumFile.filedes = GALVATRAPage.GetString("filedes");
                        modelAlbumFile.afid = UrlOper.GetInt("afid", 0);
                        if (bllAlbumFile.Update(modelAlbumFile) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_edit_log2"), GetText("log_extra_ok") + " id=" + modelAlbumFile.afid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_edit_log2"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                }
            }
        }
    }
}
