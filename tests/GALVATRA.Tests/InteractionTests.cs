/*
 * Drives the back office pages for guestbook boards and posts, surveys and their results,
 * enquiries, and site forms with their fields and submissions, checking page text and the database
 * rows behind it. Each test names everything it creates with a key from Key(), so its rows can be
 * found with LIKE key% and removed in a finally block. Records made through the admin pages are
 * deleted through the same Setting pages by DeleteThrough, while rows inserted with SQL are
 * deleted with SQL first, children before their parents. The same pattern recurs in each test: a
 * GET of a ListDP page answers the row count, a POST with paging fields answers the rows' markup,
 * and repeating a delete answers "false" once the row is gone.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The back office's guestbook boards and posts, surveys, enquiries and site forms, over HTTP
    /// against the started site: the list pages, their data pages and the posts of their forms.
    /// Posts, survey answers, enquiries and form submissions come from the public site; here they
    /// are written to the database directly.
    /// </summary>
    public class InteractionTests
    {
        /// <summary>
        /// Every page URL starts with this prefix; DeleteThrough adds it too, so the url passed to
        /// it is relative to the back office folder.
        /// </summary>
        private const string A = "adminsoft/";

        [Fact]
        public void GuestbookBoardsAreListedAddedEditedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('BbsTypeListDP.aspx?", site.Get(A + "Bbs/BbsTypeList.aspx?loadfun=bbstypelist"));
                Assert.Contains("name=\"purview\"", site.Get(A + "Bbs/BbsTypeAdd.aspx?iframename=t0"));
                foreach (string n in new[] { "a", "b" })
                {
                    // Two boards, "a" and "b", are added with the same settings, so the name sort
                    // alone decides their order in the list.
                    Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=add", F("lng", "cn", "typename", key + n, "content", "说明", "purview", "0", "ispage", "1", "isclass", "1", "inputtime", "0")));
                }
                int a = Id("SELECT btid FROM bbs_typelist WHERE typename=@p0", key + "a");
                int b = Id("SELECT btid FROM bbs_typelist WHERE typename=@p0", key + "b");
                // The list is sorted by typename ascending, with 200 rows per page so both boards
                // appear together.
                string rows = site.Post(A + "Bbs/BbsTypeListDP.aspx?purview=&isclass=&limitkey=typename&limitclass=asc", F("MaxPerPage", "200", "page_id", "0"));
                // The second condition confirms "a" was found at all; a missing name gives IndexOf
                // −1, which would otherwise satisfy the comparison.
                Assert.True(rows.IndexOf(key + "a") < rows.IndexOf(key + "b") && rows.IndexOf(key + "a") >= 0);

                Assert.Contains("value=\"" + key + "a\"", site.Get(A + "Bbs/BbsTypeListUpdate.aspx?btid=" + a + "&type=edit&iframename=t0"));
                // The update renames "a" to "a2" and sets ismenu, and the row read below checks
                // the new name.
                Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=update", F("btid", a.ToString(), "typename", key + "a2", "content", "x", "purview", "0", "isclass", "1", "ismenu", "1")));
                // The sort action pairs its two lists by position, so board a gets pid 7 and board
                // b gets pid 8.
                Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=sort", F("infoid", a + "," + b, "pid", "7,8")));
                // isclass 0 is set on board b alone, and the filtered list below tells the two
                // boards apart by that flag.
                Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=setting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                // A dbname containing a space is answered "false".
                Assert.Equal("false", site.Post(A + "Bbs/BbsTypeSetting.aspx?action=setting", F("selectinfoid", b + ",", "dbname", "is class", "value", "0")).Trim());
                var row = TestDb.Table("SELECT typename, pid, ismenu FROM bbs_typelist WHERE btid=@p0", a).Rows[0];
                Assert.Equal(key + "a2", row["typename"]);
                Assert.Equal(7, Convert.ToInt32(row["pid"]));
                // The isclass=2 filter returns b, whose isclass is now 0, and leaves out a2, whose
                // isclass was left at 1.
                Assert.Contains(key + "b", site.Post(A + "Bbs/BbsTypeListDP.aspx?isclass=2", F("MaxPerPage", "200", "page_id", "0")));
                Assert.DoesNotContain(key + "a2", site.Post(A + "Bbs/BbsTypeListDP.aspx?isclass=2", F("MaxPerPage", "200", "page_id", "0")));

                // The board id travels in the query string; a second delete of the same board
                // answers "false", and the count after it confirms the row is gone.
                Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=bbstypedel&btid=" + b, F("check_all", "")));
                Assert.Equal("false", site.Post(A + "Bbs/BbsTypeSetting.aspx?action=bbstypedel&btid=" + b, F()).Trim());
                // COUNT(*) comes back as a 64-bit integer, so the expected value is written as 0L.
                Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM bbs_typelist WHERE btid=@p0", b));
            }
            finally
            {
                // Every board whose name starts with the key is deleted through the board's own
                // delete action, so a renamed board such as "a2" is included.
                DeleteThrough(site, "SELECT btid FROM bbs_typelist WHERE typename LIKE @p0", key, "Bbs/BbsTypeSetting.aspx?action=bbstypedel&btid=");
            }
        }

        [Fact]
        public void PostsOfABoardAreSearchedFlaggedEditedRepliedToAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                // The board exists only to hold the posts below, which are inserted with its btid.
                Ok(site.Post(A + "Bbs/BbsTypeSetting.aspx?action=add", F("lng", "cn", "typename", key, "purview", "0", "ispage", "1")));
                int btid = Id("SELECT btid FROM bbs_typelist WHERE typename=@p0", key);
                foreach (string t in new[] { "one", "two" })
                {
                    // Posts are inserted directly as top-level rows (upbid 0), with isclass 1,
                    // istop 0 and no replies.
                    TestDb.Execute("INSERT INTO bbs(btid,upbid,adminid,userid,lng,title,content,username,replynum,click,addtime,retime,isclass,istop,ipadd) VALUES(@p0,0,0,0,'cn',@p1,'内容','访客',0,0,NOW(),NOW(),1,0,'127.0.0.1')", btid, key + t);
                }
                int one = Id("SELECT bid FROM bbs WHERE title=@p0", key + "one");
                int two = Id("SELECT bid FROM bbs WHERE title=@p0", key + "two");
                // The list URL has every filter empty and upbid=0, so it covers the board's
                // top-level posts only.
                string list = "Bbs/BbsMainListDP.aspx?btid=" + btid + "&upbid=0&isclass=&istop=&noreply=&limitkey=&limitclass=";
                Assert.Contains("loadlist('BbsMainListDP.aspx?btid=" + btid + "&upbid=0", site.Get(A + "Bbs/BbsMainList.aspx?loadfun=bbsmainlist&btid=" + btid));
                Assert.Equal("2", site.Get(A + list).Trim());
                // The search form includes the new board, whose name is the key.
                Assert.Contains(key, site.Get(A + "Bbs/BbsSearch.aspx?iframename=t0"));
                // The search key is the key plus "tw", which matches only the post titled with
                // "two", so the count is 1.
                Assert.Equal("1", site.Get(A + list + "&serchekey=" + key + "tw").Trim());

                // The reply form for post one prefills its title with the page's reply prefix
                // followed by the original title.
                Assert.Contains("value=\"回复：" + key + "one\"", site.Get(A + "Bbs/BbsAdd.aspx?bid=" + one + "&iframename=t0"));
                // Posting with bid set to post one stores the text as a reply to it and raises
                // that post's replynum from 0 to 1.
                Ok(site.Post(A + "Bbs/BbsSetting.aspx?action=add", F("bid", one.ToString(), "btid", btid.ToString(), "lng", "cn", "title", "回复：" + key + "one", "content", "管理员回复")));
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT replynum FROM bbs WHERE bid=@p0", one)));
                // The top-level list now links to the replies of post one through upbid.
                Assert.Contains("upbid=" + one, site.Post(A + list, F("MaxPerPage", "20", "page_id", "0")));
                // The reply is found as the row whose upbid is post one, and its update form shows
                // the reply content.
                Assert.Contains("管理员回复", site.Get(A + "Bbs/BbsUpdate.aspx?bid=" + Id("SELECT bid FROM bbs WHERE upbid=@p0", one) + "&iframename=t0"));
                // Listing with upbid set to post one shows the replies of that post, not the
                // board's top-level posts.
                Assert.Contains("回复：" + key + "one", site.Post(A + "Bbs/BbsMainListDP.aspx?btid=" + btid + "&upbid=" + one, F("MaxPerPage", "20", "page_id", "0")));

                Ok(site.Post(A + "Bbs/BbsSetting.aspx?action=setting", F("selectinfoid", two + ",", "dbname", "istop", "value", "1")));
                // Only post two was flagged as top, so the istop=1 filter counts 1.
                Assert.Equal("1", site.Get(A + list.Replace("istop=&", "istop=1&")).Trim());
                // The edit also stores an email address, which the next check reads back from the
                // row.
                Ok(site.Post(A + "Bbs/BbsSetting.aspx?action=update", F("bid", two.ToString(), "title", key + "edited", "content", "新内容", "email", "e@example.com")));
                Assert.Equal("e@example.com", TestDb.Scalar("SELECT email FROM bbs WHERE bid=@p0", two));
                Ok(site.Post(A + "Bbs/BbsSetting.aspx?action=bbsmaindel", F("selectinfoid", two + ",", "dbname", "", "value", "")));
                // The repeated delete of post two answers "false", and the top-level count falls
                // to 1 because only post one remains; its reply is not a top-level row.
                Assert.Equal("false", site.Post(A + "Bbs/BbsSetting.aspx?action=bbsmaindel", F("selectinfoid", two + ",")).Trim());
                Assert.Equal("1", site.Get(A + list).Trim());
            }
            finally
            {
                // The reply was posted with the board's btid, so deleting by board removes it
                // together with the inserted posts.
                TestDb.Execute("DELETE FROM bbs WHERE btid IN (SELECT btid FROM bbs_typelist WHERE typename=@p0)", key);
                DeleteThrough(site, "SELECT btid FROM bbs_typelist WHERE typename LIKE @p0", key, "Bbs/BbsTypeSetting.aspx?action=bbstypedel&btid=");
            }
        }

        [Fact]
        public void SurveysAndTheirQuestionsAreAddedEditedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('VoteTypeListDP.aspx?", site.Get(A + "Vote/VoteTypeList.aspx?loadfun=votetypelist"));
                // The survey is added with isclass 1, and its row in the type list below links to
                // the page that lists its questions.
                Ok(site.Post(A + "Vote/VoteTypeSetting.aspx?action=add", F("lng", "cn", "typename", key, "content", "说明", "purview", "0", "isclass", "1")));
                int vtid = Id("SELECT vtid FROM vote_typelist WHERE typename=@p0", key);
                Assert.Contains("Vote/VoteMainList.aspx?loadfun=votemainlist&vtid=" + vtid, site.Post(A + "Vote/VoteTypeListDP.aspx?isclass=", F("MaxPerPage", "200", "page_id", "0")));
                Assert.Contains("value=\"" + key + "\"", site.Get(A + "Vote/VoteTypeListUpdate.aspx?vtid=" + vtid + "&iframename=t0"));
                // The update sets iswap to 1, and the next check reads that flag back from the
                // row.
                Ok(site.Post(A + "Vote/VoteTypeSetting.aspx?action=update", F("vtid", vtid.ToString(), "typename", key + "x", "purview", "0", "isclass", "1", "iswap", "1")));
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT iswap FROM vote_typelist WHERE vtid=@p0", vtid)));

                // The add form renders option fields at least up to voteoption4.
                Assert.Contains("name=\"voteoption4\"", site.Get(A + "Vote/VoteAdd.aspx?vtid=" + vtid + "&iframename=t0"));
                // The onchangenum action redraws the option fields for the count it is given, here
                // six.
                Assert.Contains("name=\"voteoption6\"", site.Get(A + "Vote/VoteSetting.aspx?action=onchangenum&type=add&votecount=6"));
                foreach (string q in new[] { "q1", "q2" })
                {
                    // Two questions, each with two options, are added to the survey.
                    Ok(site.Post(A + "Vote/VoteSetting.aspx?action=add", F("vtid", vtid.ToString(), "lng", "cn", "votename", key + q, "Y", "1", "votecount", "2", "voteoption1", "红", "voteoption2", "绿")));
                }
                int q1 = Id("SELECT viid FROM vote_info WHERE votename=@p0", key + "q1");
                string list = "Vote/VoteMainListDP.aspx?vtid=" + vtid + "&isclass=&limitkey=&limitclass=";
                Assert.Equal("2", site.Get(A + list).Trim());
                Assert.Contains("Vote/VoteUpdate.aspx?viid=" + q1, site.Post(A + list, F("MaxPerPage", "20", "page_id", "0")));
                Assert.Contains("value=\"" + key + "q1\"", site.Get(A + "Vote/VoteUpdate.aspx?viid=" + q1 + "&iframename=t0"));
                // For an existing question, onchangenum keeps the saved option values while it
                // redraws the fields, here for three options.
                Assert.Contains("value=\"绿\"", site.Get(A + "Vote/VoteSetting.aspx?action=onchangenum&type=update&viid=" + q1 + "&votecount=3"));
                // The update raises votecount to 3 and posts a third option, which the next check
                // finds stored as voteoption3.
                Ok(site.Post(A + "Vote/VoteSetting.aspx?action=update", F("viid", q1.ToString(), "votename", key + "q1x", "Y", "2", "votecount", "3", "voteoption1", "红", "voteoption2", "绿", "voteoption3", "蓝")));
                Assert.Equal("蓝", TestDb.Scalar("SELECT voteoption3 FROM vote_info WHERE viid=@p0", q1));
                Ok(site.Post(A + "Vote/VoteSetting.aspx?action=setting", F("selectinfoid", q1 + ",", "dbname", "isclass", "value", "0")));
                // With q1 set to isclass 0, the isclass=2 filter counts only that question.
                Assert.Equal("1", site.Get(A + list.Replace("isclass=&", "isclass=2&")).Trim());
                Ok(site.Post(A + "Vote/VoteSetting.aspx?action=votemaindel", F("selectinfoid", q1 + ",")));
                // Deleting q1 leaves q2, so the count is 1.
                Assert.Equal("1", site.Get(A + list).Trim());

                // Deleting the survey itself uses the vtid in the query string; a second delete
                // answers "false".
                Ok(site.Post(A + "Vote/VoteTypeSetting.aspx?action=votetypedel&vtid=" + vtid, F()));
                Assert.Equal("false", site.Post(A + "Vote/VoteTypeSetting.aspx?action=votetypedel&vtid=" + vtid, F()).Trim());
            }
            finally
            {
                // Questions are removed by their name prefix, which also covers the renamed "q1x",
                // and the survey types go afterwards.
                TestDb.Execute("DELETE FROM vote_info WHERE votename LIKE @p0", key + "%");
                DeleteThrough(site, "SELECT vtid FROM vote_typelist WHERE typename LIKE @p0", key, "Vote/VoteTypeSetting.aspx?action=votetypedel&vtid=");
            }
        }

        [Fact]
        public void SurveyResultsAreCountedListedShownAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Ok(site.Post(A + "Vote/VoteTypeSetting.aspx?action=add", F("lng", "cn", "typename", key, "purview", "0")));
                int vtid = Id("SELECT vtid FROM vote_typelist WHERE typename=@p0", key);
                // One question with two options is added; each result row below points at it
                // through its viid.
                Ok(site.Post(A + "Vote/VoteSetting.aspx?action=add", F("vtid", vtid.ToString(), "lng", "cn", "votename", key + "q", "Y", "2", "votecount", "2", "voteoption1", "红", "voteoption2", "绿")));
                int viid = Id("SELECT viid FROM vote_info WHERE votename=@p0", key + "q");
                foreach (string answer in new[] { "红", "红,绿", "绿" })
                {
                    // Each result's topic is "viid=answer", with several answers joined by commas:
                    // the first option, then both, then the second, so each option gets 2 of the 3
                    // votes.
                    TestDb.Execute("INSERT INTO vote_result(vtid,topic,qt,comment,addip,addtime) VALUES(@p0,@p1,@p2,'','10.0.0.9',NOW())", vtid, viid + "=" + answer, viid + "=");
                }

                string view = site.Get(A + "Vote/VoteResultView.aspx?loadfun=voteresultview&vtid=" + vtid + "&iframename=t0");
                // votenum counts the result rows, which is 3.
                Assert.Contains("<span id=\"votenum\">3</span>", view);
                // 2 votes out of 3 gives 66.666…%, shown rounded to two decimals as 66.67%; both
                // options score this, so either line matches.
                Assert.Contains("2票  (66.67%)", view);

                Assert.Contains("loadlist('VoteResultListDP.aspx?vtid=" + vtid, site.Get(A + "Vote/VoteResultList.aspx?loadfun=voteresultlist&vtid=" + vtid));
                string list = "Vote/VoteResultListDP.aspx?vtid=" + vtid + "&limitkey=&limitclass=";
                Assert.Equal("3", site.Get(A + list).Trim());
                // The highest vrid of the survey is the result inserted last.
                int vrid = Id("SELECT MAX(vrid) FROM vote_result WHERE vtid=@p0", vtid);
                // With only 2 rows per page, the newest result still appears on the first page.
                Assert.Contains("vrid=" + vrid + "&", site.Post(A + list, F("MaxPerPage", "2", "page_id", "0")));
                // The newest result holds only the second option, and the detail view shows that
                // answer in a font tag.
                Assert.Contains(">绿</font>", site.Get(A + "Vote/VoteResultListView.aspx?loadfun=voteresultviewlist&vtid=" + vtid + "&vrid=" + vrid + "&iframename=t0"));

                Ok(site.Post(A + "Vote/VoteSetting.aspx?action=voteresultdel", F("selectinfoid", vrid + ",")));
                // Repeating the delete of the same result answers "false", and the count then
                // drops from 3 to 2.
                Assert.Equal("false", site.Post(A + "Vote/VoteSetting.aspx?action=voteresultdel", F("selectinfoid", vrid + ",")).Trim());
                Assert.Equal("2", site.Get(A + list).Trim());
            }
            finally
            {
                // Results go first, then the questions, then the survey through its delete page.
                TestDb.Execute("DELETE FROM vote_result WHERE vtid IN (SELECT vtid FROM vote_typelist WHERE typename=@p0)", key);
                TestDb.Execute("DELETE FROM vote_info WHERE votename LIKE @p0", key + "%");
                DeleteThrough(site, "SELECT vtid FROM vote_typelist WHERE typename LIKE @p0", key, "Vote/VoteTypeSetting.aspx?action=votetypedel&vtid=");
            }
        }

        [Fact]
        public void EnquiriesAreFilteredReadSetPrintedEditedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                foreach (string n in new[] { "1", "2" })
                {
                    // Two enquiries are inserted with isclass 0, each with a number made of the
                    // key plus a digit.
                    TestDb.Execute("INSERT INTO enquiry(enquirysn,userid,linkman,sex,country,province,city,district,address,zipcode,tel,fax,mobile,email,content,isclass,addtime,edittime,editresult) VALUES(@p0,0,'联系人',1,0,0,0,0,'地址','100000','010','','138','e@example.com','询价',0,NOW(),NOW(),'')", key + n);
                }
                int e1 = Id("SELECT eid FROM enquiry WHERE enquirysn=@p0", key + "1");
                int e2 = Id("SELECT eid FROM enquiry WHERE enquirysn=@p0", key + "2");
                // Enquiry e1 alone gets an item line, which the read and print pages must show.
                TestDb.Execute("INSERT INTO enquiry_info(eid,did,tsn,title,amount,comment) VALUES(@p0,1,'P-1',@p1,3,'')", e1, key + "item");

                Assert.Contains("loadlist('EnquiryListDP.aspx?", site.Get(A + "Enquiry/EnquiryList.aspx?loadfun=enquirylist"));
                Assert.Contains("name=\"keyname\"", site.Get(A + "Enquiry/EnquirySearch.aspx?iframename=t0&digheight=180"));
                // The search filters on the enquirysn column with the key plus "2", so only
                // enquiry e2 matches.
                string search = "Enquiry/EnquiryListDP.aspx?isclass=&keyname=enquirysn&serchekey=" + key + "2&limitkey=&limitclass=";
                Assert.Equal("1", site.Get(A + search).Trim());
                // The matching row links to the edit page for e2.
                Assert.Contains("Enquiry/EnquiryEdit.aspx?action=enquiryedit&eid=" + e2, site.Post(A + search, F("MaxPerPage", "20", "page_id", "0")));

                string read = site.Get(A + "Enquiry/EnquiryRead.aspx?action=enquiryedit&eid=" + e1 + "&type=read&iframename=t0");
                Assert.Contains("<span id=\"enquirysn\">" + key + "1</span>", read);
                Assert.Contains(key + "item", read);
                Assert.Contains(key + "item", site.Get(A + "Enquiry/EnquiryPrint.aspx?eid=" + e1));
                // The mode action takes the enquiry id in the query string and the new value in
                // the form.
                Ok(site.Post(A + "Enquiry/EnquirySetting.aspx?action=enquirymode&eid=" + e1, F("value", "1")));
                // After the mode change, the isclass=2 filter with e1's number counts one row.
                Assert.Equal("1", site.Get(A + "Enquiry/EnquiryListDP.aspx?isclass=2&keyname=enquirysn&serchekey=" + key + "1").Trim());

                Assert.Contains("name=\"editresult\"", site.Get(A + "Enquiry/EnquiryEdit.aspx?action=enquiryedit&eid=" + e2 + "&type=edit&iframename=t0"));
                // The save posts the contact and region fields together with editresult, and only
                // editresult is read back afterwards.
                Ok(site.Post(A + "Enquiry/EnquirySetting.aspx?action=save", F("eid", e2.ToString(), "userid", "0", "enquirysn", key + "2", "linkman", "新联系人", "sex", "2", "cityone", "0", "citytwo", "0", "citythree", "0", "district", "0", "editresult", "已联系")));
                Assert.Equal("已联系", TestDb.Scalar("SELECT editresult FROM enquiry WHERE eid=@p0", e2));

                Ok(site.Post(A + "Enquiry/EnquirySetting.aspx?action=enquirydel", F("selectinfoid", e2 + ",")));
                // Repeating the delete of e2 answers "false".
                Assert.Equal("false", site.Post(A + "Enquiry/EnquirySetting.aspx?action=enquirydel", F("selectinfoid", e2 + ",")).Trim());
            }
            finally
            {
                // The item line is removed before the enquiries, and enquiry e1 is still present
                // here.
                TestDb.Execute("DELETE FROM enquiry_info WHERE title=@p0", key + "item");
                TestDb.Execute("DELETE FROM enquiry WHERE enquirysn LIKE @p0", key + "%");
            }
        }

        [Fact]
        public void SiteFormsAreAddedWithACheckedCodeEditedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            try
            {
                Assert.Contains("loadlist('FormListDP.aspx?", site.Get(A + "Form/FormList.aspx?loadfun=formlist"));
                Assert.Contains("name=\"formcode\"", site.Get(A + "Form/FormAdd.aspx?iframename=t0"));
                foreach (string n in new[] { "a", "b" })
                {
                    // Before each add, the code check answers true for a form code that is not yet
                    // used.
                    Ok(site.Post(A + "Form/FormSetting.aspx?action=checkformname", F("formcode", key + n, "lng", "cn")));
                    Ok(site.Post(A + "Form/FormSetting.aspx?action=add", F("lng", "cn", "formgroupname", "表单" + n, "formcode", key + n, "purview", "0", "inputtime", "0")));
                }
                // Once form "a" exists, checking its code again answers "false".
                Assert.Equal("false", site.Post(A + "Form/FormSetting.aspx?action=checkformname", F("formcode", key + "a", "lng", "cn")).Trim());
                int a = Id("SELECT fgid FROM form_group WHERE formcode=@p0", key + "a");
                int b = Id("SELECT fgid FROM form_group WHERE formcode=@p0", key + "b");
                string rows = Rows(site, A + "Form/FormListDP.aspx?isclass=&isseccode=&limitkey=fgid&limitclass=asc");
                // Each form row links both to its edit page and to the list of its fields.
                Assert.Contains("Form/FormEdit.aspx?id=" + a, rows);
                Assert.Contains("Form/ForMattList.aspx?&loadfun=formattlist&fgid=" + b, rows);

                Assert.Contains("value=\"" + key + "a\"", site.Get(A + "Form/FormEdit.aspx?id=" + a + "&iframename=t0"));
                // The edit turns isseccode on for form a, and the isseccode=1 filter then lists
                // its new name.
                Ok(site.Post(A + "Form/FormSetting.aspx?action=edit", F("fgid", a.ToString(), "formgroupname", "表单a2", "formcode", key + "a", "purview", "0", "isseccode", "1")));
                Assert.Contains("表单a2", Rows(site, A + "Form/FormListDP.aspx?isseccode=1"));
                Ok(site.Post(A + "Form/FormSetting.aspx?action=formsetting", F("selectinfoid", b + ",", "dbname", "isclass", "value", "0")));
                // Form b, now with isclass 0, is listed under the isclass=2 filter.
                Assert.Contains(key + "b", Rows(site, A + "Form/FormListDP.aspx?isclass=2"));

                Ok(site.Post(A + "Form/FormSetting.aspx?action=delform&id=" + b, F()));
                // Form b is deleted by the id in the query string; a second delete answers
                // "false".
                Assert.Equal("false", site.Post(A + "Form/FormSetting.aspx?action=delform&id=" + b, F()).Trim());
            }
            finally
            {
                DeleteThrough(site, "SELECT fgid FROM form_group WHERE formcode LIKE @p0", key, "Form/FormSetting.aspx?action=delform&id=");
            }
        }

        [Fact]
        public void FieldsOfAFormAreAddedAsColumnsEditedSortedFlaggedAndDeleted()
        {
            string key = Key();
            var site = Admin();
            // Declared outside try so that finally can look up this form's fields.
            int fgid = 0;
            try
            {
                Ok(site.Post(A + "Form/FormSetting.aspx?action=add", F("lng", "cn", "formgroupname", "字段表单", "formcode", key, "purview", "0")));
                fgid = Id("SELECT fgid FROM form_group WHERE formcode=@p0", key);
                Assert.Contains("loadlist('ForMattListDP.aspx?fgid=" + fgid, site.Get(A + "Form/ForMattList.aspx?&loadfun=formattlist&fgid=" + fgid));
                Assert.Contains("value=\"" + fgid + "\"", site.Get(A + "Form/FormAttAdd.aspx?fgid=" + fgid + "&iframename=t0"));
                foreach (string n in new[] { "a", "b" })
                {
                    // The field-name check runs before each add, in the same way as the form-code
                    // check.
                    Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=checkattrname", F("attrname", key + n, "fgid", fgid.ToString(), "inputtype", "string")));
                    // Field "a" uses the string input type and field "b" uses text.
                    Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=add", F("attrname", key + n, "inputtype", n == "a" ? "string" : "text", "fgid", fgid.ToString(), "typename", "字段" + n, "attrsize", "30", "isclass", "1")));
                }
                // Each added field also adds a column to form_value named after it: the string
                // type becomes varchar and the text type becomes text, which is why finally drops
                // these columns.
                Assert.Equal("varchar", TestDb.Scalar("SELECT DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME='form_value' AND COLUMN_NAME=@p0", key + "a"));
                Assert.Equal("text", TestDb.Scalar("SELECT DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME='form_value' AND COLUMN_NAME=@p0", key + "b"));
                // a code that this form already has is refused (the check looks at the form's fields)
                Assert.Equal("false", site.Post(A + "Form/FormAttrSetting.aspx?action=checkattrname", F("attrname", key + "b", "fgid", fgid.ToString(), "inputtype", "text")).Trim());
                int fa = Id("SELECT faid FROM form_attr WHERE attrname=@p0", key + "a");
                int fb = Id("SELECT faid FROM form_attr WHERE attrname=@p0", key + "b");
                string list = "Form/ForMattListDP.aspx?fgid=" + fgid + "&isclass=&isvalidate=&isline=&limitkey=&limitclass=";
                Assert.Equal("2", site.Get(A + list).Trim());
                // This data page takes MinPageid rather than page_id for its paging.
                Assert.Contains("Form/FormAttEdit.aspx?archive=formmain&action=formattredit&faid=" + fa, site.Post(A + list, F("MaxPerPage", "2", "MinPageid", "0")));

                Assert.Contains("value=\"字段a\"", site.Get(A + "Form/FormAttEdit.aspx?faid=" + fa + "&iframename=t0"));
                Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=edit", F("faid", fa.ToString(), "typename", "电话", "isvalidate", "1", "validatetext", "必填", "attrsize", "40", "isclass", "1")));
                // As with boards, the sort pairs ids and values by position: field a gets pid 9
                // and field b gets pid 3.
                Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=attrsort", F("infoid", fa + "," + fb, "pid", "9,3")));
                // The field pages name their selection attrselectinfoid, not selectinfoid.
                Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=attrsetting", F("attrselectinfoid", fb + ",", "dbname", "isline", "value", "1")));
                var row = TestDb.Table("SELECT typename, pid, isvalidate FROM form_attr WHERE faid=@p0", fa).Rows[0];
                Assert.Equal("电话", row["typename"]);
                Assert.Equal(9, Convert.ToInt32(row["pid"]));
                // Only field b has isline set, so the isline=1 filter counts 1.
                Assert.Equal("1", site.Get(A + list.Replace("isline=&", "isline=1&")).Trim());

                Ok(site.Post(A + "Form/FormAttrSetting.aspx?action=delformattr", F("attrselectinfoid", fb + ",")));
                Assert.Equal("false", site.Post(A + "Form/FormAttrSetting.aspx?action=delformattr", F("attrselectinfoid", fb + ",")).Trim());
                // One field remains after b is deleted, and a repeated delete answers "false".
                Assert.Equal("1", site.Get(A + list).Trim());
            }
            finally
            {
                // The remaining field ids are joined with commas, without the trailing comma the
                // other posts use.
                string ids = string.Join(",", TestDb.Table("SELECT faid FROM form_attr WHERE fgid=@p0", fgid).Rows.Cast<DataRow>().Select(r => r["faid"].ToString()));
                if (ids.Length > 0)
                {
                    site.Post(A + "Form/FormAttrSetting.aspx?action=delformattr", F("attrselectinfoid", ids));
                }
                // Forms go after their fields, and then any columns that are still left in
                // form_value are dropped.
                DeleteThrough(site, "SELECT fgid FROM form_group WHERE formcode LIKE @p0", key, "Form/FormSetting.aspx?action=delform&id=");
                foreach (string n in new[] { "a", "b" })
                {
                    if (Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME='form_value' AND COLUMN_NAME=@p0", key + n)) > 0)
                    {
                        // A column name cannot be bound as a parameter, so the key-based name is
                        // written into the statement inside backticks.
                        TestDb.Execute("ALTER TABLE form_value DROP COLUMN `" + key + n + "`");
                    }
                }
            }
        }

        [Fact]
        public void SubmissionsOfAFormAreReadRepliedToWithMailFlaggedAndDeleted()
        {
            string key = Key();
            // The mail address is built from the key, so the reply mail for this test can be
            // looked up by that address.
            string mailto = key + "@example.com";
            var site = Admin();
            try
            {
                Ok(site.Post(A + "Form/FormSetting.aspx?action=add", F("lng", "cn", "formgroupname", "表单" + key, "formcode", key, "purview", "0")));
                int fgid = Id("SELECT fgid FROM form_group WHERE formcode=@p0", key);
                foreach (string n in new[] { "1", "2" })
                {
                    // Two submissions are inserted unreplied (isreply 0) and told apart by
                    // username.
                    TestDb.Execute("INSERT INTO form_value(fgid,did,userid,addtime,ipadd,isreply,username) VALUES(@p0,0,0,NOW(),'10.1.1.1',0,@p1)", fgid, key + n);
                }
                int v1 = Id("SELECT fvid FROM form_value WHERE username=@p0", key + "1");
                int v2 = Id("SELECT fvid FROM form_value WHERE username=@p0", key + "2");
                // The form's row in the form list links to the page that lists its submissions.
                Assert.Contains("Form/MessList.aspx?fgid=" + fgid, Rows(site, A + "Form/FormListDP.aspx?isclass="));
                Assert.Contains("loadlist('MessListDP.aspx?fgid=" + fgid, site.Get(A + "Form/MessList.aspx?fgid=" + fgid + "&loadfun=messlist"));
                string list = "Form/MessListDP.aspx?fgid=" + fgid + "&isclass=&isreply=&limitkey=&limitclass=";
                Assert.Equal("2", site.Get(A + list).Trim());
                // The submission rows link to the read page for each fvid.
                Assert.Contains("'Form/MessRead.aspx?fvid=" + v1 + "&", site.Post(A + list, F("MaxPerPage", "2", "MinPageid", "0")));
                Assert.Contains(key + "1", site.Get(A + "Form/MessRead.aspx?archive=formmessmain&action=read&fvid=" + v1 + "&iframename=t0"));

                // The reply is stored on the submission and, with ismail 1, also sent to the given
                // address.
                Ok(site.Post(A + "Form/FormSetting.aspx?action=messedit", F("fvid", v1.ToString(), "content", "reply " + key, "ismail", "1", "email", mailto)));
                var row = TestDb.Table("SELECT isreply, recontent FROM form_value WHERE fvid=@p0", v1).Rows[0];
                Assert.Equal(1, Convert.ToInt32(row["isreply"]));
                Assert.Equal("reply " + key, row["recontent"]);
                // The sent message carries the reply text.
                Assert.Contains("reply " + key, MailTo(mailto));
                Assert.Equal("1", site.Get(A + list.Replace("isreply=&", "isreply=1&")).Trim());

                // The setting action marks v2 as replied without writing any reply text, and the
                // replied count rises to 2.
                Ok(site.Post(A + "Form/FormSetting.aspx?action=messsetting", F("messselectinfoid", v2 + ",", "dbname", "isreply", "value", "1")));
                Assert.Equal("2", site.Get(A + list.Replace("isreply=&", "isreply=1&")).Trim());
                Ok(site.Post(A + "Form/FormSetting.aspx?action=formmessagedel", F("messselectinfoid", v2 + ",")));
                // Repeating the delete of v2 answers "false", and the count then shows only v1
                // left.
                Assert.Equal("false", site.Post(A + "Form/FormSetting.aspx?action=formmessagedel", F("messselectinfoid", v2 + ",")).Trim());
                Assert.Equal("1", site.Get(A + list).Trim());
            }
            finally
            {
                // Submissions are removed by the username prefix before the form is deleted.
                TestDb.Execute("DELETE FROM form_value WHERE username LIKE @p0", key + "%");
                DeleteThrough(site, "SELECT fgid FROM form_group WHERE formcode LIKE @p0", key, "Form/FormSetting.aspx?action=delform&id=");
            }
        }

        /// <summary>Deletes each row that sql finds for key% through its Setting page, which also empties the site's cache.</summary>
        private static void DeleteThrough(SiteClient site, string sql, string key, string url)
        {
            // The first column of each row is the id that is appended to the delete URL.
            foreach (DataRow r in TestDb.Table(sql, key + "%").Rows)
            {
                // The answer is not checked, so cleanup carries on past any row that does not
                // delete.
                site.Post(A + url + r[0], F());
            }
        }
    }
}
