/*
 * Handles the forum admin's request-driven actions, chosen by the Action value, and answers each
 * handled action with the text true or false before ending the response. The actions delete
 * selected posts, set one column on selected posts, add an admin reply to a post, or edit a post's
 * text and contact fields. Each handled action logs its outcome under the admin's name, with a
 * localized message and the affected ids. An empty or unknown action falls through with no output,
 * and the page renders normally.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Text;

using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;

using MySoft.Data;

namespace IXROTRO.AdminSoft.Bbs
{
    public class BbsSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        string Action = string.Empty;
        GALVATRABbs bllBbs = new GALVATRABbs();
        bbs modelbbs = new bbs();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            // Action is read before the postback check, but it is only acted on for first-load
            // requests.
            Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack)
                return;

            // Matching is case-insensitive because of ToLower.
            switch (Action.ToLower())
            {
                case "bbsmaindel":
                    bllAdmin.CheckPower("communicate", "bbsmainedit");
                    // selectinfoid is a comma-separated list of bids with any trailing comma
                    // trimmed; for example, "5,9," becomes "5,9".
                    string TempDelId = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // A return value above 0 counts as success.
                    if (bllBbs.Delete(TempDelId) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_del_log"), GetText("log_extra_ok") + " bid=" + TempDelId);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_del_log"), GetText("log_extra_no") + " " + TempDelId);
                    }
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("communicate", "bbsmainedit");
                    string TempId = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string TempValue = GALVATRAPage.GetString("value");
                    string DbName = GALVATRAPage.GetString("dbname");
                    // The id list is split into an array for the In condition.
                    string[] iNames = StringArray.SplitString(TempId, ",");
                    // dbname names the column to set and must look like a plain identifier.
                    // Because of &&, a name that fails the pattern skips the update and answers
                    // false. Example: dbname=istop, value=1 and selectinfoid=3,4 set istop to 1 on
                    // posts 3 and 4.
                    if (DbName != null && System.Text.RegularExpressions.Regex.IsMatch(DbName, "^[A-Za-z_][A-Za-z0-9_]*$")
                        && DbSession.Default.Update<bbs>(new Field(DbName), TempValue, bbs._.bid.In(iNames)) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_class_log"), GetText("log_extra_ok") + " bid=" + TempId);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_class_log"), GetText("log_extra_no") + " bid=" + TempId);
                    }
                    Response.End();
                    break;
                case "add":
                    // The parent's replynum is raised by one first; bid is the parent post, and
                    // this step runs independently of the insert below.
                    DbSession.Default.Update<bbs>(bbs._.replynum, bbs._.replynum + 1, bbs._.bid == UrlOper.GetInt("bid", 0));

                    modelbbs = new bbs();
                    modelbbs.btid = UrlOper.GetInt("btid", 0);
                    // The reply stores its parent in upbid, which is how BbsMainListDP separates
                    // replies from top-level posts.
                    modelbbs.upbid = UrlOper.GetInt("bid", 0);
                    // Admin replies carry the admin id, user id 0 and empty contact fields. They
                    // start with replynum 0, audited (isclass 1) and not pinned.
                    modelbbs.adminid = AdminPage.AdminId;
                    modelbbs.userid = 0;
                    modelbbs.lng = GALVATRAPage.GetString("lng");
                    modelbbs.title = GALVATRAPage.GetString("title");
                    modelbbs.content = GALVATRAPage.GetString("content");
                    modelbbs.username = string.Empty;
                    modelbbs.email = string.Empty;
                    modelbbs.qq = string.Empty;
                    modelbbs.msn = string.Empty;
                    modelbbs.address = string.Empty;
                    modelbbs.tel = string.Empty;
                    modelbbs.mobile = string.Empty;
                    modelbbs.replynum = 0;
                    modelbbs.click = 0;
                    // addtime and retime both take the current time.
                    modelbbs.addtime = GALVATRAPage.Now();
                    modelbbs.retime = GALVATRAPage.Now();
                    modelbbs.isclass = 1;
                    modelbbs.istop = 0;
                    modelbbs.ipadd = IPHelp.GetIPAddress();
                    if (bllBbs.Add(modelbbs) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_add_log"), GetText("log_extra_ok") + " bid=" + modelbbs.bid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "update":
                    bllAdmin.CheckPower("communicate", "bbsmainedit");
                    // A fresh model gets only the text and contact fields plus bid; no other
                    // columns are assigned here.
                    modelbbs = new bbs();
                    modelbbs.title = GALVATRAPage.GetString("title");
                    modelbbs.content = GALVATRAPage.GetString("content");
                    modelbbs.username = GALVATRAPage.GetString("username");
                    modelbbs.email = GALVATRAPage.GetString("email");
                    modelbbs.qq = GALVATRAPage.GetString("qq");
                    modelbbs.msn = GALVATRAPage.GetString("msn");
                    modelbbs.address = GALVATRAPage.GetString("address");
                    modelbbs.tel = GALVATRAPage.GetString("tel");
                    modelbbs.mobile = GALVATRAPage.GetString("mobile");

                    modelbbs.bid = UrlOper.GetInt("bid", 0);
                    if (bllBbs.Update(modelbbs) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_edit_log"), GetText("log_extra_ok") + " bid=" + modelbbs.bid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminPage.AdminName, GetText("forummain_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                default:
                    break;
            }
        }
    }
}
