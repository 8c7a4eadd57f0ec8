/*
 * Handles the admin's script calls that change form fields, with the branch chosen by the Action
 * parameter after a login check. Each branch reads its input from the request and writes to
 * form_attr; add can also alter the form_value table. It then logs the outcome under the admin
 * name, writes "true" or "false" and ends the response. Postbacks do nothing. The list page
 * supplies infoid and pid pairs for sorting and faid lists for flag changes and deletion. The
 * field cache is cleared after sorting and after flag changes.
 */
using System;
using System.Data;
using GALVATRA.Config;
using GALVATRA.Caches;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft.Data;


namespace IXROTRO.AdminSoft.Form
{
    #region 标题
	///<summary>
    ///表单属性信息设置界面	
	///</summary>
	#endregion
    public partial class FormAttrSetting : GALVATRA.Web.AdminPage
    {
        #region 初始化模块常量
        //内容中心模块静态数据
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAFormAttr bllFormAttr = new GALVATRAFormAttr();
        form_attr modelformattr = new form_attr();
        /// <summary>
        /// Action is matched case-insensitively. An unknown value falls to the default branch and
        /// writes nothing.
        /// </summary>
        private string Action = string.Empty;
        #endregion
        #region 模块私有成员方法
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // The login check runs before anything else, postbacks included.
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
			if (this.Page.IsPostBack)
			{
				return;
			}
			switch (Action.ToLower())
			{
				case "attrsort": //更新属性排序值
                    bllAdmin.CheckPower("communicate", "formattredit");
                    // infoid and pid arrive as comma lists in row order. The trailing comma is
                    // trimmed before splitting.
                    string attrid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                    string attrpid = GALVATRAPage.GetString("pid").TrimEnd(',');
                    string[] idarry = StringArray.SplitString(attrid, ",");
                    string[] pidarry = StringArray.SplitString(attrpid, ",");
					// Item i of each list forms a pair: infoid "4,9" with pid "10,20" sets pid 10
					// on faid 4 and pid 20 on faid 9. The loop counts over the id list, so the pid
					// list needs at least as many items.
					for (int i = 0; i < idarry.Length; i++)
					{
                        DbSession.Default.Update<form_attr>(form_attr._.pid, pidarry[i], form_attr._.faid == idarry[i]);
					}
                    // The cache is cleared after the updates so later reads see the new order.
                    bllFormAttr.ClearCache();
                    bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_log_sort"), GetText("log_extra_ok"));
					Response.Write("true");
					// Response.End ends the request, so the break after it is not reached in
					// normal flow.
					Response.End();
					break;
				case "checkattrname": //验证属性名称的唯一性
                    string attrname = GALVATRAPage.GetString("attrname");
                    int fgid = RALDENO.Common.UrlOper.GetInt("fgid", 0);
                    string inputtype = GALVATRAPage.GetString("inputtype");
					// Any ExistField result other than -1 writes "true", and -1 writes "false";
					// the caller's script reads this text.
					int bok = bllFormAttr.ExistField(attrname, fgid);
					if (bok != -1)
					{
						Response.Write("true");
					}
					else
					{
						Response.Write("false");
					}
					Response.End();
					break;
				case "add": //添加新属性
                    attrname = GALVATRAPage.GetString("attrname");
                    inputtype = GALVATRAPage.GetString("inputtype");
                    fgid = RALDENO.Common.UrlOper.GetInt("fgid", 0);
					//判断属性名称是否重复
					int cok = bllFormAttr.ExistField(attrname, inputtype);
					int alletter = 0;
                    if (cok == -1) //属性存在
                    {
                        int eok = bllFormAttr.ExistField(attrname, fgid);
                        if (eok == -2)//属性名不存在
                        {
                            // Backticks are doubled so the name stays within the backtick-quoted
                            // identifier of the ALTER statement.
                            string safeattrname = (attrname ?? string.Empty).Replace("`", "``");
                            // Each row of the FormType table gives a Key that is compared with
                            // inputtype, an Alter SQL type and a VarLong length. The first
                            // matching row decides, and its VarLong also becomes attrlenther. With
                            // no match, nothing is altered and attrlenther stays 0.
                            System.Data.DataTable dataTable = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                var drows = dataTable.Rows[i];
                                if (drows["Key"].ToString() == inputtype)
                                {
                                    alletter = TypeCon.StrToInt(drows["VarLong"].ToString());
                                    string allkey = drows["Key"].ToString();
                                    switch (allkey)
                                    {
                                        // Sized types append the length in parentheses. Example:
                                        // Alter "VARCHAR" with VarLong 255 gives "ALTER TABLE
                                        // `form_value` ADD `name` varchar( 255 );".
                                        case "string":
                                        case "img":
                                        case "addon":
                                        case "video":
                                        case "select":
                                        case "radio":
                                        case "checkbox":
                                        case "selectinput":
                                            string strSql = "ALTER TABLE `form_value` ADD `" + safeattrname + "` " + drows["Alter"].ToString().ToLower() + "( " + drows["VarLong"] + " );";
                                            DbSession.Default.FromSql(strSql).Execute();
                                            break;
                                        // These types use the Alter type alone, with no length.
                                        case "text":
                                        case "editor":
                                        case "htmltext":
                                            strSql = "ALTER TABLE `form_value` ADD `" + safeattrname + "` " + drows["Alter"].ToString().ToLower() + ";";
                                            DbSession.Default.FromSql(strSql).Execute();
                                            break;
                                        // With DEFAULT 0, existing form_value rows receive 0 in
                                        // the new column.
                                        case "int":
                                            strSql = "ALTER TABLE `form_value` ADD `" + safeattrname + "` " + drows["Alter"].ToString().ToLower() + " DEFAULT 0;";
                                            DbSession.Default.FromSql(strSql).Execute();
                                            break;
                                        // A Key outside the listed cases still sets attrlenther
                                        // but adds no column.
                                        case "float":
                                        case "decimal":
                                            strSql = "ALTER TABLE `form_value` ADD `" + safeattrname + "` " + drows["Alter"].ToString().ToLower() + ";";
                                            DbSession.Default.FromSql(strSql).Execute();
                                            break;
                                        case "datetime":
                                            strSql = "ALTER TABLE `form_value` ADD `" + safeattrname + "` " + drows["Alter"].ToString().ToLower() + ";";
                                            DbSession.Default.FromSql(strSql).Execute();
                                            break;
                                    }
                                    // This break leaves the row loop after the first matching Key.
                                    break;
                                }
                            }
                        }
                    }
                    modelformattr = new form_attr();
                    // New fields start with sort value 50 and isline 0. The sort and flag actions
                    // change these later.
                    modelformattr.pid = 50;
                    modelformattr.fgid = fgid;
                    modelformattr.typename = GALVATRAPage.GetString("typename");
                    modelformattr.typeremark = GALVATRAPage.GetString("typeremark");
                    modelformattr.attrname = attrname;
                    modelformattr.inputtype = inputtype;
                    modelformattr.attrvalue = GALVATRAPage.GetString("attrvalue");
                    modelformattr.attrsize = RALDENO.Common.UrlOper.GetInt("attrsize", 0);
                    modelformattr.attrrow = RALDENO.Common.UrlOper.GetInt("attrrow", 0);
                    modelformattr.attrlenther = alletter;
                    modelformattr.isvalidate = RALDENO.Common.UrlOper.GetInt("isvalidate", 0);
                    modelformattr.validatetext = GALVATRAPage.GetString("validatetext");
                    modelformattr.isclass = RALDENO.Common.UrlOper.GetInt("isclass", 0);
                    modelformattr.isline = 0;
                    // A result above 0 from Add means success.
                    if (bllFormAttr.Add(modelformattr) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_add_log"), GetText("log_extra_ok") + " typename=" + modelformattr.typename + " att=" + modelformattr.attrname + " faid=" + modelformattr.faid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_add_log"), GetText("log_extra_no") + " aid=" + modelformattr.faid);
                    }
                    Response.End();
					break;
				case "edit":
                    bllAdmin.CheckPower("communicate", "formattredit");
                    // Only the descriptive and validation values plus faid are read here.
                    // attrname, inputtype and fgid are not taken from the request, so this branch
                    // never touches the form_value column.
                    modelformattr = new form_attr();
                    modelformattr.typename = GALVATRAPage.GetString("typename");
                    modelformattr.typeremark = GALVATRAPage.GetString("typeremark");
                    modelformattr.attrvalue = GALVATRAPage.GetString("attrvalue");
                    modelformattr.isvalidate = RALDENO.Common.UrlOper.GetInt("isvalidate", 0);
                    modelformattr.validatetext = GALVATRAPage.GetString("validatetext");
                    modelformattr.attrsize = RALDENO.Common.UrlOper.GetInt("attrsize", 0);
                    modelformattr.attrrow = RALDENO.Common.UrlOper.GetInt("attrrow", 0);
                    modelformattr.isclass = RALDENO.Common.UrlOper.GetInt("isclass", 0);
                    modelformattr.faid = RALDENO.Common.UrlOper.GetInt("faid", 0);
                    if (bllFormAttr.Update(modelformattr) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_edit_log"), GetText("log_extra_ok") + " typename=" + modelformattr.typename + " att=" + modelformattr.attrname + " faid=" + modelformattr.faid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_edit_log"), GetText("log_extra_no") + " faid=" + modelformattr.faid);
                    }
                    Response.End();
					break;
				case "attrsetting":
					bllAdmin.CheckPower("communicate", "formattredit");
					// dbname names the form_attr column to set, value gives the new value, and
					// attrselectinfoid lists the faid values. Example: dbname=isline, value=1,
					// attrselectinfoid "3,7," sets isline to 1 on fields 3 and 7.
					string updatetable=GALVATRAPage.GetString("dbname");
                    string attrvalueid = GALVATRAPage.GetString("attrselectinfoid").TrimEnd(',');
                    string attrvalue = GALVATRAPage.GetString("value");
                    string[] infoid = StringArray.SplitString(attrvalueid, ",");
                    // Only names made of letters, digits and underscores pass. Any other name
                    // skips the update and writes "false", and so does an update that changes no
                    // rows.
                    bool validfield = System.Text.RegularExpressions.Regex.IsMatch(updatetable ?? string.Empty, "^[A-Za-z0-9_]+$");
                    if (validfield && DbSession.Default.Update<form_attr>(new Field(updatetable), attrvalue, form_attr._.faid.In((object[])infoid)) > 0)
                    {
                        bllFormAttr.ClearCache();
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_log_istype"), GetText("log_extra_ok") + " id=" + attrvalueid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_log_istype"), GetText("log_extra_no"));
                    }
                    Response.End();
					break;
				case "delformattr":
                    bllAdmin.CheckPower("communicate", "delformattr");
                    string attrdelid = GALVATRAPage.GetString("attrselectinfoid").TrimEnd(',');
                    // The whole trimmed comma list goes to Delete; a result above 0 counts as
                    // success.
                    if (bllFormAttr.Delete(attrdelid) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_log_del"), GetText("log_extra_ok") + " faid=" + attrdelid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("formmain_attr_log_del"), GetText("log_extra_no") + " " + attrdelid);
                    }
                    Response.End();
					break;
				default:
					break;
			}
        }
        #endregion
    }
}
