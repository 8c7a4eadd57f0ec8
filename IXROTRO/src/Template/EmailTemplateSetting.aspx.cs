/*
 * Handles the mail template actions named by the Action request value, compared lower-cased:
 * update, duplicate-code check, add, copy, delete, and the variable button list for a type. Each
 * branch reads its inputs through GALVATRAPage and UrlOper, writes a short plain-text or HTML
 * answer and ends the response. The edit, add, copy and delete branches answer "true" or "false"
 * from the count returned by the data call. They record the outcome through bllLog under the
 * current admin name.
 */
using System;
using System.Data;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Config;
using System.Text;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Template
{
    /// <summary>
    /// EmailTemplateSetting 事件法则
    /// </summary>
    public class EmailTemplateSetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        templates modelTemplates = new templates();
        GALVATRATemplates bllTemplates = new GALVATRATemplates();
        string Action = string.Empty;

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback check; postbacks skip the whole switch, and an Action
            // matching no case writes nothing here.
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) { return; }
            switch (Action.ToLower())
            {
                #region 更新模板
                case "edit":
                    // CheckPower for the edit power is called before any input is read.
                    bllAdmin.CheckPower("templates", "mailtemplateedit");
                    // Of the values read here, only tmid, templatename, title, setypeclass and
                    // content reach the model; the stored type comes from setypeclass, not
                    // typeclass.
                    int styleclass = UrlOper.GetInt("styleclass", 0); string lng = GALVATRAPage.GetString("lng");
                    int tmid = UrlOper.GetInt("tmid", 0); string typeclass = GALVATRAPage.GetString("typeclass");
                    string templatename = GALVATRAPage.GetString("templatename"); string title = GALVATRAPage.GetString("title");
                    string setypeclass = GALVATRAPage.GetString("setypeclass"); string content = GALVATRAPage.GetString("content");

                    // A fresh model holds just the edited fields; code, language, style and lock
                    // flag are not set on it.
                    modelTemplates = new templates();
                    modelTemplates.tmid = tmid;
                    modelTemplates.templatename = templatename;
                    modelTemplates.title = title;
                    modelTemplates.typeclass = setypeclass;
                    modelTemplates.templatecontent = content;
                    // Update returning more than zero counts as success.
                    if (bllTemplates.Update(modelTemplates) > 0)
                    {
                        Response.Write("true");
                        // The success log entry carries the tmid; the failure entry has no id.
                        bllLog.Add(AdminName, GetText("mailtemplatemain_edit_log"), GetText("log_extra_ok") + " tmid=" + tmid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                #endregion
                #region 检测重复
                case "checkcode":
                    // Answers whether a template code is free: "true" when no template with this
                    // language, style 3 and code exists, "false" when one does.
                    lng = GALVATRAPage.GetString("lng"); string templatecode = GALVATRAPage.GetString("templatecode");
                    typeclass = GALVATRAPage.GetString("typeclass");
                    WhereClip strwhere = templates._.lng == lng && templates._.styleclass == 3 && templates._.templatecode == templatecode;
                    // The literal string "undefined" skips the type condition, widening the check
                    // to every type; any other value is added as a typeclass condition.
                    if (typeclass != "undefined") { strwhere &= templates._.typeclass == typeclass; }
                    if (!DbSession.Default.Exists<templates>(strwhere))
                    {
                        Response.Write("true");
                    }
                    else
                    {
                        Response.Write("false");
                    }
                    Response.End();
                    break;
                #endregion
                #region 添加模板
                case "add":
                    // typeclass is read here, but the stored type comes from setypeclass.
                    styleclass = UrlOper.GetInt("styleclass", 0); lng = GALVATRAPage.GetString("lng");
                    typeclass = GALVATRAPage.GetString("typeclass"); templatename = GALVATRAPage.GetString("templatename");
                    templatecode = GALVATRAPage.GetString("templatecode"); title = GALVATRAPage.GetString("title");
                    setypeclass = GALVATRAPage.GetString("setypeclass"); content = GALVATRAPage.GetString("content");

                    modelTemplates = new templates();
                    modelTemplates.lng = lng;
                    modelTemplates.templatename = templatename;
                    modelTemplates.templatecode = templatecode;
                    modelTemplates.title = title;
                    modelTemplates.templatecontent = content;
                    modelTemplates.pic = string.Empty;
                    modelTemplates.typeclass = setypeclass;
                    modelTemplates.styleclass = styleclass;
                    // New templates start with lockin 0, which lets the list page offer a delete
                    // link for them.
                    modelTemplates.lockin = 0;
                    modelTemplates.addtime = GALVATRAPage.Now();
                    if (bllTemplates.Add(modelTemplates) > 0)
                    {
                        Response.Write("true");
                        // Logs whatever tmid the model holds after Add.
                        bllLog.Add(AdminName, GetText("mailtemplatemain_add_log"), GetText("log_extra_ok") + " tmid=" + modelTemplates.tmid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                #endregion
                #region 复制模板
                // Same steps as add, differing only in the log text keys, so a copy is stored as a
                // new row with lockin 0.
                case "copy":
                    styleclass = UrlOper.GetInt("styleclass", 0); lng = GALVATRAPage.GetString("lng");
                    typeclass = GALVATRAPage.GetString("typeclass"); templatename = GALVATRAPage.GetString("templatename");
                    templatecode = GALVATRAPage.GetString("templatecode"); title = GALVATRAPage.GetString("title");
                    setypeclass = GALVATRAPage.GetString("setypeclass"); content = GALVATRAPage.GetString("content");

                    modelTemplates = new templates();
                    modelTemplates.lng = lng;
                    modelTemplates.templatename = templatename;
                    modelTemplates.templatecode = templatecode;
                    modelTemplates.title = title;
                    modelTemplates.templatecontent = content;
                    modelTemplates.pic = string.Empty;
                    modelTemplates.typeclass = setypeclass;
                    modelTemplates.styleclass = styleclass;
                    modelTemplates.lockin = 0;
                    modelTemplates.addtime = GALVATRAPage.Now();
                    if (bllTemplates.Add(modelTemplates) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_copy_log"), GetText("log_extra_ok") + " tmid=" + modelTemplates.tmid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_copy_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                #endregion
                #region 删除模板
                case "mailtemplatedel":
                    // The delete branch first calls CheckPower for the delete power.
                    bllAdmin.CheckPower("templates", "mailtemplatedel");
                    tmid = UrlOper.GetInt("tmid", 0); lng = GALVATRAPage.GetString("lng");
                    styleclass = UrlOper.GetInt("styleclass", 0); typeclass = GALVATRAPage.GetString("typeclass");

                    // All four values must match one row; the list page sends them from that row,
                    // and a mismatch in any of them deletes nothing and answers "false".
                    if (DbSession.Default.Delete<templates>(templates._.tmid == tmid && templates._.lng == lng && templates._.styleclass == styleclass && templates._.typeclass == typeclass) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_del_log"), GetText("log_extra_ok") + " tmid=" + tmid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("mailtemplatemain_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                #endregion
                #region 列出模板下拉
                case "typeclasslist":
                    typeclass = GALVATRAPage.GetString("typeclass");
                    // Single quotes are doubled, the DataTable expression escape, before typeclass
                    // goes between quotes, so a'b becomes 'a''b'; a null typeclass is treated as
                    // empty.
                    DataRow[] terrd = GALVATRAJson.Json2Dtb(GALVATRACommon.MailTemplate()).Select(" ClassType = '" + (typeclass ?? string.Empty).Replace("'", "''") + "'");
                    StringBuilder sbtex = new StringBuilder();
                    // Unlike the buttons the edit and copy pages render on load, this answer is
                    // wrapped in a ul element with class ulbottonlist.
                    sbtex.Append("<ul class=\"ulbottonlist\">");
                    for (int i = 0; i < terrd.Length; i++)
                    {
                        DataRow drx = terrd[i];
                        sbtex.Append("<li><input type=\"button\" name=\"ordertitle\" onclick=\"javascript:appendvariable('" + drx["Title"] + "');\" value=\"" + drx["Name"] + "\" class=\"bottons03\" /></li>");
                    }
                    sbtex.Append("</ul>");
                    Response.Write(sbtex.ToString());
                    Response.End();
                    break;
                    #endregion
            }
        }
        #endregion
    }
}
