/*
 * Carries out file-manager changes selected by the Action request value: deleting selected
 * entries, renaming one entry, creating a folder, and cropping an image. Each branch turns request
 * paths into physical paths with UrlOper.GetMapPath and tests them with IsUnder against the mapped
 * install path plus FilePath(). It then calls FileSystemObject and ends the response with "true"
 * or "false". Action is read before the postback check, but on postback nothing else runs. An
 * unrecognised Action produces no output.
 */
using System;
using System.Web;
using GALVATRA.Config;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
using System.IO;

namespace IXROTRO.AdminSoft.File
{
    public class FileAdminSetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) return;
            // ToLower makes the action name match regardless of case.
            switch (Action.ToLower())
            {
                case "delfile":
                    // CheckPower gates this branch on communicate/fileedit before any request path
                    // is read.
                    bllAdmin.CheckPower("communicate", "fileedit");
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid");
                    string path = GALVATRAPage.GetString("path");
                    string[] filelist = StringArray.SplitString(selectinfoid, ",");
                    string basedir = UrlOper.GetMapPath(bci.InstallPath + FilePath());
                    for (int i = 0; i < filelist.Length - 1; i++)
                    {
                        string target = UrlOper.GetMapPath(bci.InstallPath + FilePath() + path + filelist[i]);
                        // Entries resolving outside the file folder are skipped silently, and the
                        // response is still "true".
                        if (!IsUnder(target, basedir))
                        {
                            continue;
                        }
                        // A name containing a dot is deleted as a single file; any other name is
                        // deleted with FsoMethod.Master.
                        if (filelist[i].IndexOf(".") > -1)
                        {
                            FileSystemObject.Delete(target, FsoMethod.SingleFile);
                        }
                        else
                        {
                            FileSystemObject.Delete(target, FsoMethod.Master);
                        }
                    }
                    Response.Write("true");
                    Response.End();
                    break;
                case "renamesave":
                    bllAdmin.CheckPower("communicate", "fileedit");
                    string dir = GALVATRAPage.GetString("dir");
                    string filename = GALVATRAPage.GetString("filename");
                    string type = GALVATRAPage.GetString("type");
                    string newfilename = GALVATRAPage.GetString("newfilename");
                    // dir is relative to the file folder, like dirlist on the list page.
                    string dirpath = bci.InstallPath + FilePath() + dir;
                    basedir = UrlOper.GetMapPath(bci.InstallPath + FilePath());
                    string oldpath = UrlOper.GetMapPath(dirpath + filename);
                    string newpath;
                    // Folders take newfilename as given. Files get their old extension put back,
                    // e.g. renaming "photo.jpg" to "beach" gives "beach.jpg".
                    if (type == "dir")
                    {
                        newpath = UrlOper.GetMapPath(dirpath + newfilename);
                    }
                    else
                    {
                        string fileext = Utils.GetFileExtName(filename);
                        newpath = UrlOper.GetMapPath(dirpath + newfilename + "." + fileext);
                    }
                    // The old and the new path must both resolve inside the file folder; otherwise
                    // "false" is written and nothing moves.
                    if (!IsUnder(oldpath, basedir) || !IsUnder(newpath, basedir))
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    if (type == "dir")
                    {
                        FileSystemObject.Move(oldpath, newpath, FsoMethod.Master);
                    }
                    else
                    {
                        FileSystemObject.Move(oldpath, newpath, FsoMethod.SingleFile);
                    }
                    Response.Write("true");
                    Response.End();
                    break;
                case "madirsave":
                    // Variables declared in earlier cases share the switch block's scope, so path,
                    // dirpath and basedir are reassigned here rather than declared again.
                    path = GALVATRAPage.GetString("path");
                    string dirname = GALVATRAPage.GetString("dirname");
                    dirpath = bci.InstallPath + FilePath() + path;
                    basedir = UrlOper.GetMapPath(bci.InstallPath + FilePath());
                    string newdir = UrlOper.GetMapPath(dirpath + dirname);
                    if (!IsUnder(newdir, basedir))
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    // The folder is created with FsoMethod.Master at the checked path.
                    FileSystemObject.Create(newdir, FsoMethod.Master);
                    Response.Write("true");
                    Response.End();
                    break;
                case "imgagecut":
                    bllAdmin.CheckPower("communicate", "fileedit");
                    path = GALVATRAPage.GetString("path");
                    string imgname = GALVATRAPage.GetString("imgname");
                    int imgW = UrlOper.GetInt("imgW");
                    int imgH = UrlOper.GetInt("imgH");
                    int selecton = UrlOper.GetInt("selecton", 1);
                    string newimagename = GALVATRAPage.GetString("newimagename");
                    // dstW and dstH are the size the image was displayed at. x, y, w and h are the
                    // selection measured in that displayed scale.
                    int dstW = UrlOper.GetInt("dstW");
                    int dstH = UrlOper.GetInt("dstH");
                    int w = UrlOper.GetInt("w");
                    int h = UrlOper.GetInt("h");
                    int x = UrlOper.GetInt("x");
                    int y = UrlOper.GetInt("y");
                    // Unlike the other branches, FilePath() is not added here, so path must
                    // already start with it, as ImageCrop's path field does.
                    string imgpath=bci.InstallPath +  path + imgname;
                    string newimgpath = bci.InstallPath + path + newimagename;
                    basedir = UrlOper.GetMapPath(bci.InstallPath + FilePath());
                    if (!IsUnder(UrlOper.GetMapPath(imgpath), basedir) || !IsUnder(UrlOper.GetMapPath(newimgpath), basedir))
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    // The crop is written to the new file first, so the original is still intact
                    // if this call throws.
                    ResetImg(UrlOper.GetMapPath(imgpath), dstW, dstH, x, y, w, h, UrlOper.GetMapPath(newimgpath));
                    // With selecton 1 (the default), the original is deleted and the cropped file
                    // takes its name. Other values keep both files.
                    if (selecton == 1)
                    {
                        FileSystemObject.Delete(UrlOper.GetMapPath(imgpath), FsoMethod.SingleFile);
                        FileSystemObject.Move(UrlOper.GetMapPath(newimgpath), UrlOper.GetMapPath(imgpath), FsoMethod.SingleFile);
                    }
                    Response.Write("true");
                    Response.End();
                    break;
            }
        }

        /// <summary>
        /// Both paths go through GetFullPath, so ".." segments are resolved before comparing. The
        /// root gets exactly one trailing separator, so "C:\site\files" does not accept
        /// "C:\site\files2\x". The comparison ignores case, and the base folder itself does not
        /// count as under itself.
        /// </summary>
        private static bool IsUnder(string fullPath, string baseDir)
        {
            string root = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(fullPath);
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Maps a selection made on a scaled display back to the original pixels and saves that
        /// part at the selection's size.
        /// </summary>
        public void ResetImg(string ImgFile, int PicWidth, int PicHeight, int PointX, int PointY, int CutWidth, int CutHeight, string toImgFile)
        {
            //原图
            using (System.Drawing.Image ImgPhoto = System.Drawing.Image.FromFile(ImgFile))
            //画版
            using (System.Drawing.Bitmap MyPic = new System.Drawing.Bitmap(CutWidth, CutHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            using (System.Drawing.Graphics MyGraphic = System.Drawing.Graphics.FromImage(MyPic))
            {
                // Each source value is the display value times original/display, multiplied before
                // the integer division. E.g. an original 1000 wide shown at 500 with x=100, w=200
                // copies source x 200, width 400 into a 200-pixel-wide bitmap. A zero display size
                // throws DivideByZeroException.
                MyGraphic.DrawImage(ImgPhoto, new System.Drawing.Rectangle(0, 0, CutWidth, CutHeight),
                 PointX * ImgPhoto.Width / PicWidth, PointY * ImgPhoto.Height / PicHeight, CutWidth * ImgPhoto.Width / PicWidth, CutHeight * ImgPhoto.Height / PicHeight,
                 System.Drawing.GraphicsUnit.Pixel);

                //存储文件
                MyPic.Save(toImgFile, ImgPhoto.RawFormat);
            }
        }
    }
}
