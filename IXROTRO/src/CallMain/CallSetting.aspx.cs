/*
 * Handles the admin AJAX actions for calling entries. Page_Load reads an Action value and
 * dispatches to delete, reorder, bulk field set, style option listing, add or update. Every
 * handled action writes a bare reply of true, false or HTML option tags, then ends the response,
 * so the page markup renders only for unknown actions and postbacks. Delete, add and update go
 * through GALVATRACalling. Reorder and the field set write through DbSession.Default directly and
 * then call ClearCache. Delete, setting, add and update log both outcomes to bllLog; sort logs
 * only success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data;
using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.CallMain
{
    public class CallSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRACalling bllCalling = new GALVATRACalling();
        calling modelCalling = new calling();
        string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            // Actions are dispatched only on non-postback requests; a postback returns before the
            // switch.
            if (Page.IsPostBack) { return; }
            // Matching is case-insensitive through ToLower; an Action that matches no case falls
            // to default.
            switch (Action.ToLower())
            {
                case "calldel":
                    bllAdmin.CheckPower("communicate", "calledit");
                    // The id list may arrive with a trailing comma; TrimEnd turns "3,5," into
                    // "3,5" before it goes to Delete and into the log text.
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // A positive affected-row count means at least one entry was removed; zero
                    // replies false and logs the failure text without the id list.
                    if (bllCalling.Delete(selectinfoid) > 0) { Response.Write("true"); bllLog.Add(AdminName, GetText("callmain_del_log"), GetText("log_extra_ok") + " cid=" + selectinfoid); }
                    else { Response.Write("false"); bllLog.Add(AdminName, GetText("callmain_del_log"), GetText("log_extra_no")); }
                    // Response.End stops the request here, so the bare true or false is the whole
                    // body; every branch below that calls it works the same way.
                    Response.End();
                    break;
                case "sort":
                    bllAdmin.CheckPower("communicate", "calledit");
                    //移动目录
                    string infoid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                    string pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                    // infoid and pid are parallel lists: position i of pid becomes the new pid of
                    // the entry at position i of infoid. For infoid "4,7," and pid "1,2,", entry 4
                    // gets pid 1 and entry 7 gets pid 2.
                    string[] result = StringArray.SplitString(infoid, ",");
                    string[] resultpid = StringArray.SplitString(pid, ",");
                    for (int i = 0; i < result.Length; i++)
                    {
                        // Each entry is changed by its own single-row update straight through
                        // DbSession rather than through bllCalling.
                        MySoft.Data.DbSession.Default.Update<calling>(calling._.pid, resultpid[i], calling._.cid == result[i]);
                    }
                    // ClearCache follows the direct writes above, which did not pass through
                    // bllCalling.
                    bllCalling.ClearCache();
                    bllLog.Add(AdminName, GetText("callmain_log_sort"), GetText("log_extra_ok"));
                    // The reply is true whatever the updates affected; sort has no false reply.
                    Response.Write("true"); Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("communicate", "calledit");
                    // dbname names the column, and value is written to it for every id in
                    // selectinfoid, so one request can change one field across many entries.
                    string dbname = GALVATRAPage.GetString("dbname");
                    string selectinfoid1 = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string result2 = GALVATRAPage.GetString("value");
                    string[] result1 = StringArray.SplitString(selectinfoid1, ",");
                    // The column name becomes a field identifier, so it must start with a letter
                    // or underscore and hold only letters, digits and underscores: "isopen"
                    // passes, while "is open" and an empty name fail. The && short-circuits, so a
                    // rejected name never reaches Update and the reply is false.
                    if (!string.IsNullOrEmpty(dbname) && System.Text.RegularExpressions.Regex.IsMatch(dbname, "^[A-Za-z_][A-Za-z0-9_]*$")
                        && DbSession.Default.Update<calling>(new MySoft.Data.Field(dbname), result2, calling._.cid.In(result1)) > 0)
                    {
                        // The cache is cleared only when the direct update changed at least one
                        // row.
                        bllCalling.ClearCache();
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("callmain_log_isopen"), GetText("log_extra_ok") + " id=" + selectinfoid1);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("callmain_log_isopen"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "callstyle":
                    // type picks the style group: only style rows whose pid equals it are listed.
                    int callpid = UrlOper.GetInt("type", 0);
                    // CallType returns two JSON parts joined by "||". Part 0 is what CallUpdate
                    // lists as type choices; part 1 holds style rows with pid, Key and Name
                    // columns.
                    string[] calldata = StringArray.SplitString(GALVATRACommon.CallType(), "||");
                    // callpid is an int, so the filter expression is always a plain number
                    // comparison such as " pid=3".
                    DataRow[] calldatarow = GALVATRAJson.Json2Dtb(calldata[1]).Select(" pid=" + callpid);
                    MyStringBuilder strbuilder = new MyStringBuilder();
                    // A value 0 option always comes first, so a type with no style rows still
                    // yields one choice.
                    strbuilder.AppendLine("<option value=\"0\">默认样式</option>");
                    for (int i = 0; i < calldatarow.Length; i++)
                    {
                        strbuilder.AppendLine("<option value=\"" + calldatarow[i]["Key"] + "\">" + calldatarow[i]["Name"] + "</option>");
                    }
                    Response.Write(strbuilder);
                    Response.End();
                    break;
                case "add":
                    #region 数据操作
                    modelCalling = new calling();
                    // New entries are placed under pid 50 and marked isclass 1; addtime comes from
                    // GALVATRAPage.Now.
                    modelCalling.pid = 50;
                    modelCalling.lng = GALVATRAPage.GetString("lng");
                    modelCalling.type = UrlOper.GetInt("type", 0);
                    modelCalling.style = UrlOper.GetInt("style", 0);
                    modelCalling.name = GALVATRAPage.GetString("name");
                    modelCalling.code = GALVATRAPage.GetString("code");
                    modelCalling.addtime = GALVATRAPage.Now();
                    modelCalling.isclass = 1;
                    if (bllCalling.Add(modelCalling) > 0)
                    {
                        Response.Write("true"); bllLog.Add(AdminName, GetText("callmain_add_log"), GetText("log_extra_ok") + " name=" + modelCalling.name);
                    }
                    else { Response.Write("false"); bllLog.Add(AdminName, GetText("callmain_add_log"), GetText("log_extra_no")); }
                    Response.End();
                    #endregion
                    break;
                case "update":
                    bllAdmin.CheckPower("communicate", "calledit");
                    #region 数据操作
                    // The fresh model holds only the fields read below; cid picks the row to
                    // change, and pid, lng and addtime are not set here.
                    modelCalling = new calling();
                    modelCalling.name = GALVATRAPage.GetString("name");
                    modelCalling.type = UrlOper.GetInt("type", 0);
                    modelCalling.style = UrlOper.GetInt("style", 0);
                    modelCalling.code = GALVATRAPage.GetString("code");
                    modelCalling.cid = UrlOper.GetInt("cid", 0);
                    // The reply is true only when Update reports more than zero affected rows.
                    if (bllCalling.Update(modelCalling) > 0)
                    {
                        Response.Write("true"); bllLog.Add(AdminName, GetText("callmain_edit_log"), GetText("log_extra_ok") + " name=" + modelCalling.name);
                    }
                    else { Response.Write("false"); bllLog.Add(AdminName, GetText("callmain_edit_log"), GetText("log_extra_no")); }
                    Response.End();
                    #endregion
                    break;
                // Unknown actions do nothing here, and the page renders normally.
                default:
                    break;
            }
        }
    }
}
