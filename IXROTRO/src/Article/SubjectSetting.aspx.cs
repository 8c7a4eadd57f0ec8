/*
 * Answers the subject-management requests of the admin article area. Each branch writes a plain
 * "true" or "false" body and ends the response. Page_Load first requires a logged-in admin. It
 * then switches on the Action query value, and only on a first (non-postback) request. The sort,
 * subsetting, subdel and update branches also call CheckPower before touching data. Most branches
 * record their outcome through bllLog, and the branches that write to the table directly clear the
 * subject cache afterwards.
 */
namespace IXROTRO.AdminSoft.Article
{
    using MySoft;
    using MySoft.Data;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using GALVATRA.Model;
    using GALVATRA.Pager;
    using GALVATRA.TemplateEngine;
    using GALVATRA.Web;
    using RALDENO.Common;

    public class SubjectSetting : AdminPage
    {
        /// <summary>
        /// Supplies the login and permission checks run before any action.
        /// </summary>
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private string Action = string.Empty;
        /// <summary>
        /// Subject business object used for directory checks, add, update, delete and cache
        /// clearing.
        /// </summary>
        private GALVATRASubjectList bllSubjectList = new GALVATRASubjectList();
        /// <summary>
        /// Working model, replaced with a fresh instance in the add and update branches before
        /// being filled from the request.
        /// </summary>
        private subjectlist modelSubjectList = new subjectlist();

