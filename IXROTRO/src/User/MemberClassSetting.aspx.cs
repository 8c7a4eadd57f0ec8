/*
 * Handles the admin actions on member classes, chosen by the Action query value and answered with
 * "true" or "false". The four actions update a class's name, isinter and integra; add a class; set
 * one column on several classes; or delete classes. Each action builds its model or id list from
 * the query, calls bllMemberClass or DbSession, logs the outcome through bllLog and ends the
 * response. The setting action maps the posted column name to a Field through GetClassField and
 * clears the class cache after a successful write.
 */
using System;
using System.Web;
using System.Reflection;

using GALVATRA.Web;
using GALVATRA.Caches;
using GALVATRA.Pager;
using GALVATRA.Model;

using RALDENO.Common;
using GALVATRA.TemplateEngine;
using IXROTRO.AdminSoft.Control;
using MySoft.Data;
namespace IXROTRO.AdminSoft.User
{
    public class MemberClassSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        member_class modelMemberClass = new member_class();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) return;
            // Action is compared lower-cased; an unknown action writes nothing.
            switch (Action.ToLower())
            {
                case "update":

                    bllAdmin.CheckPower("member", "classedit");
                    // mcid picks the class to update; when absent, it is 0.
                    int mcid= UrlOper.GetInt("mcid", 0);
                    modelMemberClass = new member_class();
                    // Only rankname, isinter, integra and mcid are set on this model; isclass and
                    // lockin are not taken from the query here.
                    modelMemberClass.rankname = GALVATRAPage.GetString("rankname");
                    modelMemberClass.isinter = UrlOper.GetInt("isinter", 0);
                    modelMemberClass.integra = UrlOper.GetInt("integra", 0);
                    modelMemberClass.mcid = mcid;
                    if (bllMemberClass.Update(modelMemberClass) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("memclassmanage_edit_log"), GetText("log_extra_ok") + " mcid=" + mcid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("memclassmanage_edit_log"), GetText("log_extra_no") + "");
                    }
                    Response.End();
                    break;
                case "add":
                    modelMemberClass = new member_class();
                    modelMemberClass.rankname = GALVATRAPage.GetString("rankname");
                    modelMemberClass.isinter = UrlOper.GetInt("isinter", 0);
                    modelMemberClass.integra = UrlOper.GetInt("integra", 0);
                    // A new class starts open (isclass 1) and unlocked (lockin 0), so the list
                    // page gives it a checkbox.
                    modelMemberClass.isclass = 1;
                    modelMemberClass.lockin = 0;
                    if (bllMemberClass.Add(modelMemberClass) > 0)
                    {
                        Response.Write("true");
                        // The log reports mcid as it stands on the model after Add.
                        bllLog.Add(AdminName, GetText("memclassmanage_add_log"), GetText("log_extra_ok") + " mcid=" + modelMemberClass.mcid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("memclassmanage_add_log"), GetText("log_extra_no") + "");
                    }
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("member", "classedit");
                    string dbname = GALVATRAPage.GetString("dbname");
                    // A trailing comma is trimmed before the list is split for the In filter.
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string value = GALVATRAPage.GetString("value");
                    string[] valueSetArray = RALDENO.Common.StringArray.SplitString(selectinfoid, ",");
                    Field setField = GetClassField(dbname);
                    // A null Field from GetClassField skips the update and answers "false".
                    // Success needs at least one changed row.
                    if (setField != null && DbSession.Default.Update<member_class>(setField, value, member_class._.mcid.In(valueSetArray)) > 0)
                    {
                        // The write goes through DbSession, not bllMemberClass, so the cache is
                        // cleared here, and only on success.
                        bllMemberClass.ClearCache();
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("memclassmanage_set_log"), GetText("log_extra_ok") + " mcid=" + selectinfoid + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("memclassmanage_set_log"), GetText("log_extra_no") + "");
                    }
                    Response.End();
                    break;
                case "memberclassdel":
                    bllAdmin.CheckPower("member", "classedit");
                    string selectinfoid1 = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // Delete gets the trimmed, comma-separated id list as one string.
                    if (bllMemberClass.Delete(selectinfoid1) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("memclassmanage_del_log"), GetText("log_extra_ok") + " userid=" + selectinfoid1 + "");
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("memclassmanage_del_log"), GetText("log_extra_no") + ""); 
                    }
                    Response.End();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up a public static member_class._ field by name, ignoring case, and returns its
        /// Field value. An empty name, an unknown name, or a value that is not a Field gives null.
        /// </summary>
        private static Field GetClassField(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            FieldInfo info = typeof(member_class._).GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return info == null ? null : info.GetValue(null) as Field;
        }
    }

}
