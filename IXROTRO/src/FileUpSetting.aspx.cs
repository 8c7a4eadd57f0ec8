/*
 * Handles admin upload requests for one posted file and can also return an album picker as HTML.
 * Page_Load checks the caller, reads request values and dispatches on Action. For upfilesave and
 * batupfilesave it saves Request.Files[0] under a dated folder after type, size and path checks,
 * then adds a filename row; upfilesave images are also linked to an album. For albumarray it lists
 * the albums for one language. The two upload actions differ in the folder root, in where the
 * thumbnail and watermark switches come from, and in the reply. IsUnderInstallPath is the guard
 * every upload branch applies to its target folder.
 */
using System;
using System.Text;
using System.Web;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft
{
    public class FileUpSetting : GALVATRA.Web.AdminPage
    {
        /// <summary>
        /// Used only for the login checks at the top of Page_Load.
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Lowercased before the switch, so Action matches regardless of case; unknown values fall
        /// through with no output.
        /// </summary>
        string Action = string.Empty;
        /// <summary>
        /// Album data access: bllAlbumFile adds file-to-album links, and bllAlbumImages creates
        /// albums and supplies the list for albumarray.
        /// </summary>
        GALVATRAAlbum_File bllAlbumFile = new GALVATRAAlbum_File();
        GALVATRAAlbum_Images bllAlbumImages = new GALVATRAAlbum_Images();

        string adminname = string.Empty;
        string adminpass = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Same credential scheme as the article upload page: the admin name plus the MD5 of
            // the stored password. Sending neither falls back to the session check alone.
            adminname = GetString("adminname");
            adminpass = GetString("adminpass");
            if (ExpandUtility.StrIsNullOrEmpty(adminname) && ExpandUtility.StrIsNullOrEmpty(adminpass))
            {
                bllAdmin.CheckIsLogin();
            }
            else
            {
                bllAdmin.CheckIsLogin();
                // Loads the admin by name with the password column, so its value can be compared
                // with adminpass.
                admin_member admin = bllAdmin.GetModel(adminname, admin_member._.password);
                if (admin == null)
                {
                    // A missing admin gets a script message pointing to adminsoft/Login.aspx under
                    // the install path.
                    MessageBox.JsExe("登录错误，返回重新登录", bci.InstallPath + "adminsoft/Login.aspx", 1);
                }
                else
                {
                    // adminpass must equal Utils.MD5 of the stored password value; otherwise the
                    // same login message is sent.
                    if (Utils.MD5(admin.password) != adminpass)
                    {
                        MessageBox.JsExe("登录错误，返回重新登录", bci.InstallPath + "adminsoft/Login.aspx", 1);
                    }
                }
            }
            // path is the caller's folder prefix for the save location; it is checked later, once
            // combined into the dated folder, by IsUnderInstallPath.
            string path = GetString("path");
            string filetype = GetString("filetype");
            int MAX_FILE_SIZE = UrlOper.GetInt("MAX_FILE_SIZE", 0);
            string lngs = GetString("lng");
            string upfilepath = GetString("upfilepath");
            Action = GetString("Action");

            // Each upload branch ends with Response.End, so its reply is the whole response body.
            switch (Action.ToLower())
            {
                case "upfilesave":
                    {
                        // isamid chooses between linking to an existing album (0) and creating a
                        // new album (non-zero); amid names the existing album.
                        int isamid = UrlOper.GetInt("isamid", 0);
                        int amid = UrlOper.GetInt("amid", 0);
                        string title = GetString("title");
                        switch (filetype)
                        {
                            case "img":
                                // Path.GetFileName strips any client-side directory so only the
                                // name and extension are used.
                                string fileName = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string fileExtersion = System.IO.Path.GetExtension(fileName).ToLower();
                                string fileContent = HttpContext.Current.Request.Files[0].ContentType.ToLower();
                                // An image must pass both tests: its extension must be in the
                                // picture type list and its declared content type must start with
                                // "image". For example, "a.png" sent as "text/plain" is rejected.
                                if ((!StringArray.InArray(fileExtersion.TrimStart('.'), this.UpFile_PicType(), "|")) || (!fileContent.StartsWith("image")))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                // Size is read as a double in bytes and compared with the
                                // upfile_maxsize setting; the same value is later stored as
                                // filesize.
                                double fileSize = this.Request.Files[0].ContentLength;
                                if (fileSize > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // In this action the folder is the caller's path plus
                                // year/month/day, with no base Path() prefix.
                                string savepath = path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                // Rejects any folder that resolves outside the install directory,
                                // for example a path containing "../" segments.
                                if (!IsUnderInstallPath(bci.InstallPath + savepath))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                // Stored name is a 14-digit timestamp, an underscore and three
                                // random digits. Two uploads in the same second get different
                                // names unless the digits match.
                                string filename = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + savepath), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + savepath), FsoMethod.Folder);
                                }
                                //上传文件
                                string uploaderFile = bci.InstallPath + savepath + filename + fileExtersion;
                                // The original is written first; the thumbnail and watermark steps
                                // below read it from this location.
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(uploaderFile));
                                //生成缩略图(判断缩略图)
                                if (UrlOper.GetInt("img_issmallpic", 0) == 1)
                                {
                                    // Thumbnail is written next to the original with a "_small"
                                    // suffix, sized by the img_width and img_height request
                                    // values. It is made before watermarking, so it carries no
                                    // watermark.
                                    string uploadThumb = bci.InstallPath + savepath + filename + "_small" + fileExtersion;
                                    Thumbnail.MakeThumbnailImage(UrlOper.GetMapPath(uploaderFile), UrlOper.GetMapPath(uploadThumb), UrlOper.GetInt("img_width", 0), UrlOper.GetInt("img_height", 0));
                                }
                                //添加水印,(判断水印)
                                if (UrlOper.GetInt("img_iswater", 0) == 1)
                                {
                                    // Here the request's img_iswater switches watermarking on, but
                                    // the config value decides the kind: 1 gives a text watermark
                                    // and 2 an image watermark. Any other config value leaves the
                                    // file unchanged.
                                    string img_wmt_file = bci.InstallPath + savepath + filename + "_W" + fileExtersion;
                                    if (TypeCon.StrToInt(cms.GetValName("img_iswater")) == 1)
                                    {
                                        Thumbnail.TextWatermark(UrlOper.GetMapPath(uploaderFile),
                                            cms.GetValName("img_wmt_text"), "Verdana",
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_size")),
                                            cms.GetValName("img_wmt_color"),
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_transparent")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_pos")),
                                            UrlOper.GetMapPath(img_wmt_file)
                                            );
                                        // The watermarked copy is written to a "_W" file, then the
                                        // original is deleted and the copy is moved onto the
                                        // original name. The stored path and the reply therefore
                                        // point to the watermarked image.
                                        FileSystemObject.Delete(UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                        FileSystemObject.Move(UrlOper.GetMapPath(img_wmt_file), UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                    }
                                    else if (TypeCon.StrToInt(cms.GetValName("img_iswater")) == 2)
                                    {
                                        // The watermark image comes from the Images folder under
                                        // the install path, named by the img_wmi_file setting.
                                        Thumbnail.ImageWatermark(UrlOper.GetMapPath(uploaderFile),
                                            UrlOper.GetMapPath(bci.InstallPath + @"Images/" + cms.GetValName("img_wmi_file")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmi_transparent")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmi_pos")),
                                            UrlOper.GetMapPath(img_wmt_file));
                                        FileSystemObject.Delete(UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                        FileSystemObject.Move(UrlOper.GetMapPath(img_wmt_file), UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                    }
                                }
                                //增加数据表记录
                                int iswidth = 1;
                                // Records the upload: the file name only in FILENAME, the dated
                                // folder in filepath, and the uploading admin in username.
                                GALVATRA.Model.filename model = new GALVATRA.Model.filename();
                                model.username = AdminName;
                                model.FILENAME = filename + fileExtersion;
                                model.filetype = filetype;
                                model.filepath = savepath;
                                model.addtime = Now();
                                model.iswidth = iswidth;
                                model.filesize = fileSize;
                                model.downclick = 0;
                                DbSession.Default.Save(model);

                                // isamid 0 with amid 0 saves the file without linking it to any
                                // album.
                                if (isamid == 0)
                                {
                                    if (amid != 0)
                                    {
                                        album_file albumFile = new album_file();
                                        albumFile.amid = amid;
                                        // fiid is the table-wide maximum plus one; for example, a
                                        // highest fiid of 41 gives 42.
                                        albumFile.fiid = DbSession.Default.Max<album_file, int>(album_file._.fiid, WhereClip.None) + 1;
                                        albumFile.filetitle = filename + fileExtersion;
                                        albumFile.filename = filename + fileExtersion;
                                        albumFile.filepath = savepath;
                                        albumFile.iswidth = iswidth;
                                        albumFile.addtime = Now();
                                        bllAlbumFile.Add(albumFile);
                                    }
                                }
                                else
                                {
                                    // A new album is created from the posted title and lng. Its
                                    // amid is then read from the object after Add so the file link
                                    // points to it.
                                    album_images album = new album_images();
                                    album.pid = 50;
                                    album.lng = lngs;
                                    album.title = title;
                                    album.addtime = Now();
                                    album.isclass = 1;
                                    album.istop = 0;
                                    bllAlbumImages.Add(album);
                                    amid = album.amid;
                                    album_file albumFile = new album_file();
                                    albumFile.amid = amid;
                                    albumFile.fiid = DbSession.Default.Max<album_file, int>(album_file._.fiid, WhereClip.None) + 1;
                                    albumFile.filetitle = filename + fileExtersion;
                                    albumFile.filename = filename + fileExtersion;
                                    albumFile.filepath = savepath;
                                    albumFile.iswidth = iswidth;
                                    albumFile.addtime = Now();
                                    bllAlbumFile.Add(albumFile);
                                }

                                // Reply is "folder/name.ext|img|1", which the caller can split on
                                // "|" into path, type and the iswidth value.
                                Response.Write(savepath + filename + fileExtersion + "|" + filetype + "|" + iswidth);
                                Response.End();
                                break;
                            // "media" and "mover" share one branch, which is checked against the
                            // movie type list and records no album link.
                            case "media":
                            case "mover":
                                string Medianame = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string MediaExtersion = System.IO.Path.GetExtension(Medianame).ToLower();
                                if (!StringArray.InArray(MediaExtersion.TrimStart('.'), this.UpFile_MovieType(), "|"))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                // Same byte-size limit as for images.
                                double MediaSize = this.Request.Files[0].ContentLength;
                                if (MediaSize > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // Same folder rule and install-path guard as the image branch.
                                string Mediapath = path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                if (!IsUnderInstallPath(bci.InstallPath + Mediapath))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                // Same naming scheme as images: timestamp, underscore and three
                                // random digits.
                                string Mediafilename = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + Mediapath), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + Mediapath), FsoMethod.Folder);
                                }
                                //上传文件
                                string MediaupFile = bci.InstallPath + Mediapath + Mediafilename + MediaExtersion;
                                // No thumbnail or watermark step here; the file is stored as
                                // posted.
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(MediaupFile));
                                //增加数据表记录
                                int Mediawidth = 3;
                                // Media uploads are recorded with filetype "file" and iswidth 3,
                                // not with the requested filetype.
                                GALVATRA.Model.filename Mediamodel = new GALVATRA.Model.filename();
                                Mediamodel.username = AdminName;
                                Mediamodel.FILENAME = Mediafilename + MediaExtersion;
                                Mediamodel.filetype = "file";
                                Mediamodel.filepath = Mediapath;
                                Mediamodel.addtime = Now();
                                Mediamodel.iswidth = Mediawidth;
                                Mediamodel.filesize = MediaSize;
                                Mediamodel.downclick = 0;
                                DbSession.Default.Save(Mediamodel);
                                // Reply reports "file" as the type and 3 as the width flag,
                                // matching the stored row.
                                Response.Write(Mediapath + Mediafilename + MediaExtersion + "|file|" + Mediawidth);
                                Response.End();
                                break;
                            // Generic files are checked against the file type list and are never
                            // linked to an album.
                            case "file":
                                string filenames = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string FileExtersion = System.IO.Path.GetExtension(filenames).ToLower();
                                if (!StringArray.InArray(FileExtersion.TrimStart('.'), this.UpFile_FileType(), "|"))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                // Same byte-size limit as the other branches.
                                double FileSizes = this.Request.Files[0].ContentLength;
                                if (FileSizes > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // Same folder rule and install-path guard as the other branches.
                                string savepaths = path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                if (!IsUnderInstallPath(bci.InstallPath + savepaths))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                // Same timestamp, underscore and three random digits naming
                                // scheme.
                                string filenamess = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + savepaths), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + savepaths), FsoMethod.Folder);
                                }
                                //上传文件
                                string uploaderFiles = bci.InstallPath + savepaths + filenamess + FileExtersion;
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(uploaderFiles));
                                //增加数据表记录
                                int filewidth = 3;
                                // Stored the same way as media: filetype "file" and iswidth 3.
                                GALVATRA.Model.filename filemodel = new GALVATRA.Model.filename();
                                filemodel.username = AdminName;
                                filemodel.FILENAME = filenamess + FileExtersion;
                                filemodel.filetype = "file";
                                filemodel.filepath = savepaths;
                                filemodel.addtime = Now();
                                filemodel.iswidth = filewidth;
                                filemodel.filesize = FileSizes;
                                filemodel.downclick = 0;
                                DbSession.Default.Save(filemodel);
                                // Same "path|file|3" reply shape as the media branch.
                                Response.Write(savepaths + filenamess + FileExtersion + "|file|" + filewidth);
                                Response.End();
                                break;
                        }
                        break;
                    }
                //批量上传文件
                case "batupfilesave":
                    {
                        // Batch variant: the same three file types, but every success replies only
                        // "true" and no album link is made.
                        switch (filetype)
                        {
                            case "img":
                                string fileName = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string fileExtersion = System.IO.Path.GetExtension(fileName).ToLower();
                                string fileContent = HttpContext.Current.Request.Files[0].ContentType.ToLower();
                                if ((!StringArray.InArray(fileExtersion.TrimStart('.'), this.UpFile_PicType(), "|")) || (!fileContent.StartsWith("image")))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                double fileSize = this.Request.Files[0].ContentLength;
                                if (fileSize > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // Batch folders are prefixed with the page's base Path() before
                                // the caller's path and the date, unlike upfilesave.
                                string savepath = Path() + path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                // The prefixed folder still has to resolve inside the install
                                // directory.
                                if (!IsUnderInstallPath(bci.InstallPath + savepath))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                // Same timestamp, underscore and three random digits naming scheme
                                // as the single upload.
                                string filename = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + savepath), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + savepath), FsoMethod.Folder);
                                }
                                //上传文件
                                string uploaderFile = bci.InstallPath + savepath + filename + fileExtersion;
                                // The original is written before the thumbnail and watermark steps
                                // read it.
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(uploaderFile));
                                //生成缩略图(判断缩略图)
                                if (TypeCon.StrToInt(cms.GetValName("img_issmallpic")) == 1)
                                {
                                    // In batch mode the thumbnail switch and its size come from
                                    // the img_issmallpic, img_width and img_height settings, not
                                    // from the request.
                                    string uploadThumb = bci.InstallPath + savepath + filename + "_small" + fileExtersion;
                                    Thumbnail.MakeThumbnailImage(UrlOper.GetMapPath(uploaderFile), UrlOper.GetMapPath(uploadThumb), TypeCon.StrToInt(cms.GetValName("img_width")), TypeCon.StrToInt(cms.GetValName("img_height")));
                                }

                                //添加水印,(判断水印)
                                if (TypeCon.StrToInt(cms.GetValName("img_iswater")) != 0)
                                {
                                    // Batch watermarking runs whenever the img_iswater setting is
                                    // non-zero; no request switch is involved. The same write to
                                    // "_W", delete and move sequence then replaces the original.
                                    string img_wmt_file = bci.InstallPath + savepath + filename + "_W" + fileExtersion;
                                    if (TypeCon.StrToInt(cms.GetValName("img_iswater")) == 1)
                                    {
                                        Thumbnail.TextWatermark(UrlOper.GetMapPath(uploaderFile),
                                            cms.GetValName("img_wmt_text"), "Verdana",
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_size")),
                                            cms.GetValName("img_wmt_color"),
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_transparent")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmt_pos")),
                                            UrlOper.GetMapPath(img_wmt_file)
                                            );
                                        FileSystemObject.Delete(UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                        FileSystemObject.Move(UrlOper.GetMapPath(img_wmt_file), UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                    }
                                    else if (TypeCon.StrToInt(cms.GetValName("img_iswater")) == 2)
                                    {
                                        Thumbnail.ImageWatermark(UrlOper.GetMapPath(uploaderFile),
                                            UrlOper.GetMapPath(bci.InstallPath + @"Images/" + cms.GetValName("img_wmi_file")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmi_transparent")),
                                            TypeCon.StrToInt(cms.GetValName("img_wmi_pos")),
                                            UrlOper.GetMapPath(img_wmt_file));
                                        // Same replace sequence as the text watermark: the
                                        // original is deleted and the "_W" copy takes its name.
                                        FileSystemObject.Delete(UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                        FileSystemObject.Move(UrlOper.GetMapPath(img_wmt_file), UrlOper.GetMapPath(uploaderFile), FsoMethod.File);
                                    }
                                }

                                //增加数据表记录
                                int iswidth = 1;
                                // Same filename row as the single image upload; no album row
                                // follows.
                                GALVATRA.Model.filename model = new GALVATRA.Model.filename();
                                model.username = AdminName;
                                model.FILENAME = filename + fileExtersion;
                                model.filetype = filetype;
                                model.filepath = savepath;
                                model.addtime = Now();
                                model.iswidth = iswidth;
                                model.filesize = fileSize;
                                model.downclick = 0;
                                DbSession.Default.Save(model);
                                // Batch replies are only "true", so the client does not get the
                                // saved path.
                                Response.Write("true");
                                Response.End();
                                break;
                            case "media":
                            case "mover":
                                string Medianame = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string MediaExtersion = System.IO.Path.GetExtension(Medianame).ToLower();
                                // Batch media are checked against the same movie type list as the
                                // single upload.
                                if (!StringArray.InArray(MediaExtersion.TrimStart('.'), this.UpFile_MovieType(), "|"))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                double MediaSize = this.Request.Files[0].ContentLength;
                                if (MediaSize > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // Uses the same base Path() prefix as the batch image branch.
                                string Mediapath = Path() + path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                if (!IsUnderInstallPath(bci.InstallPath + Mediapath))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                string Mediafilename = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + Mediapath), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + Mediapath), FsoMethod.Folder);
                                }
                                //上传文件
                                string MediaupFile = bci.InstallPath + Mediapath + Mediafilename + MediaExtersion;
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(MediaupFile));
                                //增加数据表记录
                                int Mediawidth = 3;
                                // Stored as filetype "file" with iswidth 3, as in the single
                                // upload.
                                GALVATRA.Model.filename Mediamodel = new GALVATRA.Model.filename();
                                Mediamodel.username = AdminName;
                                Mediamodel.FILENAME = Mediafilename + MediaExtersion;
                                Mediamodel.filetype = "file";
                                Mediamodel.filepath = Mediapath;
                                Mediamodel.addtime = Now();
                                Mediamodel.iswidth = Mediawidth;
                                Mediamodel.filesize = MediaSize;
                                Mediamodel.downclick = 0;
                                DbSession.Default.Save(Mediamodel);
                                Response.Write("true");
                                Response.End();
                                break;
                            case "file":
                                string filenames = System.IO.Path.GetFileName(HttpContext.Current.Request.Files[0].FileName);
                                string FileExtersion = System.IO.Path.GetExtension(filenames).ToLower();
                                // Batch generic files are checked against the file type list.
                                if (!StringArray.InArray(FileExtersion.TrimStart('.'), this.UpFile_FileType(), "|"))
                                {
                                    this.Response.Write("您上传的文件格式不受系统支持！");
                                    this.Response.End();
                                }
                                double FileSizes = this.Request.Files[0].ContentLength;
                                if (FileSizes > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                                {
                                    this.Response.Write("文件大小超过限制！");
                                    this.Response.End();
                                }
                                // Uses the same base Path() prefix as the other batch branches.
                                string savepaths = Path() + path + Now().ToString("yyyy/MM/dd/", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                                if (!IsUnderInstallPath(bci.InstallPath + savepaths))
                                {
                                    this.Response.Write("上传路径错误！");
                                    this.Response.End();
                                }
                                string filenamess = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);
                                if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + savepaths), FsoMethod.Folder))
                                {
                                    FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + savepaths), FsoMethod.Folder);
                                }
                                //上传文件
                                string uploaderFiles = bci.InstallPath + savepaths + filenamess + FileExtersion;
                                this.Request.Files[0].SaveAs(UrlOper.GetMapPath(uploaderFiles));
                                //增加数据表记录
                                int filewidth = 3;
                                // Stored as filetype "file" with iswidth 3; the reply is only
                                // "true".
                                GALVATRA.Model.filename filemodel = new GALVATRA.Model.filename();
                                filemodel.username = AdminName;
                                filemodel.FILENAME = filenamess + FileExtersion;
                                filemodel.filetype = "file";
                                filemodel.filepath = savepaths;
                                filemodel.addtime = Now();
                                filemodel.iswidth = filewidth;
                                filemodel.filesize = FileSizes;
                                filemodel.downclick = 0;
                                DbSession.Default.Save(filemodel);
                                Response.Write("true");
                                Response.End();
                                break;
                        }
                        break;
                    }
                case "albumarray":
                    // Re-reads lng; the filter below keeps only albums whose lng equals it
                    // exactly.
                    lngs = GetString("lng");
                    SourceList<album_images> _search = bllAlbumImages.GetAll();
                    // Loads all albums and filters them in memory by language.
                    var search = _search.FindAll(p => { return p.lng == lngs; });

                    StringBuilder ss = new StringBuilder();
                    // The select's onchange calls picload with the chosen amid. The first option
                    // has value 0, the same value that means "no album" in upfilesave.
                    ss.Append("<select size=\"1\" name=\"amid\" id=\"amid\"  onchange=\"picload(this.value)\">");
                    ss.Append(" <option value=\"0\">请选择相册</option>");
                    foreach (album_images a in search)
                    {
                        // Titles are HTML-encoded before insertion; amid is an int and goes in as
                        // is.
                        ss.Append("<option value=\"" + a.amid + "\">" + HttpUtility.HtmlEncode(a.title) + "</option>");
                    }
                    ss.Append("</select>");
                    Response.Write(ss.ToString());
                    Response.End();
                    break;
            }
        }

        /// <summary>
        /// Returns true only when virtualPath, once mapped and normalized, lies inside the mapped
        /// install directory or is that directory itself.
        /// </summary>
        private bool IsUnderInstallPath(string virtualPath)
        {
            char sep = System.IO.Path.DirectorySeparatorChar;
            // GetFullPath collapses "." and ".." segments. Trimming and then adding exactly one
            // separator gives the base a single trailing separator.
            string basePath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(bci.InstallPath)).TrimEnd(sep, System.IO.Path.AltDirectorySeparatorChar) + sep;
            string fullPath = System.IO.Path.GetFullPath(UrlOper.GetMapPath(virtualPath));
            // A trailing separator is added to the candidate too, so an exact match passes and a
            // sibling does not. For example, base "D:\web\" rejects "D:\web2\" because "D:\web2\"
            // does not start with "D:\web\".
            if (!fullPath.EndsWith(sep.ToString()))
            {
                fullPath += sep;
            }
            // The comparison ignores case, treating paths as case-insensitive like Windows file
            // names.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
