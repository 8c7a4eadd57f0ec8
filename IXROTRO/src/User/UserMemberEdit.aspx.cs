/*
 * Builds the admin form for editing one existing member, prefilled from the database. On first
 * load it reads the member id from the userid value and loads that member. It then runs one query
 * joining member and member_value to get a row of all stored fields. The per-attribute loop
 * renders each basic-data attribute with its current value, checks or selects matching options,
 * and emits validation script for the form memberedit. Member classes are listed with the member's
 * current class selected. If no member is found, the literals are left unset.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GALVATRA.Model;
using GALVATRA.Pager;

using GALVATRA.Web;
using GALVATRA.TemplateEngine;
using GALVATRA.Caches;

using GALVATRA.VModel;
using GALVATRA.Config;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.User
{
    /// <summary>
    /// 编辑
    /// </summary>
    public partial class UserMemberEdit : AdminPage
    {
        /// <summary>
        /// Helpers created per page instance for the login check, attribute definitions, member
        /// classes and member lookup.
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMemberAtt bllMemberAtt = new GALVATRAMemberAtt();

        /// <summary>
        /// Protected so markup of the derived page class can reach it; replaced by GetModel's
        /// result on first load.
        /// </summary>
        protected member modelMember = new member();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
        GALVATRAMember bllMember = new GALVATRAMember();
        #region 扩展属性
        /// <summary>
        /// 当前用户Id
        /// </summary>
        private int Id = 0;
        /// <summary>
        /// 用户数据
        /// </summary>
        protected DataRow read = null;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read on every request, with Id's initial 0 passed as the fallback value.
            Id = UrlOper.GetInt("userid", Id);
            if (!Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                #region 取得列表
                modelMember = bllMember.GetModel(Id);
                if (modelMember == null)
                {
                    // Returning here leaves Literal1 to Literal3 unassigned, so the form renders
                    // without attribute rows, script or class options.
                    return;
                }

                QueryCreator query = null;
                if (modelMember != null)
                {
                    // Selecting every column of both tables lets attribute values stored in
                    // member_value be looked up by column name, alongside member's own fields, in
                    // one row.
                    query = QueryCreator.NewCreator()
                    .From("member")
                    .Join("member_value", "member.userid = member_value.userid")
                    .AddField("member", "*")
                    .AddField("member_value", "*").AddWhere(member._.userid == modelMember.userid);
                }
                SourceTable dr = DbSession.Default.From(query).ToTable(); ;
                // Only the first row is used. Every attrname read below must be a column of this
                // result, or the DataRow indexer throws.
                read = dr.Rows[0];
                #endregion
                StringBuilder scriptinfo = new StringBuilder();
                StringBuilder attribute = new StringBuilder();

                //属性
                foreach (member_attr modelmemberatt in bllMemberAtt.GetAll().FindAll(p => p.isclass == (int)member_attr_class.基本资料))
                {
                    //添加脚本
                    if (modelmemberatt.isvalidate == (int)is_val.是)
                    {
                        if (!modelmemberatt.validatetext.StrIsNullOrEmpty())
                        {
                            // Same splice as on the add form: a validatetext of "/^\d+$/" produces
                            // match(/^\d+$/ig).
                            scriptinfo.AppendLine("if(get['" + modelmemberatt.attrname + "'].match(" + modelmemberatt.validatetext + "ig)==null) {");
                        }
                        else
                        {
                            scriptinfo.AppendLine("if(get['" + modelmemberatt.attrname + "']==''){");
                        }
                        // Targets the form named memberedit, so the page markup must use that form
                        // name for the focus call to resolve.
                        scriptinfo.AppendLine("				document.memberedit." + modelmemberatt.attrname + ".focus();");
                        scriptinfo.AppendLine("				alert('" + modelmemberatt.typename + "'+article_js_input_err);");
                        scriptinfo.AppendLine("				return false;");
                        scriptinfo.AppendLine("			}");
                    }
                    attribute.AppendLine("							<tr class=\"trstyle2\">");
                    attribute.AppendLine("								<td class=\"trtitle01\">" + modelmemberatt.typename + "</td>");
                    attribute.AppendLine("								<td class=\"trtitle02\">");

                    if (modelmemberatt.inputtype == "string" || modelmemberatt.inputtype == "int" || modelmemberatt.inputtype == "float" || modelmemberatt.inputtype == "decimal")
                    {

                        // The stored value is HTML-encoded before it goes into the value
                        // attribute, so quotes or angle brackets in data do not break the tag.
                        // Numeric fields show the stored value rather than a "0" default.
                        attribute.AppendLine("								<input type=\"text\" name=\"" + modelmemberatt.attrname + "\" size=\"" + modelmemberatt.attrsize + "\" id=\"" + modelmemberatt.attrname + "\" value=\"" + HttpUtility.HtmlEncode(read[modelmemberatt.attrname].ToString()) + "\" maxlength=\"" + modelmemberatt.attrlenther + "\" class=\"infoInput\"/>");

                    }
                    else if (modelmemberatt.inputtype == "text" || modelmemberatt.inputtype == "editor")
                    {
                        // text and editor both show the encoded stored value as textarea content.
                        attribute.AppendLine("								<textarea name=\"" + modelmemberatt.attrname + "\" id=\"" + modelmemberatt.attrname + "\"  style=\"width:99%;height:" + modelmemberatt.attrrow + "px;\" class=\"infoInput\">" + HttpUtility.HtmlEncode(read[modelmemberatt.attrname].ToString()) + "</textarea>");
                    }
                    else if (modelmemberatt.inputtype == "htmltext")
                    {
                        // htmltext is first reduced from HTML to text by HTMLToText, then encoded,
                        // so the textarea shows plain text rather than markup.
                        attribute.AppendLine("								<textarea name=\"" + modelmemberatt.attrname + "\" id=\"" + modelmemberatt.attrname + "\"  style=\"width:99%;height:" + modelmemberatt.attrrow + "px;\" class=\"infoInput\">" +
                            HttpUtility.HtmlEncode(read[modelmemberatt.attrname].ToString().HTMLToText())
                                                           + "</textarea>");
                    }
                    else if (modelmemberatt.inputtype == "selectinput")
                    {
                        // The text box is prefilled with the stored value; the helper list below
                        // has no preselection and only copies a picked option into the box.
                        attribute.AppendLine("								<input type=\"text\" name=\"" + modelmemberatt.attrname + "\" size=\"" + modelmemberatt.attrsize + "\" id=\"" + modelmemberatt.attrname + "\" value=\"" + HttpUtility.HtmlEncode(read[modelmemberatt.attrname].ToString()) + "\" maxlength=\"" + modelmemberatt.attrlenther + "\" class=\"infoInput\"/>");
                        attribute.AppendLine("								<select size=\"1\" name=\"" + modelmemberatt.attrname + "selectinputvalue\" onchange=\"javascript:$('#" + modelmemberatt.attrname + "').val(this.value)\">");
                        attribute.AppendLine("									<option value=\"\">" + GetText("botton_select_name") + modelmemberatt.typename + "</option>");
                        string[] selectinputvalue = modelmemberatt.attrvalue.SplitString("\r\n");
                        for (int j = 0; j < selectinputvalue.Length; j++)
                        {
                            attribute.AppendLine("									<option value=\"" + selectinputvalue[j] + "\">" + selectinputvalue[j] + "</option>");
                        }
                        attribute.AppendLine("								</select>");
                    }
                    else if (modelmemberatt.inputtype == "datetime")
                    {
                        // The stored value is shown as its database string, and the picker
                        // rewrites it in yyyy-MM-dd HH:mm:ss format when used.
                        attribute.AppendLine("								<input type=\"text\" name=\"" + modelmemberatt.attrname + "\" size=\"" + modelmemberatt.attrsize + "\" id=\"" + modelmemberatt.attrname + "\" value=\"" + HttpUtility.HtmlEncode(read[modelmemberatt.attrname].ToString()) + "\" maxlength=\"" + modelmemberatt.attrlenther + "\" class=\"infoInput\"/>");
                        attribute.AppendLine("								<a class=\"datetime\" onclick=\"WdatePicker({el:'" + modelmemberatt.attrname + "',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})\" href=\"#body\">" + GetText("selectdata_botton") + "</a>");
                    }
                    else if (modelmemberatt.inputtype == "select")
                    {
                        attribute.AppendLine("								<select size=\"1\" name=\"" + modelmemberatt.attrname + "\" id=\"" + modelmemberatt.attrname + "\">");
                        attribute.AppendLine("									<option value=\"\">" + GetText("botton_select_name") + modelmemberatt.typename + "</option>");
                        string[] s = modelmemberatt.attrvalue.SplitString("\r\n");
                        for (int j = 0; j < s.Length; j++)
                        {
                            string selectedname = string.Empty;
                            // An option is selected when its line exactly equals the stored value
                            // as a string. For example, a stored "Blue" with options "Red" and
                            // "Blue" selects the second.
                            if (s[j] == read[modelmemberatt.attrname].ToString())
                            {
                                selectedname = " selected";
                            }
                            attribute.AppendLine("									<option " + selectedname + " value=\"" + s[j] + "\">" + s[j] + "</option>");
                        }
                        attribute.AppendLine("								</select>");
                    }
                    else if (modelmemberatt.inputtype == "radio")
                    {
                        string[] s = modelmemberatt.attrvalue.SplitString("\r\n");
                        for (int j = 0; j < s.Length; j++)
                        {
                            string selectedname = string.Empty;
                            // The same exact string match marks one radio as checked.
                            if (s[j] == read[modelmemberatt.attrname].ToString())
                            {
                                selectedname = " checked";
                            }
                            attribute.AppendLine("									<input type=\"radio\" value=\"" + s[j] + "\" name=\"" + modelmemberatt.attrname + "\" " + selectedname + "/> " + s[j] + "&nbsp;");
                        }
                    }
                    else if (modelmemberatt.inputtype == "checkbox")
                    {
                        string[] s = modelmemberatt.attrvalue.SplitString("\r\n");
                        for (int j = 0; j < s.Length; j++)
                        {
                            string selectedname = string.Empty;
                            // Stored checkbox values are comma-separated, and an option is checked
                            // when it appears in that list. For example, a stored "A,C" with
                            // options A, B and C checks A and C. The match is exact, so "A, C"
                            // with a space would not check C.
                            if (Array.IndexOf(read[modelmemberatt.attrname].ToString().Split(','), s[j]) >= 0)
                            {
                                selectedname = " checked";
                            }
                            attribute.AppendLine("									<input type=\"checkbox\" value=\"" + s[j] + "\" name=\"" + modelmemberatt.attrname + "[]\" " + selectedname + "/> " + s[j] + "&nbsp;");
                        }
                    }
                    if (!modelmemberatt.typeremark.StrIsNullOrEmpty())
                    {
                        attribute.AppendLine("<span class=\"cautiontitle\">" + modelmemberatt.typeremark + "</span>");
                    }
                    attribute.AppendLine("								</td>");
                    attribute.AppendLine("							</tr>");
                }
                Literal1.Text = scriptinfo.ToString();
                // The builder variable is reused for the class list only after Literal1 has taken
                // the script.
                scriptinfo = new StringBuilder();
                foreach (member_class modelmemberclass in bllMemberClass.GetAll().FindAll(p => p.isclass == (int)member_class_class.普通级))
                {
                    string selectedname = string.Empty;
                    // Comparing with the loaded member's mcid preselects their current class. If
                    // that class is not ordinary-level, it is not in the list and no option is
                    // selected.
                    if (modelmemberclass.mcid == modelMember.mcid)
                    {
                        selectedname = " selected";
                    }
                    scriptinfo.AppendLine("								<option value=\"" + modelmemberclass.mcid + "\"" + selectedname + " >" + System.Web.HttpUtility.HtmlEncode(modelmemberclass.rankname) + "</option>");
                }
                Literal2.Text = scriptinfo.ToString();
                // Each literal gets its own finished string, so the order of these assignments
                // does not matter.
                Literal3.Text = attribute.ToString();

            }
        }
    }
}
