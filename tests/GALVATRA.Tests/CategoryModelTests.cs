/*
 * Drives the back office's category, content-model, model-field and sitemap screens over HTTP
 * against the started site, then checks the outcome in the database, the generated files or the
 * returned pages. Each test makes a fresh key, gives that prefix to everything it creates, and
 * removes it in a finally block so leftovers cannot reach other tests. AddCategory posts the same
 * form the add page posts and reads the new tid back from typelist. AddArticle inserts rows
 * directly into document. Clean removes categories through the site first, then deletes by tsn
 * whatever articles remain.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The back office's categories, content models and their fields, and sitemaps, over HTTP
    /// against the started site: the list pages, their data pages and the posts of their forms.
    /// Articles come from the article module; here they are written to the database directly.
    /// </summary>
    public class CategoryModelTests
    {
        /// <summary>
        /// Prefix of every back-office URL used below.
        /// </summary>
        private const string A = "adminsoft/";

        [Fact]
        public void CategoryTreeIsListedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The list page only holds a loader script that fetches rows from TypeListDP.aspx,
                // which is the page the rest of the test calls.
                Assert.Contains("loadlist('TypeListDP.aspx?", site.Get(A + "Class/TypeList.aspx?loadfun=typelist"));
                // A top-level category (upid 0, topid 0) whose name sorts after its child's, so
                // the typename-ascending listing below has a fixed order to check.
                int top = AddCategory(site, 0, 0, 1, key + "b", key);
                int child = AddCategory(site, top, top, 1, key + "a", key + "c");
                // Every filter is left empty and mid is 0, so categories of all models are listed.
                string list = A + "Class/TypeListDP.aspx?isclass=&purview=&ismenu=&topid=&mid=0";
                // A GET on the data page answers only the row count; other categories may exist,
                // so only a lower bound of our two is checked.
                Assert.True(int.Parse(site.Get(list + "&limitkey=&limitclass=").Trim()) >= 2);
                // A POST with paging fields answers the rendered rows; 1000 per page keeps our
                // rows on page 0.
                string rows = site.Post(list + "&limitkey=typename&limitclass=asc", F("MaxPerPage", "1000", "page_id", "0"));
                Assert.Contains("class=\"infolink04\" href=\"/Index.aspx?ac=article&at=list&tid=" + child + "\">" + key + "a</a>", rows);
                Assert.Contains("Article/ArticleList.aspx?loadfun=articlelist&tid=" + child + "&mid=1", rows);

                // Sort pairs infoid and pid by position: top gets 7 and child gets 3, and the 3 is
                // checked below.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=sort", F("infoid", top + "," + child, "pid", "7,3")));
                // The setting action writes value into the column named by dbname for each id in
                // selectinfoid, which is a comma-terminated list.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=typesetting", F("selectinfoid", child + ",", "dbname", "ismenu", "value", "0")));
                // A column name with a space is refused with "false", so ismenu must stay at the 0
                // set just before.
                Assert.Equal("false", site.Post(A + "Class/TypeSetting.aspx?Action=typesetting", F("selectinfoid", child + ",", "dbname", "is menu", "value", "1")).Trim());
                var row = TestDb.Table("SELECT pid, ismenu FROM typelist WHERE tid=@p0", child).Rows[0];
                Assert.Equal(3, Convert.ToInt32(row["pid"]));
                Assert.Equal(0, Convert.ToInt32(row["ismenu"]));

                // Deleting the parent also removes its child, as the count of 0 over both tids
                // shows.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=deltype&tid=" + top, F("infoid", top.ToString())));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM typelist WHERE tid IN (@p0, @p1)", top, child));
                // Deleting a tid that no longer exists answers "false".
                Assert.Equal("false", site.Post(A + "Class/TypeSetting.aspx?Action=deltype&tid=" + top, F("x", "")).Trim());
            }
            finally
            {
                // Runs even when an assertion fails, so every category and article carrying the
                // key prefix is removed.
                Clean(site, key);
            }
        }

        [Fact]
        public void CategorySinglePageAndLinkAreAddedWithTheFolderNameChecked()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int top = AddCategory(site, 0, 0, 1, key, key);
                // The URL passes topid=0, yet the form is expected to carry the parent's tid in
                // its topid field.
                string form = site.Get(A + "Class/TypeAdd.aspx?upid=" + top + "&lng=cn&topid=0&styleid=1&iframename=t0");
                Assert.Contains("name=\"topid\" value=\"" + top + "\"", form);
                // The add form preselects the page-name style shown as dirname/1000.html.
                Assert.Contains("selected value=\"{tid}_{pageid}\">dirname/1000.html", form);

                // A folder name not yet used under this parent passes the check.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=checkdirname", F("upid", top.ToString(), "topid", top.ToString(), "dirname", "gongsixinwen")));
                // Posting isdirname "1" with an empty dirname makes the site derive the folder
                // name from the category name; the rows below expect gongsixinwen.
                int news = AddCategory(site, top, top, 1, "公司新闻", "", "1");
                Assert.Equal("gongsixinwen", TestDb.Scalar("SELECT dirname FROM typelist WHERE tid=@p0", news));
                // The stored dirpath joins the parent's folder and the child's folder with a
                // slash.
                Assert.Equal(key + "/gongsixinwen", TestDb.Scalar("SELECT dirpath FROM typelist WHERE tid=@p0", news));
                // Once the folder is taken, the same check answers "false".
                Assert.Equal("false", site.Post(A + "Class/TypeSetting.aspx?Action=checkdirname", F("upid", top.ToString(), "topid", top.ToString(), "dirname", "gongsixinwen")).Trim());

                // Style 4 creates a single-page category together with a document that has the
                // same title; its did is kept in the category's linkid.
                int page = AddCategory(site, top, top, 4, key + "page", key + "p");
                Assert.Equal(Convert.ToInt32(TestDb.Scalar("SELECT linkid FROM typelist WHERE tid=@p0", page)), Convert.ToInt32(TestDb.Scalar("SELECT did FROM document WHERE tid=@p0 AND title=@p1", page, key + "page")));
                // Style 3 is a link category; its typeurl becomes the href of its name in the
                // listing.
                int link = AddCategory(site, top, top, 3, key + "link", "", "0", "http://example.com/" + key);
                Assert.Contains("href=\"http://example.com/" + key + "\">" + key + "link<", site.Post(A + "Class/TypeListDP.aspx?mid=0", F("MaxPerPage", "1000", "page_id", "0")));
            }
            finally
            {
                // The news category's name lacks the key, but its dirpath starts with the key
                // folder, so Clean still finds it.
                Clean(site, key);
            }
        }

        [Fact]
        public void CategoryIsEditedAndPassesItsTemplatesToItsChildren()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int top = AddCategory(site, 0, 0, 1, key, key);
                int child = AddCategory(site, top, top, 1, key + "c", key + "c");
                // The edit form is filled with the category's current name.
                Assert.Contains("value=\"" + key + "\"", site.Get(A + "Class/TypeUpdate.aspx?tid=" + top + "&styleid=1&iframename=t0"));
                // beistemplatesedit and editwap are set so the template and WAP fields are pushed
                // down to the child; typepic is posted with a leading "../".
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=update", F("tid", top.ToString(), "topid", "0", "upid", "0", "styleid", "1", "typename", key + "x",
                    "typepic", "../up/" + key + ".jpg", "beedit", "1", "purview", "0,1", "ismenu", "1", "ispart", "1", "pageclass", "1", "pageput", "15", "pagemax", "3",
                    "template", "list2.html", "readtemplate", "read2.html", "filenamestyle", "{tid}_list_{pageid}", "readnamestyle", "{did}", "beistemplatesedit", "1",
                    "waptempalte", "wlist.html", "wapreadtemplate", "wread.html", "wappagemax", "5", "editwap", "1")));
                var me = TestDb.Table("SELECT typename, typepic, template, pageput, waptempalte, purview FROM typelist WHERE tid=@p0", top).Rows[0];
                Assert.Equal(key + "x", me["typename"]);
                // Posted purview "0,1" is expected to be stored as ",1,".
                Assert.Equal(",1,", me["purview"]);
                Assert.Equal("wlist.html", me["waptempalte"]);
                // The leading "../" of the posted picture path is dropped on save.
                Assert.Equal("up/" + key + ".jpg", me["typepic"]);
                Assert.Equal(15, Convert.ToInt32(me["pageput"]));
                var kid = TestDb.Table("SELECT typename, typepic, template, readtemplate, filenamestyle, waptempalte, wappagemax FROM typelist WHERE tid=@p0", child).Rows[0];
                // The child keeps its own name while taking the parent's picture, list template,
                // page-name style and WAP settings.
                Assert.Equal(key + "c", kid["typename"]);
                Assert.Equal("up/" + key + ".jpg", kid["typepic"]);
                Assert.Equal("list2.html", kid["template"]);
                Assert.Equal("{tid}_list_{pageid}", kid["filenamestyle"]);
                Assert.Equal("wlist.html", kid["waptempalte"]);
                Assert.Equal(5, Convert.ToInt32(kid["wappagemax"]));
            }
            finally
            {
                Clean(site, key);
            }
        }

        [Fact]
        public void TemplateFieldsOfTheFormsOpenTheTemplatePickers()
        {
            var site = Admin();
            // Each category and subject form is checked for two picker links: one for the normal
            // template and one for the WAP template.
            foreach (string form in new[] { "Class/TypeAdd.aspx?upid=0&lng=cn&topid=0&styleid=1", "Class/TypeUpdate.aspx?tid=1&styleid=1", "Article/SubjectAdd.aspx?mid=1", "Article/SubjectUpdate.aspx?action=subedit&sid=1&type=edit" })
            {
                string page = site.Get(A + form + "&iframename=t0");
                Assert.Contains("iframe:TemPlateMain.aspx?inputtext=template&filedir=article&iframename='", page);
                Assert.Contains("iframe:TemPlateMain.aspx?inputtext=waptempalte&filedir=article&skindir=wap&iframename='", page);
            }
            // The normal picker for the article folder offers article_list as a selectable entry.
            Assert.Contains("name=\"selectinfoid\" value=\"article_list\"", site.Get(A + "TemPlateMain.aspx?inputtext=template&filedir=article&iframename=t0"));
            // With skindir=wap the picker browses the wap/cn article folder, which the page shows
            // as its current folder.
            Assert.Contains("当前目录：templates/wap/cn/article/", site.Get(A + "TemPlateMain.aspx?inputtext=waptempalte&filedir=article&skindir=wap&iframename=t0"));
            // Forum type and form pages open the mail template picker for the mailcode field
            // instead.
            foreach (string form in new[] { "Bbs/BbsTypeAdd.aspx?type=add", "Bbs/BbsTypeListUpdate.aspx?btid=1&type=edit", "Form/FormAdd.aspx?type=add" })
            {
                Assert.Contains("iframe:MailTemPlateMain.aspx?inputtext=mailcode&styleclass=3&iframename='", site.Get(A + form + "&iframename=t0"));
            }
            Assert.Contains("name=\"selectinfoid\" value=\"forumnew\"", site.Get(A + "MailTemPlateMain.aspx?inputtext=mailcode&styleclass=3&iframename=t0"));
        }

        [Fact]
        public void CategoryContentMovesToAnotherCategory()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int from = AddCategory(site, 0, 0, 1, key + "f", key + "f");
                int to = AddCategory(site, 0, 0, 1, key + "t", key + "t");
                // Both articles are written straight into the source category.
                AddArticle(from, key, "甲");
                AddArticle(from, key, "乙");
                string form = site.Get(A + "Class/TypeShift.aspx?tid=" + from + "&styleid=1&iframename=t0");
                // The move form offers the target category as an option.
                Assert.Contains("<option value=\"" + to + "\">" + key + "t</option>", form);
                // isshift 0 with the target tid moves the content of the source category into it.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=shift", F("tid", from.ToString(), "mid", "1", "lng", "cn", "shifttid", to.ToString(), "isshift", "0")));
                // Both articles now belong to the target and have taken its folder, key+"t", as
                // their filepath.
                Assert.Equal(2L, TestDb.Scalar("SELECT COUNT(*) FROM document WHERE tsn LIKE @p0 AND tid=@p1 AND filepath=@p2", key + "%", to, key + "t"));
            }
            finally
            {
                Clean(site, key);
            }
        }

        [Fact]
        public void CategoryArticlesAreCopiedToAnotherLanguageWithAndWithoutTranslation()
        {
            string key = Key();
            // A language code made of "e" plus six characters of the key, so it does not collide
            // with other runs.
            string lng = "e" + key.Substring(3, 6);
            var site = Admin();
            // The language row is inserted closed (isopen 0) and is opened through the site on the
            // first line of the try block.
            TestDb.Execute("INSERT INTO lng(pid,lng,lngtitle,url,lockin,iswap,isopen,isuptype,ispack,packname) VALUES(99,@p0,@p1,'',1,0,0,0,0,'')", lng, key);
            int lngid = Convert.ToInt32(TestDb.Scalar("SELECT id FROM lng WHERE lng=@p0", lng));
            try
            {
                Ok(site.Post(A + "Language/LanguageSetting.aspx?Action=setting", F("selectinfoid", lngid + ",", "dbname", "isopen", "value", "1")));
                int from = AddCategory(site, 0, 0, 1, key + "f", key + "f");
                // Two target categories in the new language: one receives a plain copy and the
                // other a translated copy.
                int plain = AddCategory(site, 0, 0, 1, key + "p", key + "p", "0", "", lng);
                int english = AddCategory(site, 0, 0, 1, key + "e", key + "e", "0", "", lng);
                int did = AddArticle(from, key, "公司新闻");
                // The article body goes into document_content so the translated copy has content
                // to check.
                TestDb.Execute("INSERT INTO document_content(did,content) VALUES(@p0,'<p>产品中心</p>')", did);
                // The copy form lists the new language, shown by its title, which is the key.
                Assert.Contains("<option value=\"" + lng + "\">" + key + "</option>", site.Get(A + "Class/Synchro.aspx?tid=" + from + "&iframename=t0"));
                // sctypelist answers option tags for the mid 1 categories of the chosen language.
                Assert.Contains("<option value=\"" + english + "\">" + key + "e</option>", site.Get(A + "Class/TypeSetting.aspx?Action=sctypelist&mid=1&lng=" + lng));

                // Without the translate field the copy keeps the Chinese title unchanged.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=synchrosave", F("tid", from.ToString(), "mid", "1", "lng", "cn", "tolng", lng, "totid", plain.ToString())));
                // translate "on" makes the copy carry an English title and body.
                Ok(site.Post(A + "Class/TypeSetting.aspx?Action=synchrosave", F("tid", from.ToString(), "mid", "1", "lng", "cn", "tolng", lng, "totid", english.ToString(), "translate", "on")));
                Assert.Equal("公司新闻", TestDb.Scalar("SELECT title FROM document WHERE tid=@p0 AND lng=@p1", plain, lng));
                Assert.Equal("Company news", TestDb.Scalar("SELECT title FROM document WHERE tid=@p0 AND lng=@p1", english, lng));
                // The exact content expected here has no paragraph tags.
                Assert.Equal("Products center", TestDb.Scalar("SELECT c.content FROM document_content c JOIN document d ON d.did=c.did WHERE d.tid=@p0", english));
            }
            finally
            {
                // The language is removed through the site and then from the table directly; the
                // response of the site call is not checked.
                site.Post(A + "Language/LanguageSetting.aspx?Action=dellng", F("selectinfoid", lngid + ","));
                TestDb.Execute("DELETE FROM lng WHERE lng=@p0", lng);
                Clean(site, key);
            }
        }

        [Fact]
        public void CategoryXmlFileListsThePicturesOfCategorySix()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // Category 6 is expected to exist already; only the article is written here, so
                // Clean leaves the category alone.
                int did = AddArticle(6, key, "图");
                TestDb.Execute("UPDATE document SET pic=@p0 WHERE did=@p1", "up/" + key + ".jpg", did);
                // Generating the XML answers a script alert; the file is then read from the site
                // folder.
                Assert.Contains("alert('已成功生成xml')", site.Get(A + "Class/CreateXml.aspx"));
                string xml = File.ReadAllText(SitePath("swf/images.xml"));
                // The stored relative picture path gets a leading slash in imageUrl.
                Assert.Contains("<menu url=\"/Index.aspx?ac=article&at=list&tid=6\" frame=\"_blank\" imageUrl=\"/up/" + key + ".jpg\"/>", xml);
            }
            finally
            {
                Clean(site, key);
            }
        }

        [Fact]
        public void ModelsAreListedAddedEditedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('ModelListDP.aspx?loadfun=modellist", site.Get(A + "Model/ModelList.aspx?loadfun=modellist"));
                // isalbum 1 is set here so the update below, which omits it, can be seen to clear
                // it.
                Ok(site.Post(A + "Model/ModelSetting.aspx?Action=add", F("modelname", key, "pagemax", "20", "pagesylte", "1", "isalbum", "1")));
                int mid = Convert.ToInt32(TestDb.Scalar("SELECT mid FROM model WHERE modelname=@p0", key));
                // Only lockin, isalbum and the order are filtered; mid descending puts new models
                // first.
                string list = A + "Model/ModelListDP.aspx?loadfun=modellist&isclass=&lockin=2&isbase=&istsn=&isalbum=1&isextid=&issid=&isfgid=&islinkdid=&limitkey=mid&limitclass=desc";
                Assert.True(int.Parse(site.Get(list).Trim()) >= 1);
                Assert.Contains("<td width=\"50%\">" + key + "</td>", site.Post(list, F("MaxPerPage", "20", "page_id", "0")));

                Assert.Contains("value=\"" + key + "\"", site.Get(A + "Model/ModelUpdate.aspx?id=" + mid + "&type=edit&iframename=t0"));
                // The update posts no isalbum, and the model is expected to come back with isalbum
                // 0.
                Ok(site.Post(A + "Model/ModelSetting.aspx?Action=update", F("Id", mid.ToString(), "modelname", key + "x", "pagemax", "10", "pagesylte", "2", "ismessage", "1")));
                Ok(site.Post(A + "Model/ModelSetting.aspx?Action=modelsetting", F("selectinfoid", mid + ",", "dbname", "isclass", "value", "0")));
                // A column name that starts with a digit is refused with "false".
                Assert.Equal("false", site.Post(A + "Model/ModelSetting.aspx?Action=modelsetting", F("selectinfoid", mid + ",", "dbname", "1x", "value", "0")).Trim());
                var row = TestDb.Table("SELECT modelname, isalbum, ismessage, isclass FROM model WHERE mid=@p0", mid).Rows[0];
                Assert.Equal(key + "x", row["modelname"]);
                Assert.Equal(0, Convert.ToInt32(row["isalbum"]));
                Assert.Equal(1, Convert.ToInt32(row["ismessage"]));
                Assert.Equal(0, Convert.ToInt32(row["isclass"]));

                Ok(site.Post(A + "Model/ModelSetting.aspx?Action=delmodel&id=" + mid, F("x", "")));
                // A second delete of the same model answers "false".
                Assert.Equal("false", site.Post(A + "Model/ModelSetting.aspx?Action=delmodel&id=" + mid, F("x", "")).Trim());
            }
            finally
            {
                // The prefix pattern also catches the model after its rename to key+"x".
                TestDb.Execute("DELETE FROM model WHERE modelname LIKE @p0", key + "%");
            }
        }

        [Fact]
        public void ModelFieldsAreAddedAsColumnsEditedSortedAndDeleted()
        {
            string key = Key();
            string column = "f" + key;
            var site = Admin();
            // The model is made before the try block because the finally block needs its mid.
            Ok(site.Post(A + "Model/ModelSetting.aspx?Action=add", F("modelname", key, "pagemax", "20")));
            int mid = Convert.ToInt32(TestDb.Scalar("SELECT mid FROM model WHERE modelname=@p0", key));
            try
            {
                Assert.Contains("loadlist('ModelAttListDP.aspx?loadfun=modelattlist&mid=" + mid, site.Get(A + "Model/ModelAttList.aspx?mid=" + mid + "&loadfun=modelattlist"));
                Assert.Contains("<option value=\"string\">", site.Get(A + "Model/ModelAttrAdd.aspx?mid=" + mid + "&iframename=t0"));
                // The field name check passes while no field has that name.
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?Action=checkattrname", F("attrname", column, "mid", mid.ToString())));
                // Adding a string field of size 250 also adds a column named after it to
                // document_attr.
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?Action=add", F("mid", mid.ToString(), "attrname", column, "inputtype", "string", "typename", "颜色", "attrsize", "250", "isclass", "1")));
                // The same name is now refused by the check.
                Assert.Equal("false", site.Post(A + "Model/ModelAttSetting.aspx?Action=checkattrname", F("attrname", column, "mid", mid.ToString())).Trim());
                // A name with a space and a semicolon is refused, and nothing is stored, as the
                // count of one row below confirms.
                Assert.Equal("false", site.Post(A + "Model/ModelAttSetting.aspx?Action=add", F("mid", mid.ToString(), "attrname", key + " x;", "inputtype", "string", "typename", "坏")).Trim());
                // The new column is looked up in information_schema for the galvatra schema and is
                // expected to be varchar of the posted size.
                Assert.Equal("varchar(250)", TestDb.Scalar("SELECT COLUMN_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA='galvatra' AND TABLE_NAME='document_attr' AND COLUMN_NAME=@p0", column));
                int aid = Convert.ToInt32(TestDb.Scalar("SELECT aid FROM model_att WHERE mid=@p0 AND attrname=@p1", mid, column));
                Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM model_att WHERE mid=@p0", mid));

                string list = A + "Model/ModelAttListDP.aspx?loadfun=modelattlist&mid=" + mid + "&isclass=1&isvalidate=&issearch=";
                // Filtered to isclass=1, the GET count is exactly 1, our single field.
                Assert.Equal("1", site.Get(list).Trim());
                Assert.Contains("name=\"selectinfoid\" value=\"" + aid + "\"", site.Post(list, F("MaxPerPage", "20", "page_id", "0")));
                Assert.Contains("<option selected value=\"string\">", site.Get(A + "Model/ModelAttrEdit.aspx?action=modelattredit&aid=" + aid + "&mid=" + mid + "&iframename=t0"));
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?Action=update", F("aid", aid.ToString(), "typename", "颜色2", "attrvalue", "红|蓝", "isvalidate", "1", "isclass", "1")));
                // attrsort pairs infoid and pid by position, as it does for categories.
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?Action=attrsort", F("infoid", aid.ToString(), "pid", "4")));
                var row = TestDb.Table("SELECT typename, attrvalue, isvalidate, pid FROM model_att WHERE aid=@p0", aid).Rows[0];
                Assert.Equal("颜色2", row["typename"]);
                Assert.Equal("红|蓝", row["attrvalue"]);
                Assert.Equal(4, Convert.ToInt32(row["pid"]));

                // delattr removes the field's model_att row.
                Ok(site.Post(A + "Model/ModelAttSetting.aspx?Action=delattr", F("selectinfoid", aid + ",", "dbname", "", "value", "")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM model_att WHERE aid=@p0", aid));
            }
            finally
            {
                // The row is deleted directly in case delattr was never reached, then the model is
                // removed through the site.
                TestDb.Execute("DELETE FROM model_att WHERE mid=@p0", mid);
                site.Post(A + "Model/ModelSetting.aspx?Action=delmodel&id=" + mid, F("x", ""));
                // The column is dropped only if it still exists, so document_attr is left without
                // it whichever step failed.
                if (Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA='galvatra' AND TABLE_NAME='document_attr' AND COLUMN_NAME=@p0", column)) > 0)
                {
                    TestDb.Execute("ALTER TABLE `document_attr` DROP COLUMN `" + column + "`");
                }
            }
        }

        [Fact]
        public void SitemapsHoldTheSiteCategoriesAndArticles()
        {
            string key = Key();
            var site = Admin();
            try
            {
                int tid = AddCategory(site, 0, 0, 1, key, key);
                int did = AddArticle(tid, key, "文");
                // The Google and Baidu pages differ by the sitemaptype radio value that each one
                // posts.
                Assert.Contains("name=\"sitemaptype\" value=\"google\"", site.Get(A + "Create/CreateSeo.aspx?loadfun=seocreate"));
                Assert.Contains("name=\"sitemaptype\" value=\"baidu\"", site.Get(A + "Create/CreateBDSeo.aspx?loadfun=seobaiducreate"));
                Ok(site.Post(A + "Create/SeoSetting.aspx?Action=seosave", F("sitemaptype", "google", "changefreq", "weekly", "priority", "0.5", "linknum", "1000")));
                Ok(site.Post(A + "Create/SeoSetting.aspx?Action=seosave", F("sitemaptype", "baidu", "changefreq", "daily", "priority", "0.8", "linknum", "1000")));
                // Both files are parsed as XML, and their whole text has to contain the category
                // list URL and the article read URL.
                foreach (string file in new[] { "html/googlesitemap.xml", "html/sitemap.xml" })
                {
                    var xml = new XmlDocument();
                    xml.Load(SitePath(file));
                    string text = xml.DocumentElement.InnerText;
                    Assert.Contains("/Index.aspx?ac=article&at=list&tid=" + tid, text);
                    Assert.Contains("/Index.aspx?ac=article&at=read&did=" + did, text);
                }
                // The Google sitemap's root is in the sitemap 0.9 namespace, while the Baidu root
                // has no namespace.
                Assert.Equal("http://www.google.com/schemas/sitemap/0.9", ReadRoot("html/googlesitemap.xml"));
                Assert.Equal("", ReadRoot("html/sitemap.xml"));
            }
            finally
            {
                Clean(site, key);
            }
        }

        // Adds a category through TypeSetting as the add form posts it; returns its tid.
        private static int AddCategory(SiteClient site, int upid, int topid, int styleid, string typename, string dirname, string isdirname = "0", string typeurl = "", string lng = "cn")
        {
            // Everything except the arguments is fixed: model 1, visible, listed in the menu, 20
            // per page and the default templates and name styles.
            Ok(site.Post(A + "Class/TypeSetting.aspx?Action=add", F("lng", lng, "upid", upid.ToString(), "topid", topid.ToString(), "styleid", styleid.ToString(), "mid", "1",
                "typename", typename, "dirname", dirname, "isdirname", isdirname, "typeurl", typeurl, "purview", "0", "isclass", "1", "ismenu", "1", "ispart", "1",
                "pageclass", "1", "pageput", "20", "template", "list.html", "readtemplate", "read.html", "filenamestyle", "{tid}_{pageid}", "readnamestyle", "{did}")));
            // MAX picks the newest tid when an earlier run left a category with the same name
            // under the same parent.
            return Convert.ToInt32(TestDb.Scalar("SELECT MAX(tid) FROM typelist WHERE typename=@p0 AND upid=@p1", typename, upid));
        }

        // An article of the category (as the article module saves one), its tsn starting with key.
        private static int AddArticle(int tid, string key, string title)
        {
            // The title argument fills both title and longtitle; the article is given pid 50 and
            // purview ",0,".
            TestDb.Execute("INSERT INTO document(lng,pid,mid,aid,tid,extid,sid,fgid,linkdid,isclass,islink,ishtml,ismess,isorder,ktid,purview,istemplates,isbase,tsn,title,longtitle,summary,keywords,description,tags,pic,addtime,uptime,filepath)"
                + " VALUES('cn',50,1,1,@p0,'0',0,0,'',1,0,1,0,0,0,',0,',0,0,@p1,@p2,@p2,'','','','','',NOW(),NOW(),'')", tid, key + Guid.NewGuid().ToString("N").Substring(0, 6), title);
            // Returns the highest did among the documents whose tsn starts with key.
            return Convert.ToInt32(TestDb.Scalar("SELECT MAX(did) FROM document WHERE tsn LIKE @p0", key + "%"));
        }

        // Deletes the categories whose name or folder starts with key through the site (with their
        // articles), then the articles whose tsn starts with key.
        private static void Clean(SiteClient site, string key)
        {
            // Matches on name or folder path, so children named without the key are still found
            // through their parent's folder.
            foreach (System.Data.DataRow r in TestDb.Table("SELECT tid FROM typelist WHERE typename LIKE @p0 OR dirpath LIKE @p0", key + "%").Rows)
            {
                // Responses are ignored, since children deleted together with their parent answer
                // "false" when they are reached.
                site.Post(A + "Class/TypeSetting.aspx?Action=deltype&tid=" + r["tid"], F("x", ""));
            }
            // Content goes first because its subquery finds its rows through the documents that
            // are deleted next.
            TestDb.Execute("DELETE FROM document_content WHERE did IN (SELECT did FROM document WHERE tsn LIKE @p0)", key + "%");
            TestDb.Execute("DELETE FROM document WHERE tsn LIKE @p0", key + "%");
        }

        private static string ReadRoot(string file)
        {
            var xml = new XmlDocument();
            xml.Load(SitePath(file));
            // Returns the root element's namespace URI, which is "" when the root has none.
            return xml.DocumentElement.NamespaceURI;
        }

        private static string SitePath(string file)
        {
            // Goes three folders up from the test output folder to reach the site folder that
            // holds the generated files.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../site/" + file);
        }
    }
}
