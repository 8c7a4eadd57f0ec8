/*
 * Prepares the crop page for one image. It reads dir, filename and type, and sets path to
 * FilePath() + dir, which FileAdminSetting's imgagecut branch expects. It opens the image under
 * the install path only to record its pixel width and height in srcW and srcH. It also proposes a
 * name for the cropped copy.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Config;
using System.Drawing;

namespace IXROTRO.AdminSoft.File
{
    public class ImageCrop : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected string dir = string.Empty;
        protected string filename = string.Empty;
        protected string type = string.Empty;
        protected string path = string.Empty;
        protected string newfilename = string.Empty;
        protected int srcW = 0;
        protected int srcH = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            dir = GALVATRAPage.GetString("dir");
            filename = GALVATRAPage.GetString("filename");
            type = GALVATRAPage.GetString("type");
            path = FilePath() + dir;
            // Image.FromFile keeps the file open, so the image is disposed as soon as its size is
            // read.
            Image img = Image.FromFile(UrlOper.GetMapPath(bci.InstallPath + path + filename));
            srcW = img.Width;
            srcH = img.Height;
            img.Dispose();
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            string[] filenameext = StringArray.SplitString(filename, ".");
            // The proposed name inserts "_imagecrop" between the first two dot-separated pieces,
            // e.g. "photo.jpg" becomes "photo_imagecrop.jpg".
            newfilename = filenameext[0] + "_imagecrop." + filenameext[1];
        }
    }
}
