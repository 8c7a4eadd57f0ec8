/*
 * Exercises the back office file manager and photo album pages over HTTP, checking each page's
 * answer and then the real outcome on disk or in the database. Each test gets a client from Admin
 * and builds its folder or title names with a random suffix, so its data cannot collide with other
 * rows or runs. A finally block removes whatever the test made, whether or not its assertions
 * passed. UploadDir resolves the site's real upload folder from the config table, so disk checks
 * and page paths point at the same place. WriteBmp and BmpSize write and measure an uncompressed
 * bitmap, which lets resizing and cropping be checked by reading header fields alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// Back office file manager (File/FileAdmin*, RenameDir, ImageCrop, ZoomImage) and photo albums
    /// (File/Albu*, AblumSetting, AlbumFile*), over HTTP against the started site. Files live in the
    /// site's upload folder (config upfile_dir); each test works in a folder of its own and removes it.
    /// </summary>
    public class FileAlbumTests
    {
        /// <summary>
        /// Evaluated once, when the class is first used: the config value is joined to the "site"
        /// folder three levels above the test binary, and GetFullPath folds the ".." segments into
        /// an absolute path.
        /// </summary>
        private static readonly string UploadDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../site", Convert.ToString(TestDb.Scalar("SELECT value FROM config WHERE valname='upfile_dir'"))));

        private static string Unique(string prefix)
        {
            // The "N" format gives 32 hex digits without hyphens, and the first ten are kept, so
            // "fm" becomes "fm" followed by ten hex digits; only letters and digits appear, so the
            // name can go into query strings, folder names and LIKE patterns without escaping.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static Dictionary<string, string> Rows()
        {
            // These are the paging fields the list data pages read when posted to: 20 rows per
            // page, the first page, and no sort column or direction. A new dictionary is built on
            // each call so a test can change entries, as the album test does, without affecting
            // other tests.
            return new Dictionary<string, string> { { "MaxPerPage", "20" }, { "page_id", "0" }, { "MinPageid", "0" }, { "limitkey", "" }, { "limitclass", "" } };
        }

        [Fact]
        public void FileManagerBrowsesCreatesFoldersAndDeletes()
        {
            var site = Admin();
            string dir = Unique("fm");
            try
            {
                // The index page, given a loadfun, points the tab at the file manager list page,
                // and that page loads its rows from the matching DP data page; both links are
                // checked before the data page is used directly.
                Assert.Contains("var tabdataLink='File/FileAdminList.aspx?loadfun=fileadminlist", site.Get("adminsoft/Index.aspx?loadfun=fileadminlist"));
                Assert.Contains("loadlist('FileAdminListDP.aspx?loadfun=fileadminlist'", site.Get("adminsoft/File/FileAdminList.aspx?loadfun=fileadminlist"));

                // new folder form, then its save (folder and sub-folder)
                Assert.Contains("name=\"dirname\"", site.Get("adminsoft/File/FileAdminMadd.aspx?path=&iframename=t"));
                // With an empty path the folder is created at the upload root; the second call
                // passes the new folder with a trailing "/" as path, which is the form in which
                // the listing pages give folder paths.
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=madirsave", new Dictionary<string, string> { { "path", "" }, { "dirname", dir } }));
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=madirsave", new Dictionary<string, string> { { "path", dir + "/" }, { "dirname", "sub" } }));
                // The check goes to disk rather than trusting the "true" answer, and it relies on
                // UploadDir resolving to the same folder the site writes into.
                Assert.True(Directory.Exists(Path.Combine(UploadDir, dir, "sub")));
                // Files are written straight to disk, with one in the sub-folder and one at the
                // top, so the folder holds both a file and a folder for the listing checks.
                File.WriteAllText(Path.Combine(UploadDir, dir, "sub", "note.txt"), "x");
                File.WriteAllText(Path.Combine(UploadDir, dir, "top.txt"), "y");

                // the root lists the folder; the folder lists its file and sub-folder, which opens
                string root = site.Post("adminsoft/File/FileAdminListDP.aspx?loadfun=fileadminlist", Rows());
                // A POST to the data page answers the rows' markup; the root row for the new
                // folder carries a search call whose dirlist is the folder path ending in "/".
                Assert.Contains("search('FileAdminListDP.aspx?filedir=&dirlist=" + dir + "/');", root);
                // A GET of the same data page answers only the entry count: here 2, for top.txt
                // and the sub folder.
                Assert.Equal("2", site.Get("adminsoft/File/FileAdminListDP.aspx?filedir=&dirlist=" + dir + "/"));
                string inner = site.Post("adminsoft/File/FileAdminListDP.aspx?filedir=&dirlist=" + dir + "/", Rows());
                // The open folder's listing carries its own path in the hidden filepath field,
                // which the delete post then uses as its path.
                Assert.Contains("id=\"filepath\" value=\"" + dir + "/\"", inner);
                Assert.Contains("value=\"top.txt\"", inner);
                Assert.Contains("dirlist=" + dir + "/sub/');", inner);
                string sub = site.Post("adminsoft/File/FileAdminListDP.aspx?filedir=&dirlist=" + dir + "/sub/", Rows());
                Assert.Contains("value=\"note.txt\"", sub);
                // The sub-folder listing links back to its parent folder, so browsing can go up as
                // well as down.
                Assert.Contains("search('FileAdminListDP.aspx?filedir=&dirlist=" + dir + "/');", sub);

                // delete a file and a folder of the open folder (callrun posts "a,b,")
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=delfile&path=" + dir + "/",
                    new Dictionary<string, string> { { "selectinfoid", "top.txt,sub," }, { "dbname", "" }, { "value", "" } }));
                // Both names went in a single post, and the folder is now empty, so sub was
                // removed along with the note.txt it still held.
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(UploadDir, dir)));
                // The test folder itself is deleted from the root with an empty path, by the same
                // action used for entries inside it.
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=delfile&path=",
                    new Dictionary<string, string> { { "selectinfoid", dir + "," }, { "dbname", "" }, { "value", "" } }));
                Assert.False(Directory.Exists(Path.Combine(UploadDir, dir)));
            }
            finally
            {
                // This runs only if a step failed before the folder was deleted through the page;
                // the recursive delete removes anything left inside.
                if (Directory.Exists(Path.Combine(UploadDir, dir))) Directory.Delete(Path.Combine(UploadDir, dir), true);
            }
        }

        [Fact]
        public void RenameFileKeepsItsExtensionAndRenamesFolder()
        {
            var site = Admin();
            string dir = Unique("rn");
            string path = Path.Combine(UploadDir, dir);
            try
            {
                Directory.CreateDirectory(Path.Combine(path, "old"));
                File.WriteAllText(Path.Combine(path, "a.txt"), "x");

                // The rename form prefills the name without its extension: filename "a.txt" with
                // type "txt" shows "a".
                string form = site.Get("adminsoft/File/RenameDir.aspx?dir=" + dir + "/&filename=a.txt&type=txt&iframename=t");
                Assert.Contains("name=\"newfilename\" id=\"newfilename\" size=\"40\" maxlength=\"100\" value=\"a\"", form);
                // The posted type is appended as the extension, so newfilename "b" with type "txt"
                // turns a.txt into b.txt, as the next two checks confirm.
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=renamesave",
                    new Dictionary<string, string> { { "dir", dir + "/" }, { "filename", "a.txt" }, { "type", "txt" }, { "newfilename", "b" } }));
                Assert.True(File.Exists(Path.Combine(path, "b.txt")));
                Assert.False(File.Exists(Path.Combine(path, "a.txt")));

                // Type "dir" renames a folder and adds no extension: "old" becomes "new".
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=renamesave",
                    new Dictionary<string, string> { { "dir", dir + "/" }, { "filename", "old" }, { "type", "dir" }, { "newfilename", "new" } }));
                Assert.True(Directory.Exists(Path.Combine(path, "new")));
                Assert.False(Directory.Exists(Path.Combine(path, "old")));
            }
            finally
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
        }

        [Fact]
        public void ImageIsResizedAndCroppedOnDisk()
        {
            var site = Admin();
            string dir = Unique("img");
            string path = Path.Combine(UploadDir, dir);
            string file = Path.Combine(path, "p.bmp");
            try
            {
                Directory.CreateDirectory(path);
                // The source is 200 x 100, so its 2:1 ratio gives an exact result when it is
                // scaled into a square box.
                WriteBmp(file, 200, 100);
                string editor = site.Get("adminsoft/File/ImageCrop.aspx?dir=" + dir + "/&filename=p.bmp&type=bmp&iframename=t");
                // The editor reads the size from the file itself and proposes a new name made by
                // inserting "_imagecrop" before the extension.
                Assert.Contains("<span id=\"srcsize\">200 x 100</span>", editor);
                Assert.Contains("name=\"newimagename\" value=\"p_imagecrop.bmp\"", editor);

                // resize within 100 x 100, keeping the ratio
                string zoom = site.Get("adminsoft/File/ZoomImage.aspx?path=" + UploadRel() + dir + "/" + "&imgname=p.bmp&dstW=100&dstH=100");
                // The zoom page answers with the crop box markup and resizes the file on disk in
                // place.
                Assert.Contains("id=\"cropbox\"", zoom);
                // Fitting 200 x 100 inside 100 x 100 while keeping the ratio scales both sides by
                // 0.5, which gives 100 x 50.
                Assert.Equal("100x50", BmpSize(file));

                // crop 60 x 30 at (10,5) of the shown 100 x 50 picture, overwriting it
                Assert.Equal("true", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=imgagecut", new Dictionary<string, string>
                {
                    { "path", UploadRel() + dir + "/" }, { "imgname", "p.bmp" }, { "newimagename", "p_imagecrop.bmp" }, { "imgW", "100" }, { "imgH", "50" },
                    { "dstW", "100" }, { "dstH", "50" }, { "x", "10" }, { "y", "5" }, { "w", "60" }, { "h", "30" }, { "selecton", "1" }
                }));
                // The file now measures the selection's own w and h, 60 x 30; it does not measure
                // the 100 x 50 display size.
                Assert.Equal("60x30", BmpSize(file));
                // With these fields no file was written under the proposed name; the cropped
                // picture replaced p.bmp.
                Assert.False(File.Exists(Path.Combine(path, "p_imagecrop.bmp")));
            }
            finally
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
        }

        [Fact]
        public void PathsOutsideTheUploadFolderAreRefused()
        {
            var site = Admin();
            string name = Unique("out");
            // A dirname that climbs out of the upload folder with "../" is answered "false".
            Assert.Equal("false", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=madirsave", new Dictionary<string, string> { { "path", "" }, { "dirname", "../" + name } }));
            // The check looks beside the upload folder, where a "../" name would have landed, to
            // confirm no folder was made there.
            Assert.False(Directory.Exists(Path.Combine(UploadDir, "..", name)));
            // The same "../" climb is refused when it is given as the new name in a folder rename.
            Assert.Equal("false", site.Post("adminsoft/File/FileAdminSetting.aspx?Action=renamesave",
                new Dictionary<string, string> { { "dir", "" }, { "filename", "x" }, { "type", "dir" }, { "newfilename", "../" + name } }));
        }

        [Fact]
        public void AlbumsAreListedAddedEditedFlaggedAndDeleted()
        {
            var site = Admin();
            string title = Unique("album");
            try
            {
                // The album list is reached in the same way as the file list: the index points at
                // the list page, and the list page loads its DP page with empty filter and sort
                // parameters.
                Assert.Contains("var tabdataLink='File/AlbuMadminList.aspx?loadfun=albumadminlist", site.Get("adminsoft/Index.aspx?loadfun=albumadminlist"));
                Assert.Contains("loadlist('AlbuMadminListDP.aspx?loadfun=albumadminlist&isclass=&istop=&limitkey=&limitclass=')", site.Get("adminsoft/File/AlbuMadminList.aspx?loadfun=albumadminlist"));
                // The language is read from the add form's lng field; if the pattern did not
                // match, group 1 would be empty and the next assertion would fail before any album
                // is added.
                string lng = System.Text.RegularExpressions.Regex.Match(site.Get("adminsoft/File/AlbuMadd.aspx?iframename=t"), "name=\"lng\" id=\"lng\" value=\"([^\"]*)\"").Groups[1].Value;
                Assert.Equal("cn", lng);
                // "b" is added before "a", so the title sort has to reorder the rows instead of
                // following insertion order.
                foreach (string t in new[] { title + "b", title + "a" })
                {
                    Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=add", new Dictionary<string, string> { { "lng", lng }, { "title", t }, { "content", "c" } }));
                }
                // Titles carry the unique prefix, so each lookup finds only the album just added.
                string a = Convert.ToString(TestDb.Scalar("SELECT amid FROM album_images WHERE title=@p0", title + "a"));
                string b = Convert.ToString(TestDb.Scalar("SELECT amid FROM album_images WHERE title=@p0", title + "b"));

                // sorted by title both ways; one row per page
                var rows = Rows();
                // A page size of 1000 keeps both new albums on one page, whatever other albums
                // already exist.
                rows["MaxPerPage"] = "1000";
                string asc = site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=&limitkey=title&limitclass=asc", rows);
                string desc = site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=&limitkey=title&limitclass=desc", rows);
                Assert.True(asc.IndexOf(title + "a") < asc.IndexOf(title + "b"));
                Assert.True(desc.IndexOf(title + "b") < desc.IndexOf(title + "a"));
                // One row per page, on page_id 1; the count fetched next must be at least 2 for
                // that page to hold a row.
                rows["MaxPerPage"] = "1";
                rows["page_id"] = "1";
                Assert.True(int.Parse(site.Get("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=&limitkey=&limitclass=")) >= 2);
                string page = site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=&limitkey=&limitclass=", rows);
                // Exactly one row checkbox on the page shows that MaxPerPage limits the rows the
                // page returns.
                Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(page, "name=\"selectinfoid\"").Count);

                // edit
                Assert.Contains("value=\"" + title + "a\"", site.Get("adminsoft/File/AlbumUpdate.aspx?amid=" + a + "&type=edit&iframename=t"));
                // The update renames album "a" to "c", which is why the later filters look for "c"
                // instead of "a".
                Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=update", new Dictionary<string, string> { { "amid", a }, { "title", title + "c" }, { "content", "d" } }));
                Assert.Equal(title + "c", TestDb.Scalar("SELECT title FROM album_images WHERE amid=@p0", a));

                // flags: unaudit "a", then the unaudited filter shows it and not "b"; a bad column is refused
                Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=setting", new Dictionary<string, string> { { "selectinfoid", a + "," }, { "dbname", "isclass" }, { "value", "0" } }));
                // Album "b" is flagged as top through the same setting action, with a different
                // column.
                Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=setting", new Dictionary<string, string> { { "selectinfoid", b + "," }, { "dbname", "istop" }, { "value", "1" } }));
                // A column name with a space in it is answered "false"; dbname has to name a
                // column the page accepts.
                Assert.Equal("false", site.Post("adminsoft/File/AblumSetting.aspx?Action=setting", new Dictionary<string, string> { { "selectinfoid", a + "," }, { "dbname", "is class" }, { "value", "1" } }));
                rows = Rows();
                rows["MaxPerPage"] = "1000";
                // After "a" (now "c") had isclass set to 0, the isclass=2 filter lists it and
                // leaves out "b".
                string unaudited = site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=2&istop=&limitkey=&limitclass=", rows);
                Assert.Contains(title + "c", unaudited);
                Assert.DoesNotContain(title + "b", unaudited);
                // The istop=1 filter lists "b", whose istop was set to 1 above.
                Assert.Contains(title + "b", site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=1&limitkey=&limitclass=", rows));

                // delete both
                Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=albumdel", new Dictionary<string, string> { { "selectinfoid", a + "," + b + "," } }));
                // Both ids went in one comma-terminated list, and none of the titles with the
                // prefix remain.
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM album_images WHERE title LIKE @p0", title + "%")));
            }
            finally
            {
                // Removing rows by the random prefix matches only this test's albums, and this
                // runs even when an assertion failed.
                TestDb.Execute("DELETE FROM album_images WHERE title LIKE @p0", title + "%");
            }
        }

        [Fact]
        public void AlbumPicturesAreListedEditedAndDeleted()
        {
            var site = Admin();
            string title = Unique("pics");
            try
            {
                foreach (string t in new[] { title + "1", title + "2" })
                {
                    Assert.Equal("true", site.Post("adminsoft/File/AblumSetting.aspx?Action=add", new Dictionary<string, string> { { "lng", "cn" }, { "title", t }, { "content", "" } }));
                }
                string one = Convert.ToString(TestDb.Scalar("SELECT amid FROM album_images WHERE title=@p0", title + "1"));
                string two = Convert.ToString(TestDb.Scalar("SELECT amid FROM album_images WHERE title=@p0", title + "2"));
                // The pictures are rows only, both in album one; no files are written for them,
                // because only the listing and the edits are tested.
                TestDb.Execute("INSERT INTO album_file(amid,fiid,filetitle,filedes,filename,filepath,iswidth,addtime) VALUES(@p0,0,@p1,'','x.jpg','UploadFile/t/',1,NOW()),(@p0,0,@p2,'','y.jpg','UploadFile/t/',1,NOW())",
                    one, title + "x", title + "y");
                string x = Convert.ToString(TestDb.Scalar("SELECT afid FROM album_file WHERE filetitle=@p0", title + "x"));
                string y = Convert.ToString(TestDb.Scalar("SELECT afid FROM album_file WHERE filetitle=@p0", title + "y"));

                // the album row's "view pictures" link opens the list of that album
                string albums = site.Post("adminsoft/File/AlbuMadminListDP.aspx?isclass=&istop=&limitkey=&limitclass=", Rows());
                // The album list row for album one links to the picture list page with that
                // album's amid.
                Assert.Contains("File/AlbumFileList.aspx?loadfun=albumfilelist&amid=" + one + "&", albums);
                Assert.Contains("loadlist('AlbumFileListDP.aspx?loadfun=&amid=" + one + "&limitkey=&limitclass=')", site.Get("adminsoft/File/AlbumFileList.aspx?loadfun=albumfilelist&amid=" + one));
                // A GET of the picture data page answers the count of pictures in album one.
                Assert.Equal("2", site.Get("adminsoft/File/AlbumFileListDP.aspx?loadfun=&amid=" + one + "&limitkey=&limitclass="));
                string list = site.Post("adminsoft/File/AlbumFileListDP.aspx?loadfun=&amid=" + one + "&limitkey=&limitclass=", Rows());
                // Picture "y", inserted second, is listed before "x".
                Assert.True(list.IndexOf(title + "y") < list.IndexOf(title + "x"));
                Assert.Contains("File/AlbumFileUpdate.aspx?afid=" + x + "&", list);

                // edit: the form offers the albums with the picture's own selected; move it to album two
                string form = site.Get("adminsoft/File/AlbumFileUpdate.aspx?afid=" + x + "&iframename=t");
                // The edit form lists the albums in a select and marks the picture's current album
                // as selected.
                Assert.Contains("<option selected value=\"" + one + "\">" + title + "1</option>", form);
                // Posting amid two moves the picture; the row check and the recount below confirm
                // the move.
                Assert.Equal("true", site.Post("adminsoft/File/AlbumFileSetting.aspx?Action=update", new Dictionary<string, string> { { "afid", x }, { "amid", two }, { "filetitle", title + "z" }, { "filedes", "d" } }));
                var row = TestDb.Table("SELECT amid, filetitle, filedes FROM album_file WHERE afid=@p0", x).Rows[0];
                Assert.Equal(two, Convert.ToString(row["amid"]));
                Assert.Equal(title + "z", row["filetitle"]);
                // Album one now counts 1, because "x" moved to album two.
                Assert.Equal("1", site.Get("adminsoft/File/AlbumFileListDP.aspx?loadfun=&amid=" + one + "&limitkey=&limitclass="));

                // delete, and an empty choice answers false
                Assert.Equal("false", site.Post("adminsoft/File/AlbumFileSetting.aspx?Action=albumfiledel", new Dictionary<string, string> { { "selectinfoid", "" } }));
                // The first post, with nothing selected, answered "false"; this one deletes both
                // pictures, and their ids sit in different albums by now.
                Assert.Equal("true", site.Post("adminsoft/File/AlbumFileSetting.aspx?Action=albumfiledel", new Dictionary<string, string> { { "selectinfoid", x + "," + y + "," } }));
                Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM album_file WHERE afid IN (@p0,@p1)", x, y)));
            }
            finally
            {
                // Pictures are removed before their albums, and both removals go by the unique
                // prefix.
                TestDb.Execute("DELETE FROM album_file WHERE filetitle LIKE @p0", title + "%");
                TestDb.Execute("DELETE FROM album_images WHERE title LIKE @p0", title + "%");
            }
        }

        // The upload folder as the pages give it ("UploadFile/").
        private static string UploadRel()
        {
            // GetFileName on the folder path gives its last segment, so the pages receive the
            // folder name followed by "/".
            return Path.GetFileName(UploadDir) + "/";
        }

        // A 24-bit BMP of w x h pixels.
        private static void WriteBmp(string file, int w, int h)
        {
            // Each BMP pixel row is padded to a multiple of 4 bytes: a width of 200 gives 600
            // bytes, which needs no padding, while a width of 5 gives 15, and (15 + 3) & ~3 is 16.
            int row = (w * 3 + 3) & ~3;
            // The 54 header bytes are the 14-byte file header followed by the 40-byte info header;
            // for 200 x 100 the file is 54 + 600 × 100 = 60054 bytes.
            var b = new byte[54 + row * h];
            b[0] = (byte)'B';
            b[1] = (byte)'M';
            // The total file size is written at offset 2, after the "BM" signature.
            BitConverter.GetBytes(b.Length).CopyTo(b, 2);
            // Offset 10 holds where pixel data starts, which is directly after the two headers.
            BitConverter.GetBytes(54).CopyTo(b, 10);
            // 40 is the size of the info header, and offsets 18 and 22 within it hold the width
            // and height.
            BitConverter.GetBytes(40).CopyTo(b, 14);
            BitConverter.GetBytes(w).CopyTo(b, 18);
            // A positive height marks rows stored bottom-up; the compression field and the rest of
            // the header stay zero, which means an uncompressed bitmap.
            BitConverter.GetBytes(h).CopyTo(b, 22);
            BitConverter.GetBytes((short)1).CopyTo(b, 26);
            // One colour plane, and 24 bits per pixel, which is 3 bytes per pixel as used in the
            // row size above.
            BitConverter.GetBytes((short)24).CopyTo(b, 28);
            // The pixel bytes follow a repeating pattern truncated to a byte, so the picture is
            // not a single colour.
            for (int i = 54; i < b.Length; i++) b[i] = (byte)(i * 7);
            File.WriteAllBytes(file, b);
        }

        // "WxH" read from a BMP header.
        private static string BmpSize(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            // Width and height are read from the same offsets they were written to; Abs is used
            // because a negative height stands for top-down rows.
            return BitConverter.ToInt32(b, 18) + "x" + Math.Abs(BitConverter.ToInt32(b, 22));
        }
    }
}
