/*
 * Tests the public site by requesting its pages and searching the returned HTML for exact
 * fragments. The data comes from rows that PublicSiteData inserts once for the whole class through
 * IClassFixture. The configuration and those rows are shared by the tests of the class, so any
 * test that changes a setting, a row or a file puts it back in finally. Anonymous requests go
 * through SiteClient, and requests as member i4member go through Raw with the cookie MemberCookie
 * builds. PublicSiteData deletes its ids before inserting and again on Dispose, so leftovers from
 * an interrupted run do not collide with the fixed ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using RALDENO.Common;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The public site (Index.aspx and the default skin's templates), one test per job,
    /// over HTTP against the started site, on the categories, documents, topic, boards and member
    /// that PublicSiteData puts in (ids 94001 to 94010) and takes out again.
    /// </summary>
    public class PublicSiteTests : IClassFixture<PublicSiteData>
    {
        [Fact]
        public void HomePageShowsTheMenuAndTheLatestDocumentsOfEachCategory()
        {
            string page = new SiteClient().Get("Index.aspx");
            Assert.Contains("<title>加尔瓦特拉企业网站</title>", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=list&tid=94001\">I4新闻中心</a>", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=read&did=94003\">I4第三篇新闻</a>", page);
            // Document 94004 has isclass 0, so it must not appear among the category's latest
            // documents.
            Assert.DoesNotContain("I4隐藏新闻", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=special&at=list&sid=94001\">I4专题</a>", page);
        }

        [Fact]
        public void CategoryPageListsItsArticlesTwoToAPageWithPagerLinks()
        {
            var site = new SiteClient();
            string first = site.Get("Index.aspx?ac=article&at=list&tid=94001");
            Assert.Contains("<title>I4新闻中心 - 加尔瓦特拉企业网站</title>", first);
            Assert.Contains("I4第一篇新闻", first);
            Assert.Contains("I4第二篇新闻", first);
            Assert.DoesNotContain("I4第三篇新闻", first);
            // Category 94001 has pageput 2 and three shown documents, so page 1 holds two of them
            // and the pager links to page 2.
            Assert.Contains("<strong>1</strong><a href=\"/Index.aspx?ac=article&at=list&tid=94001&recommend=0&page=2\">2</a>", first);
            Assert.Contains("window.location='/Index.aspx?ac=article&at=list&tid=94001&page='+this.value", first);

            string second = site.Get("Index.aspx?ac=article&at=list&tid=94001&recommend=0&page=2");
            Assert.Contains("I4第三篇新闻", second);
            Assert.DoesNotContain("I4第一篇新闻", second);
            Assert.Contains("<strong>2</strong>", second);
            // A page value that is not a number falls back to the first page.
            Assert.Contains("I4第一篇新闻", site.Get("Index.aspx?ac=article&at=list&tid=94001&page=notanumber"));
        }

        [Fact]
        public void SinglePageCategoryShowsItsDocument()
        {
            // Category 94002 has linkid 94010, and that document's title and content are what the
            // category page shows.
            string page = new SiteClient().Get("Index.aspx?ac=article&at=list&tid=94002");
            Assert.Contains("<h1>I4关于我们</h1>", page);
            Assert.Contains("I4公司简介正文", page);
        }

        [Fact]
        public void ReadPageHasPreviousNextAndBreadcrumbHiddenGoesHomeRestrictedAsksForLogIn()
        {
            var site = new SiteClient();
            string page = site.Get("Index.aspx?ac=article&at=read&did=94002");
            Assert.Contains("<title>I4第二篇新闻 - I4新闻中心 - 加尔瓦特拉企业网站</title>", page);
            Assert.Contains("I4新闻正文二", page);
            Assert.Contains("&gt;&gt; <a href=\"/Index.aspx?ac=article&at=list&tid=94001\">I4新闻中心</a> &gt;&gt; 详细内容", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=read&did=94001\">I4第一篇新闻</a>", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=read&did=94003\">I4第三篇新闻</a>", page);

            // The hidden document 94004 answers with a script that sends the visitor to the site
            // root.
            Assert.Contains("location.href='http://127.0.0.1:8080/'", site.Get("Index.aspx?ac=article&at=read&did=94004"));

            // Category 94003 and its document 94005 have purview ',2,', so an anonymous visitor is
            // asked to log in.
            Assert.Contains("请先登录会员", site.Get("Index.aspx?ac=article&at=list&tid=94003"));
            Assert.Contains("请先登录会员", site.Get("Index.aspx?ac=article&at=read&did=94005"));
            Assert.Contains("I4会员文章", Raw("Index.aspx?ac=article&at=list&tid=94003", MemberCookie()).Body);
            // Moving the member to class 1 makes the same request give the no-permission message;
            // finally puts the member back in class 2, which the fixture and other tests expect.
            TestDb.Execute("UPDATE member SET mcid=1 WHERE userid=94001");
            try
            {
                Assert.Contains("您没有浏览此内容的权限", Raw("Index.aspx?ac=article&at=list&tid=94003", MemberCookie()).Body);
            }
            finally
            {
                TestDb.Execute("UPDATE member SET mcid=2 WHERE userid=94001");
            }
        }

        [Fact]
        public void TemplateListsFollowTheVisitorsRightsAndAnOffMemberEntryStaysEmpty()
        {
            string template = Path.Combine(Site, "templates/default/cn/article/i4purview.html");
            // The template prints four lists in square brackets, separated by |: the documents of
            // category 94003, the member menu links, the article categories and the friend links.
            File.WriteAllText(template, "#foreach($d in $GALVATRAClass.GetDocumentList(94003, 1, 10, 0, \"\", 0, 1))[$d.Name]#end|#foreach($m in $GALVATRAClass.GetMenuLinkS(\"member\", 0, \"\"))[$!m.Name]#end|#foreach($c in $GALVATRAClass.GetList(0, \"article\", 99))[$c.Name]#end#foreach($f in $GALVATRAClass.GetFriendLink(0, 99, 0))[$f.Name]#end");
            ExecuteEach("UPDATE typelist SET indextemplates='i4purview' WHERE tid=94001", "UPDATE document SET purview=',2,' WHERE did=94005");
            SetConfig("member_menu", "0");
            try
            {
                // the member's list, built first, is not what a visitor then gets
                // lists asked for more entries than there are show those there are
                Assert.Contains("[I4会员文章]|[]|", Raw("Index.aspx?ac=article&at=list&tid=94001", MemberCookie()).Body);
                string visitor = new SiteClient().Get("Index.aspx?ac=article&at=list&tid=94001");
                Assert.Contains("|[]|", visitor);
                Assert.Contains("[I4新闻中心]", visitor);
                Assert.DoesNotContain("I4会员文章", visitor);
            }
            finally
            {
                ExecuteEach("UPDATE typelist SET indextemplates='article_list' WHERE tid=94001", "UPDATE document SET purview=',0,' WHERE did=94005");
                File.Delete(template);
                SetConfig("member_menu", "1");
            }
        }

        [Fact]
        public void DownloadSendsTheAttachmentAndCountsIt()
        {
            // The counter is read before the request, so the test holds however often it has run
            // before.
            int before = Convert.ToInt32(TestDb.Scalar("SELECT downclick FROM filename WHERE fiid=94001"));
            var response = Raw("Index.aspx?ac=article&at=downloads&did=94001", null);
            Assert.Equal("application/octet-stream", response.ContentType);
            // The body is the text the fixture wrote to UploadFile/i4test/i4file.txt.
            Assert.Equal("i4 download file", response.Body);
            Assert.Equal(before + 1, Convert.ToInt32(TestDb.Scalar("SELECT downclick FROM filename WHERE fiid=94001")));
        }

        [Fact]
        public void SpecialTopicPageListsItsDocuments()
        {
            string page = new SiteClient().Get("Index.aspx?ac=special&at=list&sid=94001");
            // Only document 94001 has sid 94001, so the topic lists the first article and not the
            // second.
            Assert.Contains("<title>I4专题 - 专题 - 加尔瓦特拉企业网站</title>", page);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=read&did=94001\">I4第一篇新闻</a>", page);
            Assert.DoesNotContain("I4第二篇新闻", page);
        }

        [Fact]
        public void SearchWithHitsLandsOnTheResultsWithoutGivesTheNoRecordsMessage()
        {
            var site = new SiteClient();
            string page = site.Post("index.aspx?ac=search&at=list", new Dictionary<string, string> { { "mid", "1" }, { "keyword", "I4第二" } });
            // Posting to at=list ends on the at=result address with the hits.
            Assert.Contains("ac=search&at=result", site.LastUrl);
            Assert.Contains("<a href=\"/Index.aspx?ac=article&at=read&did=94002\">I4第二篇新闻</a>", page);
            Assert.DoesNotContain("I4第一篇新闻", page);

            page = site.Post("index.aspx?ac=search&at=list", new Dictionary<string, string> { { "mid", "1" }, { "keyword", "I4不存在的词" } });
            Assert.Contains("<h2>没有找到相关内容</h2>", page);
        }

        [Fact]
        public void TagListShowsTaggedDocumentsAndAnEmptyTagGivesItsMessage()
        {
            var site = new SiteClient();
            // Only document 94001 carries the tag, stored as ',I4标签,' in the tags column.
            string page = site.Get("Index.aspx?ac=search&at=taglist&tagkey=" + Uri.EscapeDataString("I4标签"));
            Assert.Contains("I4第一篇新闻", page);
            Assert.DoesNotContain("I4第二篇新闻", page);
            Assert.Contains("<h2>请输入搜索关键词</h2>", site.Get("Index.aspx?ac=search&at=taglist&tagkey="));
        }

        [Fact]
        public void GuestbookListsMessagesWithRepliesAndStoresAPost()
        {
            var site = new SiteClient();
            string page = site.Get("Index.aspx?ac=forum&at=list&btid=94001");
            Assert.Contains("I4第一条留言", page);
            Assert.Contains("管理员回复: I4管理员回复内容", page);
            Assert.Contains("action=\"/Index.aspx?ac=forum&at=save&btid=94001\"", page);

            // Board 94001 has isaddclass 0, so the new post is stored with isclass 1 and listed at
            // once.
            page = site.Post("Index.aspx?ac=forum&at=save&btid=94001", Message("I4新留言"));
            Assert.Contains("<h2>留言提交成功，请等待审核</h2>", page);
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT isclass FROM bbs WHERE btid=94001 AND title='I4新留言'")));
            Assert.Contains("I4新留言", site.Get("Index.aspx?ac=forum&at=list&btid=94001"));
        }

        [Fact]
        public void GuestbookRulesCodeFilteredWordsBannedNamesFloodAndModeration()
        {
            // board 94002 asks for the security code: a wrong one is refused
            Assert.Contains("验证码错误", new SiteClient().Post("Index.aspx?ac=forum&at=save&btid=94002", Message("I4无码", "zzzz")));
            TestDb.Execute("UPDATE bbs_typelist SET isseccode=0 WHERE btid=94002");
            // ClearCache follows the row change before the next request; finally sets isseccode
            // back to 1.
            ClearCache();
            try
            {
                var site = new SiteClient();
                Assert.Contains("留言昵称含有禁用词语", site.Post("Index.aspx?ac=forum&at=save&btid=94002", Message("I4管理员", name: "管理员")));
                // Board 94002 has isaddclass 1, so the post is stored with isclass 0 and stays off
                // the list.
                Assert.Contains("留言提交成功", site.Post("Index.aspx?ac=forum&at=save&btid=94002", Message("I4待审核")));
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT isclass FROM bbs WHERE btid=94002 AND title='I4待审核'")));
                Assert.DoesNotContain("I4待审核", site.Get("Index.aspx?ac=forum&at=list&btid=94002"));
                // The same client posts again within the board's inputtime of 60, so the post is
                // refused as a repeat.
                Assert.Contains("请不要重复提交", site.Post("Index.aspx?ac=forum&at=save&btid=94002", Message("I4再次")));

                SetConfig("bbs_filter", "I4禁词|spam");
                // bbs_filter takes words separated by |. A new client is used so the repeat check
                // from the line above does not answer first.
                Assert.Contains("留言内容含有禁用词语", new SiteClient().Post("Index.aspx?ac=forum&at=save&btid=94002", Message("I4禁词 内容")));
            }
            finally
            {
                TestDb.Execute("UPDATE bbs_typelist SET isseccode=1 WHERE btid=94002");
                SetConfig("bbs_filter", "");
            }
        }

        [Fact]
        public void ForumSearchGoesToTheBoardListOrSaysNothingFound()
        {
            var site = new SiteClient();
            string page = site.Post("Index.aspx?ac=forum&at=search&btid=94001", new Dictionary<string, string> { { "lng", "cn" }, { "keyword", "I4第一" } });
            // A search with hits is sent to the board's list with the keyword in the address.
            Assert.Contains("ac=forum&at=list&btid=94001&keyword=", site.LastUrl);
            Assert.Contains("I4第一条留言", page);
            page = site.Post("Index.aspx?ac=forum&at=search&btid=94001", new Dictionary<string, string> { { "lng", "cn" }, { "keyword", "I4没有这条" } });
            Assert.Contains("<h2>没有找到相关内容</h2>", page);
        }

        [Fact]
        public void WapSiteShowsTheTopicTagListRegistrationAndCentre()
        {
            var site = new SiteClient();
            string page = site.Get("wap/Index.aspx?ac=special&at=list&sid=94001");
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=94001\">I4第一篇新闻</a>", page);
            Assert.DoesNotContain("I4第二篇新闻", page);
            page = site.Get("wap/Index.aspx?ac=search&at=taglist&tagkey=" + Uri.EscapeDataString("I4标签"));
            Assert.Contains("<a href=\"/wap/Index.aspx?ac=article&at=read&did=94001\">I4第一篇新闻</a>", page);
            Assert.DoesNotContain("I4第二篇新闻", page);
            Assert.Contains("<form id=\"regform\" action=\"/wap/Index.aspx?ac=member&at=reg\"", site.Get("wap/Index.aspx?ac=member&at=reg"));
            // The member cookie also logs in to the wap centre.
            Assert.Contains("欢迎您， i4member", Raw("wap/Index.aspx?ac=membermain&at=center", MemberCookie()).Body);
        }

        [Fact]
        public void AjaxChecksCityListUserNameAndEmail()
        {
            var site = new SiteClient();
            string cities = site.Get("Index.aspx?ac=public&at=citylist&parentid=1&verid=3");
            // With verid 3 the option for value 3 is the selected one.
            Assert.StartsWith("<option value=\"2\">北京</option><option selected value=\"3\">上海</option>", cities);
            // "false" means the name or address is already taken; "true" means it is free.
            Assert.Equal("false", site.Get("Index.aspx?ac=public&at=checkusername&username=i4member"));
            Assert.Equal("true", site.Get("Index.aspx?ac=public&at=checkusername&username=i4nobody"));
            Assert.Equal("false", site.Get("Index.aspx?ac=public&at=checkemail&email=i4member@example.com"));
            Assert.Equal("true", site.Get("Index.aspx?ac=public&at=checkemail&email=i4nobody@example.com"));
        }

        [Fact]
        public void MemberRegistrationWhenOpenClosedMessageWhenOffCentreNeedsLogIn()
        {
            var site = new SiteClient();
            string page = site.Get("Index.aspx?ac=member&at=reg");
            Assert.Contains("<h2>会员注册</h2>", page);
            Assert.Contains("Index.aspx?ac=public&at=", page);
            Assert.Contains("'checkusername'", page);

            Assert.Contains("<h2>请先登录会员</h2>", site.Get("Index.aspx?ac=membermain&at=center"));
            page = Raw("Index.aspx?ac=membermain&at=center", MemberCookie()).Body;
            Assert.Contains("欢迎您， i4member", page);
            Assert.Contains("i4member@example.com", page);

            // mem_isclose at 0 turns registration off, and finally sets it back to 1.
            SetConfig("mem_isclose", "0");
            try
            {
                Assert.Contains("<h2>会员功能暂未开放</h2>", site.Get("Index.aspx?ac=member&at=reg"));
            }
            finally
            {
                SetConfig("mem_isclose", "1");
            }
        }

        [Fact]
        public void ClosedSiteShowsTheClosedTextAndAnotherHostIsSentToTheDomain()
        {
            var moved = Raw("Index.aspx?ac=article&at=list&tid=94001", null, "localhost:8080");
            Assert.Equal(HttpStatusCode.MovedPermanently, moved.Status);
            Assert.Equal("http://127.0.0.1:8080/Index.aspx?ac=article&at=list&tid=94001", moved.Location);

            SetConfig("is_close", "1", restart: true);
            try
            {
                // With is_close at 1 the whole body is the closed text, on a list page and on the
                // home page alike.
                Assert.Equal("网站正在维护中，请稍后访问。", new SiteClient().Get("Index.aspx?ac=article&at=list&tid=94001"));
                Assert.Equal("网站正在维护中，请稍后访问。", new SiteClient().Get("Index.aspx"));
            }
            finally
            {
                SetConfig("is_close", "0", restart: true);
            }
        }

        [Fact]
        public void WithPageCachingASecondRequestIsServedFromTheFile()
        {
            // A fresh t value makes a URL that no earlier run has cached.
            string url = "Index.aspx?ac=article&at=list&tid=94001&t=" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(Site, "Cache/Temp/html/articlelist");
            // The files already present are kept so that only the file this request creates is
            // checked.
            var before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            SetConfig("is_templatecaching", "1");
            try
            {
                string first = new SiteClient().Get(url);
                // The pause of over a second means that a second render, rather than the cached
                // file, could show a different time next to "Published at", so the equality check
                // fails.
                System.Threading.Thread.Sleep(1100);
                string second = new SiteClient().Get(url);
                Assert.Contains("Published at", first);
                Assert.Equal(first, second);
                var created = Directory.GetFiles(folder).Except(before).ToList();
                // Exactly one new cache file appears, and it holds the page as served.
                Assert.Single(created);
                Assert.Equal(first, File.ReadAllText(created[0]));
                File.Delete(created[0]);
            }
            finally
            {
                SetConfig("is_templatecaching", "0");
            }
        }

        [Fact]
        public void JoinEnquiryIsMailedAndAFailedSendGivesItsMessage()
        {
            string mails = Path.Combine(Site, "../.data/mail");
            var before = Directory.Exists(mails) ? Directory.GetFiles(mails) : new string[0];
            var fields = new Dictionary<string, string> { { "name", "I4张三" }, { "sex", "男" }, { "phone", "123" }, { "mobile", "138" }, { "email", "z@example.com" }, { "address", "I4地址" }, { "agencyarea", "I4区域" }, { "industry_experience", "5" }, { "plan_investment", "10" }, { "investment_way", "I4方式" }, { "shop_market", "I4市场" }, { "content", "I4加盟留言" } };
            string page = new SiteClient().Post("Index.aspx?ac=article&at=sendmail&mailtype=zhaoshangjoin&language=cn", fields);
            Assert.Contains("<h2>加盟申请已提交，我们会尽快与您联系</h2>", page);
            string mail = null;
            // Polls up to 20 times at 250 ms, about five seconds, because the mail file may appear
            // only after the page has answered.
            for (int i = 0; i < 20 && mail == null; i++)
            {
                System.Threading.Thread.Sleep(250);
                mail = Directory.GetFiles(mails).Except(before).Select(ReadMail).FirstOrDefault(m => m.Contains("I4加盟留言"));
            }
            Assert.NotNull(mail);
            Assert.Contains("联系人姓名：I4张三", mail);
            Assert.Contains("代理区域：I4区域", mail);

            // no join template in language xx: nothing can be sent
            page = new SiteClient().Post("Index.aspx?ac=article&at=sendmail&mailtype=zhaoshangjoin&language=xx", fields);
            Assert.Contains("<h2>加盟申请提交失败，请稍后再试</h2>", page);
        }

        [Fact]
        public void WithRewriteOnTheLinksAreRewrittenAndResolve()
        {
            SetConfig("is_rewrite", "1");
            try
            {
                var site = new SiteClient();
                string list = site.Get("article_list_94001.html");
                Assert.Contains("<h2>I4新闻中心</h2>", list);
                Assert.Contains("href=\"/article_read_94001.html\"", list);
                Assert.Contains("href=\"/article_list_94001_2.html\"", list);
                Assert.Contains("href=\"/forum_list_94001.html\"", list);
                Assert.Contains("I4第三篇新闻", site.Get("article_list_94001_2.html"));
                Assert.Contains("<h1>I4第二篇新闻</h1>", site.Get("article_read_94002.html"));
                Assert.Contains("I4第一篇新闻", site.Get("special_list_94001.html"));
                Assert.Contains("I4第一条留言", site.Get("forum_list_94001.html"));
                Assert.Contains("<h2>会员注册</h2>", site.Get("member_reg.html"));
                Assert.Contains("I4新闻中心", site.Get("Index.html"));
            }
            finally
            {
                SetConfig("is_rewrite", "0");
            }
        }

        [Fact]
        public void APageErrorIsLoggedToTheRecordFile()
        {
            string log = Path.Combine(Site, "_data/log/record.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            // Document 94006 has a NULL tid; its downloads request fails inside the page, and the
            // row is deleted before the asserts run.
            TestDb.Execute(@"INSERT INTO document (did, lng, pid, mid, tid, extid, sid, isclass, islink, purview, istemplates, isbase, title, tags, tsn, click, addtime, template) VALUES
                (94006, 'cn', 1, 1, NULL, 0, 0, 1, 0, ',0,', 0, 0, 'I4无栏目文章', '', '', 0, NOW(), '')");
            try { new SiteClient().Get("Index.aspx?ac=article&at=downloads&did=94006"); }
            finally { TestDb.Execute("DELETE FROM document WHERE did=94006"); }
            Assert.True(File.Exists(log));
            // The log only has to have grown since the length noted before, whatever it already
            // held.
            Assert.True(new FileInfo(log).Length > before);
            Assert.Contains("Nullable object must have a value", File.ReadAllText(log));
        }

        private static Dictionary<string, string> Message(string title, string seccode = "", string name = "I4访客")
        {
            // The name goes in both username and bbsusername, and the content is the title
            // followed by " 内容".
            return new Dictionary<string, string> { { "lng", "cn" }, { "title", title }, { "username", name }, { "bbsusername", name }, { "content", title + " 内容" }, { "seccode", seccode } };
        }

        /// <summary>The log-in cookie of member i4member, as GALVATRAMember.GetLoginModel reads it.</summary>
        private static string MemberCookie()
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(Site, "config/site.config"));
            // The key is the MD5 of Passwordkey from config/site.config.
            string key = DESEncrypt.MD5(config.DocumentElement["Passwordkey"].InnerText);
            // Each value is URL-encoded and then encrypted with that key, under the cookie subkeys
            // UserName and PassWord; "i4pass" matches the password column the fixture stores.
            return "GALVATRA_Member=UserName=" + DESEncrypt.Encrypt(DataSecurity.UrlEncodes("i4member"), key)
                + "&PassWord=" + DESEncrypt.Encrypt(DataSecurity.UrlEncodes("i4pass"), key);
        }
    }

    /// <summary>
    /// The rows the public-site tests read (ids 94001 to 94010): a list category of three documents
    /// two to a page (one of them hidden, one tagged, one in a special topic, one with an
    /// attachment), a single-page category, a category for member class 2, a special topic, a
    /// plain board with a message and its reply, a board with security code, moderation and flood
    /// time, and member i4member of class 2. Removed again, with what the tests posted, at the end.
    /// </summary>
    public class PublicSiteData : IDisposable
    {
        /// <summary>
        /// Remove runs first because the inserts use fixed ids that an earlier unfinished run may
        /// have left behind.
        /// </summary>
        public PublicSiteData()
        {
            Remove();
            // 94001 has two documents to a page (pageput 2); 94002 links to document 94010; 94003
            // is limited to class 2 and kept off the menu (ismenu 0).
            TestDb.Execute(@"INSERT INTO typelist (tid, pid, mid, topid, upid, lng, typename, purview, ismenu, isaccessory, isclass, ispart, styleid, pageclass, indextemplates, template, readtemplate, pageput, onlymastertable, conlymt, linkid, addtime) VALUES
                (94001, 1, 1, 0, 0, 'cn', 'I4新闻中心', ',0,', 1, 1, 1, 1, 1, 1, 'article_list', 'article_list', 'article_read', 2, 3, 3, 0, NOW()),
                (94002, 2, 1, 0, 0, 'cn', 'I4关于我们', ',0,', 1, 1, 1, 1, 4, 1, 'article_list', 'article_list', 'article_read', 0, 3, 3, 94010, NOW()),
                (94003, 3, 1, 0, 0, 'cn', 'I4会员专区', ',2,', 0, 0, 1, 1, 1, 1, 'article_list', 'article_list', 'article_read', 0, 3, 3, 0, NOW())");
            TestDb.Execute("INSERT INTO subjectlist (sid, pid, mid, lng, subjectname, purview, isclass, styleid, indextemplates, template, addtime) VALUES (94001, 1, 1, 'cn', 'I4专题', ',0,', 1, 1, 'subject_index', 'subject_list', NOW())");
            // 94001 is tagged and in topic 94001, 94004 is hidden (isclass 0), 94005 sits in the
            // member category, and 94010 is the single page of 94002.
            TestDb.Execute(@"INSERT INTO document (did, lng, pid, mid, tid, extid, sid, isclass, islink, purview, istemplates, isbase, title, tags, tsn, click, addtime, template) VALUES
                (94001, 'cn', 1, 1, 94001, 0, 94001, 1, 0, ',0,', 0, 0, 'I4第一篇新闻', ',I4标签,', '', 0, NOW(), ''),
                (94002, 'cn', 2, 1, 94001, 0, 0, 1, 0, ',0,', 0, 0, 'I4第二篇新闻', '', '', 0, NOW(), ''),
                (94003, 'cn', 3, 1, 94001, 0, 0, 1, 0, ',0,', 0, 0, 'I4第三篇新闻', '', '', 0, NOW(), ''),
                (94004, 'cn', 4, 1, 94001, 0, 0, 0, 0, ',0,', 0, 0, 'I4隐藏新闻', '', '', 0, NOW(), ''),
                (94005, 'cn', 1, 1, 94003, 0, 0, 1, 0, ',0,', 0, 0, 'I4会员文章', '', '', 0, NOW(), ''),
                (94010, 'cn', 1, 1, 94002, 0, 0, 1, 0, ',0,', 0, 1, 'I4关于我们', '', '', 0, NOW(), '')");
            TestDb.Execute("INSERT INTO document_content (did, content) VALUES (94001, '<p>I4新闻正文一</p>'), (94002, '<p>I4新闻正文二</p>'), (94003, '<p>I4新闻正文三</p>'), (94004, '<p>I4隐藏</p>'), (94005, '<p>I4会员</p>'), (94010, '<p>I4公司简介正文</p>')");
            TestDb.Execute("INSERT INTO document_attr (did, downloadurl) VALUES (94001, 'UploadFile/i4test/i4file.txt'), (94002, ''), (94003, ''), (94004, ''), (94005, ''), (94010, '')");
            TestDb.Execute("INSERT INTO filename (fiid, username, filetitle, filename, filetype, filepath, addtime, iswidth, downclick, filesize) VALUES (94001, 'admin', 'i4file', 'i4file.txt', 'txt', 'UploadFile/i4test/', NOW(), 0, 0, 16)");
            // Board 94001 is plain; 94002 asks for the code, holds posts back (isaddclass 1) and
            // has an inputtime of 60.
            TestDb.Execute(@"INSERT INTO bbs_typelist (btid, pid, lng, typename, purview, ispage, isclass, pagemax, isaddclass, ismail, ismenu, isseccode, inputtime, addtime) VALUES
                (94001, 1, 'cn', 'I4留言板', ',0,', 0, 1, 10, 0, 0, 1, 0, 0, NOW()),
                (94002, 2, 'cn', 'I4审核留言板', ',0,', 1, 1, 10, 1, 0, 0, 1, 60, NOW())");
            // Row 94002 is the reply to 94001 through upbid, made by adminid 1.
            TestDb.Execute(@"INSERT INTO bbs (bid, btid, upbid, adminid, userid, lng, title, content, username, replynum, click, addtime, isclass, istop) VALUES
                (94001, 94001, 0, 0, 0, 'cn', 'I4第一条留言', 'I4留言内容', 'I4访客', 1, 0, NOW(), 1, 0),
                (94002, 94001, 94001, 1, 0, 'cn', '', 'I4管理员回复内容', 'admin', 0, 0, NOW(), 1, 0)");
            // mcid 2 is the class that categories and documents with purview ',2,' admit.
            TestDb.Execute("INSERT INTO member (userid, username, password, email, mcid, isclass, addtime) VALUES (94001, 'i4member', 'i4pass', 'i4member@example.com', 2, 1, NOW())");
            TestDb.Execute("INSERT INTO member_value (userid) VALUES (94001)");
            Directory.CreateDirectory(Path.Combine(Site, "UploadFile/i4test"));
            File.WriteAllText(Path.Combine(Site, "UploadFile/i4test/i4file.txt"), "i4 download file");
            // The cache is cleared so the site reads the new rows.
            ClearCache();
        }

        public void Dispose()
        {
            Remove();
            ClearCache();
        }

        /// <summary>
        /// Child rows go before their parents (contents and attributes before documents, messages
        /// before boards, member_value before member). All messages on the two boards go too,
        /// including those the tests posted.
        /// </summary>
        private static void Remove()
        {
            ExecuteEach(
                "DELETE FROM document_content WHERE did IN (94001, 94002, 94003, 94004, 94005, 94010)",
                "DELETE FROM document_attr WHERE did IN (94001, 94002, 94003, 94004, 94005, 94010)",
                "DELETE FROM document WHERE did IN (94001, 94002, 94003, 94004, 94005, 94010)",
                "DELETE FROM typelist WHERE tid IN (94001, 94002, 94003)",
                "DELETE FROM subjectlist WHERE sid=94001",
                "DELETE FROM bbs WHERE btid IN (94001, 94002)",
                "DELETE FROM bbs_typelist WHERE btid IN (94001, 94002)",
                "DELETE FROM filename WHERE fiid=94001",
                "DELETE FROM member_value WHERE userid=94001",
                "DELETE FROM member WHERE userid=94001");
            string folder = Path.Combine(Site, "UploadFile/i4test");
            // The upload folder is deleted with its contents.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
