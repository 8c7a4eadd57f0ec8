/*
 * Tests the GALVATRA.BLL business classes and UrlLinkHelp against rows inserted into the galvatra
 * database, and checks that the README's GALVATRA.BLL example still compiles. Each database test
 * calls Cleanup first, so rows left by an earlier failed run cannot skew it, and again in finally.
 * The assertions run inside WebHost.Run. The new row ids reach that code only through the string
 * array passed to Run, which the lambda parses back. Business-object caches are cleared before
 * their first read, so the inserted rows are seen, and again at the end, so later tests see no
 * libtest rows.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using GALVATRA.BLL;
using GALVATRA.Config;
using GALVATRA.Tests;
using Xunit;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>
    /// GALVATRA.BLL against rows set up here in the galvatra database (language "libtest", names
    /// starting with "libtest") and removed again; links follow the seeded settings (home_lng cn,
    /// is_html 0, is_rewrite 0, file_htmldir html/).
    /// </summary>
    public class BllTests
    {
        [Fact]
        public void DocumentsCategoriesSettingsTextsModelsFilesTopicsAndLinks()
        {
            Cleanup();
            try
            {
                // News tops a small tree. Company and Link sit directly under it (topid and upid
                // both News), and Sub sits under Company with topid still News. Link has pid 2 and
                // a typeurl, which the tree below gives back as its glink.
                int news = TestDb.Insert("INSERT INTO typelist (pid, mid, topid, upid, lng, typename, styleid) VALUES (1, 1, 0, 0, 'libtest', 'LT News', 1)");
                int company = TestDb.Insert("INSERT INTO typelist (pid, mid, topid, upid, lng, typename, styleid) VALUES (1, 1, @p0, @p0, 'libtest', 'LT Company', 2)", news);
                int sub = TestDb.Insert("INSERT INTO typelist (pid, mid, topid, upid, lng, typename, styleid) VALUES (1, 1, @p0, @p1, 'libtest', 'LT Sub', 2)", news, company);
                int link = TestDb.Insert("INSERT INTO typelist (pid, mid, topid, upid, lng, typename, styleid, typeurl) VALUES (2, 1, @p0, @p0, 'libtest', 'LT Link', 3, 'http://example.invalid/x')", news);
                // One document per category lets the GetTopListByDocument checks tell a category
                // alone from a category with its subcategories. d1 also carries the linkdid and
                // filepath read back later.
                int d1 = TestDb.Insert("INSERT INTO document (lng, tid, title, linkdid, filepath) VALUES ('libtest', @p0, 'LT one', '7,8', 'news')", news);
                int d2 = TestDb.Insert("INSERT INTO document (lng, tid, title) VALUES ('libtest', @p0, 'LT two')", company);
                int d3 = TestDb.Insert("INSERT INTO document (lng, tid, title) VALUES ('libtest', @p0, 'LT three')", sub);
                TestDb.Execute("INSERT INTO config (valname, value, bottonname, groupid) VALUES ('libtest_flag', '1', '0|off,1|on', 99)");
                // The same key exists in two languages, so GetLangStr must choose by language.
                // Exists is then asked about cn, which has no such row.
                TestDb.Execute("INSERT INTO lngpack (lng, keycode, langstr) VALUES ('libtest-en', 'libtest_home', 'LT home (en)'), ('libtest', 'libtest_home', 'LT home')");
                int mid = TestDb.Insert("INSERT INTO model (lng, modelname) VALUES ('libtest', 'LT model')");
                TestDb.Execute("INSERT INTO filename (filename, filepath, filesize) VALUES ('libtest-logo.png', '/upload/', 12.5)");
                int sid = TestDb.Insert("INSERT INTO subjectlist (lng, subjectname, dirname) VALUES ('libtest', 'LT topic', 'lttopic')");

                WebHost.Run(a =>
                {
                    // The order follows the array passed to Run: News, Company, Sub, Link, the
                    // three documents, then id[7] is the model and id[8] the topic.
                    int[] id = a.Select(int.Parse).ToArray();
                    int news_ = id[0], company_ = id[1], sub_ = id[2], link_ = id[3], d1_ = id[4], d2_ = id[5], d3_ = id[6];

                    var documents = new documentBIZ();
                    Assert.Equal("LT one", documents.GetModel(d1_).title);
                    // A missing document gives null here, while a missing category name below
                    // gives an empty string.
                    Assert.Null(documents.GetModel(int.MaxValue));
                    Assert.Equal("7,8", documents.GetLinkDid(d1_));
                    // With the last argument 0, only News's own document comes back. With 1, the
                    // documents of Company and Sub come back too, sorted before comparing because
                    // their order is not asserted. The first argument caps the count, so 2 cuts
                    // the three matches to two.
                    Assert.Equal(new long[] { d1_ }, documents.GetTopListByDocument(6, news_, 0).Select(d => d.did));
                    Assert.Equal(new long[] { d1_, d2_, d3_ }, documents.GetTopListByDocument(6, news_, 1, "did", "tid").Select(d => d.did).OrderBy(d => d));
                    Assert.Equal(2, documents.GetTopListByDocument(2, news_, 1).Count);

                    var types = new typelistBIZ();
                    types.ClearCache();
                    Assert.Equal("LT Company", types.GetName(company_));
                    Assert.Equal("", types.GetName(int.MaxValue));
                    // The true flag puts the category itself first, false lists only its
                    // descendants, and Sub, with none, gives an empty string. Sub is listed right
                    // after its parent Company and before Link.
                    Assert.Equal(news_ + "," + company_ + "," + sub_ + "," + link_, types.GetChildStr(news_, true));
                    Assert.Equal(company_ + "," + sub_ + "," + link_, types.GetChildStr(news_, false));
                    Assert.Equal("", types.GetChildStr(sub_, false));
                    // the tree is read in the back office's language, kept in the admin cookie
                    PageRequest.Begin();
                    try
                    {
                        // PageRequest.Begin gave the code a current request, so an admin cookie,
                        // here with no values, can be added to it before the language is set.
                        HttpContext.Current.Request.Cookies.Add(new HttpCookie(BaseConfigs.CookieKey("Admin")));
                        BIZUtils.Lng = "libtest";
                        var tree = types.GetList("", "", 0);
                        // The level prefix is empty at the top, '├─' one level down, and a
                        // full-width space before it two levels down. Company's glink is a dynamic
                        // list link under /html/libtest/, Link's is its own typeurl, and styleid 2
                        // is shown by its style name.
                        Assert.Equal(new[] { "LT News", "├─LT Company", "　├─LT Sub", "├─LT Link" }, tree.Select(v => v.level + v.typename));
                        Assert.Equal("/html/libtest/Index.aspx?ac=article&at=list&tid=" + company_, tree[1].glink);
                        Assert.Equal("http://example.invalid/x", tree[3].glink);
                        Assert.Equal("封面栏目", tree[1].stylename);
                    }
                    finally
                    {
                        PageRequest.End();
                    }

                    var config = new configBIZ();
                    config.ClearCache();
                    // Value 1 is mapped through the bottonname list '0|off,1|on' to 'on', and an
                    // unknown name gives an empty string.
                    Assert.Equal("1", config.GetValName("libtest_flag"));
                    Assert.Equal("on", config.GetTextName("libtest_flag", ""));
                    Assert.Equal("", config.GetValName("libtest_none"));
                    Assert.True(config.UpdateconfigInfo("0", "libtest_flag"));
                    // Cleared again after the update so the next read fetches the value 0 from the
                    // database rather than a cached one.
                    config.ClearCache();
                    Assert.Equal("off", config.GetTextName("libtest_flag", ""));

                    var texts = new lngpackBIZ();
                    texts.ClearCache();
                    Assert.Equal("LT home", texts.GetLangStr("libtest", "libtest_home"));
                    Assert.True(texts.Exists("libtest_home", "libtest"));
                    Assert.False(texts.Exists("libtest_home", "cn"));

                    var models = new modelBIZ();
                    models.ClearCache();
                    Assert.Equal("LT model", models.GetModel(id[7]).modelname);
                    // A file row is found by its file name; a name with no row gives null.
                    Assert.Equal("/upload/", new filenameBIZ().GetModel("libtest-logo.png").filepath);
                    Assert.Null(new filenameBIZ().GetModel("libtest-none.png"));
                    var topics = new subjectlistBIZ();
                    topics.ClearCache();
                    Assert.Equal("LT topic", topics.GetModel(id[8]).subjectname);

                    // With the seeded home language cn, the home link is the bare /Index.aspx, and
                    // another language gets its own folder under html/. With is_html and
                    // is_rewrite both 0, each list, read and paging link is a dynamic Index.aspx
                    // query.
                    Assert.Equal("/Index.aspx", UrlLinkHelp.GetHomeLink("cn"));
                    Assert.Equal("/html/en/Index.aspx", UrlLinkHelp.GetHomeLink("en"));
                    Assert.Equal("/Index.aspx?ac=article&at=list&tid=" + company_, UrlLinkHelp.GetArticleListLink("article", "cn", company_, ""));
                    Assert.Equal("/Index.aspx?ac=article&at=read&did=" + d1_, UrlLinkHelp.GetArticleReadLink("article", "cn", d1_));
                    Assert.Equal("/Index.aspx?ac=special&at=list&sid=" + id[8], UrlLinkHelp.GetSpecialListLink("special", "cn", id[8]));
                    Assert.Equal("/Index.aspx?ac=forum&at=list&tid=3&page=2", UrlLinkHelp.GetListPageLink("forum", "list", 3, "cn", 2));

                    // The host's caches still hold libtest rows that Cleanup is about to delete.
                    types.ClearCache();
                    config.ClearCache();
                    texts.ClearCache();
                    models.ClearCache();
                    topics.ClearCache();
                }, new[] { news, company, sub, link, d1, d2, d3, mid, sid }.Select(i => i.ToString()).ToArray());
            }
            finally
            {
                Cleanup();
            }
        }

        /// <summary>
        /// With is_html switched to 1, a read link points at the document's static file: its
        /// filepath 'news', then the id and .html, with /wap/ in front for the wap link. A document
        /// that does not exist gives an empty link.
        /// </summary>
        [Fact]
        public void StaticReadLinksPointAtTheDocumentsFile()
        {
            Cleanup();
            int d = TestDb.Insert("INSERT INTO document (lng, tid, title, filepath) VALUES ('libtest', 1, 'LT static', 'news')");
            // Changed in the database before the host reads it, and read only after the host's
            // config cache is cleared. The finally block writes 0 back and clears that cache
            // again, so other tests get dynamic links.
            TestDb.Execute("UPDATE config SET value='1' WHERE valname='is_html'");
            try
            {
                WebHost.Run(a =>
                {
                    new configBIZ().ClearCache();
                    Assert.Equal("/news/" + a[0] + ".html", UrlLinkHelp.GetArticleReadLink("article", "cn", a[0]));
                    Assert.Equal("/wap/news/" + a[0] + ".html", UrlLinkHelp.GetWapArticleReadLink("article", "cn", a[0]));
                    Assert.Equal("", UrlLinkHelp.GetArticleReadLink("article", "cn", int.MaxValue));
                }, d.ToString());
            }
            finally
            {
                TestDb.Execute("UPDATE config SET value='0' WHERE valname='is_html'");
                WebHost.Run(() => new configBIZ().ClearCache());
                Cleanup();
            }
        }

        [Fact]
        public void ReadmeExampleCompilesAsWritten()
        {
            string readme = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../README.md"));
            // Takes the first csharp code block after the bold GALVATRA.BLL marker in README.md,
            // three folders above the test output. Its using lines go to the top and the rest
            // becomes the body of Example.Run.
            string[] lines = Regex.Match(readme, @"\*\*GALVATRA\.BLL\*\*[\s\S]*?```csharp\n([\s\S]*?)```").Groups[1].Value.Split('\n');
            string source = string.Join("\n", lines.Where(l => l.StartsWith("using ")))
                + "\nclass Example { void Run() {\n" + string.Join("\n", lines.Where(l => !l.StartsWith("using "))) + "\n} }";
            // References the GALVATRA BLL, Entity and Config, PWMIS and RALDENO assemblies beside
            // the tests, plus System and System.Web. Only errors fail the test; warnings are
            // dropped.
            string[] references = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                .Where(f => Regex.IsMatch(Path.GetFileName(f), "^(GALVATRA\\.(BLL|Entity|Config)|PWMIS|RALDENO)")).Concat(new[] { "System.dll", "System.Web.dll" }).ToArray();
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(references), source);
            Assert.Empty(results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ErrorText));
        }

        /// <summary>
        /// Deletes every row these tests insert, matched by the libtest language or names. Deleting
        /// rows that are not there does nothing, so it can run both before and after a test.
        /// </summary>
        private static void Cleanup()
        {
            TestDb.Execute("DELETE FROM document WHERE lng = 'libtest'");
            TestDb.Execute("DELETE FROM typelist WHERE lng = 'libtest'");
            TestDb.Execute("DELETE FROM config WHERE valname = 'libtest_flag'");
            TestDb.Execute("DELETE FROM lngpack WHERE lng IN ('libtest', 'libtest-en')");
            TestDb.Execute("DELETE FROM model WHERE lng = 'libtest'");
            TestDb.Execute("DELETE FROM filename WHERE filename = 'libtest-logo.png'");
            TestDb.Execute("DELETE FROM subjectlist WHERE lng = 'libtest'");
        }
    }
}
