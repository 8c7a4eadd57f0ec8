/*
 * Handles the admin actions for forum categories, chosen by the Action value: sort, setting,
 * bbstypedel, add and update. Every branch writes a plain "true" or "false", records an entry
 * through bllLog and ends the response, so the caller reads only that one word. An unrecognised
 * action writes nothing. The sort, setting and delete requests come from the rows built by
 * BbsTypeListDP. Add and update take form fields and turn the posted purview list into a
 * comma-wrapped string such as ",3,5,", which the edit page searches for ",id,".
 */
using System;
using System.Linq;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using MySoft.Data;
using System.Text.RegularExpressions;
using System.Data;

namespace IXROTRO.AdminSoft.Bbs
{
    public partial class BbsTypeSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        string Action = string.Empty;
        GALVATRABbsTypeList bllBbsTypeList = new GALVATRABbsTypeList();
        bbs_typelist modelbbstypelist = new bbs_typelist();
        protected void Page_Load(object sender, EventArgs e)
        {
            //验证是否登录
            bllAdmin.CheckIsLogin();
            // Action is read before the postback check; a postback returns without doing anything.
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack)
                return;

            switch (Action.ToLower())
            {
                case "sort":
                    bllAdmin.CheckPower("communicate", "bbstypeedit");
                    // Trailing commas are trimmed from both lists so the split yields no empty
                    // last element.
                    string infoid = GALVATRAPage.GetString("infoid").TrimEnd(new char[] { ',' });
                    string pid = GALVATRAPage.GetString("pid").TrimEnd(new char[] { ',' });
                    string[] infoidarr = RALDENO.Common.StringArray.SplitString(infoid, ",");
                    string[] pidarr = RALDENO.Common.StringArray.SplitString(pid, ",");
                    // The i-th pid is written to the category whose btid is the i-th infoid. For
                    // example, infoid "4,7" with pid "1,2" sets btid 4 to 1 and btid 7 to 2.
                    for (var i = 0; i < infoidarr.Length; i++)
                    {
                        DbSession.Default.Update<bbs_typelist>(bbs_typelist._.pid, pidarr[i], bbs_typelist._.btid == infoidarr[i]);
                    }
                    // true is written after the loop whatever the individual updates returned.
                    bllLog.Add(AdminName, GetText("forumtype_log_sort"), GetText("log_extra_ok"));
                    Response.Write("true");
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("communicate", "bbstypeedit");
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(new char[] { ',' });
                    string select_value = GALVATRAPage.GetString("value");
                    string dbname = GALVATRAPage.GetString("dbname");
                    // selectinfoid is a comma list of btids, and every category in it receives the
                    // same value.
                    infoidarr = RALDENO.Common.StringArray.SplitString(selectinfoid, ",");
                    // dbname becomes the column name, so it is used only when present and shaped
                    // like a plain identifier. A missing or non-matching name, or an update that
                    // changes no rows, answers false.
                    if (dbname != null && Regex.IsMatch(dbname, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<bbs_typelist>(new Field(dbname), select_value, bbs_typelist._.btid.In(infoidarr)) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("forumtype_log_istype"), GetText("log_extra_ok") + " btid=" + selectinfoid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("forumtype_log_istype"), GetText("log_extra_no") + " btid=" + selectinfoid);
                    }
                    Response.End();
                    break;
                //删除制定编号的
                case "bbstypedel":
                    bllAdmin.CheckPower("communicate", "bbstypeedit");
                    // A missing btid falls back to 0; the answer is true only when Delete reports
                    // more than 0 rows.
                    int btid = RALDENO.Common.UrlOper.GetInt("btid", 0);
                    if (bllBbsTypeList.Delete(btid) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("forumtype_del_log"), GetText("log_extra_ok") + " btid=" + btid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("forumtype_del_log"), GetText("log_extra_no") + " " + btid);
                    }
                    Response.End();
                    break;
                //增加
                case "add":
                    modelbbstypelist = new GALVATRA.Model.bbs_typelist();
                    // New categories start with sort value 50, and lng is taken from the posted
                    // form rather than the current language.
                    modelbbstypelist.pid = 50;
                    modelbbstypelist.lng = GALVATRAPage.GetString("lng");
                    modelbbstypelist.typename = GALVATRAPage.GetString("typename");
                    modelbbstypelist.content = RALDENO.Common.StringHelper.TextToHTML(GALVATRAPage.GetString("content"));
                    string purview = GALVATRAPage.GetString("purview");
                    bool allmember;
                    // An empty purview, or exactly "0", means all members and is stored as ",0,".
                    if (ExpandUtility.StrIsNullOrEmpty(purview))
                    {
                        allmember = true;
                    }
                    else
                    {
                        allmember = (purview == "0");
                    }
                    if (allmember)
                    {
                        purview = ",0,";
                    }
                    else
                    {
                        // Otherwise the list is wrapped in commas, so "3,5" becomes ",3,5,". When
                        // 0 is among the ids, the value is instead passed with Length-1 to Right
                        // and given a trailing comma.
                        if (("," + purview + ",").Contains(",0,"))
                        {
                            purview = GALVATRAPage.Right(purview, purview.Length - 1) + ",";
                        }
                        else
                        {
                            purview = "," + purview + ",";
                        }
                    }
                    modelbbstypelist.purview = purview;
                    // ispage and isclass default to 1 when not posted, and the remaining flags and
                    // limits default to 0.
                    modelbbstypelist.ispage = RALDENO.Common.UrlOper.GetInt("ispage", 1);
                    modelbbstypelist.isclass = RALDENO.Common.UrlOper.GetInt("isclass", 1);
                    modelbbstypelist.addtime = GALVATRAPage.Now();
                    modelbbstypelist.pagemax = RALDENO.Common.UrlOper.GetInt("pagemax", 0);
                    modelbbstypelist.listmax = RALDENO.Common.UrlOper.GetInt("listmax", 0);
                    modelbbstypelist.isaddclass = RALDENO.Common.UrlOper.GetInt("isaddclass", 0);
                    modelbbstypelist.ismail = RALDENO.Common.UrlOper.GetInt("ismail", 0);
                    modelbbstypelist.putmail = GALVATRAPage.GetString("putmail");
                    modelbbstypelist.mailcode = GALVATRAPage.GetString("mailcode");
                    modelbbstypelist.ismenu = RALDENO.Common.UrlOper.GetInt("ismenu", 0);
                    modelbbstypelist.isseccode = RALDENO.Common.UrlOper.GetInt("isseccode", 0);
                    modelbbstypelist.inputtime = RALDENO.Common.UrlOper.GetInt("inputtime", 0);
                    modelbbstypelist.iswap = RALDENO.Common.UrlOper.GetInt("iswap", 0);
                    // The log names modelbbstypelist.btid as it stands after Add returns.
                    if (bllBbsTypeList.Add(modelbbstypelist) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("forumtype_add_log"), GetText("log_extra_ok") + " btid=" + modelbbstypelist.btid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("forumtype_add_log"), GetText("log_extra_no") + " " + modelbbstypelist.btid);
                    }
                    Response.End();
                    break;
                //修改
                case "update":
                    bllAdmin.CheckPower("communicate", "bbstypeedit");
                    btid = RALDENO.Common.UrlOper.GetInt("btid", 0);
                    // The update is built on a fresh model, not on the stored row. pid, lng and
                    // addtime are not set here, and btid is assigned last to select the row.
                    modelbbstypelist = new GALVATRA.Model.bbs_typelist();
                    modelbbstypelist.typename = GALVATRAPage.GetString("typename");
                    modelbbstypelist.content = RALDENO.Common.StringHelper.TextToHTML(GALVATRAPage.GetString("content"));
                    // purview is normalised by the same rules as in add: empty or "0" gives ",0,",
                    // and other lists are wrapped in commas.
                    purview = GALVATRAPage.GetString("purview");
                    bool allmember_update;
                    if (ExpandUtility.StrIsNullOrEmpty(purview))
                    {
                        allmember_update = true;
                    }
                    else
                    {
                        allmember_update = (purview == "0");
                    }
                    if (allmember_update)
                    {
                        purview = ",0,";
                    }
                    else
                    {
                        if (("," + purview + ",").Contains(",0,"))
                        {
                            purview = GALVATRAPage.Right(purview, purview.Length - 1) + ",";
                        }
                        else
                        {
                            purview = "," + purview + ",";
                        }
                    }
                    modelbbstypelist.purview = purview;
                    modelbbstypelist.ispage = RALDENO.Common.UrlOper.GetInt("ispage", 1);
                    modelbbstypelist.isclass = RALDENO.Common.UrlOper.GetInt("isclass", 1);
                    modelbbstypelist.pagemax = RALDENO.Common.UrlOper.GetInt("pagemax", 0);
                    modelbbstypelist.listmax = RALDENO.Common.UrlOper.GetInt("listmax", 0);
                    modelbbstypelist.isaddclass = RALDENO.Common.UrlOper.GetInt("isaddclass", 0);
                    modelbbstypelist.ismail = RALDENO.Common.UrlOper.GetInt("ismail", 0);
                    modelbbstypelist.putmail = GALVATRAPage.GetString("putmail");
                    modelbbstypelist.mailcode = GALVATRAPage.GetString("mailcode");
                    modelbbstypelist.ismenu = RALDENO.Common.UrlOper.GetInt("ismenu", 0);
                    modelbbstypelist.isseccode = RALDENO.Common.UrlOper.GetInt("isseccode", 0);
                    modelbbstypelist.inputtime = RALDENO.Common.UrlOper.GetInt("inputtime", 0);
                    modelbbstypelist.iswap = RALDENO.Common.UrlOper.GetInt("iswap", 0);
                    modelbbstypelist.btid = btid;
                    // The answer is true only when Update reports more than 0 rows.
                    if (bllBbsTypeList.Update(modelbbstypelist) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("forumtype_edit_log"), this.GetText("log_extra_ok") + " btid=" + btid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("forumtype_edit_log"), GetText("log_extra_no") + " " + btid);
                    }
                    Response.End();
                    break;
            }
        }
    }
}
