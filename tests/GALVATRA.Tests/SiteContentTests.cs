/*
 * Drives the back office's content sections over HTTP against the started site, each test through
 * one admin SiteClient from Admin(). Each test prefixes every name it creates with Key(), so its
 * finally block can delete all of its rows with a LIKE on that prefix, or its one file or folder,
 * even after a failed assertion. The common pattern is that a list page embeds a
 * loadlist('...DP.aspx?...') call. A GET of that data page answers a bare count, a POST with a
 * page size answers the row HTML, and a Setting page takes an Action query. Results are checked in
 * the returned text and also straight in the database through TestDb. Template tests also read and
 * write files under SiteDir, the same folder the site serves, so that folder is state shared with
 * the site.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The back office's adverts and ad slots, online contact entries, menu links, skins, template
    /// files, mail templates and SEO keywords, over HTTP against the started site: the list pages,
    /// their data pages and the posts of their forms.
    /// </summary>
    public class SiteContentTests
    {
        /// <summary>
        /// Path prefix of every admin page; SiteClient prepends BaseUrl, so these stay relative.
        /// </summary>
        private const string A = "adminsoft/";

        /// <summary>
        /// The site's folder, three levels above the test binaries; the template tests write
        /// template files here directly and expect the running site to see them.
        /// </summary>
        private static readonly string SiteDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../site/");

        /// <summary>
        /// Adverts need a slot, so the slot row is inserted straight into the database and the
        /// adverts then go through the forms.
        /// </summary>
        [Fact]
        public void AdvertsOfASlotAreListedFilteredSortedFlaggedEditedCopiedAndDeleted()
        {
            // Prefix for every name this test creates, so the finally block can find them with
            // LIKE key%.
            string key = Key();
            var site = Admin();
            try
            {
                // Inserted as shown (isclass 1, no code) so the slot can take adverts; @p0 carries
                // the key as the slot's name.
                TestDb.Execute("INSERT INTO advert_type(lng,adtypename,content,width,height,isclass,iscode) VALUES('cn',@p0,'',300,100,1,0)", key);
                int atid = Id("SELECT atid FROM advert_type WHERE adtypename=@p0", key);
                // The data-page query exactly as the list page writes it, with every filter empty;
                // later steps swap one empty filter for a value, e.g. istime= becomes istime=1.
                string list = "AdvertListDP.aspx?loadfun=advertlist&atid=" + atid + "&isclass=&istime=&adtype=&limitkey=&limitclass=";
                // The list page must embed this very URL, so the data-page calls below are the
                // ones a browser would make.
                Assert.Contains("loadlist('" + list + "')", site.Get(A + "Advert/AdvertList.aspx?loadfun=advertlist&atid=" + atid));
                Assert.Contains("<option selected value=\"" + atid + "\">", site.Get(A + "Advert/AdvertAdd.aspx?atid=" + atid + "&iframename=t0"));
                // Advert a has pid 50 and istime 0; advert b below has pid 40 and istime 1, which
                // is what the sort and the istime filter checks rely on.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=add", F("lng", "cn", "atid", atid.ToString(), "title", key + "a", "url", "http://a.example/", "adtype", "1", "filename", "upload/a.jpg", "istime", "0", "starttime", "2026-01-01 00:00:00", "endtime", "2026-02-01 00:00:00", "pid", "50")));
                // The filename posted for b starts with ../ on purpose.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=add", F("lng", "cn", "atid", atid.ToString(), "title", key + "b", "url", "http://b.example/", "adtype", "3", "filename", "../upload/b.jpg", "istime", "1", "starttime", "2026-01-01 00:00:00", "endtime", "2026-02-01 00:00:00", "pid", "40")));
                int a = Id("SELECT adid FROM advert WHERE title=@p0", key + "a");
                int b = Id("SELECT adid FROM advert WHERE title=@p0", key + "b");
                // The stored filename loses its leading ../, so upload/b.jpg is kept.
                Assert.Equal("upload/b.jpg", TestDb.Scalar("SELECT filename FROM advert WHERE adid=@p0", b));

                // A GET of the data page answers only the count: the fresh slot holds exactly 2
                // adverts, and the istime=1 filter leaves only b.
                Assert.Equal("2", site.Get(A + "Advert/" + list).Trim());
                Assert.Equal("1", site.Get(A + "Advert/" + list.Replace("istime=&", "istime=1&")).Trim());
                // Sorting by pid ascending gives b (40) then a (50).
                string sorted = "Advert/" + list.Replace("limitkey=&limitclass=", "limitkey=pid&limitclass=asc");
                // A POST with a page size returns the rows themselves; page_id 0 is the first
                // page.
                string rows = site.Post(A + sorted, F("MaxPerPage", "20", "page_id", "0"));
                // b must appear, and before a, matching the pid order.
                Assert.True(rows.IndexOf(key + "b") >= 0 && rows.IndexOf(key + "b") < rows.IndexOf(key + "a"));
                // Each row carries a pid input, the sort box the sort action reads.
                Assert.Contains("name=\"pid\"", rows);
                // With one row per page, page_id 1 is the second page: the order is b (40), a
                // (50), so this page holds a alone.
                string page2 = site.Post(A + sorted, F("MaxPerPage", "1", "page_id", "1"));
                Assert.Contains(key + "a", page2);
                Assert.DoesNotContain(key + "b", page2);

                // the list's sort boxes post infoid and pid
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=sort", F("infoid", a + "," + b, "pid", "9,8")));
                // infoid and pid pair by position, so a gets 9 and b gets 8.
                Assert.Equal(9, Id("SELECT pid FROM advert WHERE adid=@p0", a));
                // selectinfoid is a comma-terminated id list; dbname names the column and value
                // its new value, so this sets b's isclass to 0.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=setting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                // With b's isclass now 0, the isclass=2 filter must bring b up.
                Assert.Contains(key + "b", site.Post(A + "Advert/" + list.Replace("isclass=&", "isclass=2&"), F("MaxPerPage", "20", "page_id", "0")));

                // type=edit makes the form post inputclass=edit and prefills a's title.
                string edit = site.Get(A + "Advert/AdvertUpdate.aspx?adid=" + a + "&type=edit&iframename=t0");
                Assert.Contains("name=\"inputclass\" value=\"edit\"", edit);
                Assert.Contains("value=\"" + key + "a\"", edit);
                // infosave with inputclass edit updates advert a in place; the url check below
                // proves it.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=infosave", F("inputclass", "edit", "adid", a.ToString(), "lng", "cn", "atid", atid.ToString(), "title", key + "a2", "url", "http://a2.example/", "adtype", "2", "filename", "upload/a.swf", "istime", "0", "starttime", "2026-01-01 00:00:00", "endtime", "2026-02-01 00:00:00")));
                Assert.Equal("http://a2.example/", TestDb.Scalar("SELECT url FROM advert WHERE adid=@p0", a));
                // The same page with type=add switches inputclass to add.
                Assert.Contains("name=\"inputclass\" value=\"add\"", site.Get(A + "Advert/AdvertUpdate.aspx?adid=" + a + "&type=add&iframename=t0"));
                // infosave with inputclass add makes a new advert c even though adid is a's id, so
                // a is left as it was.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=infosave", F("inputclass", "add", "adid", a.ToString(), "lng", "cn", "atid", atid.ToString(), "title", key + "c", "url", "http://a2.example/", "adtype", "2", "filename", "upload/a.swf", "istime", "0", "starttime", "2026-01-01 00:00:00", "endtime", "2026-02-01 00:00:00", "pid", "9")));
                int c = Id("SELECT adid FROM advert WHERE title=@p0", key + "c");
                // The copy c comes out with isclass 1.
                Assert.Equal(1, Id("SELECT isclass FROM advert WHERE adid=@p0", c));

                // Deletes b and c in one call; deleting b again answers false because the row is
                // gone.
                Ok(site.Post(A + "Advert/AdvertSetting.aspx?Action=advertdel", F("selectinfoid", b + "," + c + ",", "dbname", "", "value", "")));
                Assert.Equal("false", site.Post(A + "Advert/AdvertSetting.aspx?Action=advertdel", F("selectinfoid", b + ",", "dbname", "", "value", "")).Trim());
                // Only a is left in the slot, so the count is 1.
                Assert.Equal("1", site.Get(A + "Advert/" + list).Trim());
            }
            finally
            {
                // Adverts go before their slot, and both by the key prefix, so nothing from this
                // run stays behind.
                TestDb.Execute("DELETE FROM advert WHERE title LIKE @p0", key + "%");
                TestDb.Execute("DELETE FROM advert_type WHERE adtypename LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Slots go through the add form, so unlike the advert test no row is inserted directly.
        /// </summary>
        [Fact]
        public void AdSlotsAreListedAddedEditedFlaggedOpenedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The slot list page embeds its data page with an isclass filter.
                Assert.Contains("loadlist('AdvertTypeListDP.aspx?loadfun=adverttypelist&isclass=", site.Get(A + "Advert/AdvertTypeList.aspx?loadfun=adverttypelist"));
                Assert.Contains("name=\"adtypename\"", site.Get(A + "Advert/AdvertTypeAdd.aspx?iframename=t0"));
                // Slot a is 300 by 100 and slot b 200 by 50; the row check below reads the size
                // back.
                Ok(site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=add", F("lng", "cn", "adtypename", key + "a", "width", "300", "height", "100", "content", "")));
                Ok(site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=add", F("lng", "cn", "adtypename", key + "b", "width", "200", "height", "50", "content", "")));
                int a = Id("SELECT atid FROM advert_type WHERE adtypename=@p0", key + "a");
                int b = Id("SELECT atid FROM advert_type WHERE adtypename=@p0", key + "b");
                // The query ends in isclass= so appending 2 later gives the isclass=2 filter.
                string list = "Advert/AdvertTypeListDP.aspx?loadfun=adverttypelist&iscode=&limitkey=adtypename&limitclass=asc&isclass=";
                // A page size of 500 lets rows of other slots fit too, so a and b land on the
                // first page in name order.
                string rows = site.Post(A + list, F("MaxPerPage", "500", "page_id", "0"));
                Assert.True(rows.IndexOf(key + "a") >= 0 && rows.IndexOf(key + "a") < rows.IndexOf(key + "b"));
                // Each row shows the size as width * height.
                Assert.Contains("300 * 100", rows);
                // Each slot row links to its own advert list, whose page embeds the slot's data
                // page.
                Assert.Contains("Advert/AdvertList.aspx?loadfun=advertlist&atid=" + a + "&", rows);
                Assert.Contains("loadlist('AdvertListDP.aspx?loadfun=advertlist&atid=" + a + "&", site.Get(A + "Advert/AdvertList.aspx?loadfun=advertlist&atid=" + a));

                Assert.Contains("value=\"" + key + "a\"", site.Get(A + "Advert/AdvertTypeUpdate.aspx?atid=" + a + "&type=edit&iframename=t0"));
                // Renames a to a2 and changes its size, checked by the width read back as 320.
                Ok(site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=update", F("atid", a.ToString(), "lng", "cn", "adtypename", key + "a2", "width", "320", "height", "110", "content", "说明")));
                Assert.Equal(320, Id("SELECT width FROM advert_type WHERE atid=@p0", a));
                // Sets b's isclass to 0; the isclass=2 list then shows b but not a2, which was not
                // flagged.
                Ok(site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=setting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                rows = site.Post(A + list + "2", F("MaxPerPage", "500", "page_id", "0"));
                Assert.Contains(key + "b", rows);
                Assert.DoesNotContain(key + "a2", rows);

                // Deleting b twice answers false the second time, and its row is gone.
                Ok(site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=adverttypedel", F("selectinfoid", b + ",", "dbname", "", "value", "")));
                Assert.Equal("false", site.Post(A + "Advert/AdvertTypeSetting.aspx?Action=adverttypedel", F("selectinfoid", b + ",", "dbname", "", "value", "")).Trim());
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM advert_type WHERE atid=@p0", b));
            }
            finally
            {
                // Removes a2 and any slot left behind by a failed step, all by the key prefix.
                TestDb.Execute("DELETE FROM advert_type WHERE adtypename LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Contact entries carry a type and a style, and the style choices depend on the type.
        /// </summary>
        [Fact]
        public void ContactEntriesAreAddedWithTheirStyleEditedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The contact list embeds its data page with empty filter and sort parameters.
                Assert.Contains("loadlist('CallListDP.aspx?isclass=&limitkey=&limitclass=')", site.Get(A + "CallMain/CallList.aspx?loadfun=callinglist"));
                // The add form offers type 5, and the callstyle action for type 5 answers the
                // style options, including 102.
                Assert.Contains("<option value=\"5\">", site.Get(A + "CallMain/CallAdd.aspx?iframename=t0"));
                Assert.Contains("<option value=\"102\">", site.Get(A + "CallMain/CallSetting.aspx?Action=callstyle&type=5"));
                // Entry a is type 1 with style 0; entry b is type 5 with style 102.
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=add", F("lng", "cn", "name", key + "a", "type", "1", "style", "0", "code", "10001")));
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=add", F("lng", "cn", "name", key + "b", "type", "5", "style", "102", "code", "ali")));
                int a = Id("SELECT cid FROM calling WHERE name=@p0", key + "a");
                int b = Id("SELECT cid FROM calling WHERE name=@p0", key + "b");
                // The count of all entries is used as the page size, so every entry fits on one
                // page; this data page takes MinPageid rather than page_id.
                string count = site.Get(A + "CallMain/CallListDP.aspx?isclass=&limitkey=&limitclass=").Trim();
                string rows = site.Post(A + "CallMain/CallListDP.aspx?isclass=&limitkey=name&limitclass=asc", F("MaxPerPage", count, "MinPageid", "0"));
                Assert.True(rows.IndexOf(key + "a") >= 0 && rows.IndexOf(key + "a") < rows.IndexOf(key + "b"));

                // The update form preselects b's stored style 102.
                Assert.Contains("<option selected value=\"102\">", site.Get(A + "CallMain/CallUpdate.aspx?cid=" + b + "&iframename=t0"));
                // Changes b to type 2, read back from the calling table.
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=update", F("cid", b.ToString(), "name", key + "b2", "type", "2", "style", "1", "code", "ww")));
                Assert.Equal(2, Id("SELECT type FROM calling WHERE cid=@p0", b));
                // Pairs by position: a gets pid 20 and b gets pid 10.
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=sort", F("infoid", a + "," + b, "pid", "20,10")));
                Assert.Equal(10, Id("SELECT pid FROM calling WHERE cid=@p0", b));
                // Sets a's isclass to 0; the count for the isclass=2 filter then sizes the page
                // that must list a.
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=setting", F("selectinfoid", a + ",", "dbname", "isclass", "value", "0")));
                count = site.Get(A + "CallMain/CallListDP.aspx?isclass=2").Trim();
                Assert.Contains(key + "a", site.Post(A + "CallMain/CallListDP.aspx?isclass=2", F("MaxPerPage", count, "MinPageid", "0")));

                // Deletes both; deleting a again answers false.
                Ok(site.Post(A + "CallMain/CallSetting.aspx?Action=calldel", F("selectinfoid", a + "," + b + ",", "dbname", "", "value", "")));
                Assert.Equal("false", site.Post(A + "CallMain/CallSetting.aspx?Action=calldel", F("selectinfoid", a + ",", "dbname", "", "value", "")).Trim());
            }
            finally
            {
                // Removes by name prefix, so entries renamed to key+b2 are caught too.
                TestDb.Execute("DELETE FROM calling WHERE name LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Menu links form a two-level tree: a top entry and sub entries found by the top entry's
        /// mlid.
        /// </summary>
        [Fact]
        public void MenuLinksAndTheirSubEntriesAreAddedEditedHiddenSortedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('MenuLinkListDP.aspx?actype=type&loadfun=menulinklist&", site.Get(A + "Menu/MenuLinkList.aspx?loadfun=menulinklist"));
                // With mlid=0 the add form posts ActionType Add.
                Assert.Contains("name=\"ActionType\" value=\"Add\"", site.Get(A + "Menu/MenuLinkAdd.aspx?mlid=0&iframename=t0"));
                // Id 0 with Add makes a top-level entry; its loadfun is the key, which is how it
                // is found below.
                Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=infosave", F("Id", "0", "ActionType", "Add", "menulinkname", key, "menulinkloadfun", key, "menulinkurl", "")));
                int top = Id("SELECT mlid FROM menulink WHERE loadfun=@p0", key);
                // The top-level list query; its GET count is used as the page size so all top
                // entries fit.
                string tops = "Menu/MenuLinkListDP.aspx?actype=type&loadfun=menulinklist&limitkey=&limitclass=&isshow=";
                // The new top entry's row links to its sub list by mlid.
                Assert.Contains("Menu/MenuLinkCList.aspx?loadfun=menulinkclist&mlid=" + top + "&", site.Post(A + tops, F("MaxPerPage", site.Get(A + tops).Trim(), "MinPageid", "0")));

                // With mlid set, the add form carries that mlid as Id, so the Add posts below
                // create sub entries under top.
                Assert.Contains("name=\"Id\" value=\"" + top + "\"", site.Get(A + "Menu/MenuLinkAdd.aspx?mlid=" + top + "&iframename=t0"));
                foreach (string n in new[] { "1", "2" })
                {
                    // Sub entries get loadfun key1 and key2, and urls that go through Index.aspx.
                    Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=infosave", F("Id", top.ToString(), "ActionType", "Add", "menulinkname", key + n, "menulinkloadfun", key + n, "menulinkurl", "Index.aspx?loadfun=" + key + n)));
                }
                int c1 = Id("SELECT mlid FROM menulink WHERE loadfun=@p0", key + "1");
                int c2 = Id("SELECT mlid FROM menulink WHERE loadfun=@p0", key + "2");
                // The sub-list query keeps the ?& form the sub-list page writes in its loadlist
                // call.
                string list = "Menu/MenuLinkListDP.aspx?&mlid=" + top + "&limitkey=&limitclass=&isshow=";
                Assert.Contains("loadlist('MenuLinkListDP.aspx?&mlid=" + top + "&", site.Get(A + "Menu/MenuLinkCList.aspx?loadfun=menulinkclist&mlid=" + top));
                // The new top entry has exactly 2 sub entries.
                Assert.Equal("2", site.Get(A + list).Trim());

                Assert.Contains("value=\"" + key + "1\"", site.Get(A + "Menu/MenuLinkUpdate.aspx?Id=" + c1 + "&iframename=t0"));
                // Id c1 with ActionType Edit updates c1 rather than adding, so only its name
                // changes to key+x.
                Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=infosave", F("Id", c1.ToString(), "ActionType", "Edit", "menulinkname", key + "x", "menulinkloadfun", key + "1", "menulinkurl", "Index.aspx?loadfun=x")));
                Assert.Equal(key + "x", TestDb.Scalar("SELECT menuname FROM menulink WHERE mlid=@p0", c1));
                // showhide sets c2's isshow to 0; the isshow=2 count is then 1, with c2 the only
                // hidden sub entry.
                Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=showhide", F("selectinfoid", c2 + ",", "dbname", "isshow", "value", "0")));
                Assert.Equal("1", site.Get(A + list + "2").Trim());
                // c1 gets pid 9 and c2 pid 8.
                Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=sort", F("infoid", c1 + "," + c2, "pid", "9,8")));
                // With no sort key the list puts c2 (pid 8) ahead of c1 (pid 9); its name is still
                // key2 while c1 is now key+x.
                string rows = site.Post(A + list, F("MaxPerPage", "2", "MinPageid", "0"));
                Assert.True(rows.IndexOf(key + "2") >= 0 && rows.IndexOf(key + "2") < rows.IndexOf(key + "x"));

                // Deleting the top entry alone also removes its sub entries: no menulink with the
                // key prefix is left.
                Ok(site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=del", F("selectinfoid", top + ",", "dbname", "", "value", "")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM menulink WHERE loadfun LIKE @p0", key + "%"));
                Assert.Equal("false", site.Post(A + "Menu/MenuLinkListSetting.aspx?Action=del", F("selectinfoid", top + ",", "dbname", "", "value", "")).Trim());
            }
            finally
            {
                // Catches the top entry and both sub entries by loadfun prefix.
                TestDb.Execute("DELETE FROM menulink WHERE loadfun LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Switching the active skin changes what the public site renders, so the test restores the
        /// active skin in finally.
        /// </summary>
        [Fact]
        public void SkinIsRegisteredWithACheckedCodeMadeActiveForThePublicSiteAndDeleted()
        {
            string key = Key();
            // The newest skin with isclass 1 counts as the active one; its id is kept so it can be
            // made active again.
            string code = TestDb.Scalar("SELECT code FROM skin WHERE isclass=1 ORDER BY skid DESC LIMIT 1").ToString();
            int active = Id("SELECT skid FROM skin WHERE code=@p0", code);
            // The new skin's template folder is named after its code, the key.
            string folder = Path.Combine(SiteDir, "templates", key);
            // the active skin's folder must be there, so that the site can go back to it
            Assert.True(File.Exists(Path.Combine(SiteDir, "templates", code, "cn", "index.html")));
            // The admin client is made only after the folder check above has passed.
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('SkinListDP.aspx?loadfun=skinlist&", site.Get(A + "Skin/SkinList.aspx?loadfun=skinlist"));
                Assert.Contains("Action=checkcode", site.Get(A + "Skin/SkinAdd.aspx?iframename=t0"));
                // checkcode answers false for a code already in use and true for the unused key.
                Assert.Equal("false", site.Get(A + "Skin/SkinSetting.aspx?Action=checkcode&code=" + code).Trim());
                Assert.Equal("true", site.Get(A + "Skin/SkinSetting.aspx?Action=checkcode&code=" + key).Trim());
                // Registers a skin whose name and code are both the key.
                Ok(site.Post(A + "Skin/SkinSetting.aspx?Action=add", F("name", key, "code", key)));
                int skid = Id("SELECT skid FROM skin WHERE code=@p0", key);
                // The count is used as the page size so the new skin's row is on the page.
                string count = site.Get(A + "Skin/SkinListDP.aspx?loadfun=skinlist&lockin=&limitkey=&limitclass=").Trim();
                // The activation link exactly as the list row writes it, with its lowercase
                // Skinsetting and action.
                string activate = "Skinsetting.aspx?action=setting&skid=" + skid + "&code=" + key + "&isclass=1";
                Assert.Contains(activate, site.Post(A + "Skin/SkinListDP.aspx?loadfun=skinlist&lockin=&limitkey=&limitclass=", F("MaxPerPage", count, "MinPageid", "0")));

                // a skin without its template folder cannot be made active
                Assert.Equal("false", site.Post(A + "Skin/" + activate, F()).Trim());
                // The new skin's folder is a full copy of the active skin's; CopyFolder expects it
                // not to exist yet.
                CopyFolder(Path.Combine(SiteDir, "templates", code), folder);
                // The marker comment in index.html shows which skin the public page was rendered
                // from.
                File.AppendAllText(Path.Combine(folder, "cn", "index.html"), "<!--" + key + "-->");
                // With its folder in place, activation now succeeds.
                Ok(site.Post(A + "Skin/" + activate, F()));
                // Only one skin stays active: the new one gets isclass 1 and the old one 0.
                Assert.Equal(1, Id("SELECT isclass FROM skin WHERE skid=@p0", skid));
                Assert.Equal(0, Id("SELECT isclass FROM skin WHERE skid=@p0", active));
                // A fresh SiteClient, without the admin's cookies, loads the public home page and
                // must see the marker.
                Assert.Contains("<!--" + key + "-->", new SiteClient().Get("Index.aspx"));
                // Deleting the skin that is active answers false.
                Assert.Equal("false", site.Post(A + "Skin/Skinsetting.aspx?Action=delskin&skid=" + skid + "&isclass=1", F()).Trim());

                // Reactivating the old skin drops the marker from the public home page; after that
                // the new skin can be deleted with isclass=0.
                Ok(site.Post(A + "Skin/Skinsetting.aspx?action=setting&skid=" + active + "&code=" + code + "&isclass=1", F()));
                Assert.DoesNotContain("<!--" + key + "-->", new SiteClient().Get("Index.aspx"));
                Ok(site.Post(A + "Skin/Skinsetting.aspx?Action=delskin&skid=" + skid + "&isclass=0", F()));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM skin WHERE code=@p0", key));
            }
            finally
            {
                // If a step failed while the new skin was active, the old one is made active again
                // before the new skin's row and folder go.
                if (Id("SELECT isclass FROM skin WHERE skid=@p0", active) != 1)
                {
                    site.Post(A + "Skin/Skinsetting.aspx?action=setting&skid=" + active + "&code=" + code + "&isclass=1", F());
                }
                TestDb.Execute("DELETE FROM skin WHERE code=@p0", key);
                if (Directory.Exists(folder))
                {
                    // Deletes recursively, since the folder holds a copy of the whole skin.
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Works on the active skin's cn folder, writing a key.html next to index.html.
        /// </summary>
        [Fact]
        public void TemplateFilesOfTheActiveSkinAreBrowsedCopiedEditedPickedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            // Same choice of active skin as the skin test: the newest row with isclass 1.
            string skin = TestDb.Scalar("SELECT code FROM skin WHERE isclass=1 ORDER BY skid DESC LIMIT 1").ToString();
            string dir = skin + "/cn/";
            // Where the copy action should write the new template on disk.
            string copy = Path.Combine(SiteDir, "templates", skin, "cn", key + ".html");
            try
            {
                // The template list loads its data page with a page size of 10000.
                Assert.Contains("loadlist('TemplateListDP.aspx?loadfun=templatelist', 10000)", site.Get(A + "Template/TemplateList.aspx?loadfun=templatelist"));
                // The first data page lists the skin's folders, each opened through a search()
                // call.
                Assert.Contains("search('TemplateListDP.aspx?skindir=" + skin + "&filedir=&dirlist=cn/')", site.Post(A + "Template/TemplateListDP.aspx?loadfun=templatelist", F("MaxPerPage", "10000", "page_id", "0")));
                // The cn/ listing links each file to its edit page and offers a search() back to
                // the parent with dirlist empty.
                string files = site.Post(A + "Template/TemplateListDP.aspx?skindir=" + skin + "&filedir=&dirlist=cn/", F("MaxPerPage", "10000", "page_id", "0"));
                Assert.Contains("Template/TemplateUpdate.aspx?dir=" + dir + "&filename=index.html&", files);
                Assert.Contains("search('TemplateListDP.aspx?skindir=" + skin + "&filedir=&dirlist=')", files);

                Assert.Contains("name=\"templatecode\"", site.Get(A + "Template/TemplateCopy.aspx?dir=" + dir + "&filename=index.html&iframename=t0"));
                // checkcode answers false for index, a name the folder already has, and true for
                // the key.
                Assert.Equal("false", site.Get(A + "Template/TemplateSetting.aspx?Action=checkcode&dir=" + dir + "&filename=index.html&templatecode=index").Trim());
                Assert.Equal("true", site.Get(A + "Template/TemplateSetting.aspx?Action=checkcode&dir=" + dir + "&filename=index.html&templatecode=" + key).Trim());
                // The copy is written with the posted content, not with index.html's, as the file
                // read below shows.
                Ok(site.Post(A + "Template/TemplateSetting.aspx?Action=copy", F("dir", dir, "filename", "index.html", "templatecode", key, "content", "<p>$site.sitename</p>")));
                Assert.Equal("<p>$site.sitename</p>", File.ReadAllText(copy));
                // The template picker lists the new template by its code.
                string picker = site.Get(A + "TemPlateMain.aspx?inputtext=tpl&typeclass=&skindir=&filedir=&fileclass=&digheight=400&IframeName=t0");
                Assert.Contains("value=\"" + key + "\"", picker);
                // The picker's link into Public/ sits in a document.location script; the test
                // takes it from there and follows it.
                string folder = site.Get(A + Regex.Match(picker, "document.location='([^']*dirlist=Public/)'").Groups[1].Value);
                // The folder page names templates/, the skin, cn/Public/ as its path and offers
                // header as a selectable file.
                Assert.Contains("当前目录：templates/" + skin + "/cn/Public/", folder);
                Assert.Contains("name=\"selectinfoid\" value=\"header\"", folder);

                // The edit page shows the file's content HTML-encoded.
                Assert.Contains("&lt;p&gt;$site.sitename&lt;/p&gt;", site.Get(A + "Template/TemplateUpdate.aspx?dir=" + dir + "&filename=" + key + ".html&iframename=t0"));
                // update overwrites the file with the posted content.
                Ok(site.Post(A + "Template/TemplateSetting.aspx?Action=update", F("dir", dir, "filename", key + ".html", "content", "<p>edited</p>")));
                Assert.Equal("<p>edited</p>", File.ReadAllText(copy));

                // The delete takes everything in the query, with lowercase action and a freshid
                // value, and an empty form.
                Ok(site.Post(A + "Template/TemplateSetting.aspx?dir=" + dir + "&filename=" + key + ".html&action=templatedel&freshid=0.5", F()));
                Assert.False(File.Exists(copy));
            }
            finally
            {
                // Removes the copy if the delete step never ran or failed.
                if (File.Exists(copy))
                {
                    File.Delete(copy);
                }
            }
        }

        /// <summary>
        /// Mail templates are rows in the templates table keyed by language, code and type.
        /// </summary>
        [Fact]
        public void MailTemplatesAreAddedWithACheckedCodeEditedCopiedPickedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The data-page query with every filter empty; lockin=2 is swapped in below.
                string list = "Template/EmailTemplateListDP.aspx?loadfun=emailtemplatelist&lng=&typeclass=&fileclass=&styleclass=&lockin=&limitkey=&limitclass=";
                Assert.Contains("loadlist('EmailTemplateListDP.aspx?loadfun=emailtemplatelist&", site.Get(A + "Template/EmailTemplateList.aspx?loadfun=emailtemplatelist"));
                Assert.Contains("<option value=\"mailother\">", site.Get(A + "Template/EmailTemplateAdd.aspx?iframename=t0"));
                // checkcode answers false for forumnew under mailbbs, a code the test expects to
                // exist, and true for the unused key under mailother.
                Assert.Equal("false", site.Get(A + "Template/EmailTemplateSetting.aspx?Action=checkcode&lng=cn&templatecode=forumnew&typeclass=mailbbs").Trim());
                Assert.Equal("true", site.Get(A + "Template/EmailTemplateSetting.aspx?Action=checkcode&lng=cn&templatecode=" + key + "&typeclass=mailother").Trim());
                // setypeclass and typeclass are both posted as mailother; styleclass 3 is the
                // value the picker below filters on.
                Ok(site.Post(A + "Template/EmailTemplateSetting.aspx?Action=add", F("styleclass", "3", "lng", "cn", "templatename", key, "templatecode", key, "title", "标题", "setypeclass", "mailother", "typeclass", "mailother", "content", "<p>[%sitename%]</p>")));
                int tmid = Id("SELECT tmid FROM templates WHERE templatecode=@p0", key);
                // Once added, the same code under the same type answers false.
                Assert.Equal("false", site.Get(A + "Template/EmailTemplateSetting.aspx?Action=checkcode&lng=cn&templatecode=" + key + "&typeclass=mailother").Trim());
                // Under lockin=2 the new template's row carries a delete link with its tmid,
                // language, style and type.
                string rows = site.Post(A + list.Replace("lockin=&", "lockin=2&"), F("MaxPerPage", "200", "page_id", "0"));
                Assert.Contains("EmailTemplateSetting.aspx?action=mailtemplatedel&tmid=" + tmid + "&lng=cn&styleclass=3&typeclass=mailother&", rows);
                // The unfiltered list offers no delete link for tmid 1.
                Assert.DoesNotContain("mailtemplatedel&tmid=1&", site.Post(A + list, F("MaxPerPage", "200", "page_id", "0")));

                // The edit form preselects the type and offers buttons that insert that type's
                // variables.
                string edit = site.Get(A + "Template/EmailTemplateEdit.aspx?action=mailtemplateedit&tmid=" + tmid + "&type=edit&iframename=t0");
                Assert.Contains("<option selected value=\"mailother\">", edit);
                Assert.Contains("appendvariable('[%sitename%]')", edit);
                // The typeclasslist action answers the variable buttons for another type, here
                // mailbbs.
                Assert.Contains("appendvariable('[%b_title%]')", site.Get(A + "Template/EmailTemplateSetting.aspx?Action=typeclasslist&typeclass=mailbbs"));
                // Changes the type to mailbbs through setypeclass, read back from the templates
                // table.
                Ok(site.Post(A + "Template/EmailTemplateSetting.aspx?Action=edit", F("tmid", tmid.ToString(), "templatename", key + "x", "title", "新标题", "setypeclass", "mailbbs", "content", "<p>[%b_title%]</p>")));
                Assert.Equal("mailbbs", TestDb.Scalar("SELECT typeclass FROM templates WHERE tmid=@p0", tmid));

                Assert.Contains("name=\"templatecode\"", site.Get(A + "Template/EmailTemplateCopy.aspx?action=mailtemplateedit&tmid=" + tmid + "&type=copy&iframename=t0"));
                // A copy needs its own code, key+c; it lands with styleclass 3, so the mail picker
                // below lists it.
                Ok(site.Post(A + "Template/EmailTemplateSetting.aspx?Action=copy", F("styleclass", "3", "lng", "cn", "templatename", key + "c", "templatecode", key + "c", "title", "新标题", "setypeclass", "mailbbs", "content", "<p>[%b_title%]</p>")));
                int copy = Id("SELECT tmid FROM templates WHERE templatecode=@p0", key + "c");
                // The mail picker's radio for the copy calls alselected with the copy's tmid.
                Assert.Contains("value=\"" + key + "c\" onclick=\"alselected('" + copy + "'", site.Get(A + "MailTemPlateMain.aspx?inputtext=mailcode&typeclass=&styleclass=3&digheight=400&IframeName=t0"));

                foreach (int id in new[] { tmid, copy })
                {
                    // Deletes the original and the copy, now both of type mailbbs.
                    Ok(site.Post(A + "Template/EmailTemplateSetting.aspx?action=mailtemplatedel&tmid=" + id + "&lng=cn&styleclass=3&typeclass=mailbbs&freshid=0.5", F()));
                }
                // A second delete of the original answers false.
                Assert.Equal("false", site.Post(A + "Template/EmailTemplateSetting.aspx?action=mailtemplatedel&tmid=" + tmid + "&lng=cn&styleclass=3&typeclass=mailbbs", F()).Trim());
            }
            finally
            {
                // Removes both rows by code prefix, the copy included.
                TestDb.Execute("DELETE FROM templates WHERE templatecode LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Keyword links and keyword groups both belong to model 1.
        /// </summary>
        [Fact]
        public void KeywordLinksAndKeywordGroupsAreMaintainedAndPicked()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The smallest active column of model 1, or 0 when the model has none; COALESCE
                // turns the empty MIN into 0.
                int tid = Id("SELECT COALESCE(MIN(tid),0) FROM typelist WHERE mid=1 AND isclass=1");
                Assert.Contains("loadlist('SEOLinkListDP.aspx?mid=1&tid=0&", site.Get(A + "SEO/SEOLinkList.aspx?loadfun=seolinklist&mid=1"));
                Assert.Contains("name=\"mid\" value=\"1\"", site.Get(A + "SEO/SEOLinkAdd.aspx?mid=1&iframename=t0"));
                foreach (string n in new[] { "a", "b" })
                {
                    // Both keywords start linked (islink 1) and not on top (istop 0), under column
                    // 0.
                    Ok(site.Post(A + "SEO/SEOLinkSetting.aspx?Action=add", F("mid", "1", "tid", "0", "keywordname", key + n, "linkurl", "http://k.example/" + n, "islink", "1", "istop", "0")));
                }
                int a = Id("SELECT kid FROM keylink WHERE keywordname=@p0", key + "a");
                int b = Id("SELECT kid FROM keylink WHERE keywordname=@p0", key + "b");
                // Sorted by keyword name, so a comes before b.
                string list = "SEO/SEOLinkListDP.aspx?mid=1&tid=0&isclass=&islink=&istop=&limitkey=keywordname&limitclass=asc";
                string rows = site.Post(A + list, F("MaxPerPage", "500", "page_id", "0"));
                Assert.True(rows.IndexOf(key + "a") >= 0 && rows.IndexOf(key + "a") < rows.IndexOf(key + "b"));

                Assert.Contains("value=\"" + key + "a\"", site.Get(A + "SEO/SEOLinkUpdate.aspx?id=" + a + "&iframename=t0"));
                // Renames a to a2, moves it to column tid and sets islink 0 and istop 1.
                Ok(site.Post(A + "SEO/SEOLinkSetting.aspx?Action=update", F("id", a.ToString(), "tid", tid.ToString(), "keywordname", key + "a2", "linkurl", "http://k2.example/", "islink", "0", "istop", "1")));
                Assert.Equal("http://k2.example/", TestDb.Scalar("SELECT linkurl FROM keylink WHERE kid=@p0", a));
                // Sets b's istop to 1: the istop=1 filter must list b, while the islink=2 filter
                // must not, since b still has islink 1.
                Ok(site.Post(A + "SEO/SEOLinkSetting.aspx?Action=setting", F("selectinfoid", b + ",", "dbname", "istop", "value", "1")));
                Assert.Contains(key + "b", site.Post(A + list.Replace("istop=&", "istop=1&"), F("MaxPerPage", "500", "page_id", "0")));
                Assert.DoesNotContain(key + "b", site.Post(A + list.Replace("islink=&", "islink=2&"), F("MaxPerPage", "500", "page_id", "0")));
                // keysort pairs by position: a gets 9 and b gets 8.
                Ok(site.Post(A + "SEO/SEOLinkSetting.aspx?Action=keysort", F("infoid", a + "," + b, "pid", "9,8")));
                Assert.Equal(8, Id("SELECT pid FROM keylink WHERE kid=@p0", b));

                // the picker lists enabled keywords of the language
                Assert.Contains("loadlist('SeoSetting.aspx?Action=seolinklist&mid=1&", site.Get(A + "SEO/SEOSelect.aspx?listfunction=seolinklist&inputtext=keywords&mid=1&iframename=t0&digheight=400"));
                // The picker's search by the key finds b and offers it as a checkbox valued with
                // the keyword name, not the id.
                Assert.Contains("name=\"selectinfoid\" value=\"" + key + "b\"", site.Post(A + "SEO/SeoSetting.aspx?Action=seolinklist&mid=1&tid=0&lng=cn&isclass=1&serchekey=" + key, F("MaxPerPage", "10", "page_id", "0")));

                // Deletes both keywords; a second delete answers false.
                Ok(site.Post(A + "SEO/SEOLinkSetting.aspx?Action=delkey", F("selectinfoid", a + "," + b + ",", "dbname", "", "value", "")));
                Assert.Equal("false", site.Post(A + "SEO/SEOLinkSetting.aspx?Action=delkey", F("selectinfoid", a + ",", "dbname", "", "value", "")).Trim());

                // keyword groups
                Assert.Contains("loadlist('SEOLinkTypeListDP.aspx?mid=1&", site.Get(A + "SEO/SEOLinkTypeList.aspx?loadfun=seolinktypelist&mid=1"));
                // Two groups, f and g, each holding a comma-separated keyword list.
                foreach (string n in new[] { "f", "g" })
                {
                    Ok(site.Post(A + "SEO/SEOLinkTypeSetting.aspx?Action=add", F("mid", "1", "tid", tid.ToString(), "keytypename", key + n, "keyworklist", "甲,乙", "description", "描述")));
                }
                int g = Id("SELECT ktid FROM keylink_type WHERE keytypename=@p0", key + "g");
                Assert.Contains(key + "g", site.Post(A + "SEO/SEOLinkTypeListDP.aspx?mid=1&tid=0&isclass=&limitkey=&limitclass=", F("MaxPerPage", "500", "page_id", "0")));
                // the edit form shows the group's own model (ktid is not a model id)
                string form = site.Get(A + "SEO/SEOLinkTypeUpdate.aspx?id=" + g + "&iframename=t0");
                // The edit form is loaded by the group's ktid and prefills the name.
                Assert.Contains("value=\"" + key + "g\"", form);
                // The form shows the name of model 1, read from the model table rather than by the
                // ktid.
                Assert.Contains("<td class=\"trtitle02\">" + TestDb.Scalar("SELECT modelname FROM model WHERE mid=1") + "</td>", form);
                // Only checked when model 1 has an active column; otherwise tid is 0 and there is
                // no option to select.
                if (tid > 0)
                {
                    // the edit form offers the group's model's columns with its own selected
                    Assert.Contains("<option selected value=\"" + tid + "\">", form);
                }
                // The update form posts Id with a capital I, unlike the keyword update's id.
                Ok(site.Post(A + "SEO/SEOLinkTypeSetting.aspx?Action=update", F("Id", g.ToString(), "tid", tid.ToString(), "keytypename", key + "g2", "keyworklist", "甲,乙,丙", "description", "描述2")));
                Assert.Equal("甲,乙,丙", TestDb.Scalar("SELECT keyworklist FROM keylink_type WHERE ktid=@p0", g));
                // The group picker passes the group's keyword list and description to checkkeydes.
                Assert.Contains("checkkeydes('甲,乙,丙','描述2')", site.Post(A + "SEO/SeoSetting.aspx?Action=seolinktypelist&mid=1&tid=0&lng=cn&isclass=1&serchekey=" + key, F("MaxPerPage", "10", "page_id", "0")));
                // Deletes g; its row is gone, and a second delete answers false.
                Ok(site.Post(A + "SEO/SEOLinkTypeSetting.aspx?Action=delkeytype", F("selectinfoid", g + ",", "dbname", "", "value", "")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM keylink_type WHERE ktid=@p0", g));
                Assert.Equal("false", site.Post(A + "SEO/SEOLinkTypeSetting.aspx?Action=delkeytype", F("selectinfoid", g + ",", "dbname", "", "value", "")).Trim());
            }
            finally
            {
                // Keywords and groups go by name prefix, so the renamed a2 and g2 and the
                // untouched f are removed as well.
                TestDb.Execute("DELETE FROM keylink WHERE keywordname LIKE @p0", key + "%");
                TestDb.Execute("DELETE FROM keylink_type WHERE keytypename LIKE @p0", key + "%");
            }
        }

        /// <summary>
        /// Recursive copy of a folder tree; File.Copy does not overwrite, so a file already in the
        /// target makes it throw.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string sub in Directory.GetDirectories(from))
            {
                // Each sub folder is copied under the same name, depth first, so the whole tree is
                // copied.
                CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
            }
        }
    }
}
