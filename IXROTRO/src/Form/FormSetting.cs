/*
 * Takes an action name from the request and carries out one admin operation on form groups or on
 * their stored messages. The operations are checking a code, adding, editing, bulk-setting a
 * column, deleting, and replying. Each branch that does something writes the plain text "true" or
 * "false", logs the outcome under the admin's name and ends the response. Every branch except
 * checkformname and add first checks a communicate power. The two bulk-setting branches accept a
 * column name from the request, and they use it only if IsFieldName accepts it.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Web;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Config.Task;
using GALVATRA.TemplateEngine;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Form
{
    public class FormSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAFormGroup bllFormGroup = new GALVATRAFormGroup();
        form_group modelformgroup = new form_group();
        /// <summary>
        /// This field holds the action name; an unknown or empty value reaches the default case and
        /// the response stays empty.
        /// </summary>
        string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Action is read before the postback check, but a postback still returns without doing
            // anything.
            Action = GALVATRAPage.GetString("Action");
            if (this.Page.IsPostBack) return;
            // The value is lowercased, so "Add" and "add" pick the same branch.
            switch (Action.ToLower())
            {
                //检查表单名是否重复
                case "checkformname":
                    {
                        string formcode = GALVATRAPage.GetString("formcode");
                        string lng = GALVATRAPage.GetString("lng");
                        // The check is scoped to language: the same formcode in a different lng
                        // does not count as a duplicate.
                        if (bllFormGroup.Isexist(form_group._.formcode == formcode && form_group._.lng == lng))
                        {
                            // "false" means the code is taken and "true" means it is free.
                            Response.Write("false");
                        }
                        else
                        {
                            Response.Write("true");
                        }
                        Response.End();
                    }
                    break;
                //表单添加
                case "add":
                    // A new group always gets pid 50 and isclass 1, whatever the request sends.
                    this.modelformgroup = new form_group();
                    this.modelformgroup.pid = 50;
                    this.modelformgroup.lng = GALVATRAPage.GetString("lng");
                    this.modelformgroup.formgroupname = GALVATRAPage.GetString("formgroupname");
                    this.modelformgroup.formcode = GALVATRAPage.GetString("formcode");
                    this.modelformgroup.template = GALVATRAPage.GetString("template");
                    this.modelformgroup.content = GALVATRAPage.GetString("content");
                    this.modelformgroup.successtext = GALVATRAPage.GetString("successtext");
                    this.modelformgroup.ismenu = UrlOper.GetInt("ismenu", 0);

                    // An empty purview or a lone "0" is stored as ",0,".
                    bool hasClasses = !GALVATRAPage.GetString("purview").StrIsNullOrEmpty() && GALVATRAPage.GetString("purview") != "0";
                    string purview = hasClasses ? GALVATRAPage.GetString("purview") : ",0,";
                    // If 0 appears as a whole item, for example "0,3,5", wrapping it as ",0,3,5,"
                    // finds ",0,". Right is then given a length one less (5 - 1 = 4) and a comma
                    // is appended to the result.
                    if (hasClasses && ("," + purview + ",").Contains("," + 0 + ","))
                    {
                        purview = GALVATRAPage.Right(purview, purview.Length - 1) + ",";
                    }

                    this.modelformgroup.purview = purview;
                    this.modelformgroup.ismail = UrlOper.GetInt("ismail", 0);
                    this.modelformgroup.putmail = GALVATRAPage.GetString("putmail");
                    this.modelformgroup.emailatt = GALVATRAPage.GetString("emailatt");
                    this.modelformgroup.mailcode = GALVATRAPage.GetString("mailcode");
                    this.modelformgroup.isseccode = UrlOper.GetInt("isseccode", 0);
                    this.modelformgroup.inputtime = UrlOper.GetInt("inputtime", 0);
                    // addtime is set only on add; the edit branch does not assign it.
                    this.modelformgroup.addtime = GALVATRAPage.Now();
                    this.modelformgroup.isclass = 1;
                    // Add returning more than 0 is treated as success, and the log entry then
                    // records the group's name.
                    if (bllFormGroup.Add(this.modelformgroup) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmain_add_log"), GetText("log_extra_ok") + " name=" + this.modelformgroup.formgroupname);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmain_add_log"), GetText("log_extra_no"));
                    }
                    // Response.End ends the request here, so the break after it is not reached.
                    Response.End();

                    break;
                //表单编辑
                case "edit":
                    bllAdmin.CheckPower("communicate", "formedit");
                    // The model is built fresh and only the fields assigned below are set, so lng,
                    // pid, addtime and isclass are not given values on edit.
                    this.modelformgroup = new form_group();
                    this.modelformgroup.formgroupname = GALVATRAPage.GetString("formgroupname");
                    this.modelformgroup.formcode = GALVATRAPage.GetString("formcode");
                    this.modelformgroup.template = GALVATRAPage.GetString("template");
                    this.modelformgroup.content = GALVATRAPage.GetString("content");
                    this.modelformgroup.successtext = GALVATRAPage.GetString("successtext");
                    this.modelformgroup.ismenu = UrlOper.GetInt("ismenu", 0);

                    // The purview rules match add, except that Right here reads purview again from
                    // the request rather than using purview2.
                    bool editHasClasses = !GALVATRAPage.GetString("purview").StrIsNullOrEmpty() && GALVATRAPage.GetString("purview") != "0";
                    string purview2 = editHasClasses ? GALVATRAPage.GetString("purview") : ",0,";
                    if (editHasClasses && ("," + purview2 + ",").Contains("," + 0 + ","))
                    {
                        purview2 = GALVATRAPage.Right(GALVATRAPage.GetString("purview"), purview2.Length - 1) + ",";
                    }

                    this.modelformgroup.purview = purview2;
                    this.modelformgroup.ismail = UrlOper.GetInt("ismail", 0);
                    this.modelformgroup.putmail = GALVATRAPage.GetString("putmail");
                    this.modelformgroup.emailatt = GALVATRAPage.GetString("emailatt");
                    this.modelformgroup.mailcode = GALVATRAPage.GetString("mailcode");
                    this.modelformgroup.isseccode = UrlOper.GetInt("isseccode", 0);
                    this.modelformgroup.inputtime = UrlOper.GetInt("inputtime", 0);
                    // fgid defaults to 0 when it is missing or not a number.
                    int fgid = UrlOper.GetInt("fgid", 0);
                    this.modelformgroup.fgid = fgid;
                    // Update returning more than 0 counts as success.
                    if (bllFormGroup.Update(this.modelformgroup) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmain_edit_log"), GetText("log_extra_ok") + " name=" + this.modelformgroup.formgroupname);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmain_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                //设置审核状态
                case "formsetting":
                    bllAdmin.CheckPower("communicate", "formedit");
                    // dbname names the column to change, and selectvalue is written to it for
                    // every selected group.
                    string dbname = GALVATRAPage.GetString("dbname");
                    // The trailing comma is removed before splitting, so "3,7," gives the ids 3
                    // and 7.
                    string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string selectvalue = GALVATRAPage.GetString("value");
                    string[] ArripEvery = StringArray.SplitString(selectinfoid, ",");
                    // IsFieldName is checked first, so a rejected column name returns "false"
                    // before any database update runs.
                    if (IsFieldName(dbname) && DbSession.Default.Update<form_group>(new Field(dbname), selectvalue, form_group._.fgid.In(ArripEvery)) > 0)
                    {
                        // The update runs through DbSession rather than bllFormGroup, so the group
                        // cache is cleared afterwards.
                        bllFormGroup.ClearCache();
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmain_isclass_log"), GetText("log_extra_ok") + " id=" + selectinfoid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmain_isclass_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                //删除表单
                case "delform":
                    bllAdmin.CheckPower("communicate", "delformattr");
                    // id is passed to Delete as the raw string from the request.
                    string id = GALVATRAPage.GetString("id");
                    if (bllFormGroup.Delete(id) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmain_del_log"), GetText("log_extra_ok") + " fgid=" + id);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmain_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                //删除留言记录
                case "formmessagedel":
                    bllAdmin.CheckPower("communicate", "messlist");
                    string messselectinfoid = GALVATRAPage.GetString("messselectinfoid");
                    // The message ids are passed to Delete as received, without trimming a
                    // trailing comma as the setting branches do.
                    if (new GALVATRAFormValue().Delete(messselectinfoid) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmessmain_del_log"), GetText("log_extra_ok") + " fvid=" + messselectinfoid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmessmain_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                //设置留言类型
                case "messsetting":
                    bllAdmin.CheckPower("communicate", "messlist");
                    string messdbname = GALVATRAPage.GetString("dbname");
                    // This works like the formsetting branch, but on form_value rows chosen by
                    // fvid.
                    string messselectinfoid2 = GALVATRAPage.GetString("messselectinfoid").TrimEnd(',');
                    string messselectvalue = GALVATRAPage.GetString("value");
                    string[] messArripEvery = StringArray.SplitString(messselectinfoid2, ",");
                    if (IsFieldName(messdbname) && DbSession.Default.Update<form_value>(new Field(messdbname), messselectvalue, form_value._.fvid.In(messArripEvery)) > 0)
                    {
                        // This branch also clears the form-group cache, even though it changes
                        // form_value rows.
                        bllFormGroup.ClearCache();
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmessmain_log_istype"), GetText("log_extra_ok") + " fvid=" + messselectinfoid2);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmessmain_log_istype"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                //回复留言
                case "messedit":
                    bllAdmin.CheckPower("communicate", "messlist");
                    int fvid = UrlOper.GetInt("fvid", 0);
                    // The reply sets retime, isreply 1, recontent and fvid on a fresh model.
                    form_value modelFormValue = new form_value();
                    modelFormValue.retime = GALVATRAPage.Now();
                    modelFormValue.isreply = 1;
                    modelFormValue.recontent = GALVATRAPage.GetString("content");
                    modelFormValue.fvid = fvid;
                    if (new GALVATRAFormValue().Update(modelFormValue) > 0)
                    {
                        // The mail is sent only after a successful update, only when ismail is 1
                        // and only when email is not empty.
                        if (UrlOper.GetInt("ismail", 0) == 1)
                        {
                            string email = GALVATRAPage.GetString("email");
                            if (!email.StrIsNullOrEmpty())
                            {
                                string mailcode = "formreremind";
                                GALVATRAMailSend mailsend = new GALVATRAMailSend();
                                var dic = new Dictionary<string, object>();
                                dic["Id"] = fvid;
                                // The mail uses the "formreremind" template in the current
                                // language, and the message id is passed as Id.
                                mailsend.MailSend(mailcode, email, GALVATRACommon.Lng, dic);
                            }
                        }
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("formmessmain_edit_log"), GetText("log_extra_ok") + " fvid=" + fvid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("formmessmain_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                // Any other action writes nothing and lets the page finish normally.
                default:
                    break;
            }
        }

        /// <summary>
        /// Accepts a letter or underscore followed by letters, digits or underscores, such as
        /// "isclass"; rejects "1x", "a-b", "a b" and empty or null.
        /// </summary>
        private static bool IsFieldName(string name)
        {
            return !string.IsNullOrEmpty(name) && System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }
}
