/*
 * Tests the WAP pages, the Common handlers, the static home page, the error page and the licence
 * page by sending HTTP requests to the running site. They use the rows that WapCommonData inserts.
 * xunit builds that fixture once for the whole class: its constructor inserts the rows and clears
 * the cache, and its Dispose deletes them again. Each test that changes a shared setting (a config
 * key or a board flag) puts it back in a finally block, so a failed assertion cannot leave later
 * tests running against a changed site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The WAP site, the Common/* handlers, the static home page, the error and licence pages,
    /// over HTTP against the started site, on the rows that WapCommonData puts in (ids 95001 to 95003).
    /// </summary>
    public class WapCommonTests : IClassFixture<WapCommonData>
    {
        /// <summary>
        /// The fixture gives category 95001 three documents with pageput 2. They therefore span two
        /// pages: the first page holds 95001 and 95002, and the second holds 95003.
        /// </summary>
        [Fact]
        public void WapHomeCategoryListWithPagerAndArticlePage()
        {
            var site = new SiteClient();
            string home = site.Get("wap/");
            // Both categories appear on the WAP home, including 95002, which is a sub-category
            // (upid 95001). They are joined by a bar in a single run of markup.
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=list&tid=95001\">W5手机新闻</a> | <a href=\"/wap/Index.aspx?ac=article&at=list&tid=95002\">W5子栏目</a>", home);

            string list = site.Get("wap/Index.aspx?ac=article&at=list&tid=95001");
            Assert.Contains("<title>W5手机新闻 - 加尔瓦特拉企业网站</title>", list);
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=95001\">W5第一篇</a>", list);
            Assert.DoesNotContain("W5第三篇", list);
            // The pager reads 1/2 because three documents at two per page round up to two pages.
            Assert.Contains("1/2 <span class=\"next\"><a class=\"#\" href=\"javascript:toURL('page','2')\">", list);
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=95003\">W5第三篇</a>", site.Get("wap/Index.aspx?ac=article&at=list&tid=95001&page=2"));

            // The middle document is read so that its page links both neighbours, 95001 on one
            // side and 95003 on the other.
            string read = site.Get("wap/Index.aspx?ac=article&at=read&did=95002");
            Assert.Contains("<h1>W5第二篇</h1>", read);
            Assert.Contains("<p>W5正文二</p>", read);
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=95001\">W5第一篇</a>", read);
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=95003\">W5第三篇</a>", read);
        }

        [Fact]
        public void WapForumListsPostsAndSearchesMessages()
        {
            var site = new SiteClient();
            string page = site.Get("wap/Index.aspx?ac=forum&at=list&btid=95001");
            Assert.Contains("<h3>W5第一条留言</h3>", page);
            Assert.Contains("action=\"/wap/Index.aspx?ac=forum&at=save&btid=95001\"", page);

            // The form sends both username and bbsusername along with the language.
            var post = new Dictionary<string, string> { { "lng", "cn" }, { "title", "W5新留言" }, { "username", "W5访客" }, { "bbsusername", "W5访客" }, { "content", "W5新内容" } };
            Assert.Contains("<h2>留言提交成功，请等待审核</h2>", site.Post("wap/Index.aspx?ac=forum&at=save&btid=95001", post));
            // The saved row is checked directly in the database, not only through the confirmation
            // page.
            Assert.Equal("W5新内容", TestDb.Scalar("SELECT content FROM bbs WHERE btid=95001 AND title='W5新留言'"));

            // The search POST is expected to end on the board's list address with a keyword
            // parameter, as LastUrl shows.
            page = site.Post("wap/Index.aspx?ac=forum&at=search&btid=95001", new Dictionary<string, string> { { "lng", "cn" }, { "keyword", "W5新" } });
            Assert.Contains("/wap/Index.aspx?ac=forum&at=list&btid=95001&keyword=", site.LastUrl);
            Assert.Contains("<h3>W5新留言</h3>", page);
            // Only messages matching the keyword are listed, so the fixture's own message has to
            // drop out.
            Assert.DoesNotContain("W5第一条留言", page);
        }

        [Fact]
        public void WapSearchLandsOnTheResultsOrSaysNothingFound()
        {
            var site = new SiteClient();
            // Model 1 is the mid that every fixture document carries. The search must land on the
            // results page and list only the matching document.
            string page = site.Post("wap/Index.aspx?ac=search&at=list", new Dictionary<string, string> { { "mid", "1" }, { "keyword", "W5第二" } });
            Assert.Contains("/wap/Index.aspx?ac=search&at=result", site.LastUrl);
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=95002\">W5第二篇</a>", page);
            Assert.DoesNotContain("W5第一篇", page);
            // A keyword that matches nothing gives the not-found heading instead of a list.
            page = site.Post("wap/Index.aspx?ac=search&at=list", new Dictionary<string, string> { { "mid", "1" }, { "keyword", "W5没有的词" } });
            Assert.Contains("<h2>没有找到相关内容</h2>", page);
        }

        [Fact]
        public void WapShareShowsWhatShareAspxStoredAndTheSiteMapListsTheCategories()
        {
            var site = new SiteClient();
            // Before anything has been shared, the share content page shows its empty message.
            Assert.Contains("<p>没有要分享的内容</p>", site.Get("wap/Index.aspx?ac=public&at=share_cont"));
            // the read page's share link: Share.aspx keeps the title and the whole address, then the share page
            string read = site.Get("wap/Index.aspx?ac=article&at=read&did=95002");
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=public&at=share_cont\" title=\"W5第二篇\" onclick=\"var a = this; fetch('/Common/Share.aspx?method=submit1&newsName=' + encodeURIComponent(a.title) + '&shareUrl=' + encodeURIComponent(location.href)", read);
            string url = SiteClient.BaseUrl + "wap/Index.aspx?ac=article&at=read&did=95002";
            // This repeats by hand what the read page's onclick does: it sends the escaped title
            // and the full absolute address. The same client then reads the share page.
            site.Get("Common/Share.aspx?method=submit1&newsName=" + Uri.EscapeDataString("W5第二篇") + "&shareUrl=" + Uri.EscapeDataString(url));
            string page = site.Get("wap/Index.aspx?ac=public&at=share_cont");
            Assert.Contains("<p>W5第二篇</p>", page);
            // The stored address comes back unchanged as the link target.
            Assert.Contains("<a href=\"" + url + "\">", page);
            Assert.Contains("<h2>分享本站</h2>", site.Get("wap/Index.aspx?ac=public&at=share"));

            // The map page lists the top category, and the map_cont page lists the sub-category.
            Assert.Contains("<li><a href=\"/wap/Index.aspx?ac=article&at=list&tid=95001\">W5手机新闻</a></li>", site.Get("wap/Index.aspx?ac=public&at=map"));
            Assert.Contains("<li><a href=\"/wap/Index.aspx?ac=article&at=list&tid=95002\">W5子栏目</a></li>", site.Get("wap/Index.aspx?ac=public&at=map_cont"));
        }

        [Fact]
        public void WithWapSwitchedOffTheWapPagesSendTheVisitorToTheSite()
        {
            // With is_wap at 0, WAP requests must be redirected. The finally block restores 1 even
            // when an assertion fails.
            SetConfig("is_wap", "0");
            try
            {
                // Raw is used here because it exposes the status and the Location header of the
                // 302 response.
                var response = Raw("wap/Index.aspx?ac=article&at=list&tid=95001");
                Assert.Equal(HttpStatusCode.Found, response.Status);
                Assert.Equal("http://127.0.0.1:8080/", response.Location);
            }
            finally
            {
                SetConfig("is_wap", "1");
            }
        }

        [Fact]
        public void VisitorCounterRaisesTheTotalAndTodaysCount()
        {
            // The expected day count depends on whether the stored day row is today's. If the row
            // is dated today with DayCount 5, one hit should give 6. If it is dated an earlier
            // day, the count is expected to restart, so the base is 0 and the result 1.
            int total = Convert.ToInt32(TestDb.Scalar("SELECT GALVATRACount FROM webcount"));
            var day = TestDb.Table("SELECT * FROM day_count").Rows[0];
            DateTime now = DateTime.Now;
            bool today = Convert.ToInt32(day["GALVATRAYear"]) == now.Year && Convert.ToInt32(day["GALVATRAMonth"]) == now.Month && Convert.ToInt32(day["GALVATRADay"]) == now.Day;
            int daycount = today ? Convert.ToInt32(day["DayCount"]) : 0;

            // Count.aspx answers with a script that writes the new total, one more than before.
            Assert.Equal("document.write('" + (total + 1) + "');", new SiteClient().Get("Common/Count.aspx"));
            Assert.Equal(total + 1, Convert.ToInt32(TestDb.Scalar("SELECT GALVATRACount FROM webcount")));
            day = TestDb.Table("SELECT * FROM day_count").Rows[0];
            Assert.Equal(daycount + 1, Convert.ToInt32(day["DayCount"]));
            // The day fields of the row must now name today.
            Assert.Equal(now.Day, Convert.ToInt32(day["GALVATRADay"]));
        }

        [Fact]
        public void EachViewOfAReadPageCountsAHitAndShowsTheCount()
        {
            // The same check runs on the desktop read page and on the WAP read page, against the
            // same document.
            var site = new SiteClient();
            foreach (string read in new[] { "Index.aspx?ac=article&at=read&did=95001", "wap/Index.aspx?ac=article&at=read&did=95001" })
            {
                // The click count is read again on each pass because the previous pass raised it.
                // The fixture's 7 makes the first pass expect 8.
                long before = Convert.ToInt64(TestDb.Scalar("SELECT click FROM document WHERE did=95001"));
                string page = site.Get(read);
                // the page's two scripts, in their order: the hit, then the count
                site.Get(Regex.Match(page, "src=\"/([^\"]*at=readpuv&did=95001)\"").Groups[1].Value);
                Assert.Equal("document.write('" + (before + 1) + "')", site.Get(Regex.Match(page, "src=\"/(Common/Hits.aspx\\?ac=article&at=read&did=95001)\"").Groups[1].Value));
            }
        }

        [Fact]
        public void WithRewriteOnTheWapLinksAreRewrittenAndResolve()
        {
            // With is_rewrite at 1, WAP links take the form wap/article_list_<tid>.html and must
            // resolve to the same pages as the query-string form. The finally block switches the
            // setting off again.
            SetConfig("is_rewrite", "1");
            try
            {
                var site = new SiteClient();
                Assert.Contains("href=\"/wap/article_list_95001.html\"", site.Get("wap/Index.html"));
                string list = site.Get("wap/article_list_95001.html");
                Assert.Contains("<title>W5手机新闻 - 加尔瓦特拉企业网站</title>", list);
                Assert.Contains("href=\"/wap/article_read_95001.html\"", list);
                Assert.Contains("<h1>W5第一篇</h1>", site.Get("wap/article_read_95001.html"));
                // The board list also resolves through its rewritten name.
                Assert.Contains("W5第一条留言", site.Get("wap/forum_list_95001.html"));
            }
            finally
            {
                SetConfig("is_rewrite", "0");
            }
        }

        [Fact]
        public void JumpRedirectsToItsTarget()
        {
            // Jump.aspx takes the whole escaped target as its query string. A target on the site's
            // own host comes back as a 302 to exactly that target.
            var response = Raw("Common/Jump.aspx?" + Uri.EscapeDataString("http://127.0.0.1:8080/wap/Index.aspx?ac=article&at=list&tid=95001"));
            Assert.Equal(HttpStatusCode.Found, response.Status);
            Assert.Equal("http://127.0.0.1:8080/wap/Index.aspx?ac=article&at=list&tid=95001", response.Location);
            // A target on another host is expected to send the visitor to the site root instead.
            Assert.Equal("/", Raw("Common/Jump.aspx?" + Uri.EscapeDataString("http://example.com/")).Location);
        }

        [Fact]
        public void CaptchaPagesReturnGifImages()
        {
            var site = new SiteClient();
            // Both captcha handlers must answer with the image/gif content type.
            Assert.Equal("image/gif", site.GetImage("Common/Code.aspx", "wap/"));
            Assert.Equal("image/gif", site.GetImage("Common/VerifyCode.aspx", "wap/"));
            // Two separate requests for a code image must give different bytes, because each
            // request draws a new code.
            byte[] first = Raw("Common/Code.aspx").Bytes, second = Raw("Common/Code.aspx").Bytes;
            Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(first, 0, 4));
            // Bytes 6 and 7 of a GIF header hold the logical screen width as little-endian, so the
            // image must be 70 pixels wide.
            Assert.Equal(70, BitConverter.ToUInt16(first, 6));
            Assert.NotEqual(first, second);
            // a board that asks for the code refuses a wrong one from the session of VerifyCode.aspx
            TestDb.Execute("UPDATE bbs_typelist SET isseccode=1 WHERE btid=95001");
            ClearCache();
            try
            {
                string page = site.Post("wap/Index.aspx?ac=forum&at=save&btid=95001", new Dictionary<string, string> { { "lng", "cn" }, { "title", "W5无码" }, { "content", "W5" }, { "seccode", "zzzz" } });
                Assert.Contains("验证码错误", page);
            }
            finally
            {
                // Turning the flag off again in finally keeps the other forum tests free of the
                // code check.
                TestDb.Execute("UPDATE bbs_typelist SET isseccode=0 WHERE btid=95001");
                ClearCache();
            }
        }

        [Fact]
        public void WapNewsListsACategoryNewestFirstAsJson()
        {
            // With pagemax 2 and newest first, page 1 holds 95003 and then 95002, and 95001 falls
            // to page 2. Each entry lists link, then datetime, then name.
            string json = new SiteClient().Get("Common/WapNews.aspx?method=mobilelist01json&pageno=1&pagemax=2&categoryId=95001&Lngs=cn");
            Assert.StartsWith("[{\"link\":\"/wap/Index.aspx?ac=article&at=read&did=95003\",\"datetime\":", json);
            Assert.Contains("\"name\":\"W5第二篇\"}]", json);
            Assert.DoesNotContain("W5第一篇", json);
        }

        [Fact]
        public void ClearingTheCacheWritesTheStaticHomePageThatTheSiteServes()
        {
            // Site is the site's folder, and index.html there is the static home page.
            string file = Path.Combine(Site, "index.html");
            foreach (string type in new[] { "1", "3" })
            {
                // The old text is written again before each clear type, so each type must rewrite
                // the file by itself.
                File.WriteAllText(file, "W5 old home page");
                var admin = Admin();
                // Both cleartype 1 and cleartype 3 must answer true and regenerate the home page.
                Assert.Equal("true", admin.Get("adminsoft/Setting.aspx?Action=clearcache&cleartype=" + type));
                Assert.Contains("W5手机新闻", File.ReadAllText(file));
            }
            // The root address then serves the regenerated file.
            string home = new SiteClient().Get("");
            Assert.Contains("W5手机新闻", home);
            Assert.Contains("Powered By Sample Network Studio", home);
        }

        [Fact]
        public void TheTimerStartedWithTheApplicationRewritesTheStaticHomePage()
        {
            string file = Path.Combine(Site, "index.html");
            // The stale text is written before the restart so the test can see when the
            // application's timer has replaced it.
            File.WriteAllText(file, "W5 old home page");
            Restart();
            // A first request starts the restarted application, and with it the timer.
            new SiteClient().Get("ASPX/Error.aspx");
            // The loop polls every 500 ms, giving up after 60 tries, about 30 seconds.
            for (int i = 0; i < 60 && File.ReadAllText(file).Contains("W5 old"); i++)
                System.Threading.Thread.Sleep(500);
            Assert.Contains("W5手机新闻", File.ReadAllText(file));
        }

        [Fact]
        public void ErrorsEndOnTheErrorPageAndACodeImageWithoutReferrerOnItsNotice()
        {
            // Jump.aspx with no target redirects to the error page. A following client lands on
            // the page that shows the error heading.
            var response = Raw("Common/Jump.aspx");
            Assert.Equal(HttpStatusCode.Found, response.Status);
            Assert.Contains("/ASPX/Error.aspx", response.Location);
            Assert.Contains("<h3>抱歉，页面出错了</h3>", new SiteClient().Get("Common/Jump.aspx"));
            // A code-image request that carries no referrer gets a text notice in place of an
            // image.
            Assert.Contains("请从本站页面访问此地址", new SiteClient().Get("Common/ybbwebrandomcode_web.ashx"));
        }

        [Fact]
        public void LicencePageShowsTheRegistrationFormAndTheRequestIsRefused()
        {
            // The licence file is read first so the test can show that the refused request leaves
            // it unchanged.
            string licence = File.ReadAllText(Path.Combine(Site, "config/licence.config"));
            var site = new SiteClient();
            string page = site.Get("ASPX/licence.aspx");
            Assert.Contains("name=\"txtUserName\"", page);
            Assert.Contains("name=\"txtDomainName\"", page);
            // The machine code is four groups of four uppercase hex digits joined by hyphens. It
            // is taken from the form so the post sends back the value the page offered.
            string machine = Regex.Match(page, "value=\"([0-9A-F]{4}(-[0-9A-F]{4}){3})\" name=\"txtMachineCode\"").Groups[1].Value;
            Assert.NotEqual("", machine);

            page = site.PostBack("ASPX/licence.aspx", new Dictionary<string, string> { { "txtUserName", "W5用户" }, { "txtDomainName", "127.0.0.1" }, { "txtMachineCode", machine }, { "Button1", "获取授权" } });
            Assert.Contains("<h3>错误提示</h3>", page);
            Assert.Contains("如有疑问请联系", page);
            Assert.Equal(licence, File.ReadAllText(Path.Combine(Site, "config/licence.config")));
        }
    }

    /// <summary>
    /// The rows the WAP and handler tests read: a WAP category of three dated documents two to a
    /// page (the first clicked 7 times) with a WAP sub-category, and a board with one message;
    /// removed again, with what the tests posted, at the end.
    /// </summary>
    public class WapCommonData : IDisposable
    {
        public WapCommonData()
        {
            // Rows left by an earlier run with the same fixed ids are removed before inserting.
            Remove();
            // Both categories are WAP categories (iswap 1). 95002 hangs under 95001 through upid,
            // and pageput 2 sets two documents per page.
            TestDb.Execute(@"INSERT INTO typelist (tid, pid, mid, topid, upid, lng, typename, purview, ismenu, isaccessory, isclass, ispart, styleid, pageclass, indextemplates, template, readtemplate, pageput, onlymastertable, conlymt, linkid, addtime, iswap, waptempalte, wapreadtemplate, waponlymastertable, wapconlymt) VALUES
                (95001, 1, 1, 0, 0, 'cn', 'W5手机新闻', ',0,', 1, 1, 1, 1, 1, 1, 'article_list', 'article_list', 'article_read', 2, 3, 3, 0, NOW(), 1, 'article_list', 'article_read', 3, 3),
                (95002, 2, 1, 0, 95001, 'cn', 'W5子栏目', ',0,', 1, 1, 1, 1, 1, 1, 'article_list', 'article_list', 'article_read', 2, 3, 3, 0, NOW(), 1, 'article_list', 'article_read', 3, 3)");
            // The add times rise with the id, so 95003 is the newest. Only 95001 starts with
            // clicks, at 7.
            TestDb.Execute(@"INSERT INTO document (did, lng, pid, mid, tid, extid, sid, isclass, islink, purview, istemplates, isbase, title, tags, tsn, click, addtime, template) VALUES
                (95001, 'cn', 1, 1, 95001, 0, 0, 1, 0, ',0,', 0, 0, 'W5第一篇', '', '', 7, '2026-01-01 10:00:00', ''),
                (95002, 'cn', 2, 1, 95001, 0, 0, 1, 0, ',0,', 0, 0, 'W5第二篇', '', '', 0, '2026-01-02 10:00:00', ''),
                (95003, 'cn', 3, 1, 95001, 0, 0, 1, 0, ',0,', 0, 0, 'W5第三篇', '', '', 0, '2026-01-03 10:00:00', '')");
            // Each document gets a content row and an attribute row alongside its document row.
            TestDb.Execute("INSERT INTO document_content (did, content) VALUES (95001, '<p>W5正文一</p>'), (95002, '<p>W5正文二</p>'), (95003, '<p>W5正文三</p>')");
            TestDb.Execute("INSERT INTO document_attr (did, downloadurl) VALUES (95001, ''), (95002, ''), (95003, '')");
            // isseccode starts at 0, so posts need no code unless a test turns the flag on.
            TestDb.Execute("INSERT INTO bbs_typelist (btid, pid, lng, typename, purview, ispage, isclass, pagemax, isaddclass, ismail, ismenu, isseccode, inputtime, addtime) VALUES (95001, 1, 'cn', 'W5留言板', ',0,', 0, 1, 10, 0, 0, 0, 0, 0, NOW())");
            // The board's single message is inserted with isclass 1.
            TestDb.Execute("INSERT INTO bbs (bid, btid, upbid, adminid, userid, lng, title, content, username, replynum, click, addtime, isclass, istop) VALUES (95001, 95001, 0, 0, 0, 'cn', 'W5第一条留言', 'W5留言内容', 'W5访客', 0, 0, NOW(), 1, 0)");
            ClearCache();
        }

        public void Dispose()
        {
            // Remove deletes the messages the tests posted as well, because the bbs delete matches
            // the whole board by btid.
            Remove();
            ClearCache();
        }

        private static void Remove()
        {
            // Content and attribute rows are deleted before their documents, and messages before
            // their board.
            ExecuteEach(
                "DELETE FROM document_content WHERE did IN (95001, 95002, 95003)",
                "DELETE FROM document_attr WHERE did IN (95001, 95002, 95003)",
                "DELETE FROM document WHERE did IN (95001, 95002, 95003)",
                "DELETE FROM typelist WHERE tid IN (95001, 95002)",
                "DELETE FROM bbs WHERE btid=95001",
                "DELETE FROM bbs_typelist WHERE btid=95001");
        }
    }
}
