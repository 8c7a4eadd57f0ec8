/*
 * Loads one album file for editing. The afid query value selects the record exposed to the markup
 * through modelAlbum_File. The album drop-down is built as option tags for every album, with the
 * file's current album marked selected, and is placed in Literal1.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Pager;
using MySoft;

namespace IXROTRO.AdminSoft.File
{
    public class AlbumFileUpdate : AdminPage
    {
        protected Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAAlbum_File bllAlbumFile = new GALVATRAAlbum_File();
        protected album_file modelAlbum_File = new album_file();
        int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();            
            // Read on every request, not only the first; it is 0 when afid is absent.
            Id = UrlOper.GetInt("afid", Id);
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                modelAlbum_File = bllAlbumFile.GetModel(Id);
                StringBuilder albumlist = new StringBuilder();
                var list = new GALVATRAAlbum_Images().GetAll();
                foreach (album_images model in list)
                {
                    string select = string.Empty;
                    // Matching on amid preselects the file's current album: a file with amid 3
                    // gets " selected" on the option whose value is 3.
                    if (model.amid == modelAlbum_File.amid)
                    {
                        select = " selected";
                    }
                    // Album titles are HTML-encoded inside each option.
                    albumlist.AppendLine("<option" + select + " value=\"" + model.amid + "\">" + HttpUtility.HtmlEncode(model.title) + "</option>");
                }
                Literal1.Text = albumlist.ToString();
            }
        }
    }
}
