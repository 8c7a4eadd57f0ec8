/*
 * Builds the two drop-downs of the album picker. Literal1 lists the languages whose isuptype is 0,
 * with the first one selected, and Literal2 lists the picture albums of that first language.
 * fheight and maxselect are copied from the query for the markup, and LoadUrl points to
 * PicList.aspx with action=piclist.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using MySoft.Data;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

using RALDENO.Common;

namespace IXROTRO.AdminSoft
{
    public class AlbumList : AdminPage
    {
        protected Literal Literal1;
        protected Literal Literal2;

        protected int fheight = 0;
        protected int maxselect = 0;
        
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRALng bllLng = new GALVATRALng();
        private GALVATRAAlbum_Images bllAlbumImages = new GALVATRAAlbum_Images();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack == true)
            {
                return;
            }

            fheight = UrlOper.GetInt("fheight", 0);
            maxselect = UrlOper.GetInt("maxselect", 0);
            LoadUrl = "PicList.aspx?action=piclist";

            // Only languages with isuptype 0 are offered.
            SourceList<lng> typeList = bllLng.GetAll().FindAll(p => p.isuptype == 0);

            StringBuilder builder = new StringBuilder();

            int j = 0;
            string lngs = string.Empty;
            foreach (lng modelLng in typeList)
            {
                // j counts the languages so that only the first one is selected and supplies lngs.
                j += 1;

                string selected = string.Empty;
                if (j == 1)
                {
                    selected = " selected";
                    lngs = modelLng.LNG;
                }
                builder.AppendLine("<option " + selected + " value=\"" + modelLng.LNG + "\">" + HttpUtility.HtmlEncode(modelLng.lngtitle) + "</option>");
            }
            Literal1.Text = builder.ToString();

            builder = new StringBuilder();

            // The albums listed belong to the preselected language, and each option value is the
            // album's amid.
            SourceList<album_images> albumList = bllAlbumImages.GetAll().FindAll(p => p.lng == lngs);
            foreach (album_images modelAlbum_Images in albumList)
            {
                builder.AppendLine("<option value=\"" + modelAlbum_Images.amid + "\">" + HttpUtility.HtmlEncode(modelAlbum_Images.title) + "</option>");
            }
            Literal2.Text = builder.ToString();
        }
    }
}
