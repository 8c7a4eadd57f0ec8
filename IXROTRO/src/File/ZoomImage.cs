/*
 * Resizes one image in place. It builds the source path and an "s_"-prefixed temporary path in the
 * same folder and confirms both map inside the file folder. It then writes a dstW by dstH
 * thumbnail to the temporary file, deletes the original and moves the thumbnail into its name.
 * Finally it writes a span holding an img with id cropbox, sized 0 by 0, pointing at the domain
 * plus path plus imgname.
 */
using System;
using System.Web;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Config;
using System.IO;

namespace IXROTRO.AdminSoft.File
{
    public class ZoomImage : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        int dstW = 0;
        int dstH = 0;
        string path = string.Empty;
        string imgname = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Missing values fall back to the field defaults of 0.
            dstW = UrlOper.GetInt("dstW", dstW);
            dstH = UrlOper.GetInt("dstH", dstH);
             path = GALVATRAPage.GetString("path");
             imgname = GALVATRAPage.GetString("imgname");
            // As in imgagecut, path is joined straight to the install path, so it must already
            // include the file folder.
            string oldimgpath = bci.InstallPath + path + imgname;
            string newimgpath = bci.InstallPath + path + "s_" + imgname;
            string basedir = UrlOper.GetMapPath(bci.InstallPath + FilePath());
            // If either path resolves outside the file folder, the response ends with an empty
            // body and no file is touched.
            if (!IsUnder(UrlOper.GetMapPath(oldimgpath), basedir) || !IsUnder(UrlOper.GetMapPath(newimgpath), basedir))
            {
                Response.End();
                return;
            }
            Thumbnail.MakeThumbnailImage(UrlOper.GetMapPath(oldimgpath), UrlOper.GetMapPath(newimgpath), dstW, dstH);
            // The original is replaced only after the thumbnail file has been written.
            FileSystemObject.Delete(UrlOper.GetMapPath(oldimgpath), FsoMethod.SingleFile);
            FileSystemObject.Move(UrlOper.GetMapPath(newimgpath), UrlOper.GetMapPath(oldimgpath), FsoMethod.SingleFile);
            Response.Write("<span id=\"imagelist\"><img id=\"cropbox\" width=\"0\" height=\"0\" src=\"" + BasicPage.cms.domain() + path + imgname + "\"></span>");
            Response.End();
            
        }

        /// <summary>
        /// The same containment test as in FileAdminSetting: normalised full paths, a root ending
        /// in one separator, and a case-insensitive prefix match.
        /// </summary>
        private static bool IsUnder(string fullPath, string baseDir)
        {
            string root = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(fullPath);
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
