/*
 * Handles admin actions on vote types, chosen by the Action request value: add, sort, setting,
 * votetypedel and update. Each branch reads its inputs from the request and writes through the
 * vote-type business object or directly through DbSession. It then writes "true" or "false", logs
 * the outcome under the admin name and ends the response. Every action except add first checks the
 * communicate/votetypeedit power. Nothing runs on postback, and an unrecognised action writes
 * nothing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Config;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Vote
{
    public partial class VoteTypeSetting : GALVATRA.Web.AdminPage
    {
        private GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        /// <summary>
        /// Action is read before the postback check and, lower-cased, selects the branch below.
        /// </summary>
        private string Action = string.Empty;

        private GALVATRAVoteTypeList bllVoteTypeList = new GALVATRAVoteTypeList();
        private vote_typelist modelvotetypelist = new vote_typelist();

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证登陆
            bllAdmin.CheckIsLogin();

            Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack)
                return;

            switch (Action.ToLower())
            {
                case "add":
                    modelvotetypelist = new vote_typelist();
                    // New types always start with pid 50 and take their language from the request.
                    modelvotetypelist.pid = 50;
                    modelvotetypelist.lng = GALVATRAPage.GetString("lng");
                    modelvotetypelist.typename = GALVATRAPage.GetString("typename");
                    modelvotetypelist.content = StringHelper.TextToHTML(GALVATRAPage.GetString("content"));

                    string purview = GALVATRAPage.GetString("purview");
                    // The purview is normalised to a comma-wrapped list. An empty value or "0"
                    // becomes ",0,", and "3,5" becomes ",3,5,". A list that contains 0 among other
                    // ids takes the GALVATRAPage.Right branch instead, using length minus one.
                    if (purview.StrIsNullOrEmpty() == false && purview != "0")
                    {
                        //如果不等于0，则为多个用户权限,相互之间用逗号隔开
                        purview = ("," + purview + ",").Contains(",0,") ? GALVATRAPage.Right(purview, purview.Length - 1) + "," : "," + purview + ",";
                    }
                    else
                        purview = ",0,";
                    modelvotetypelist.purview = purview;

                    // When absent from the request, isclass defaults to 1 and the mail, menu,
                    // security-code and wap flags default to 0.
                    modelvotetypelist.isclass = UrlOper.GetInt("isclass", 1);
                    modelvotetypelist.addtime = GALVATRAPage.Now();
                    modelvotetypelist.ismail = UrlOper.GetInt("ismail", 0);
                    modelvotetypelist.putmail = GALVATRAPage.GetString("putmail");
                    modelvotetypelist.mailcode = GALVATRAPage.GetString("mailcode");
                    modelvotetypelist.ismenu = UrlOper.GetInt("ismenu", 0);
                    modelvotetypelist.isseccode = UrlOper.GetInt("isseccode", 0);
                    modelvotetypelist.iswap = UrlOper.GetInt("iswap", 0);
                    // Success means Add returned more than zero; the log records the vtid held by
                    // the model afterwards.
                    if (bllVoteTypeList.Add(modelvotetypelist) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("votetype_add_log"), GetText("log_extra_ok") + " vtid=" + modelvotetypelist.vtid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("votetype_add_log"), GetText("log_extra_no") + " " + modelvotetypelist.vtid);
                    }
                    Response.End();
                    break;
                case "sort":
                    bllAdmin.CheckPower("communicate", "votetypeedit");
                    // infoid and pid are parallel comma lists with the trailing comma trimmed. For
                    // example, "4,7," with "10,20," sets type 4 to pid 10 and type 7 to pid 20.
                    // The loop follows idall, so pidall needs at least as many entries.
                    string infoid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                    string pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                    string[] idall = StringArray.SplitString(infoid, ",");
                    string[] pidall = StringArray.SplitString(pid, ",");
                    for (int i = 0; i < idall.Length; i++)
                    {
                        // Each id gets its own update, and "true" is written after the loop
                        // whatever number of rows changed.
                        DbSession.Default.Update<vote_typelist>(vote_typelist._.pid, pidall[i], vote_typelist._.vtid == idall[i]);
                    }
                    bllLog.Add(AdminName, GetText("votetype_log_sort"), GetText("log_extra_ok"));
                    Response.Write("true");
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("communicate", "votetypeedit");
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string value = GALVATRAPage.GetString("value");
                    string dbname = GALVATRAPage.GetString("dbname");
                    string[] ids = StringArray.SplitString(selectinfoid, ",");
                    // dbname becomes a column name, so it must match the identifier pattern or the
                    // branch writes "false" without updating. The update sets that column to value
                    // on every listed vtid and counts as success only if at least one row changed.
                    if (Regex.IsMatch(dbname ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<vote_typelist>(new Field(dbname), value, vote_typelist._.vtid.In(ids)) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("votetype_log_istype"), GetText("log_extra_ok") + " vtid=" + selectinfoid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("votetype_log_istype"), GetText("log_extra_no") + " vtid=" + selectinfoid);
                    }
                    Response.End();
                    break;
                case "votetypedel":
                    bllAdmin.CheckPower("communicate", "votetypeedit");
                    // vtid defaults to 0 when absent; success needs Delete to report more than
                    // zero.
                    int delvotetype_id = UrlOper.GetInt("vtid", 0);
                    if (bllVoteTypeList.Delete(delvotetype_id) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("votetype_del_log"), GetText("log_extra_ok") + " vtid=" + delvotetype_id);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("votetype_del_log"), GetText("log_extra_no") + " " + delvotetype_id);
                    }
                    Response.End();
                    break;
                case "update":
                    bllAdmin.CheckPower("communicate", "votetypeedit");
                    int votetype_id = UrlOper.GetInt("vtid", 0);
                    // A fresh model is built from the posted fields plus vtid rather than loaded,
                    // so lng, pid and addtime stay unset on it.
                    modelvotetypelist = new vote_typelist();
                    modelvotetypelist.typename = GALVATRAPage.GetString("typename");
                    modelvotetypelist.content = StringHelper.TextToHTML(GALVATRAPage.GetString("content"));
                    string purview_edit = GALVATRAPage.GetString("purview");
                    if (purview_edit.StrIsNullOrEmpty() == false && purview_edit != "0")
                    {
                        //如果不等于0，则为多个用户权限,相互之间用逗号隔开
                        purview_edit = ("," + purview_edit + ",").Contains(",0,") ? GALVATRAPage.Right(purview_edit, purview_edit.Length - 1) + "," : "," + purview_edit + ",";
                    }
                    else
                        purview_edit = ",0,";
                    modelvotetypelist.purview = purview_edit;

                    modelvotetypelist.isclass = UrlOper.GetInt("isclass", 1);
                    modelvotetypelist.ismail = UrlOper.GetInt("ismail", 0);
                    modelvotetypelist.putmail = GALVATRAPage.GetString("putmail");
                    modelvotetypelist.mailcode = GALVATRAPage.GetString("mailcode");
                    modelvotetypelist.ismenu = UrlOper.GetInt("ismenu", 0);
                    modelvotetypelist.isseccode = UrlOper.GetInt("isseccode", 0);
                    modelvotetypelist.iswap = UrlOper.GetInt("iswap", 0);
                    modelvotetypelist.vtid = votetype_id;
                    if (bllVoteTypeList.Update(modelvotetypelist) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("votetype_edit_log"), GetText("log_extra_ok") + " vtid=" + votetype_id);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("votetype_edit_log"), GetText("log_extra_no") + " " + votetype_id);
                    }
                    Response.End();
                    break;
            }
        }
    }
}
