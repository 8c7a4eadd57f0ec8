/*
 * Drives the back office's administration pages over HTTP and checks each result both in the
 * responses and in the database. Each test draws a name prefix from Key() for the rows it creates.
 * It logs in through Admin() and then posts the forms a browser would post. Its finally block
 * deletes by that prefix or restores the saved value, so the shared database is left as it was.
 * Several list pages answer with a bare row count when no paging form is posted. Tests rely on
 * this count. Settings tests save values through the scraped settings form, and clearing the site
 * cache makes the site reread them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The back office's administration pages over HTTP against the started site: administrators,
    /// permission groups, the own password, the log, members with their classes and fields,
    /// languages and language packs, the system settings with the caches, the test mail (received
    /// by the SMTP sink in .data/mail) and the bar code image.
    /// </summary>
    public class AdministrationTests
    {
        /// <summary>
        /// Path prefixes for the back office root, its User folder and its Language folder.
        /// </summary>
        private const string A = "adminsoft/";
        private const string U = "adminsoft/User/";
        private const string L = "adminsoft/Language/";
        /// <summary>
        /// Three folders above the test's base directory; site/html and .data/mail are resolved
        /// under it.
        /// </summary>
        private static readonly string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../");

        [Fact]
        public void AdministratorsAreAddedEditedDisabledRegroupedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('AdminListDP.aspx?loadfun=mangerlist&", site.Get(U + "AdminList.aspx?loadfun=mangerlist"));
                Assert.Contains("<option value=\"1\">超级管理员</option>", site.Get(U + "AdminAdd.aspx?iframename=t0"));
                // usercheck answers "false" for a name already taken, such as admin, and "true"
                // for a free one.
                Assert.Equal("false", site.Get(U + "AdminSetting.aspx?Action=usercheck&UserName=admin").Trim());
                Assert.Equal("true", site.Get(U + "AdminSetting.aspx?Action=usercheck&UserName=" + key + "a").Trim());
                foreach (string n in new[] { "a", "b" })
                {
                    Ok(site.Post(U + "AdminSetting.aspx?Action=add", F("username", key + n, "password", "pw1", "name", "N" + n, "sex", "1", "powergroup", "1", "inputclassid", "1")));
                }
                int a = Id("SELECT id FROM admin_member WHERE username=@p0", key + "a");
                int b = Id("SELECT id FROM admin_member WHERE username=@p0", key + "b");
                // powergroup=1 filters to the group the two new administrators were added with.
                string rows = Rows(site, U + "AdminListDP.aspx?loadfun=mangerlist&isclass=&inputclassid=&powergroup=1");
                Assert.Contains(">" + key + "b<", rows);
                Assert.Contains("ondblClick=\"javascript:parent.onbotton('修改管理员','User/AdminUpdate.aspx?id=" + a + "&", rows);

                Assert.Contains("value=\"Na\"", site.Get(U + "AdminUpdate.aspx?id=" + a + "&iframename=t0"));
                Ok(site.Post(U + "AdminSetting.aspx?Action=update", F("Id", a.ToString(), "password", "pw2", "name", "N2", "sex", "0", "powergroup", "1", "inputclassid", "0")));
                Assert.Equal("N2", TestDb.Scalar("SELECT name FROM admin_member WHERE id=@p0", a));

                // selectinfoid is a comma-terminated id list, dbname the column to set and value
                // its new value. Here both administrators get isclass 0.
                Ok(site.Post(U + "AdminSetting.aspx?Action=setting", F("selectinfoid", a + "," + b + ",", "dbname", "isclass", "value", "0")));
                Assert.Contains(">" + key + "a<", Rows(site, U + "AdminListDP.aspx?isclass=2"));
                var other = new SiteClient();
                other.Login(key + "a", "pw2");
                // With isclass 0 the login is refused and lands on the message page rather than
                // the index.
                Assert.EndsWith("/adminsoft/Admin_Message.aspx", other.LastUrl);
                Ok(site.Post(U + "AdminSetting.aspx?Action=setting", F("selectinfoid", a + ",", "dbname", "isclass", "value", "1")));
                other.Login(key + "a", "pw2");
                // After isclass is set back to 1 the same credentials reach Index.aspx.
                Assert.EndsWith("/adminsoft/Index.aspx", other.LastUrl);

                Ok(site.Post(U + "PowerGroupSetting.aspx?Action=add", F("powername", key, "powerlist[]", "system,mangerlist")));
                int g = Id("SELECT id FROM admin_powergroup WHERE powername=@p0", key);
                // The new group appears in the list page's filter script as soon as it exists.
                Assert.Contains("dbfilter('powergroup','powergroup'," + g + ",", site.Get(U + "AdminList.aspx?loadfun=mangerlist"));
                Ok(site.Post(U + "AdminSetting.aspx?Action=setting", F("selectinfoid", a + "," + b + ",", "dbname", "powergroup", "value", g.ToString())));
                // Without a paging form the list page answers only the count: both administrators
                // moved into group g.
                Assert.Equal("2", site.Get(U + "AdminListDP.aspx?powergroup=" + g).Trim());

                Ok(site.Post(U + "AdminSetting.aspx?Action=delmanage", F("selectinfoid", a + "," + b + ",")));
                // Deleting an id that no longer exists answers "false".
                Assert.Equal("false", site.Post(U + "AdminSetting.aspx?Action=delmanage", F("selectinfoid", a + ",")).Trim());
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM admin_member WHERE username LIKE @p0", key + "%"));
            }
            finally
            {
                CleanAdmins(key);
            }
        }

        [Fact]
        public void PermissionGroupsAreAddedEditedDeletedAndTheirRightsGateTheEditLinks()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The add form shows manageedit already checked for a new group.
                Assert.Contains("name=\"powerlist[]\" CHECKED value=\"manageedit\"", site.Get(U + "PowerGrupAdd.aspx?iframename=t0"));
                Ok(site.Post(U + "PowerGroupSetting.aspx?Action=add", F("powername", key, "powerlist[]", "system,mangerlist")));
                int g = Id("SELECT id FROM admin_powergroup WHERE powername=@p0", key);
                // The posted comma-separated rights are stored joined by '|'.
                Assert.Equal("system|mangerlist", TestDb.Scalar("SELECT powerlist FROM admin_powergroup WHERE id=@p0", g));
                Assert.Contains("'User/PowerGroupUpdate.aspx?id=" + g + "&", Rows(site, U + "PowerGroupListDP.aspx?loadfun=grouplist&delclass=2"));
                string edit = site.Get(U + "PowerGroupUpdate.aspx?id=" + g + "&iframename=t0");
                Assert.Contains("CHECKED value=\"mangerlist\"", edit);
                // The edit form checks only the stored rights, so manageedit is shown unchecked
                // here.
                Assert.Contains("name=\"powerlist[]\" value=\"manageedit\"", edit);

                Ok(site.Post(U + "AdminSetting.aspx?Action=add", F("username", key + "u", "password", "pw1", "name", "U", "sex", "1", "powergroup", g.ToString(), "inputclassid", "1")));
                var user = new SiteClient();
                user.Login(key + "u", "pw1");
                string rows = Rows(user, U + "AdminListDP.aspx?loadfun=mangerlist");
                Assert.Contains(">" + key + "u<", rows);
                // A group without manageedit sees the list rows but no edit link.
                Assert.DoesNotContain("AdminUpdate.aspx", rows);
                // nor do the setting pages change a row without the right that gates its edit link
                TestDb.Execute("INSERT INTO calling(lng, name, isclass) VALUES('cn', @p0, 1)", key);
                TestDb.Execute("INSERT INTO album_images(lng, title, isclass) VALUES('cn', @p0, 1)", key);
                TestDb.Execute("INSERT INTO album_file(filetitle) VALUES(@p0)", key);
                Assert.Equal("false", user.Post(A + "CallMain/CallSetting.aspx?Action=calldel", F("selectinfoid", Id("SELECT cid FROM calling WHERE name=@p0", key) + ",")));
                Assert.Equal("false", user.Post(A + "File/AblumSetting.aspx?Action=albumdel", F("selectinfoid", Id("SELECT amid FROM album_images WHERE title=@p0", key) + ",")));
                Assert.Equal("false", user.Post(A + "File/AlbumFileSetting.aspx?Action=albumfiledel", F("selectinfoid", Id("SELECT afid FROM album_file WHERE filetitle=@p0", key) + ",")));
                // All three delete attempts answered "false", and the sum of the three counts
                // shows every row is still there.
                Assert.Equal(3L, TestDb.Scalar("SELECT (SELECT COUNT(*) FROM calling WHERE name=@p0) + (SELECT COUNT(*) FROM album_images WHERE title=@p0) + (SELECT COUNT(*) FROM album_file WHERE filetitle=@p0)", key));

                Ok(site.Post(U + "PowerGroupSetting.aspx?Action=update&id=" + g, F("powername", key + "2", "powerlist[]", "system,mangerlist,manageedit")));
                // The user sees the edit link right after the group gains manageedit, with no new
                // login, so rights are read per request rather than fixed at login.
                Assert.Contains("User/AdminUpdate.aspx?id=", Rows(user, U + "AdminListDP.aspx?loadfun=mangerlist"));

                Ok(site.Post(U + "PowerGroupSetting.aspx?Action=delgroup", F("selectinfoid", g + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM admin_powergroup WHERE id=@p0", g));
            }
            finally
            {
                // The rows inserted above are deleted by exact name before the administrators and
                // groups.
                ExecuteEach("DELETE FROM calling WHERE name='" + key + "'", "DELETE FROM album_images WHERE title='" + key + "'", "DELETE FROM album_file WHERE filetitle='" + key + "'");
                CleanAdmins(key);
            }
        }

        [Fact]
        public void OwnPasswordIsChangedAndOnlyTheNewOneLogsIn()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Ok(site.Post(U + "AdminSetting.aspx?Action=add", F("username", key, "password", "old1", "name", "N", "sex", "1", "powergroup", "1", "inputclassid", "1")));
                var me = new SiteClient();
                me.Login(key, "old1");
                // A wrong old password keeps the user on the page with an error text and changes
                // nothing.
                string page = me.PostBack(U + "AdminPassWord.aspx?digheight=300", F("username", key, "password1", "wrong", "password", "new1", "password2", "new1", "name", "N", "sex", "1", "Submit", "修改"));
                Assert.Contains("原密码错误", page);
                page = me.PostBack(U + "AdminPassWord.aspx?digheight=300", F("username", key, "password1", "old1", "password", "new1", "password2", "new1", "name", "N", "sex", "1", "Submit", "修改"));
                // On success the page redirects to the dialog message page, and the digheight
                // parameter is carried along.
                Assert.EndsWith("/adminsoft/Admin_DigMessage.aspx?digheight=300", me.LastUrl);
                Assert.Contains("密码修改成功", page);

                var again = new SiteClient();
                // The old password is refused now, which shows the change was stored and not only
                // reported.
                again.Login(key, "old1");
                Assert.EndsWith("/adminsoft/Admin_Message.aspx", again.LastUrl);
                again.Login(key, "new1");
                Assert.EndsWith("/adminsoft/Index.aspx", again.LastUrl);
            }
            finally
            {
                CleanAdmins(key);
            }
        }

        [Fact]
        public void LogIsListedPagedAndCleared()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Ok(site.Post(U + "AdminSetting.aspx?Action=add", F("username", key, "password", "pw1", "name", "N", "sex", "1", "powergroup", "1", "inputclassid", "1")));
                // Each login by the new administrator writes one log row, so three logins give
                // three rows.
                for (int i = 0; i < 3; i++)
                {
                    new SiteClient().Login(key, "pw1");
                }
                Assert.Contains("loadlist('LogListDP.aspx?loadfun=loglist&logusername=" + key + "&loguser=admin')", site.Get(U + "LogList.aspx?loadfun=loglist&logusername=" + key));
                string list = U + "LogListDP.aspx?loadfun=loglist&logusername=" + key + "&loguser=admin";
                // The bare count equals the three logins.
                Assert.Equal("3", site.Get(list).Trim());
                // MaxPerPage 2 with page_id 0 gives the first two rows. page_id 1 with MinPageid 2
                // gives the third.
                var first = LogIds(site.Post(list, F("MaxPerPage", "2", "page_id", "0", "MinPageid", "0")));
                var second = LogIds(site.Post(list, F("MaxPerPage", "2", "page_id", "1", "MinPageid", "2")));
                Assert.Equal(2, first.Count);
                Assert.Single(second);
                // The one row on page two has a lower id than the last row on page one, so the
                // list runs from higher to lower ids across pages.
                Assert.True(second[0] < first[1]);

                Assert.Contains("value=\"" + key + "\"", site.Get(A + "ClearLog.aspx?username=" + key + "&digheight=200"));
                // deltype 0 clears the rows of the given user name.
                Ok(site.Post(A + "Setting.aspx?Action=clearlog", F("deltype", "0", "username", key)));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM logs WHERE username=@p0", key));
                // Clearing again with nothing left answers "false".
                Assert.Equal("false", site.Post(A + "Setting.aspx?Action=clearlog", F("deltype", "0", "username", key)).Trim());
            }
            finally
            {
                CleanAdmins(key);
            }
        }

        [Fact]
        public void MembersAreAddedFilteredSearchedEditedRegroupedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('UserMemberListDP.aspx?loadfun=memberlist&mcid=0&", site.Get(U + "UserMemberList.aspx?loadfun=memberlist&mcid=0"));
                // The add form wires up the four region selects, and City.aspx marks the option
                // given as verid selected.
                Assert.Contains("cityselect(['cityone', 'citytwo', 'citythree', 'district']);", site.Get(U + "UserMemberAdd.aspx?iframename=t0"));
                Assert.Contains("<option selected value=\"4\">广东</option>", site.Get(A + "City.aspx?parentid=1&verid=4"));
                Assert.Contains("<option value=\"1\">普通会员</option>", site.Get(U + "UserMemberSearch.aspx?iframename=t0&digheight=260"));

                Assert.Equal("true", site.Get(U + "UserMemberSetting.aspx?action=checkmemberuser&username=" + key + "a").Trim());
                Assert.Equal("false", site.Get(U + "UserMemberSetting.aspx?action=checkmemberuser&username=admin").Trim());
                // The region ids are country, province, city and district. Member a is in province
                // 4, member b in province 2.
                Ok(site.Post(U + "UserMemberSetting.aspx?action=memberadd", Member(key + "a", "1", "4", "8", "15")));
                Ok(site.Post(U + "UserMemberSetting.aspx?action=memberadd", Member(key + "b", "1", "2", "5", "10")));
                Assert.Equal("false", site.Get(U + "UserMemberSetting.aspx?action=checkmemberuser&username=" + key + "a").Trim());
                int a = Id("SELECT userid FROM member WHERE username=@p0", key + "a");
                int b = Id("SELECT userid FROM member WHERE username=@p0", key + "b");

                // Filtering by province 4 keeps a and drops b.
                string guangdong = Rows(site, U + "UserMemberListDP.aspx?loadfun=memberlist&mcid=0&isclass=&country=1&province=4&city=&district=&limitkey=username&limitclass=asc");
                Assert.Contains(">" + key + "a<", guangdong);
                Assert.DoesNotContain(key + "b", guangdong);

                string edit = site.Get(U + "UserMemberEdit.aspx?action=memberedit&userid=" + a + "&type=edit&iframename=t0");
                Assert.Contains("value=\"" + key + "a@example.com\"", edit);
                // The edit page carries the stored region ids as one list, in the order country,
                // province, city, district.
                Assert.Contains("[1, 4, 8, 15]", edit);
                // The hash is read before the edit, because the edit posts an empty password.
                object password = TestDb.Scalar("SELECT password FROM member WHERE userid=@p0", a);
                var change = Member(key + "a", "1", "4", "7", "13");
                change["userid"] = a.ToString();
                change["alias"] = "别名";
                // An empty password on edit leaves the stored one unchanged, as the last assertion
                // of this block checks.
                change["password"] = "";
                Ok(site.Post(U + "UserMemberSetting.aspx?action=memberedit", change));
                var row = TestDb.Table("SELECT alias, city, district, password FROM member WHERE userid=@p0", a).Rows[0];
                Assert.Equal("别名", row["alias"]);
                Assert.Equal(7, Convert.ToInt32(row["city"]));
                Assert.Equal(13, Convert.ToInt32(row["district"]));
                Assert.Equal(password, row["password"]);

                Ok(site.Post(U + "MemberClassSetting.aspx?Action=add", F("rankname", key, "integra", "10", "isinter", "0")));
                int mc = Id("SELECT mcid FROM member_class WHERE rankname=@p0", key);
                // A new member class shows up at once as a move target in the member list's
                // script.
                Assert.Contains("'UserMemberSetting.aspx?action=setting','memberselectinfoid',true,'mcid'," + mc + ",", site.Get(U + "UserMemberList.aspx?loadfun=memberlist&mcid=0"));
                Ok(site.Post(U + "UserMemberSetting.aspx?action=setting", F("memberselectinfoid", a + "," + b + ",", "dbname", "mcid", "value", mc.ToString())));
                // The bare count shows both members moved into the new class.
                Assert.Equal("2", site.Get(U + "UserMemberListDP.aspx?mcid=" + mc).Trim());

                Ok(site.Post(U + "UserMemberSetting.aspx?action=memberdel", F("memberselectinfoid", a + "," + b + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM member WHERE username LIKE @p0", key + "%"));
            }
            finally
            {
                // member_value rows go first, because the subquery finds their userids through
                // member rows deleted on the next line.
                TestDb.Execute("DELETE FROM member_value WHERE userid IN (SELECT userid FROM member WHERE username LIKE @p0)", key + "%");
                TestDb.Execute("DELETE FROM member WHERE username LIKE @p0", key + "%");
                TestDb.Execute("DELETE FROM member_class WHERE rankname LIKE @p0", key + "%");
            }
        }

        [Fact]
        public void MemberClassesAndFieldsAreAddedEditedAndDeletedAndAFieldAddsItsColumn()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('MemberClassListDP.aspx?", site.Get(U + "MemberClassList.aspx?loadfun=memclasslist"));
                Assert.Contains("name=\"rankname\"", site.Get(U + "MemberClassAdd.aspx?iframename=t0"));
                foreach (string n in new[] { "a", "b" })
                {
                    Ok(site.Post(U + "MemberClassSetting.aspx?Action=add", F("rankname", key + n, "integra", "5", "isinter", "1")));
                }
                int a = Id("SELECT mcid FROM member_class WHERE rankname=@p0", key + "a");
                int b = Id("SELECT mcid FROM member_class WHERE rankname=@p0", key + "b");
                Ok(site.Post(U + "MemberClassSetting.aspx?Action=update", F("mcid", a.ToString(), "rankname", key + "a2", "integra", "9", "isinter", "0")));
                Assert.Contains("value=\"" + key + "a2\"", site.Get(U + "MemberClassUpdate.aspx?mcid=" + a + "&iframename=t0"));
                Ok(site.Post(U + "MemberClassSetting.aspx?Action=setting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                // An unknown column name in dbname answers "false".
                Assert.Equal("false", site.Post(U + "MemberClassSetting.aspx?Action=setting", F("selectinfoid", b + ",", "dbname", "nosuch", "value", "0")).Trim());
                // isclass=2 lists only closed classes. b was closed above; a2 stayed open.
                string closed = Rows(site, U + "MemberClassListDP.aspx?isinter=&isclass=2");
                Assert.Contains(">" + key + "b<", closed);
                Assert.DoesNotContain(key + "a2", closed);
                Ok(site.Post(U + "MemberClassSetting.aspx?Action=memberclassdel", F("selectinfoid", a + "," + b + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM member_class WHERE rankname LIKE @p0", key + "%"));

                // checkattrname answers "false" for a name in use, such as email, and "true" for a
                // free one.
                Assert.Equal("false", site.Get(U + "MemberAttSetting.aspx?Action=checkattrname&attrname=email").Trim());
                Assert.Equal("true", site.Get(U + "MemberAttSetting.aspx?Action=checkattrname&attrname=" + key).Trim());
                Ok(site.Post(U + "MemberAttSetting.aspx?Action=attadd", F("attrname", key, "inputtype", "string", "typename", "爱好" + key, "typeremark", "", "attrvalue", "", "attrsize", "30", "attrrow", "60", "isvalidate", "1", "validatetext", "", "isclass", "1")));
                // Adding a field also adds a member_value column named after it.
                Assert.Equal(1L, ColumnCount(key));
                Assert.Equal("false", site.Get(U + "MemberAttSetting.aspx?Action=checkattrname&attrname=" + key).Trim());
                int maid = Id("SELECT maid FROM member_attr WHERE attrname=@p0", key);
                Assert.Contains(">" + key + "<", Rows(site, U + "MemberAttListDP.aspx?loadfun=memberattlist&isline=&isvalidate=1&isclass=1&limitkey=&limitclass="));
                // With isvalidate 1 the member add form gains a required-value check for the
                // field.
                Assert.Contains("if(get['" + key + "']==''){", site.Get(U + "UserMemberAdd.aspx?iframename=t0"));
                Ok(site.Post(U + "MemberAttSetting.aspx?Action=attedit", F("maid", maid.ToString(), "typename", "兴趣" + key, "typeremark", "说明", "attrvalue", "", "attrsize", "40", "attrrow", "60", "isvalidate", "0", "validatetext", "", "isclass", "1")));
                Assert.Contains("value=\"兴趣" + key + "\"", site.Get(U + "MemberAttEdit.aspx?action=memattedit&maid=" + maid + "&iframename=t0"));
                // The sort action writes the posted pid as the field's position value.
                Ok(site.Post(U + "MemberAttSetting.aspx?Action=sort", F("infoid", maid.ToString(), "pid", "7")));
                Assert.Equal(7, Id("SELECT pid FROM member_attr WHERE maid=@p0", maid));
                Ok(site.Post(U + "MemberAttSetting.aspx?Action=memattdel", F("selectinfoid", maid + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM member_attr WHERE maid=@p0", maid));
            }
            finally
            {
                TestDb.Execute("DELETE FROM member_class WHERE rankname LIKE @p0", key + "%");
                TestDb.Execute("DELETE FROM member_attr WHERE attrname=@p0", key);
                // The column is dropped only if it survived; a passing run already deleted the
                // field.
                if (ColumnCount(key) > 0)
                {
                    TestDb.Execute("ALTER TABLE `member_value` DROP COLUMN `" + key + "`");
                }
            }
        }

        [Fact]
        public void LanguagesAreAddedEditedSortedFlaggedCreatedCopiedSwitchedAndDeleted()
        {
            string key = Key();
            string entry = Path.Combine(Root, "site/html/" + key);
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('LanguageListDP.aspx?", site.Get(L + "LanguageList.aspx?loadfun=languagelist"));
                Assert.Contains("name=\"lngtitle\"", site.Get(L + "LanguageAdd.aspx?iframename=t0"));
                // codedb answers "false" for a language code already in use, here cn and then the
                // new one.
                Assert.Equal("false", site.Get(L + "LanguageSetting.aspx?Action=codedb&ispack=0&codename=cn").Trim());
                Ok(site.Post(L + "LanguageSetting.aspx?Action=add", F("lng", key, "lngtitle", "语言" + key, "url", "", "iswap", "0", "ispack", "0", "packname", "")));
                Assert.Equal("false", site.Get(L + "LanguageSetting.aspx?Action=codedb&ispack=0&codename=" + key).Trim());
                int id = Id("SELECT id FROM lng WHERE lng=@p0", key);

                Assert.Contains("value=\"语言" + key + "\"", site.Get(L + "LanguageUpdate.aspx?id=" + id + "&iframename=t0"));
                Ok(site.Post(L + "LanguageSetting.aspx?Action=update", F("Id", id.ToString(), "lngtitle", "新" + key, "url", "http://x/", "iswap", "1", "ispack", "0", "packname", "")));
                Ok(site.Post(L + "LanguageSetting.aspx?Action=setting", F("selectinfoid", id + ",", "dbname", "isopen", "value", "1")));
                Ok(site.Post(L + "LanguageSetting.aspx?Action=lngsort", F("infoid", id.ToString(), "pid", "99")));
                var row = TestDb.Table("SELECT lngtitle, iswap, isopen, pid FROM lng WHERE id=@p0", id).Rows[0];
                Assert.Equal("新" + key, row["lngtitle"]);
                // iswap from the update, isopen from the setting action and pid from the sort
                // action were all stored.
                Assert.Equal("1,1,99", row["iswap"] + "," + row["isopen"] + "," + row["pid"]);
                string rows = Rows(site, L + "LanguageListDP.aspx?isopen=1&limitkey=pid&limitclass=desc");
                // Sorted by pid descending, the new language with pid 99 must be listed before cn.
                Assert.True(rows.IndexOf(">" + key + "<") >= 0 && rows.IndexOf(">" + key + "<") < rows.IndexOf(">cn<"));

                // lngcreat writes site/html/<code>/Index.aspx, whose Inherits names a class under
                // the code.
                Ok(site.Post(L + "LanguageSetting.aspx?Action=lngcreat&id=" + id + "&lng=" + key, F()));
                Assert.Contains("Inherits=\"IXROTRO.Html." + key + ".Index\"", File.ReadAllText(Path.Combine(entry, "Index.aspx")));
                // The code "a-b" is refused with "false".
                Assert.Equal("false", site.Post(L + "LanguageSetting.aspx?Action=lngcreat&id=" + id + "&lng=a-b", F()).Trim());

                Assert.Contains("<option value=\"" + key + "\">", site.Get(L + "LanguageCopy.aspx?id=1&iframename=t0"));
                Ok(site.Post(L + "LanguageSetting.aspx?Action=copy", F("lng", "cn", "tolng", key)));
                long copied = (long)TestDb.Scalar("SELECT COUNT(*) FROM lngpack WHERE lng=@p0", key);
                Assert.True(copied > 0);
                // The copy duplicates every cn pack string, so both counts match.
                Assert.Equal((long)TestDb.Scalar("SELECT COUNT(*) FROM lngpack WHERE lng='cn'"), copied);

                // the Top control's link, which goes back to the referring page (the frame)
                site.GetImage(A + "LanguageChange.aspx?lng=" + key, A + "Index.aspx");
                // While the new language is current, the bare count of the pack list equals the
                // copied strings, so the list follows the chosen language.
                Assert.Equal(copied.ToString(), site.Get(L + "LngPackListDP.aspx?typeid=&lockin=").Trim());
                // Switching back to cn keeps the other tests on the default language.
                site.GetImage(A + "LanguageChange.aspx?lng=cn", A + "Index.aspx");

                Ok(site.Post(L + "LanguageSetting.aspx?Action=dellng", F("selectinfoid", id + ",")));
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM lng WHERE id=@p0", id));
            }
            finally
            {
                TestDb.Execute("DELETE FROM lngpack WHERE lng=@p0", key);
                TestDb.Execute("DELETE FROM lng WHERE lng=@p0", key);
                if (Directory.Exists(entry))
                {
                    Directory.Delete(entry, true);
                }
            }
        }

        [Fact]
        public void LanguagePackStringsAreFilteredAddedEditedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("dbfilter('typeid','typeid','5',", site.Get(L + "LngPackList.aspx?loadfun=lanpacklist"));
                Assert.Contains("<option value=\"5\">网站基本语言</option>", site.Get(L + "LngPackAdd.aspx?iframename=t0"));
                // Here codedb answers "true" when the key code is still free in that language;
                // after the add it answers "false".
                Assert.Equal("true", site.Get(L + "LngPackSetting.aspx?Action=codedb&lng=cn&codename=" + key).Trim());
                Ok(site.Post(L + "LngPackSetting.aspx?Action=add", F("lng", "cn", "typeid", "5", "title", "名称" + key, "keycode", key, "langstr", "内容")));
                Assert.Equal("false", site.Get(L + "LngPackSetting.aspx?Action=codedb&lng=cn&codename=" + key).Trim());
                int lpid = Id("SELECT lpid FROM lngpack WHERE keycode=@p0", key);
                Assert.Contains(">" + key + "<", Rows(site, L + "LngPackListDP.aspx?loadfun=lanpacklist&lockin=2&typeid=5&limitkey=&limitclass="));
                // A client with no login gets the not-logged-in text, not the rows.
                Assert.Contains("登录过期或者未登录", new SiteClient().Get(L + "LngPackListDP.aspx?loadfun=lanpacklist&lockin=2&typeid=5&limitkey=&limitclass="));
                // The filter typeid=6 leaves out the string until the update below moves it there.
                Assert.DoesNotContain(key, Rows(site, L + "LngPackListDP.aspx?loadfun=lanpacklist&lockin=&typeid=6&limitkey=&limitclass="));

                Assert.Contains("value=\"名称" + key + "\"", site.Get(L + "LngPackUpdate.aspx?lpid=" + lpid + "&iframename=t0"));
                Ok(site.Post(L + "LngPackSetting.aspx?Action=update", F("lpid", lpid.ToString(), "typeid", "6", "title", "新" + key, "langstr", "新内容")));
                Assert.Contains(">" + key + "<", Rows(site, L + "LngPackListDP.aspx?loadfun=lanpacklist&lockin=&typeid=6&limitkey=&limitclass="));
                Assert.Equal("新内容", TestDb.Scalar("SELECT langstr FROM lngpack WHERE lpid=@p0", lpid));

                Ok(site.Post(L + "LngPackSetting.aspx?Action=dellngpack", F("selectinfoid", lpid + ",")));
                // Deleting the same string again answers "false".
                Assert.Equal("false", site.Post(L + "LngPackSetting.aspx?Action=dellngpack", F("selectinfoid", lpid + ",")).Trim());
            }
            finally
            {
                TestDb.Execute("DELETE FROM lngpack WHERE keycode=@p0", key);
            }
        }

        [Fact]
        public void SystemSettingsShowEveryTabSaveAllValuesAndTheSiteFollows()
        {
            string key = Key();
            var site = Admin();
            // Saved first so the finally block can put the address back.
            string mail = (string)TestDb.Scalar("SELECT value FROM config WHERE valname='admine_mail'");
            try
            {
                string page = site.Get(A + "SysSetting.aspx?loadfun=syssetting");
                // The page has one tab and one content div per group id from 1 to the highest
                // groupid in config.
                int groups = Id("SELECT MAX(groupid) FROM config");
                for (int i = 1; i <= groups; i++)
                {
                    Assert.Contains("id=\"tabcontentdiv" + i + "\"", page);
                    Assert.Contains("id=\"settab" + i + "\"", page);
                }
                // Every config value with isline other than 1 has a form field of its name.
                foreach (DataRow r in TestDb.Table("SELECT valname FROM config WHERE isline<>1").Rows)
                {
                    Assert.Contains("name=\"" + r[0] + "\"", page);
                }
                Assert.Contains("submiturl('EMail/MailDemo.aspx?action=maildemo'", page);

                DataTable before = TestDb.Table("SELECT valname, value FROM config WHERE valname<>'admine_mail' ORDER BY id");
                Ok(SaveSettings(site, "admine_mail", key + "@example.com"));
                Assert.Equal(key + "@example.com", TestDb.Scalar("SELECT value FROM config WHERE valname='admine_mail'"));
                DataTable after = TestDb.Table("SELECT valname, value FROM config WHERE valname<>'admine_mail' ORDER BY id");
                // Posting the whole scraped form with one change leaves every other value as it
                // was, compared in id order.
                Assert.Equal(before.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]), after.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]));
                Assert.Contains("value=\"" + key + "@example.com\"", site.Get(A + "SysSetting.aspx"));
                Ok(site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()));
                // The test mail goes to the administrator address just saved.
                Assert.Contains("这是一封测试邮件", MailTo(key + "@example.com"));

                Assert.Equal("{\"htmldir\":\"true\",\"sitemapdir\":\"true\",\"sqlbakdir\":\"true\",\"upfiledir\":\"true\",\"cachedir\":\"true\",\"cachedirkey\":\"111111\"}", site.Get(A + "Setting.aspx?Action=filecheck").Trim());
            }
            finally
            {
                RestoreSetting(site, "admine_mail", mail);
            }
        }

        [Fact]
        public void ClearingTheSystemCacheReloadsTheSettings()
        {
            string key = Key();
            var site = Admin();
            // Saved first so the finally block can put the address back.
            string mail = (string)TestDb.Scalar("SELECT value FROM config WHERE valname='admine_mail'");
            try
            {
                Assert.Contains("Setting.aspx?Action=clearcache&cleartype=3", site.Get(A + "ClearCache.aspx?digheight=200"));
                Ok(site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()));
                // Changed in the database directly, so the site's cached settings still hold the
                // old address.
                TestDb.Execute("UPDATE config SET value=@p0 WHERE valname='admine_mail'", key + "@example.com");
                Ok(site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()));
                // No mail reaches the new address, which shows the site still uses the cached
                // value.
                Assert.Equal(string.Empty, MailTo(key + "@example.com"));
                // cleartype 1 makes the site reread the settings, and the next test mail reaches
                // the new address.
                Ok(site.Post(A + "Setting.aspx?Action=clearcache&cleartype=1", F()));
                Ok(site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()));
                Assert.Contains("这是一封测试邮件", MailTo(key + "@example.com"));
                // The remaining clear types are also posted, with only their answers checked.
                Ok(site.Post(A + "Setting.aspx?Action=clearcache&cleartype=3", F()));
                Ok(site.Post(A + "Setting.aspx?Action=clearcache&cleartype=4", F()));
            }
            finally
            {
                RestoreSetting(site, "admine_mail", mail);
            }
        }

        [Fact]
        public void TestMailReachesTheSinkAndAWrongServerFails()
        {
            var site = Admin();
            string server = (string)TestDb.Scalar("SELECT value FROM config WHERE valname='smtp_server'");
            string folder = Path.Combine(Root, ".data/mail");
            try
            {
                // The files already present are noted, so Single can pick out the one mail this
                // post adds.
                var old = new HashSet<string>(Directory.Exists(folder) ? Directory.GetFiles(folder, "*.eml") : new string[0]);
                Ok(site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()));
                string file = Directory.GetFiles(folder, "*.eml").Single(f => !old.Contains(f));
                string eml = File.ReadAllText(file);
                Assert.Contains("To: admin@example.com", eml);
                Assert.Contains("<noreply@example.com>", eml);
                Assert.Contains("Subject: =?utf-8?Q?=E6=B5=8B=E8=AF=95=E9=82=AE=E4=BB=B6?=", eml);
                Assert.Equal("这是一封测试邮件，收到说明邮件设置正确。", MailTo("admin@example.com"));

                // With the SMTP server changed to this address, the test mail answers "false" and
                // no new file appears.
                Ok(SaveSettings(site, "smtp_server", "127.0.0.1:2599"));
                old = new HashSet<string>(Directory.GetFiles(folder, "*.eml"));
                Assert.Equal("false", site.Post(A + "EMail/MailDemo.aspx?action=maildemo", F()).Trim());
                Assert.Equal(old.Count, Directory.GetFiles(folder, "*.eml").Length);
            }
            finally
            {
                RestoreSetting(site, "smtp_server", server);
            }
        }

        [Fact]
        public void BarCodeImageIsDrawnForTheText()
        {
            using (var web = new WebClient())
            {
                // A plain WebClient with no login session fetches the image.
                byte[] small = web.DownloadData(SiteClient.BaseUrl + A + "Barcode.aspx?text=AB");
                Assert.Equal("image/jpeg", web.ResponseHeaders["Content-Type"]);
                byte[] large = web.DownloadData(SiteClient.BaseUrl + A + "Barcode.aspx?text=AB12CD34");
                // A JPEG starts with the bytes FF D8 and ends with FF D9, so the first two and the
                // last byte are checked.
                Assert.Equal(0xFF, small[0]);
                Assert.Equal(0xD8, small[1]);
                Assert.Equal(0xD9, small[small.Length - 1]);
                // Eight characters must give an image more than 50 pixels wider than two.
                Assert.True(JpegWidth(large) > JpegWidth(small) + 50);
            }
        }

        /// <summary>Posts the settings form as SysSetting.aspx shows it, with the given name/value pairs changed.</summary>
        private static string SaveSettings(SiteClient site, params string[] changes)
        {
            // The form is rebuilt from the page, so every setting is posted with its shown value
            // and only the changes differ.
            string page = site.Get(A + "SysSetting.aspx");
            var form = new Dictionary<string, string>();
            // Only text and password inputs written with type, then name, then value are matched.
            // The value is HTML-decoded, as a browser would post it.
            foreach (Match m in Regex.Matches(page, "<input type=\"(?:text|password)\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            // Only the checked radio of each group is taken, matching what a browser submits.
            foreach (Match m in Regex.Matches(page, "<input type=\"radio\" value=\"([^\"]*)\" name=\"([^\"]+)\" checked"))
            {
                form[m.Groups[2].Value] = m.Groups[1].Value;
            }
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(page, "<select size=\"1\" name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match s = Regex.Match(m.Groups[2].Value, "<option selected value=\"([^\"]*)\"");
                // When no option is marked selected, the first option's value is used, as a
                // browser submits it for a single-line select.
                form[m.Groups[1].Value] = (s.Success ? s : Regex.Match(m.Groups[2].Value, "<option\\s+value=\"([^\"]*)\"")).Groups[1].Value;
            }
            // The changes are applied last, so they overwrite the scraped values of the same
            // names.
            foreach (var c in F(changes))
            {
                form[c.Key] = c.Value;
            }
            return site.Post(A + "Setting.aspx?Action=setsave", form);
        }

        /// <summary>Puts a setting back in the database and empties the site's cache.</summary>
        private static void RestoreSetting(SiteClient site, string valname, string value)
        {
            // The database is written directly, and clearing cache type 1 then makes the site
            // reread the value.
            TestDb.Execute("UPDATE config SET value=@p0 WHERE valname=@p1", value, valname);
            site.Post(A + "Setting.aspx?Action=clearcache&cleartype=1", F());
        }

        private static long ColumnCount(string column)
        {
            // Counts the column in member_value of the current database through
            // information_schema, giving 1 when it exists and 0 when not.
            return (long)TestDb.Scalar("SELECT COUNT(*) FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='member_value' AND column_name=@p0", column);
        }

        private static List<int> LogIds(string rows)
        {
            // The id is taken from a 10%-wide cell followed by a 20%-wide cell, the shape of a log
            // row.
            return Regex.Matches(rows, "<td width=\"10%\">(\\d+)</td>\\s*<td width=\"20%\">").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
        }

        /// <summary>The width in the first frame header of a JPEG.</summary>
        private static int JpegWidth(byte[] jpeg)
        {
            // Starts after the FF D8 start marker. i + 8 < Length keeps both width bytes inside
            // the array.
            for (int i = 2; i + 8 < jpeg.Length; i++)
            {
                // Matches a baseline (C0) or progressive (C2) frame header. After the marker come
                // a 2-byte length, 1-byte precision, 2-byte height and 2-byte width.
                if (jpeg[i] == 0xFF && (jpeg[i + 1] == 0xC0 || jpeg[i + 1] == 0xC2))
                {
                    // The width is big-endian: bytes 01 2C at i+7 and i+8 give 300.
                    return jpeg[i + 7] << 8 | jpeg[i + 8];
                }
            }
            // No frame header found.
            return 0;
        }

        private static Dictionary<string, string> Member(string username, string country, string province, string city, string district)
        {
            // Every field the member add form posts. The four region ids fill cityone, citytwo,
            // citythree and district.
            return F("username", username, "password", "pw1", "email", username + "@example.com", "mcid", "1", "sex", "1", "question", "", "answer", "", "alias", "",
                "birthday", "2000-01-02 03:04:05", "cityone", country, "citytwo", province, "citythree", city, "district", district,
                "address", "地址", "zipcode", "", "tel", "", "mobile", "", "qq", "", "msn", "", "integral", "0", "visitcount", "0");
        }

        private static void CleanAdmins(string key)
        {
            // Deletes the administrators, groups and log rows named with the test's prefix.
            TestDb.Execute("DELETE FROM admin_member WHERE username LIKE @p0", key + "%");
            TestDb.Execute("DELETE FROM admin_powergroup WHERE powername LIKE @p0", key + "%");
            TestDb.Execute("DELETE FROM logs WHERE username LIKE @p0", key + "%");
        }
    }
}
