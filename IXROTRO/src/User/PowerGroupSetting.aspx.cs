/*
 * Handles the add, update and delgroup actions for power groups, chosen by the Action parameter
 * regardless of case. Each action writes only "true" or "false", adds an admin log entry, then
 * ends the response. Update and delgroup call CheckPower for system/groupedit, while add only
 * checks the login. An unknown or empty Action returns without writing anything.
 */
using System;
using System.Data;

using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class PowerGroupSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
        admin_powergroup modelPowerGrup = new admin_powergroup();
        string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Action is read before the postback check, but all actions below run only on
            // non-postback requests.
            Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack)
                return;

            switch (Action.ToLower())
            {
                case "add"://添加权限组
                    // The posted checkbox values arrive comma-separated. The commas are turned
                    // into pipes, the form PowerGroupUpdate matches against, so "a,b" is stored as
                    // "a|b".
                    string powerlist = GALVATRAPage.GetString("powerlist[]");

                    modelPowerGrup.powername = GALVATRAPage.GetString("powername");
                    modelPowerGrup.powerlist = ExpandUtility.GetReplace(powerlist, ",", "|");
                    // New groups start with delclass 0, which the list page treats as editable and
                    // selectable.
                    modelPowerGrup.delclass = 0;

                    // Only a result greater than 0 counts as success; any other value writes
                    // "false".
                    if (bllPowerGroup.Add(modelPowerGrup) > 0)
                    {
                        Response.Write("true");

                        bllLog.Add(AdminName, GetText("grouplist_add_log"), GetText("log_extra_ok") + " powername=" + modelPowerGrup.powername);
                    }
                    else
                    {
                        Response.Write("false");

                        bllLog.Add(AdminName, GetText("grouplist_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;

                case "update"://更新权限组
                    bllAdmin.CheckPower("system", "groupedit");
                    powerlist = GALVATRAPage.GetString("powerlist[]");

                    modelPowerGrup.powername = GALVATRAPage.GetString("powername");
                    modelPowerGrup.powerlist = ExpandUtility.GetReplace(powerlist, ",", "|");
                    // The group id comes from the query through UrlOper.GetInt, with 0 as the
                    // fallback.
                    modelPowerGrup.id = UrlOper.GetInt("id", 0);

                    if (bllPowerGroup.Update(modelPowerGrup) > 0)
                    {
                        Response.Write("true");

                        bllLog.Add(AdminName, GetText("grouplist_edit_log"), GetText("log_extra_ok") + " powername=" + modelPowerGrup.powername);
                    }
                    else
                    {
                        Response.Write("false");

                        bllLog.Add(AdminName, GetText("grouplist_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;

                case "delgroup"://删除权限组
                    bllAdmin.CheckPower("system", "groupedit");
                    // The trailing comma is trimmed, and the remaining comma-separated id list
                    // goes to Delete as one string.
                    string IdList = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');

                    if (bllPowerGroup.Delete(IdList) > 0)
                    {
                        Response.Write("true");

                        bllLog.Add(AdminName, GetText("grouplist_del_log"), GetText("log_extra_ok") + " powername=" + modelPowerGrup.powername);
                    }
                    else
                    {
                        Response.Write("false");

                        bllLog.Add(AdminName, GetText("grouplist_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;

                default:
                    return;
            }

        }
    }
}
