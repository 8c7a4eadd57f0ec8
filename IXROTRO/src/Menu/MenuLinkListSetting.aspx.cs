/*
 * Handles the admin actions posted from the menu-link list and the edit form, and answers each one
 * with "true" or "false". Page_Load picks one branch from the case-insensitive Action value.
 * Branches that change rows clear the link cache and add a log entry before writing the result. An
 * unrecognised Action writes nothing.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using MySoft.Data;


namespace IXROTRO.AdminSoft.Menu
{
    public class MenuLinkListSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMenuLink bllMenuLink = new GALVATRAMenuLink();
        menulink modelMenuLink = new menulink();

        string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            Action = GALVATRAPage.GetString("Action");
            if (!Page.IsPostBack)
            {
                string infoID = string.Empty;
                string infoPID = string.Empty;
                string dbName = string.Empty;
                string value = string.Empty;
                string selectinfoid = string.Empty;
                string[] infoIDStringArray;
                string[] infoPIDStringArray;
                switch (Action.ToLower())
                {
                    case "sort":
                        bllAdmin.CheckPower("system", "menulinkedit");
                        // The trailing comma is trimmed before splitting, so the split produces no
                        // empty last element.
                        infoID = GALVATRAPage.GetString("infoid").TrimEnd(',');
                        infoPID = GALVATRAPage.GetString("pid").TrimEnd(',');
                        infoIDStringArray = StringArray.SplitString(infoID, ",");
                        infoPIDStringArray = StringArray.SplitString(infoPID, ",");
                        // IDs and sort values pair by index, so infoid[i] gets pid[i]. The loop
                        // length follows the ID list.
                        for (int i = 0; i < infoIDStringArray.Length; i++)
                        {
                            DbSession.Default.Update<menulink>(menulink._.pid, infoPIDStringArray[i], menulink._.mlid == infoIDStringArray[i]);
                        }
                        // The cache is cleared once, after all rows are updated.
                        new GALVATRAMenuLink().ClearCache();
                        bllLog.Add(AdminName, GetText("menulink_log_sort"), GetText("log_extra_ok"));
                        Response.Write("true");
                        Response.End();
                        break;
                    case "showhide":
                        bllAdmin.CheckPower("system", "menulinkedit");
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        value = GALVATRAPage.GetString("value");
                        dbName = GALVATRAPage.GetString("dbname");
                        infoIDStringArray = StringArray.SplitString(selectinfoid, ",");
                        string result = string.Empty;
                        // dbName becomes a column name, so it must be a plain identifier, such as
                        // "isshow". The result is "true" only when at least one row changes.
                        if (dbName != null && Regex.IsMatch(dbName, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<menulink>(new Field(dbName), value, menulink._.mlid.In(infoIDStringArray)) > 0)
                        {
                            new GALVATRAMenuLink().ClearCache();
                            result = "true";
                            bllLog.Add(AdminName, GetText("menulink_setting_log"), GetText("log_extra_ok") + " " + selectinfoid);

                        }
                        else
                        {
                            // The cache is cleared on failure too.
                            new GALVATRAMenuLink().ClearCache();
                            result = "false";
                            bllLog.Add(AdminName, GetText("menulink_setting_log"), GetText("log_extra_no") + " " + selectinfoid);
                        }
                        Response.Write(result);
                        Response.End();
                        break;
                    case "infosave":
                        // With ActionType "Add", Id is the parent link's id; otherwise it is the
                        // id of the link being edited.
                        int Id = UrlOper.GetInt("Id", 0);
                        modelMenuLink = new menulink();
                        modelMenuLink.menuname = GALVATRAPage.GetString("menulinkname");
                        modelMenuLink.loadfun = GALVATRAPage.GetString("menulinkloadfun");
                        modelMenuLink.linkurl = GALVATRAPage.GetString("menulinkurl");
                        string ActionType = GALVATRAPage.GetString("ActionType");
                        if (ActionType == "Add")
                        {
                            // A new link goes after its siblings: if the children of parent Id
                            // have a highest pid of 7, the new link gets 8.
                            modelMenuLink.pid = DbSession.Default.Max<menulink, int>(menulink._.pid, menulink._.topmlid == Id) + 1;
                            modelMenuLink.type = 0;
                            modelMenuLink.topmlid = Id;
                            // New links start enabled, with type 0, ismenu 0 and no class name.
                            modelMenuLink.isshow = 1;
                            modelMenuLink.classname = string.Empty;
                            modelMenuLink.ismenu = 0;
                            bllMenuLink.Add(modelMenuLink);

                            bllLog.Add(AdminName, GetText("menulink_add_log"), GetText("log_extra_ok") + " " + Id);
                        }
                        else
                        {
                            bllAdmin.CheckPower("system", "menulinkedit");
                            modelMenuLink.mlid = Id;
                            bllMenuLink.Update(modelMenuLink);

                            bllLog.Add(AdminName, GetText("menulink_edit_log"), GetText("log_extra_ok"));
                        }
                        Response.Write("true");
                        Response.End();
                        break;
                    case "del":
                        bllAdmin.CheckPower("system", "menulinkedit");
                        string resultStr = string.Empty;
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        // The deletion counts as a success only when DeleteandPid reports more
                        // than zero affected rows.
                        if (bllMenuLink.DeleteandPid(selectinfoid) > 0)
                        {
                            resultStr = "true";
                            bllLog.Add(AdminName, GetText("menulink_del_log"), GetText("log_extra_ok") + " " + selectinfoid);
                        }
                        else
                        {
                            resultStr = "false";
                            bllLog.Add(AdminName, GetText("menulink_del_log"), GetText("log_extra_no") + " " + selectinfoid);
                        }
                        Response.Write(resultStr);
                        Response.End();
                        break;
                }
            }
        }
    }
}
