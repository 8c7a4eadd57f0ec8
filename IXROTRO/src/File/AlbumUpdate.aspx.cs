/*
 * Loads one album for its edit form. After the login check, the first request records the iframe
 * name and height, sets Tab to "true" and fetches the album_images row named by amid into the
 * protected modelAlbumImages field for the page markup.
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

namespace IXROTRO.AdminSoft.File
{
    public class AlbumUpdate : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAAlbum_Images bllAlbumImages = new GALVATRAAlbum_Images();
        protected album_images modelAlbumImages = new album_images();
        int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();           
            // Falls back to 0 when amid is absent.
            Id = UrlOper.GetInt("amid", Id);
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                modelAlbumImages = bllAlbumImages.GetModel(Id);
            }
        }
    }
}
