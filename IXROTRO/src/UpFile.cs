/*
 * Prepares the upload dialog after a login check. It fills the album drop-down with the albums of
 * the current language and works out which allowed file extensions to show for the requested
 * filetype.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft
{
    public class UpFile : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAAlbum_Images bllAlbumImages = new GALVATRAAlbum_Images();

        protected int fheight = 0;

        protected string filetype = string.Empty;

        protected string filetypes = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {

            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
            {
                return;
            }
            fheight = UrlOper.GetInt("fheight", 0);
            // Assigned on the type rather than on this page, so the limit of 1000000 applies to
            // every page that reads it, not just this request.
            BasicPage.MAX_FILE_SIZE = 1000000;//上传上限

            //上传文件类型
            filetype = GALVATRAPage.GetString("filetype");


            //取出图片库名
            StringBuilder Album_options = new StringBuilder();
            // Only albums whose lng matches the current language are offered; their titles are
            // written into the options as stored.
            SourceList<album_images> Albumlist = bllAlbumImages.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
            foreach (album_images dr in Albumlist)
            {
                Album_options.AppendLine("<option value=\"" + dr.amid + "\">" + dr.title + "</option>");
            }
            Literal1.Text = Album_options.ToString();


            // "img" uses the picture list, "media" and "mover" share the movie list, and any other
            // value, including an empty one, falls back to the general file list. The "|"
            // separators become "、" for display, so "jpg|gif" shows as "jpg、gif".
            switch (filetype)
            {
                case "img":
                    filetypes = ExpandUtility.GetReplace(UpFile_PicType(), "|", "、");
                    break;
                case "media":
                case "mover":
                    filetypes = ExpandUtility.GetReplace(UpFile_MovieType(), "|", "、");
                    break;
                default:
                    filetypes = ExpandUtility.GetReplace(UpFile_FileType(), "|", "、");
                    break;
            }
        }
    }
}
