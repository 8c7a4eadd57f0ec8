/*
 * Works as an AJAX endpoint for admin accounts, dispatching on the Action query value. usercheck
 * writes the ExistUser result for a username. add and update build an admin_member from request
 * values and encrypt the trimmed password with DESEncrypt. delmanage deletes a comma-separated id
 * list, and setting writes one value into a named column for a list of ids. Every case writes
 * "true" or "false" (usercheck writes the ExistUser result instead), logs the outcome and ends the
 * response with Response.End. Postbacks and other Action values skip the switch, so the page
 * renders as usual.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.User
{
    public class AdminSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        admin_member modelAdmin = new admin_member();
        string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Called for its login check; the returned admin model is not used here.
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) return;
            // Action is compared in lower case, so "Add" and "ADD" both reach the add case.
            switch (Action.ToLower())
            {
                case "usercheck":
                    {
                        string UserName = GALVATRAPage.GetString("UserName");
                        Response.Write(bllAdmin.ExistUser(UserName));
                        Response.End();
                    } break;
                case "add":
                    {
                        modelAdmin.username = GALVATRAPage.GetString("username");
                        // The password is trimmed before encryption, so leading or trailing spaces
                        // never become part of the stored value.
                        modelAdmin.password = DESEncrypt.Encrypt(GALVATRAPage.GetString("password").Trim(), 1);
                        modelAdmin.name = GALVATRAPage.GetString("name");
                        modelAdmin.sex = UrlOper.GetInt("sex", 0);
                        // intotime, intime and outtime all get the same current time, and hit
                        // starts at 0.
                        modelAdmin.intotime = GALVATRAPage.Now();
                        modelAdmin.intime = GALVATRAPage.Now();
                        modelAdmin.outtime = GALVATRAPage.Now();
                        modelAdmin.ipadd = IPHelp.GetIPAddress();
                        modelAdmin.hit = 0;
                        modelAdmin.powergroup = UrlOper.GetInt("powergroup", 0);
                        modelAdmin.inputclassid = UrlOper.GetInt("inputclassid", 0);
                        modelAdmin.isclass = 1;
                        int ret = bllAdmin.Add(modelAdmin);
                        // Only a positive return from Add counts as success, and only then is the
                        // username written to the log.
                        if (ret > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("mangerlist_add_log"), GetText("log_extra_ok") + " username=" + modelAdmin.username);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("mangerlist_add_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                    } break;
                case "update":
                    {
                        // update, delmanage and setting each call CheckPower for system/manageedit
                        // before changing any data.
                        bllAdmin.CheckPower("system", "manageedit");
                        int Id = UrlOper.GetInt("Id", 0);
                        // The password is always taken from the request and re-encrypted, so an
                        // edit sends it along with the other fields.
                        modelAdmin.password = DESEncrypt.Encrypt(GALVATRAPage.GetString("password").Trim(), 1);
                        modelAdmin.name = GALVATRAPage.GetString("name");
                        modelAdmin.sex = UrlOper.GetInt("sex", 0);
                        modelAdmin.powergroup = UrlOper.GetInt("powergroup", 0);
                        modelAdmin.inputclassid = UrlOper.GetInt("inputclassid", 0);
                        // The row to change is chosen by this id, read from the Id query value
                        // with 0 as the fallback.
                        modelAdmin.id = Id;
                        int ret = bllAdmin.Update(modelAdmin);
                        if (ret > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("mangerlist_edit_log"), GetText("log_extra_ok") + " userid=" + Id);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("mangerlist_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                    } break;
                case "delmanage":
                    {
                        bllAdmin.CheckPower("system", "manageedit");
                        // A trailing comma is removed, so a list such as "3,7," reaches Delete as
                        // "3,7".
                        string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        int ret = bllAdmin.Delete(selectinfoid);
                        if (ret > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("mangerlist_del_log"), GetText("log_extra_ok") + " userid=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("mangerlist_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                    } break;
                case "setting":
                    {
                        bllAdmin.CheckPower("system", "manageedit");
                        string dbname = GALVATRAPage.GetString("dbname");
                        string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        string value = GALVATRAPage.GetString("value");
                        // The trimmed id list is split on commas to build the IN condition on
                        // admin_member ids.
                        string[] infoidarr = StringArray.SplitString(selectinfoid, ",");
                        int ret = 0;
                        // dbname is used as a column name only if it looks like an identifier: a
                        // letter or underscore, then letters, digits or underscores. "isclass"
                        // passes, while "is class" or "1x" do not; in that case ret stays 0 and
                        // "false" is written.
                        if (dbname != null && Regex.IsMatch(dbname, "^[A-Za-z_][A-Za-z0-9_]*$"))
                        {
                            // Sets the dbname column to value on each admin_member row whose id is
                            // in the list.
                            ret = DbSession.Default.Update<admin_member>(new Field(dbname), value, admin_member._.id.In(infoidarr));
                        }

                        if (ret > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("mangerlist_isclass_log"), GetText("log_extra_ok") + " userid=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("mangerlist_isclass_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                    } break;
            }
        }
    }
}
