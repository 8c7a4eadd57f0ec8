/*
 * Handles the back-office model actions named by the Action parameter: delete one model, set one
 * column across several models, add a model, or update one. Every branch writes only the word true
 * or false, records the outcome in the administrator log, and ends the response. The calling
 * script therefore reads that single word. The list page's delete link and row checkboxes feed the
 * delmodel and modelsetting branches. An Action that matches no case writes nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Compression;
using RALDENO.Common;
using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Model;
using MySoft.Data;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Model
{
    public class ModelSetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        model modelModel = new model();
        string Action = string.Empty;//接收传来的Action

        protected void Page_Load(object sender, EventArgs e)
        {
            // Login is checked on every request, before any action is read.
            bllAdmin.CheckIsLogin();

            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack)
            {
                
            }
            else
            {
                // Action is lowercased, so delmodel, DelModel and DELMODEL all pick the same
                // branch.
                switch (Action.ToLower())
                {
                    case "delmodel"://删除模型
                        bllAdmin.CheckPower("article", "delmodel");
                        // A missing or non-numeric Id gives 0. The delete counts as done only when
                        // bllModel.Delete reports more than zero.
                        int id = UrlOper.GetInt("Id", 0);
                        if (bllModel.Delete(id) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("modelmanage_del_log"), GetText("log_extra_ok") + " id=" + id);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("modelmanage_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    case "modelsetting"://批量设置模型
                        bllAdmin.CheckPower("article", "modeledit");
                        string dbname = GALVATRAPage.GetString("dbname");
                        string value = GALVATRAPage.GetString("value");
                        // The trailing comma is removed before splitting. For example, 3,5,7,
                        // becomes 3,5,7 and then the ids 3, 5 and 7.
                        string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        string[] mids = StringArray.SplitString(selectinfoid, ",");
                        // dbname names the column that is set to value for every listed mid. The
                        // && chain stops before the update when dbname is empty or not
                        // identifier-shaped. Those cases are logged as failures, the same as an
                        // update that changes no rows.
                        if (!dbname.StrIsNullOrEmpty() && Regex.IsMatch(dbname, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<model>(new Field(dbname), value, model._.mid.In(mids)) > 0)
                        {
                            // The model cache is cleared only after the update reported at least
                            // one row changed.
                            bllModel.ClearCache();
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("modelmanage_edit_log"), GetText("log_extra_ok") + " id=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("modelmanage_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    case "add":
                        modelModel = new model();
                        modelModel.lng = GALVATRACommon.Lng;
                        modelModel.modelname = GALVATRAPage.GetString("modelname");
                        modelModel.pagemax = UrlOper.GetInt("pagemax", 0);
                        modelModel.pagesylte = UrlOper.GetInt("pagesylte", 0);
                        // New models always start with isclass 1 and lockin 0. The other flags
                        // come from the request and default to 0 when absent.
                        modelModel.isclass = 1;
                        modelModel.lockin = 0;
                        modelModel.isbase = UrlOper.GetInt("isbase", 0);
                        modelModel.istsn = UrlOper.GetInt("istsn", 0);
                        modelModel.isalbum = UrlOper.GetInt("isalbum", 0);
                        modelModel.isextid = UrlOper.GetInt("isextid", 0);
                        modelModel.issid = UrlOper.GetInt("issid", 0);
                        modelModel.isfgid = UrlOper.GetInt("isfgid", 0);
                        modelModel.islinkdid = UrlOper.GetInt("islinkdid", 0);
                        modelModel.isorder = UrlOper.GetInt("isorder", 0);
                        modelModel.ismessage = UrlOper.GetInt("ismessage", 0);
                        modelModel.ispurview = UrlOper.GetInt("ispurview", 0);
                        modelModel.addtime = GALVATRAPage.Now();
                        if (bllModel.Add(modelModel) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("modelmanage_add_log"), GetText("log_extra_ok") + " modelname=" + modelModel.modelname);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("modelmanage_add_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    case "update":
                        bllAdmin.CheckPower("article", "modeledit");
                        // A fresh entity is filled from the request, so lng, isclass, lockin and
                        // addtime are not set in this branch. mid comes from Id and is assigned
                        // after Attach().
                        modelModel = new model();
                        modelModel.modelname = GALVATRAPage.GetString("modelname");
                        modelModel.pagemax = UrlOper.GetInt("pagemax", 0);
                        modelModel.pagesylte = UrlOper.GetInt("pagesylte", 0);
                        modelModel.isbase = UrlOper.GetInt("isbase", 0);
                        modelModel.istsn = UrlOper.GetInt("istsn", 0);
                        modelModel.isalbum = UrlOper.GetInt("isalbum", 0);
                        modelModel.isextid = UrlOper.GetInt("isextid", 0);
                        modelModel.issid = UrlOper.GetInt("issid", 0);
                        modelModel.isfgid = UrlOper.GetInt("isfgid", 0);
                        modelModel.islinkdid = UrlOper.GetInt("islinkdid", 0);
                        modelModel.isorder = UrlOper.GetInt("isorder", 0);
                        modelModel.ismessage = UrlOper.GetInt("ismessage", 0);
                        modelModel.ispurview = UrlOper.GetInt("ispurview", 0);
                        modelModel.Attach();
                        modelModel.mid = UrlOper.GetInt("Id", 0);
                        if (bllModel.Update(modelModel) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("modelmanage_edit_log"), GetText("log_extra_ok") + " modelname=" + modelModel.modelname);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("modelmanage_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                }
            }
        }
    }
}