        protected void Page_Load(object sender, EventArgs e)
        {
            this.bllAdmin.CheckIsLogin();
            // Selects the branch below, and is lower-cased before the switch, so "Add" and "add"
            // behave the same.
            this.Action = GALVATRAPage.GetString("Action");
            // A postback skips all handling, so the actions only run on plain requests.
            if (!this.Page.IsPostBack)
            {
                string rightPurview;
                string[] split;
                string[] strArray2;
                switch (this.Action.ToLower())
                {
                    // Reports through CheckDirName whether the submitted directory name passes,
                    // answering "true" or "false" for the form to act on.
                    case "checkdirname":
                        if (this.bllSubjectList.CheckDirName(GALVATRAPage.GetString("dirname")))
                        {
                            base.Response.Write("true");
                        }
                        else
                        {
                            base.Response.Write("false");
                        }
                        // Ending here keeps the rest of the page from being added to the one-word
                        // reply.
                        base.Response.End();
                        return;

                    case "add":
                        this.modelSubjectList = new subjectlist();
                        // Every subject created here gets pid 50, and mid comes from the query,
                        // defaulting to 0.
                        this.modelSubjectList.pid = 50;
                        this.modelSubjectList.mid = new int?(UrlOper.GetInt("mid", 0));
                        this.modelSubjectList.lng = GALVATRAPage.GetString("lng");
                        this.modelSubjectList.subjectname = GALVATRAPage.GetString("subjectname");
                        this.modelSubjectList.keywords = GALVATRAPage.GetString("keywords");
                        this.modelSubjectList.description = GALVATRAPage.GetString("description");
                        // The content text goes through StringHelper.TextToHTML before it is
                        // stored.
                        this.modelSubjectList.content = StringHelper.TextToHTML(GALVATRAPage.GetString("content"));
                        this.modelSubjectList.subpic = GALVATRAPage.GetString("subpic");
                        string dirname = GALVATRAPage.GetString("dirname");
                        // When isdirname is "1", the typed directory is discarded and one is built
                        // from the subject name. That goes through CHSPinYin.Convert and then
                        // CDirName, and the same result fills both dirname and dirpath.
                        if (GALVATRAPage.GetString("isdirname") == "1")
                        {
                            dirname = CHSPinYin.Convert(GALVATRAPage.GetString("subjectname"));
                            this.modelSubjectList.dirname = this.bllSubjectList.CDirName(dirname);
                            this.modelSubjectList.dirpath = this.bllSubjectList.CDirName(dirname);
                        }
                        else
                        {
                            this.modelSubjectList.dirname = dirname;
                            this.modelSubjectList.dirpath = dirname;
                        }
                        // Purview becomes a comma-wrapped id list so that later Contains(",id,")
                        // checks match whole ids. An empty value or "0" becomes ",0,", and "3,5"
                        // becomes ",3,5,".
                        rightPurview = GALVATRAPage.GetString("purview");
                        if (ExpandUtility.StrIsNullOrEmpty(rightPurview) || (rightPurview == "0"))
                        {
                            rightPurview = ",0,";
                        }
                        else if (("," + rightPurview + ",").Contains(",0,"))
                        {
                            rightPurview = GALVATRAPage.Right(rightPurview, rightPurview.Length - 1) + ",";
                        }
                        else
                        {
                            rightPurview = "," + rightPurview + ",";
                        }
                        this.modelSubjectList.purview = rightPurview;
                        // New subjects are always stored with isclass set to 1.
                        this.modelSubjectList.isclass = 1;
                        this.modelSubjectList.styleid = new int?(UrlOper.GetInt("styleid", 0));
                        this.modelSubjectList.ishtml = new int?(UrlOper.GetInt("ishtml", 0));
                        this.modelSubjectList.iswap = new int?(UrlOper.GetInt("iswap", 0));
                        this.modelSubjectList.waptempalte = GALVATRAPage.GetString("waptempalte");
                        this.modelSubjectList.indextemplates = GALVATRAPage.GetString("indextemplates");
                        this.modelSubjectList.template = GALVATRAPage.GetString("template");
                        this.modelSubjectList.filenamestyle = GALVATRAPage.GetString("filenamestyle");
                        this.modelSubjectList.pagemax = new int?(UrlOper.GetInt("pagemax", 0));
                        // The add time comes from GALVATRAPage.Now() when the request is handled.
                        this.modelSubjectList.addtime = new DateTime?(GALVATRAPage.Now());
                        // A positive return from Add counts as success, and that controls both the
                        // reply and the log message.
                        if (this.bllSubjectList.Add(this.modelSubjectList) > 0)
                        {
                            base.Response.Write("true");
                            this.bllLog.Add(AdminName, base.GetText("subjectmanage_add_log"), base.GetText("log_extra_ok") + " subjectname=" + this.modelSubjectList.subjectname);
                        }
                        else
                        {
                            base.Response.Write("false");
                            this.bllLog.Add(AdminName, base.GetText("subjectmanage_add_log"), base.GetText("log_extra_no") + " sid=" + this.modelSubjectList.sid);
                        }
                        base.Response.End();
                        return;

                    // The infoid and pid lists are parallel, and their trailing commas are trimmed
                    // before splitting. Entry i of pid becomes the parent of subject i: infoid
                    // "4,7," with pid "2,1," sets sid 4 to pid 2 and sid 7 to pid 1.
                    case "sort":
                        this.bllAdmin.CheckPower("article", "subedit");
                        string[] strArray = StringArray.SplitString(GALVATRAPage.GetString("infoid").TrimEnd(new char[] { ',' }), ",");
                        strArray2 = StringArray.SplitString(GALVATRAPage.GetString("pid").TrimEnd(new char[] { ',' }), ",");
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            // Updates the rows directly through DbSession, one UPDATE per pair,
                            // bypassing bllSubjectList.
                            DbSession.Default.Update<subjectlist>(subjectlist._.pid, strArray2[i], subjectlist._.sid == strArray[i]);
                        }
                        // The updates went around the business object, so its cache is cleared to
                        // keep later reads from showing the old order.
                        this.bllSubjectList.ClearCache();
                        this.bllLog.Add(AdminName, base.GetText("subjectmanage_log_sort"), base.GetText("log_extra_ok"));
                        base.Response.Write("true");
                        base.Response.End();
                        return;

                    // Sets the column named by dbname to value for every sid in the comma list
                    // selectinfoid.
                    case "subsetting":
                        {
                            this.bllAdmin.CheckPower("article", "subedit");
                            string strValue = GALVATRAPage.GetString("selectinfoid").TrimEnd(new char[] { ',' });
                            string strValue1 = GALVATRAPage.GetString("value");
                            string strValue2 = GALVATRAPage.GetString("dbname");
                            split = StringArray.SplitString(strValue, ",");
                            // IsFieldName runs first, and because of && a rejected name never
                            // reaches the update and the reply is "false". Zero rows changed also
                            // gives "false".
                            if (IsFieldName(strValue2) && (DbSession.Default.Update<subjectlist>(new Field(strValue2), strValue1, subjectlist._.sid.In((object[])split)) > 0))
                            {
                                base.Response.Write("true");
                                this.bllLog.Add(AdminName, base.GetText("subjectmanage_log_istype"), base.GetText("log_extra_ok") + " tid=" + strValue);
                            }
                            else
                            {
                                base.Response.Write("false");
                                this.bllLog.Add(AdminName, base.GetText("subjectmanage_log_istype"), base.GetText("log_extra_no") + " tid=" + strValue);
                            }
                            // The cache is cleared whether or not the update succeeded.
                            this.bllSubjectList.ClearCache();
                            base.Response.End();
                            return;
                        }
                    case "subdel":
                        {
                            this.bllAdmin.CheckPower("article", "subdel");
                            // A missing or non-numeric sid becomes 0 and is passed to Delete as
                            // is.
                            int sid = UrlOper.GetInt("sid", 0);
                            if (this.bllSubjectList.Delete(sid) > 0)
                            {
                                base.Response.Write("true");
                                this.bllLog.Add(AdminName, base.GetText("subjectmanage_del_log"), base.GetText("log_extra_ok") + "id=" + sid);
                            }
                            else
                            {
                                base.Response.Write("false");
                                this.bllLog.Add(AdminName, base.GetText("subjectmanage_del_log"), base.GetText("log_extra_no"));
                            }
                            base.Response.End();
                            return;
                        }
                    // Builds a new model holding only the fields assigned below plus sid. Dirname,
                    // dirpath, mid, lng and pid are not read from the request in this branch.
                    case "update":
                        this.bllAdmin.CheckPower("article", "subedit");
                        this.modelSubjectList = new subjectlist();
                        this.modelSubjectList.subjectname = GALVATRAPage.GetString("subjectname");
                        this.modelSubjectList.keywords = GALVATRAPage.GetString("keywords");
                        this.modelSubjectList.description = GALVATRAPage.GetString("description");
                        this.modelSubjectList.content = StringHelper.TextToHTML(GALVATRAPage.GetString("content"));
                        this.modelSubjectList.subpic = GALVATRAPage.GetString("subpic");
                        rightPurview = GALVATRAPage.GetString("purview");
                        // Same purview normalisation as in the add branch.
                        if (ExpandUtility.StrIsNullOrEmpty(rightPurview) || (rightPurview == "0"))
                        {
                            rightPurview = ",0,";
                        }
                        else if (("," + rightPurview + ",").Contains(",0,"))
                        {
                            rightPurview = GALVATRAPage.Right(rightPurview, rightPurview.Length - 1) + ",";
                        }
                        else
                        {
                            rightPurview = "," + rightPurview + ",";
                        }
                        this.modelSubjectList.purview = rightPurview;
                        this.modelSubjectList.styleid = new int?(UrlOper.GetInt("styleid", 0));
                        this.modelSubjectList.ishtml = new int?(UrlOper.GetInt("ishtml", 0));
                        this.modelSubjectList.iswap = new int?(UrlOper.GetInt("iswap", 0));
                        this.modelSubjectList.waptempalte = GALVATRAPage.GetString("waptempalte");
                        this.modelSubjectList.indextemplates = GALVATRAPage.GetString("indextemplates");
                        this.modelSubjectList.template = GALVATRAPage.GetString("template");
                        this.modelSubjectList.filenamestyle = GALVATRAPage.GetString("filenamestyle");
                        this.modelSubjectList.pagemax = new int?(UrlOper.GetInt("pagemax", 0));
                        // The target row is picked by sid from the query, defaulting to 0.
                        this.modelSubjectList.sid = UrlOper.GetInt("sid", 0);
                        if (this.bllSubjectList.Update(this.modelSubjectList) > 0)
                        {
                            base.Response.Write("true");
                            this.bllLog.Add(AdminName, base.GetText("subjectmanage_edit_log"), base.GetText("log_extra_ok") + " subjectname=" + this.modelSubjectList.subjectname);
                        }
                        else
                        {
                            base.Response.Write("false");
                            this.bllLog.Add(AdminName, base.GetText("subjectmanage_edit_log"), base.GetText("log_extra_no") + " sid=" + this.modelSubjectList.sid);
                        }
                        base.Response.End();
                        return;

                    // An unknown or empty Action returns without writing anything, so the normal
                    // page output is sent.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Accepts only identifier-shaped names of letters, digits and underscores that do not
        /// start with a digit. "isclass" and "_x1" pass, while "1x", "a b" and an empty or null
        /// string fail.
        /// </summary>
        private static bool IsFieldName(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }
}
