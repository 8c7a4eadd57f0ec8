/*
 * Returns the pictures of the album named by amid as a bare HTML fragment. Each picture sits in a
 * list item whose click calls alselected with the item id, the picture path and its iswidth flag.
 * An album with no files returns a message text instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Model;
using MySoft.Data;
using GALVATRA.Config;

namespace IXROTRO.AdminSoft
{
    public class PicList : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        int amid = 0;
        GALVATRAAlbum_File bllAlbumFile = new GALVATRAAlbum_File();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
            {
            }
            else
            {
                amid = UrlOper.GetInt("amid", 0);
                SourceList<album_file> albumFiles = bllAlbumFile.GetAll(album_file._.amid == amid);
                StringBuilder sb = new StringBuilder();
                if (albumFiles.Count > 0)
                {
                    sb.AppendLine("<ul>");
                    string imgPath;
                    foreach (album_file albumFile in albumFiles)
                    {
                        // filepath and filename are joined with nothing between them, so pics/ and
                        // a.jpg give pics/a.jpg. The img src then adds AdminUrl() in front.
                        imgPath = albumFile.filepath + albumFile.filename;
                        // iswidth == 1 fixes the thumbnail width at 100 pixels. Any other value
                        // fixes the height at 100 instead.
                        if (albumFile.iswidth == 1)
                        {
                            sb.AppendLine("		<li id=\"albumpic" + albumFile.afid + "\" onclick=\"alselected('albumpic" + albumFile.afid + "','" + imgPath + "','selected'," + albumFile.iswidth + ");\"><p><img src=\"" + AdminUrl() + imgPath + "\" width=\"100\"><span class=\"panel_checkbox\">已选中</span></p></li>");
                        }
                        else
                        {
                            sb.AppendLine("		<li id=\"albumpic" + albumFile.afid + "\" onclick=\"alselected('albumpic" + albumFile.afid + "','" + imgPath + "','selected'," + albumFile.iswidth + ");\"><p><img src=\"" + AdminUrl() + imgPath + "\" height=\"100\"><span class=\"panel_checkbox\">已选中</span></p></li>");
                        }

                    }
                    sb.AppendLine("</ul>");
                }
                else
                {
                    sb.AppendLine(GetText("filemanage_filecheck_select_fileno"));
                }
                Response.Write(sb.ToString());
                // Response.End stops the request after the fragment, so no page markup follows it.
                Response.End();
            }
        }
    }
}
