/*
 * Drives the back office's article module over HTTP against the running site and checks both the
 * pages it answers and the rows the database then holds through TestDb. Each test builds its names
 * from a key, and its finally block removes what it made: Clean for articles and categories,
 * direct deletes for comments, labels, albums and stored files. AddCategory has to run before
 * AddArticle, since an article needs the tid it returns. Fields supplies the add form's default
 * fields, which AddArticle and the edit and copy posts override. FileClient is a second logged-in
 * client for multipart uploads, and its Send posts without any session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The back office's articles, comments, recommendation labels, special topics and the shared
    /// file picker, over HTTP against the started site: the list pages, their data pages, the
    /// posts of their forms and the uploads. Categories come from the category module's
    /// TypeSetting; comments come from the public site and are written to the database directly.
    /// </summary>
    public class ArticleTests
    {
        /// <summary>
        /// Prefix of every request path in this class, joined to SiteClient.BaseUrl; the article
        /// pages sit under A + "Article/".
        /// </summary>
        private const string A = "adminsoft/";

        // A 1x1 PNG picture.
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        /// <summary>
        /// Site root on disk, three folders above the test binaries. The upload paths the site
        /// answers are relative to it, so tests join them to this folder to check for the stored
        /// files and delete them.
        /// </summary>
        private static readonly string SiteDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../site"));

        [Fact]
        public void ArticlesAreListedFilteredPagedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int tid = AddCategory(site, key);
                // The index page must point its tab at the article list. The list page must then
                // embed exactly the data-page query held in dp, so a change to the list's default
                // filters or sort breaks this string.
                Assert.Contains("var tabdataLink='Article/ArticleList.aspx?loadfun=articlelist", site.Get(A + "Index.aspx?loadfun=articlelist&mid=1"));
                string dp = "ArticleListDP.aspx?sid=0&mid=1&tid=" + tid + "&isbase=2&aid=&isclass=&islink=&ishtml=&ismess=&isorder=&purview=&limitkey=pid&limitclass=asc&dlid=";
                Assert.Contains("loadlist('" + dp + "')", site.Get(A + "Article/ArticleList.aspx?loadfun=articlelist&mid=1&tid=" + tid));
                // dp is relative to the list page, so it is made absolute under A + Article/
                // before it is requested.
                dp = A + "Article/" + dp;
                int a = AddArticle(site, tid, key, "a", "isclass", "1");
                int b = AddArticle(site, tid, key, "b", "isclass", "1");
                int c = AddArticle(site, tid, key, "c", "isclass", "0");

                // A GET of the data page answers only the row count: 3 for the whole category.
                // With isclass=2 the count is 1, which can only be c, since a and b share isclass
                // 1. The search key matches only key+b.
                Assert.Equal("3", site.Get(dp).Trim());
                Assert.Equal("1", site.Get(dp.Replace("isclass=&", "isclass=2&")).Trim());
                Assert.Equal("1", site.Get(dp + "&serchekey=" + Uri.EscapeDataString(key + "b")).Trim());

                // the sort boxes as the list posts them, then pages of two rows in pid order
                Ok(site.Post(A + "Article/ArticleSetting.aspx?action=sort", F("articleinfoid", a + "," + b + "," + c, "articlepid", "3,2,1")));
                // The sort post pairs the ids with the pids in order, so c has pid 1, b 2 and a 3.
                // Ascending pid at two rows a page puts c and b on page_id 0 and a alone on
                // page_id 1, which is why a is present and c absent.
                string page2 = site.Post(dp, F("MaxPerPage", "2", "page_id", "1", "MinPageid", "2", "limitkey", "pid", "limitclass", "asc"));
                Assert.Contains("value=\"" + a + "\"", page2);
                Assert.DoesNotContain("value=\"" + c + "\"", page2);
                // The titles differ only in their last letter, so a descending title sort places
                // key+c before key+a.
                string bytitle = site.Post(dp.Replace("limitkey=pid&limitclass=asc", "limitkey=title&limitclass=desc"), F("MaxPerPage", "20", "page_id", "0"));
                Assert.True(bytitle.IndexOf(key + "c") < bytitle.IndexOf(key + "a"));

                // The ids carry a trailing comma, as the list sends them. After isorder is set to
                // 1 on a and c, the isorder=1 filter counts 2.
                Ok(site.Post(A + "Article/ArticleSetting.aspx?action=setting", F("articleselectinfoid", a + "," + c + ",", "dbname", "isorder", "value", "1")));
                Assert.Equal("2", site.Get(dp.Replace("isorder=&", "isorder=1&")).Trim());
                // A dbname containing a space gets the answer false instead of a change.
                Assert.Equal("false", site.Post(A + "Article/ArticleSetting.aspx?action=setting", F("articleselectinfoid", a + ",", "dbname", "is order", "value", "1")).Trim());

                // After a is deleted the count drops to 2, and its document_content row is gone as
                // well, so the delete covers the body table too.
                Ok(site.Post(A + "Article/ArticleSetting.aspx?action=articledel", F("articleselectinfoid", a + ",", "dbname", "", "value", "")));
                Assert.Equal("2", site.Get(dp).Trim());
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM document_content WHERE did=@p0", a));
            }
            finally
            {
                // Runs even after a failed assertion, removing the articles and the category whose
                // names start with key.
                Clean(site, key);
            }
        }

        [Fact]
        public void ArticleIsAddedWithItsModelFieldsLinksAlbumAndExtraField()
        {
            string key = Key();
            var site = Admin();
            int aid = 0;
            try
            {
                int tid = AddCategory(site, key);
                // an extra field of model 1, kept in document_attr
                TestDb.Execute("INSERT INTO model_att(pid,mid,typename,attrname,inputtype,attrsize,attrrow,attrlenther,isvalidate,isclass,issearch,lockin,islockin,issys) VALUES(50,1,@p0,'downloadurl','addon',50,0,250,0,1,0,1,1,0)", key);
                aid = Convert.ToInt32(TestDb.Scalar("SELECT aid FROM model_att WHERE typename=@p0", key));
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?action=attrsort", F("infoid", "", "pid", "")));

                string form = site.Get(A + "Article/ArticleAdd.aspx?mid=1&tid=" + tid + "&iframename=t0");
                // The form opened for a category preselects it among the options and carries the
                // extra field as an input. It wires the pic field to the FileManageUp picker and
                // reads the body through tinyMCE.get('content').
                Assert.Contains("<option selected value=\"" + tid + "\">", form);
                Assert.Contains("name=\"downloadurl\"", form);
                Assert.Contains("iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrlipic&fileinputid=pic", form);
                Assert.Contains("js/tinymce/tinymce.min.js", form);
                Assert.Contains("tinyMCE.get('content').getContent()", form);

                // the related-article picker and the list it fills
                int other = AddArticle(site, tid, key, "linked");
                // The picker's data page counts 1 because key+linked is the only article in the
                // new category at this point. Its rows give a checkbox and a public read link for
                // each article.
                string picker = A + "Article/InfoLinkedDP.aspx?lng=cn&mid=1&tid=" + tid + "&sid=0&serchekey=&limitkey=did&limitclass=desc";
                Assert.Equal("1", site.Get(picker).Trim());
                string rows = site.Post(picker, F("MaxPerPage", "10", "page_id", "0"));
                Assert.Contains("name=\"articleselectinfoid\" value=\"" + other + "\"", rows);
                Assert.Contains("href=\"/Index.aspx?ac=article&at=read&did=" + other + "\">" + key + "linked</a>", rows);
                // linklist renders the given did as an li whose id is didlinklist followed by the
                // did.
                Assert.Contains("<li id=\"didlinklist" + other + "\">" + key + "linked", site.Get(A + "Article/ArticleSetting.aspx?action=linklist&did=" + other));

                // These pairs override the defaults from Fields. They set the body, the cover
                // picture, the extra field, the linked did and a one-picture album list ending in
                // |, with that picture's name and description arrays and an explicit addtime.
                int did = AddArticle(site, tid, key, "main", "content", "<p>正文内容</p>", "pic", "UploadFile/x.png", "downloadurl", "UploadFile/f.zip",
                    "linkdid", other.ToString(), "albumlist", "UploadFile/p1.png|", "picname[]", "图一", "filedes[]", "说明一", "addtime", "2024-03-04 05:06:07");
                // The rows show where each posted field lands. pic, linkdid and addtime go to
                // document, along with a description made from the content with its tags stripped.
                // The body goes to document_content, downloadurl to document_attr, and the picture
                // name to document_album.
                var doc = TestDb.Table("SELECT pic, linkdid, addtime, description FROM document WHERE did=@p0", did).Rows[0];
                Assert.Equal("UploadFile/x.png", doc["pic"]);
                Assert.Equal(other.ToString(), doc["linkdid"]);
                Assert.Equal(new DateTime(2024, 3, 4, 5, 6, 7), doc["addtime"]);
                Assert.Equal("正文内容", doc["description"]);
                Assert.Equal("<p>正文内容</p>", TestDb.Scalar("SELECT content FROM document_content WHERE did=@p0", did));
                Assert.Equal("UploadFile/f.zip", TestDb.Scalar("SELECT downloadurl FROM document_attr WHERE did=@p0", did));
                Assert.Equal("图一", TestDb.Scalar("SELECT picname FROM document_album WHERE did=@p0 AND picfile='UploadFile/p1.png'", did));
            }
            finally
            {
                // aid stays 0 when the insert or its lookup failed, and then there is no field to
                // delete.
                if (aid > 0)
                {
                    site.Post(A + "Model/ModelAttSetting.aspx?action=delattr", F("selectinfoid", aid + ","));
                }
                Clean(site, key);
            }
        }

        [Fact]
        public void ArticleIsEditedAndCopied()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int tid = AddCategory(site, key);
                int did = AddArticle(site, tid, key, "old", "tags", "t1");
                // type=edit renders the form posting to action=update, filled with the stored
                // title and tags.
                string edit = site.Get(A + "Article/ArticleUpdate.aspx?did=" + did + "&type=edit&iframename=t0");
                Assert.Contains("action=\"ArticleSetting.aspx?action=update\"", edit);
                Assert.Contains("value=\"" + key + "old\"", edit);
                Assert.Contains("name=\"tags\" id=\"tags\" size=\"60\" maxlength=\"250\" value=\"t1\"", edit);

                // Fields supplies every other form field, and did picks the row. Tags are stored
                // wrapped in commas, so t2 comes back as ,t2,.
                Ok(site.Post(A + "Article/ArticleSetting.aspx?action=update", Fields(tid, "did", did.ToString(), "title", key + "new", "content", "<p>新</p>", "tags", "t2", "click", "9")));
                var row = TestDb.Table("SELECT title, tags, click FROM document WHERE did=@p0", did).Rows[0];
                Assert.Equal(key + "new", row["title"]);
                Assert.Equal(",t2,", row["tags"]);
                Assert.Equal(9, Convert.ToInt32(row["click"]));
                Assert.Equal("<p>新</p>", TestDb.Scalar("SELECT content FROM document_content WHERE did=@p0", did));

                // a copy is the edit form posted to add
                string copy = site.Get(A + "Article/ArticleUpdate.aspx?did=" + did + "&type=copy&iframename=t0");
                Assert.Contains("action=\"ArticleSetting.aspx?action=add\"", copy);
                // action=add inserts a new row even though the post carries the original's did, so
                // two documents now share the title key+new. The copy's tsn, key+copy, keeps it
                // within Clean's reach.
                Ok(site.Post(A + "Article/ArticleSetting.aspx?action=add", Fields(tid, "did", did.ToString(), "title", key + "new", "content", "<p>新</p>", "tsn", key + "copy")));
                Assert.Equal(2L, TestDb.Scalar("SELECT COUNT(*) FROM document WHERE title=@p0", key + "new"));
            }
            finally
            {
                Clean(site, key);
            }
        }

        [Fact]
        public void PicturesBecomeArticlesThroughTheBatchUploader()
        {
            string key = Key();
            var site = Admin();
            // FileClient logs in on its own cookie session, separate from site.
            var files = new FileClient();
            try
            {
                int tid = AddCategory(site, key);
                string page = files.Get(A + "Article/ArticleBatchAdd.aspx?mid=1&tid=" + tid + "&filetype=img&iframename=t0");
                // The upload URL is taken from a single-quoted string in the page's script, which
                // ends at tid=, and the tid is appended when posting. An empty group means the
                // pattern no longer matched.
                string url = Regex.Match(page, "'(FileUpSetting\\.aspx\\?mid=1&tid=)'").Groups[1].Value;
                Assert.NotEqual("", url);

                // the uploader posts each picture in the session; the page holds no credentials
                Assert.Equal("ok", files.PostFile(A + "Article/" + url + tid, new Dictionary<string, string>(), "a.png", Png).Trim());
                // The one uploaded picture becomes one article in the category, titled key like
                // the category itself. Its pic path names a file under SiteDir, which is deleted
                // here because Clean removes only rows.
                var doc = TestDb.Table("SELECT did, title, pic FROM document WHERE tid=@p0", tid).Rows[0];
                Assert.Equal(key, doc["title"]);
                Assert.True(File.Exists(Path.Combine(SiteDir, (string)doc["pic"])));
                File.Delete(Path.Combine(SiteDir, (string)doc["pic"]));
                // A .txt name is refused with the format message even though the bytes are the
                // same PNG.
                Assert.Equal("您上传的文件格式不受系统支持！", files.PostFile(A + "Article/" + url + tid, new Dictionary<string, string>(), "a.txt", Png).Trim());

                // the name and the hash of the stored password open no upload without the session
                string hash = RALDENO.Common.Utils.MD5(Convert.ToString(TestDb.Scalar("SELECT password FROM admin_member WHERE username='admin'")));
                // Send carries no cookie, so only adminname and adminpass in the query could admit
                // it. The login-expired answer, together with the count still being 1, shows that
                // no second article was made.
                Assert.Contains("登录过期或者未登录", FileClient.Send(A + "Article/FileUpSetting.aspx?adminname=admin&adminpass=" + hash + "&mid=1&tid=" + tid, new Dictionary<string, string>(), "a.png", Png));
                Assert.Equal(1, Id("SELECT COUNT(*) FROM document WHERE tid=@p0", tid));
            }
            finally
            {
                Clean(site, key);
            }
        }

        [Fact]
        public void FilePickerUploadsIntoTheUploadFolderAndOffersTheFile()
        {
            string key = Key();
            var files = new FileClient();
            // Relative paths of the files this test stores, so finally can delete them and their
            // rows even after a failed assertion.
            var saved = new List<string>();
            try
            {
                string picker = files.Get(A + "FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrlipic&fileinputid=pic&maxselect=1&iframename=t0&digheight=480");
                // The picker page embeds the upload tab, its & escaped as &amp;, and an album tab
                // that loads AlbumList.aspx.
                Assert.Contains("src=\"UpFile.aspx?dirlist=&amp;checkfrom=picshow&amp;fileinputid=pic&amp;filetype=img", picker);
                Assert.Contains("filetab(this,'AlbumList.aspx?dirlist=", picker);

                // the upload form: a new album, into the configured upload folder
                string upload = files.Get(A + "UpFile.aspx?dirlist=&checkfrom=picshow&fileinputid=pic&filetype=img&maxselect=11&fheight=405");
                // upfile_dir from config plus a slash is the folder the upload form posts as path.
                string dir = Convert.ToString(TestDb.Scalar("SELECT value FROM config WHERE valname='upfile_dir'")) + "/";
                Assert.Contains("name=\"path\" value=\"" + dir + "\"", upload);
                // isamid 1 with amid 0 and a title make the upload start a new album named key.
                // The answer is three fields split by |: the stored path, img and 1.
                string answer = files.PostFile(A + "FileUpSetting.aspx?action=upfilesave", F("path", dir, "filetype", "img", "lng", "cn", "isamid", "1", "amid", "0", "title", key), "p.png", Png).Trim();
                // The stored path is dir, then three numeric folders of four, two and two digits,
                // then a name of fourteen digits, an underscore and three digits, with .png.
                Assert.Matches("^" + dir + "\\d{4}/\\d\\d/\\d\\d/\\d{14}_\\d{3}\\.png\\|img\\|1$", answer);
                string path = answer.Split('|')[0];
                saved.Add(path);
                Assert.True(File.Exists(Path.Combine(SiteDir, path)));
                string name = Path.GetFileName(path);
                // The filename table keeps the bare name, together with the user name of the
                // uploader.
                Assert.Equal("admin", TestDb.Scalar("SELECT username FROM filename WHERE filename=@p0", name));
                int amid = Convert.ToInt32(TestDb.Scalar("SELECT amid FROM album_images WHERE title=@p0", key));

                // the album tab and the server tab offer it
                Assert.Contains("<option value=\"" + amid + "\">" + key + "</option>", files.Get(A + "FileUpSetting.aspx?action=albumarray&lng=cn"));
                Assert.Contains("alselected('albumpic", files.Get(A + "PicList.aspx?action=piclist&amid=" + amid));
                Assert.Contains("'" + path + "','selected'", files.Get(A + "PicList.aspx?action=piclist&amid=" + amid));
                // folder is the part of the path between dir and the file name, the three numeric
                // folders ending in a slash. It is used for the server tab's listing and to find
                // the batch upload below.
                string folder = path.Substring(dir.Length, path.Length - dir.Length - name.Length);
                Assert.Contains("value=\"" + path + "\"", files.Get(A + "FileList.aspx?dirlist=" + folder + "&checkfrom=picshow&fileinputid=pic&filetype=img&maxselect=1&fheight=405"));

                // the batch tab posts with the page's credentials
                string batch = files.Get(A + "BatupFile.aspx?dirlist=&checkfrom=picshow&fileinputid=pic&filetype=img&maxselect=1&fheight=405");
                // The batch tab's URL is read from its batchupload call and must not carry
                // adminpass. The file posted to it is then accepted on the session cookie and
                // answered true.
                string url = Regex.Match(batch, "batchupload\\('([^']+)'").Groups[1].Value;
                Assert.DoesNotContain("adminpass", url);
                Assert.Equal("true", files.PostFile(A + url, new Dictionary<string, string>(), "b.png", Png).Trim());
                // The batch answer holds no path, so the newest filename row in the same folder is
                // taken as the second file. Any leading slash is trimmed before the path is joined
                // to SiteDir or kept for cleanup.
                string second = Convert.ToString(TestDb.Scalar("SELECT CONCAT(filepath, filename) FROM filename WHERE filepath LIKE @p0 ORDER BY fiid DESC LIMIT 1", "%" + folder));
                saved.Add(second.TrimStart('/'));
                Assert.True(File.Exists(Path.Combine(SiteDir, second.TrimStart('/'))));

                // filetype file with an .exe name is refused with the same format message.
                Assert.Equal("您上传的文件格式不受系统支持！", files.PostFile(A + "FileUpSetting.aspx?action=upfilesave", F("path", dir, "filetype", "file", "lng", "cn"), "x.exe", Png).Trim());
            }
            finally
            {
                foreach (string p in saved)
                {
                    // Each stored file goes first, then its album_file and filename rows, both
                    // matched by the bare file name.
                    File.Delete(Path.Combine(SiteDir, p));
                    TestDb.Execute("DELETE FROM album_file WHERE filename=@p0", Path.GetFileName(p));
                    TestDb.Execute("DELETE FROM filename WHERE filename=@p0", Path.GetFileName(p));
                }
                // Removes the album that the first upload created under the title key.
                TestDb.Execute("DELETE FROM album_images WHERE title=@p0", key);
            }
        }

        [Fact]
        public void CommentsAreListedRepliedModeratedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int tid = AddCategory(site, key);
                int did = AddArticle(site, tid, key, "a", "ismessage", "1");
                // Comments are written straight into document_message with isreply and isclass 0.
                // They are named key+x and key+y so finally can remove them by that prefix.
                foreach (string n in new[] { "x", "y" })
                {
                    TestDb.Execute("INSERT INTO document_message(did,userid,adminid,ipadd,lng,name,content,isreply,isclass,addtime,support,oppose) VALUES(@p0,0,0,'10.0.0.1','cn',@p1,'好文章',0,0,NOW(),0,0)", did, key + n);
                }
                int x = Convert.ToInt32(TestDb.Scalar("SELECT dmid FROM document_message WHERE name=@p0", key + "x"));
                int y = Convert.ToInt32(TestDb.Scalar("SELECT dmid FROM document_message WHERE name=@p0", key + "y"));
                // With ismessage 1, the article's row in the list links to its comment list.
                Assert.Contains("Article/ArticleMessageList.aspx?loadfun=acmessagelist&did=" + did, site.Post(A + "Article/ArticleListDP.aspx?tid=" + tid + "&isbase=2", F("MaxPerPage", "20", "page_id", "0")));
                // The trailing limitclass has no = sign; the list page must embed exactly this
                // string.
                string dp = "ArticleMessageListDP.aspx?did=" + did + "&isclass=&isreply=&limitkey=&limitclass";
                Assert.Contains("loadlist('" + dp + "')", site.Get(A + "Article/ArticleMessageList.aspx?loadfun=acmessagelist&did=" + did));
                Assert.Equal("2", site.Get(A + "Article/" + dp).Trim());

                Assert.Contains("好文章", site.Get(A + "Article/ArticleMessageApply.aspx?action=acmessagere&dmid=" + x + "&iframename=t0"));
                // Saving a reply to x marks it as replied, so the isreply=1 filter then counts 1.
                Ok(site.Post(A + "Article/ArticleMessageSetting.aspx?action=infosave", F("dmid", x.ToString(), "recontent", "谢谢")));
                Assert.Equal("1", site.Get(A + "Article/" + dp.Replace("isreply=", "isreply=1")).Trim());
                // One setting post sets isclass on both comments, the ids joined by commas with a
                // trailing one.
                Ok(site.Post(A + "Article/ArticleMessageSetting.aspx?action=setting", F("selectinfoid", x + "," + y + ",", "dbname", "isclass", "value", "1")));
                var row = TestDb.Table("SELECT recontent, isreply, isclass FROM document_message WHERE dmid=@p0", x).Rows[0];
                Assert.Equal("谢谢", row["recontent"]);
                Assert.Equal(1, Convert.ToInt32(row["isreply"]));
                Assert.Equal(1, Convert.ToInt32(row["isclass"]));

                // The first delete of y succeeds and a second delete of the same id answers false,
                // leaving 1 comment.
                Ok(site.Post(A + "Article/ArticleMessageSetting.aspx?action=acmessagedel", F("selectinfoid", y + ",")));
                Assert.Equal("false", site.Post(A + "Article/ArticleMessageSetting.aspx?action=acmessagedel", F("selectinfoid", y + ",")).Trim());
                Assert.Equal("1", site.Get(A + "Article/" + dp).Trim());
            }
            finally
            {
                TestDb.Execute("DELETE FROM document_message WHERE name LIKE @p0", key + "%");
                Clean(site, key);
            }
        }

        [Fact]
        public void RecommendationLabelsAreAddedListedEditedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('RecommandListDP.aspx?loadfun=recomlist&mid=1&limitkey=&limitclass=')", site.Get(A + "Article/RecommandList.aspx?loadfun=recomlist&mid=1"));
                Assert.Contains("<option value=\"1\">", site.Get(A + "Article/RecommandAdd.aspx?mid=1&iframename=t0"));
                // The new label is looked up again by its name, key.
                Ok(site.Post(A + "Article/RecommandSetting.aspx?action=recomadd", F("lng", "cn", "mid", "1", "labelname", key)));
                int dlid = Convert.ToInt32(TestDb.Scalar("SELECT dlid FROM document_label WHERE labelname=@p0", key));
                Assert.Contains("<td width=\"40%\">" + key + "</td>", site.Post(A + "Article/RecommandListDP.aspx?loadfun=recomlist&mid=1&limitkey=dlid&limitclass=desc", F("MaxPerPage", "100", "page_id", "0")));
                // A fresh SiteClient, not logged in, gets the login-expired text from the same
                // data page instead of rows.
                Assert.Contains("登录过期或者未登录", new SiteClient().Post(A + "Article/RecommandListDP.aspx?loadfun=recomlist&mid=1&limitkey=dlid&limitclass=desc", F("MaxPerPage", "100", "page_id", "0")));
                Assert.Contains("value=\"" + key + "\"", site.Get(A + "Article/RecommandUpdate.aspx?action=recomedit&dlid=" + dlid + "&iframename=t0"));

                Ok(site.Post(A + "Article/RecommandSetting.aspx?action=recomupdate", F("dlid", dlid.ToString(), "labelname", key + "2")));
                Assert.Equal(key + "2", TestDb.Scalar("SELECT labelname FROM document_label WHERE dlid=@p0", dlid));
                // An update with dlid 0 answers false.
                Assert.Equal("false", site.Post(A + "Article/RecommandSetting.aspx?action=recomupdate", F("dlid", "0", "labelname", key)).Trim());
                // the article form offers it, the list filters by it
                Assert.Contains("value=\"" + dlid + "\" name=\"recommend[]\"/> " + key + "2", site.Get(A + "Article/ArticleAdd.aspx?mid=1&iframename=t0"));

                // The label ids carry a trailing comma; afterwards no row with that dlid remains.
                Ok(site.Post(A + "Article/RecommandSetting.aspx?action=delrecomm", F("selectinfoid", dlid + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM document_label WHERE dlid=@p0", dlid));
            }
            finally
            {
                TestDb.Execute("DELETE FROM document_label WHERE labelname LIKE @p0", key + "%");
            }
        }

        [Fact]
        public void SpecialTopicsAreAddedWithACheckedFolderEditedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("var tabdataLink='Article/SubjectList.aspx?loadfun=subjectlist", site.Get(A + "Index.aspx?loadfun=subjectlist"));
                Assert.Contains("loadlist('SubjectListDP.aspx?loadfun=subjectlist&isclass=", site.Get(A + "Article/SubjectList.aspx?loadfun=subjectlist"));
                Assert.Contains("name=\"filenamestyle\"", site.Get(A + "Article/SubjectAdd.aspx?mid=1&iframename=t0"));

                // checkdirname accepts key while no topic uses it, and answers false once the
                // first topic has taken it.
                Ok(site.Get(A + "Article/SubjectSetting.aspx?action=checkdirname&dirname=" + key));
                // The two content lines, split by CRLF, are stored joined with <br />.
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=add", F("lng", "cn", "mid", "1", "subjectname", key + "a", "dirname", key, "content", "一\r\n二", "purview", "0", "styleid", "1", "ishtml", "0", "iswap", "0")));
                Assert.Equal("false", site.Get(A + "Article/SubjectSetting.aspx?action=checkdirname&dirname=" + key).Trim());
                // The second topic reuses the dirname with isdirname 1. It is still added, but
                // under a dirname other than key.
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=add", F("lng", "cn", "mid", "1", "subjectname", key + "b", "dirname", key, "isdirname", "1", "purview", "0", "styleid", "2")));
                int a = Convert.ToInt32(TestDb.Scalar("SELECT sid FROM subjectlist WHERE subjectname=@p0", key + "a"));
                int b = Convert.ToInt32(TestDb.Scalar("SELECT sid FROM subjectlist WHERE subjectname=@p0", key + "b"));
                Assert.Equal("一<br />二", TestDb.Scalar("SELECT content FROM subjectlist WHERE sid=@p0", a));
                Assert.NotEqual(key, TestDb.Scalar("SELECT dirname FROM subjectlist WHERE sid=@p0", b));

                // The topic list links each topic to its article list by sid and offers a delete
                // per row.
                string rows = site.Post(A + "Article/SubjectListDP.aspx?loadfun=subjectlist&isclass=&purview=&ismenu=&iswap=&ishtml=&mid=1&limitkey=sid&limitclass=desc", F("MaxPerPage", "200", "page_id", "0"));
                Assert.Contains("Article/ArticleList.aspx?loadfun=articlelist&sid=" + a + "&mid=1", rows);
                Assert.Contains("submiturl('SubjectSetting.aspx?action=subdel&sid=" + b + "&freshid=", rows);
                Assert.Contains("value=\"" + key + "a\"", site.Get(A + "Article/SubjectUpdate.aspx?action=subedit&sid=" + a + "&type=edit&iframename=t0"));

                // The update posts no dirname, so dirname stays key while the name and iswap
                // change. The sort post then gives a pid 9 and b 8, and the setting post sets
                // isclass 0 on b.
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=update", F("sid", a.ToString(), "subjectname", key + "a2", "content", "三", "purview", "0", "styleid", "2", "iswap", "1")));
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=sort", F("infoid", a + "," + b, "pid", "9,8")));
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=subsetting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                var row = TestDb.Table("SELECT subjectname, dirname, pid, iswap FROM subjectlist WHERE sid=@p0", a).Rows[0];
                Assert.Equal(key + "a2", row["subjectname"]);
                Assert.Equal(key, row["dirname"]);
                Assert.Equal(9, Convert.ToInt32(row["pid"]));
                Assert.Equal(1, Convert.ToInt32(row["iswap"]));
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT isclass FROM subjectlist WHERE sid=@p0", b)));

                // the topic's articles
                int tid = AddCategory(site, key);
                // sid places the article in topic a, and the topic's article list passes sid on to
                // its data page.
                int did = AddArticle(site, tid, key, "in", "sid", a.ToString());
                Assert.Contains("loadlist('ArticleListDP.aspx?sid=" + a + "&", site.Get(A + "Article/ArticleList.aspx?loadfun=articlelist&sid=" + a + "&mid=1"));
                Assert.Contains("value=\"" + did + "\"", site.Post(A + "Article/ArticleListDP.aspx?sid=" + a + "&mid=1&isbase=2", F("MaxPerPage", "20", "page_id", "0")));

                // The first delete of b succeeds and a second delete of it answers false.
                Ok(site.Post(A + "Article/SubjectSetting.aspx?action=subdel&sid=" + b, F("infoid", b.ToString())));
                Assert.Equal("false", site.Post(A + "Article/SubjectSetting.aspx?action=subdel&sid=" + b, F("infoid", b.ToString())).Trim());
            }
            finally
            {
                // Deletes every key-named topic through the site before Clean runs, so topics
                // survive no failed assertion. The results are not checked.
                foreach (System.Data.DataRow r in TestDb.Table("SELECT sid FROM subjectlist WHERE subjectname LIKE @p0", key + "%").Rows)
                {
                    site.Post(A + "Article/SubjectSetting.aspx?action=subdel&sid=" + r["sid"], F("x", ""));
                }
                Clean(site, key);
            }
        }

        [Fact]
        public void StaticPageCheckAnswersAsTheSettingSays()
        {
            var site = Admin();
            // The answer follows the is_html config value: true when it is 1, false for anything
            // else.
            string setting = Convert.ToString(TestDb.Scalar("SELECT value FROM config WHERE valname='is_html'"));
            Assert.Equal(setting == "1" ? "true" : "false", site.Post(A + "Article/CreatHtml.aspx", F("articleselectinfoid", "1,", "dbname", "", "value", "")).Trim());
        }

        // Adds a category of model 1 through the category module; returns its tid.
        private static int AddCategory(SiteClient site, string key)
        {
            // MAX(tid) picks the newest category if more than one has this name.
            Ok(site.Post(A + "Class/TypeSetting.aspx?Action=add", F("lng", "cn", "upid", "0", "topid", "0", "styleid", "1", "mid", "1", "typename", key, "dirname", key, "purview", "0", "isclass", "1")));
            return Convert.ToInt32(TestDb.Scalar("SELECT MAX(tid) FROM typelist WHERE typename=@p0", key));
        }

        // The add form's fields for an article of model 1 in category tid, with the given ones.
        private static Dictionary<string, string> Fields(int tid, params string[] pairs)
        {
            // Defaults for every field the add form posts. The given pairs then replace values key
            // by key, and keys not among the defaults are added.
            var fields = F("mid", "1", "lng", "cn", "aid", "1", "filepage", "1", "tid", tid.ToString(), "sid", "0", "albumlist", "", "linkdid", "", "tags", "", "keywords", "",
                "description", "", "addtime", "2024-01-02 03:04:05", "click", "0", "islink", "0", "link", "", "ishtml", "1", "filename", "", "istemplates", "0",
                "template", "article_read", "fgid", "0", "ismessage", "0", "isclass", "1", "isorder", "0", "purview", "0", "content", "<p>x</p>");
            foreach (var f in F(pairs))
            {
                fields[f.Key] = f.Value;
            }
            return fields;
        }

        // Adds an article titled key+name through ArticleSetting as the add form posts it; returns its did.
        private static int AddArticle(SiteClient site, int tid, string key, string name, params string[] pairs)
        {
            // tsn starts equal to the title, so the new did is found as the largest did with that
            // tsn. The given pairs may override title and tsn as well, and the lookup uses the
            // final tsn.
            var fields = Fields(tid, "title", key + name, "tsn", key + name);
            foreach (var f in F(pairs))
            {
                fields[f.Key] = f.Value;
            }
            Ok(site.Post(A + "Article/ArticleSetting.aspx?action=add", fields));
            return Convert.ToInt32(TestDb.Scalar("SELECT MAX(did) FROM document WHERE tsn=@p0", fields["tsn"]));
        }

        // Deletes the articles and categories whose names start with key through the site.
        private static void Clean(SiteClient site, string key)
        {
            // Articles are found by a tsn or title prefix, since an edit or copy may change only
            // one of them. Each is deleted by its own post and the categories after them. The
            // answers are not checked, so one failed delete does not stop the rest.
            foreach (System.Data.DataRow r in TestDb.Table("SELECT did FROM document WHERE tsn LIKE @p0 OR title LIKE @p0", key + "%").Rows)
            {
                site.Post(A + "Article/ArticleSetting.aspx?action=articledel", F("articleselectinfoid", r["did"] + ","));
            }
            foreach (System.Data.DataRow r in TestDb.Table("SELECT tid FROM typelist WHERE typename LIKE @p0", key + "%").Rows)
            {
                site.Post(A + "Class/TypeSetting.aspx?Action=deltype&tid=" + r["tid"], F("x", ""));
            }
        }

        /// <summary>
        /// A logged-in session that also sends files as multipart form posts, as the upload forms
        /// do; Send posts without a session.
        /// </summary>
        private sealed class FileClient
        {
            /// <summary>
            /// One handler with its own CookieContainer keeps the login's session cookie for every
            /// later request of this client.
            /// </summary>
            private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

            public FileClient()
            {
                // The login page's hidden ASP.NET fields, whose names start with two underscores,
                // are copied into the form HTML-decoded. This way the post matches the page's own
                // postback.
                string page = Get(A + "Login.aspx");
                var form = F("username", "admin", "password", "admin123", "Button1", "登录");
                foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                {
                    form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
                }
                // Only the cookie matters, so the response is disposed unread; .Result blocks
                // until the login has finished.
                http.PostAsync(SiteClient.BaseUrl + A + "Login.aspx", new FormUrlEncodedContent(form)).Result.Dispose();
            }

            public string Get(string path)
            {
                return http.GetStringAsync(SiteClient.BaseUrl + path).Result;
            }

            public string PostFile(string path, IDictionary<string, string> fields, string fileName, byte[] bytes)
            {
                return Post(http, path, fields, fileName, bytes);
            }

            /// <summary>
            /// Send makes a new HttpClient for each call, so no cookie from any login goes with it.
            /// </summary>
            public static string Send(string path, IDictionary<string, string> fields, string fileName, byte[] bytes)
            {
                using (var plain = new HttpClient())
                {
                    return Post(plain, path, fields, fileName, bytes);
                }
            }

            private static string Post(HttpClient client, string path, IDictionary<string, string> fields, string fileName, byte[] bytes)
            {
                // Each field becomes a string part, then the file is added as a part named
                // Filedata. Only .png names get image/png; every other name gets
                // application/octet-stream.
                var content = new MultipartFormDataContent();
                foreach (var f in fields)
                {
                    content.Add(new StringContent(f.Value), f.Key);
                }
                var file = new ByteArrayContent(bytes);
                file.Headers.ContentType = new MediaTypeHeaderValue(fileName.EndsWith(".png") ? "image/png" : "application/octet-stream");
                content.Add(file, "Filedata", fileName);
                // Answers the body text whatever the status code, and the callers compare that
                // text.
                return client.PostAsync(SiteClient.BaseUrl + path, content).Result.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
