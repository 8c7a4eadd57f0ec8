/*
 * Handles the admin requests that manage member attribute definitions, one action per request,
 * chosen by the Action query value and answered with a plain "true" or "false" body. Page_Load
 * checks the login and then dispatches to one of six actions: checking a name, adding an attribute
 * (which may first add a matching column to the member_value table), editing, reordering by pid,
 * setting one column on several rows, and deleting. The setting action turns the posted column
 * name into a Field through GetAttrField, so it can only write names declared on member_attr._.
 * Each action that writes logs its outcome through bllLog before the response ends.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Reflection;

using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Caches;
using GALVATRA.Pager;
using GALVATRA.Model;

using RALDENO.Common;
using MySoft.Data;
using MySoft.Web.TemplateEngine;
using IXROTRO.AdminSoft.Control;
using GALVATRA.TemplateEngine;

namespace IXROTRO.AdminSoft.User
{
    public class MemberAttSetting : AdminPage
    {
        /// <summary>
        /// The page creates its own business objects: bllAdmin makes the login and power calls, and
        /// bllMemberAtt reads and writes the attribute rows.
        /// </summary>
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAMemberAtt bllMemberAtt = new GALVATRAMemberAtt();
        /// <summary>
        /// Scratch model. Each action that uses it first replaces it with a fresh member_attr, so
        /// no values carry over from this initializer.
        /// </summary>
        member_attr modelMemberAtt = new member_attr();
        /// <summary>
        /// Filled from the query before the postback test, so it is set on every request.
        /// </summary>
        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check is called for every request, before the postback test and before any
            // action runs.
            bllAdmin.CheckIsLogin();
            Action = GALVATRA.Pager.GALVATRAPage.GetString("Action");
            // Actions run only when the request is not a postback of this page's own form; a
            // postback does nothing further here.
            if (Page.IsPostBack) return;
            // Action is compared lower-cased, so AttAdd and attadd pick the same branch. An
            // unknown value falls to the default branch and writes nothing.
            switch (Action.ToLower())
            {
                case "checkattrname":
                    string attrname = GALVATRAPage.GetString("attrname");
                    int rsCheck = bllMemberAtt.ExistField(attrname);
                    // The name counts as free only when ExistField returns exactly -2. Any other
                    // return value, other negatives included, answers "false".
                    if (rsCheck != -2)
                    {
                        Response.Write("false");
                        // Response.End ends the request here, so the "true" below is written only
                        // in the -2 case.
                        Response.End();
                        return;
                    }
                    Response.Write("true");
                    Response.End();
                    break;
                case "attadd":
                    string attrname2 = GALVATRAPage.GetString("attrname");
                    string inputtype2 = GALVATRAPage.GetString("inputtype");
                    // Backticks in the name are doubled so the name stays inside one
                    // backtick-quoted identifier; for example a`b becomes `a``b` in the ALTER
                    // statement. A null name becomes an empty string.
                    string attrSqlName = (attrname2 ?? string.Empty).Replace("`", "``");

                    // Here the input type is passed along with the name. Only a result of exactly
                    // 1 skips the column step; every other result goes on to look up the type.
                    int rsCheckField = bllMemberAtt.ExistField(attrname2, inputtype2);
                    // This value becomes the stored attrlenther. It stays 0 when the column step
                    // is skipped, or when no FormType row has a Key equal to inputtype2.
                    int varlenth = 0;
                    // A column of this name and type exists already: only the attribute row is added.
                    if (rsCheckField != 1)
                    {
                        // The rows are read by three columns: Key is matched against the posted
                        // input type, Alter gives the SQL column type, and VarLong gives the
                        // length.
                        DataTable dt = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            // The match is exact and case-sensitive. Only the first matching row
                            // is used, because the break after the inner switch leaves the row
                            // loop.
                            if (dr["Key"].ToString() == inputtype2)
                            {
                                // VarLong is read before the switch. So even a Key with no case
                                // below, which reaches the default branch and adds no column,
                                // still records its length.
                                varlenth = TypeCon.StrToInt(dr["VarLong"].ToString());
                                switch (dr["Key"].ToString())
                                {
                                    case "string":
                                        // Types that take a length add the column as Alter
                                        // lower-cased, followed by the raw VarLong text in
                                        // parentheses. For example, name nick, Alter VARCHAR and
                                        // VarLong 255 give: ALTER TABLE `member_value` ADD `nick`
                                        // varchar( 255 );
                                        string sql = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql).Execute();
                                        break;
                                    case "img":
                                        string sql1 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql1).Execute();
                                        break;
                                    case "video":
                                        string sql2 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql2).Execute();
                                        break;
                                    case "select":
                                        string sql3 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql3).Execute();
                                        break;
                                    case "radio":
                                        string sql4 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql4).Execute();
                                        break;
                                    case "checkbox":
                                        string sql5 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql5).Execute();
                                        break;
                                    case "selectinput":
                                        string sql6 = "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + "( "+dr["VarLong"]+" );";
                                        DbSession.Default.FromSql(sql6).Execute();
                                        break;
                                    case "text":
                                        // The types from here on add the column with the bare
                                        // Alter type and no length. String.Concat over a
                                        // one-element array yields that single string unchanged.
                                        string[] sql7 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() +  ";" };
                                        string sql7str = String.Concat(sql7);                                
                                        DbSession.Default.FromSql(sql7str).Execute();
                                        break;
                                    case "editor":
                                        string[] sql8 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() +  ";" };
                                        string sql8str = String.Concat(sql8);
                                        DbSession.Default.FromSql(sql8str).Execute();
                                        break;
                                    case "htmltext":
                                        string[] sql9 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() +  ";" };
                                        string sql9str = String.Concat(sql9);
                                        DbSession.Default.FromSql(sql9str).Execute();
                                        break;
                                    case "int":
                                        // Only int columns get DEFAULT 0, so rows already in
                                        // member_value receive 0 in the new column.
                                        string[] sql10 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + " DEFAULT 0;" };
                                        string sql10str = String.Concat(sql10);
                                        DbSession.Default.FromSql(sql10str).Execute();
                                        break;
                                    case "float":
                                        string[] sql11 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() +  ";" };
                                        string sql11str = String.Concat(sql11);
                                        DbSession.Default.FromSql(sql11str).Execute();
                                        break;
                                    case "decimal":
                                        string[] sql12 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() +  ";" };
                                        string sql12str = String.Concat(sql12);
                                        DbSession.Default.FromSql(sql12str).Execute();
                                        break;
                                    case "datetime":
                                        string[] sql13 = { "ALTER TABLE `member_value` ADD `" + attrSqlName + "` " + dr["Alter"].ToString().ToLower() + ";" };
                                        string sql13str = String.Concat(sql13);
                                        DbSession.Default.FromSql(sql13str).Execute();
                                        break;
                                    default:
                                        break;
                                }

                                break;
                            }
                        }
                    }


                    // The attribute row is added after the column step whether or not a column was
                    // created. An exception thrown by an ALTER stops the action before this point.
                    modelMemberAtt = new member_attr();
                    modelMemberAtt.lng = GALVATRA.Web.GALVATRACommon.Lng;
                    // Every new attribute starts with pid 50; the sort action is what later
                    // changes pid.
                    modelMemberAtt.pid = 50;
                    modelMemberAtt.typename = GALVATRAPage.GetString("typename");
                    modelMemberAtt.typeremark = GALVATRAPage.GetString("typeremark");
                    modelMemberAtt.attrname = attrname2;
                    modelMemberAtt.inputtype = inputtype2;
                    modelMemberAtt.attrvalue = GALVATRAPage.GetString("attrvalue");
                    // Numeric options fall back to the second argument of GetInt, 0, when the
                    // query value is absent.
                    modelMemberAtt.attrsize = UrlOper.GetInt("attrsize", 0);
                    modelMemberAtt.attrrow = UrlOper.GetInt("attrrow", 0);
                    modelMemberAtt.attrlenther = varlenth;
                    modelMemberAtt.isvalidate = UrlOper.GetInt("isvalidate", 0);
                    modelMemberAtt.validatetext = GALVATRAPage.GetString("validatetext");
                    modelMemberAtt.isclass = UrlOper.GetInt("isclass", 0);
                    modelMemberAtt.isline = 0;
                    // A positive result from Add counts as success. Zero or below answers "false"
                    // and logs the failure.
                    if (bllMemberAtt.Add(modelMemberAtt) > 0)
                    {
                        Response.Write("true");
                        // The log carries typename, attrname and maid as they stand on the model
                        // after Add.
                        bllLog.Add(AdminName, GetText("member_attr_add_log"), GetText("log_extra_ok") + " typename=" + modelMemberAtt.typename + " attr=" + modelMemberAtt.attrname + " maid=" + modelMemberAtt.maid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("member_attr_add_log"), GetText("log_extra_no") + " aid=" + modelMemberAtt.maid + "");
                    }
                    Response.End();
                    break;
                case "attedit":

                    // Editing requires the member/memattedit power, which the sort, setting and
                    // delete actions require as well.
                    bllAdmin.CheckPower("member", "memattedit");
                    // Only the display and validation fields are filled. No ALTER statement runs
                    // in this action, so the member_value column keeps its name and type.
                    modelMemberAtt = new member_attr();
                    modelMemberAtt.typename = GALVATRAPage.GetString("typename");
                    modelMemberAtt.typeremark = GALVATRAPage.GetString("typeremark");
                    modelMemberAtt.attrvalue = GALVATRAPage.GetString("attrvalue");
                    modelMemberAtt.isvalidate = UrlOper.GetInt("isvalidate", 0);
                    modelMemberAtt.validatetext = GALVATRAPage.GetString("validatetext");
                    modelMemberAtt.attrsize = UrlOper.GetInt("attrsize", 0);
                    modelMemberAtt.attrrow = UrlOper.GetInt("attrrow", 0);
                    modelMemberAtt.isclass = UrlOper.GetInt("isclass", 0);
                    // maid picks the row to update; an absent maid gives 0.
                    modelMemberAtt.maid = UrlOper.GetInt("maid", 0);

                    if (bllMemberAtt.Update(modelMemberAtt) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("member_attr_edit_log"), GetText("log_extra_ok") + " typename=" + modelMemberAtt.typename + " att=" + modelMemberAtt.attrname + " maid=" + modelMemberAtt.maid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("member_attr_edit_log"), GetText("log_extra_no") + " maid=" + modelMemberAtt.maid + "");
                    }
                    Response.End();
                    break;
                case "sort":
                    bllAdmin.CheckPower("member", "memattedit");
                    // A trailing comma is trimmed from both lists before they are split.
                    string infoid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                    string pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                    string[] valueArry = StringArray.SplitString(infoid, ",");
                    string[] valueArry1 = StringArray.SplitString(pid, ",");
                    // The two lists are paired by index. For example, infoid=3,5, and pid=50,51,
                    // give maid 3 pid 50 and maid 5 pid 51. The pid list must be at least as long
                    // as the infoid list, or valueArry1[i] runs past its end.
                    for (int i = 0; i < valueArry.Length; i++)
                    {
                        DbSession.Default.Update<member_attr>(member_attr._.pid, valueArry1[i], member_attr._.maid == valueArry[i]);
                    }

                    // The pid updates go straight through DbSession rather than bllMemberAtt, so
                    // its cache is cleared once, after the loop.
                    bllMemberAtt.ClearCache();
                    bllLog.Add(AdminName, GetText("member_attr_log_sort"), GetText("log_extra_ok"));
                    Response.Write("true");
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("member", "memattedit");
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string value = GALVATRAPage.GetString("value");
                    string dbname = GALVATRAPage.GetString("dbname");
                    string[] valueSetArray = StringArray.SplitString(selectinfoid, ",");
                    // dbname picks the column through GetAttrField. A null result skips the update
                    // and answers "false".
                    Field setField = GetAttrField(dbname);
                    // value is written to that column on every row whose maid is in the list.
                    // Success needs at least one affected row.
                    if (setField != null && DbSession.Default.Update<member_attr>(setField, value, member_attr._.maid.In(valueSetArray)) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("member_attr_setting_log"), GetText("log_extra_ok") + " did=" + selectinfoid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("member_attr_setting_log"), GetText("log_extra_no") + " did=" + selectinfoid + "");
                    }
                    Response.End();
                    break;
                case "memattdel":
                    bllAdmin.CheckPower("member", "memattedit");
                    string selectinfoid1 = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // Delete receives the comma-separated id list as one string, with the trailing
                    // comma already trimmed.
                    if (bllMemberAtt.Delete(selectinfoid1) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("member_attr_log_del"), GetText("log_extra_ok") + " aid=" + selectinfoid1 + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("member_attr_log_del"), GetText("log_extra_no") + " " + selectinfoid1 + "");
                    }
                    Response.End();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up a public static field of member_attr._ by name, ignoring case, and returns its
        /// value as a Field; a field declared as isclass would be found by ISCLASS. It returns null
        /// for an empty name, an unknown name, or a field whose value is not a Field, and the
        /// setting action then answers "false".
        /// </summary>
        private static Field GetAttrField(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            FieldInfo info = typeof(member_attr._).GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return info == null ? null : info.GetValue(null) as Field;
        }
    }
}
