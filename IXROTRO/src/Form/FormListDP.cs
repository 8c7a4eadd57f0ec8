/*
 * Serves an admin list of form groups for the current language, either as a bare count or as an
 * HTML fragment. A request with no posted form fields gets only the number of groups left after
 * filtering. A request with posted fields gets one row per group on the requested page. Filtering,
 * sorting and paging all happen in memory on the list returned by GetAll. Each row carries action
 * links to other admin pages, and some links appear only when the admin holds the matching power.
 * Sorting and paging settings fall back to the field defaults when the request omits them.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft;
using MySoft.Data;
using GALVATRA.Config.Task;

namespace IXROTRO.AdminSoft.Form
{
    /// <summary>
    /// Page_Load does all the work on the first, non-postback request, and writes its output
    /// straight to Response instead of through page controls.
    /// </summary>
    public class FormListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAFormGroup bllFormGroup = new GALVATRAFormGroup();
        /// <summary>
        /// Default sort is fgid descending; a request replaces both values only when it supplies
        /// both limitkey and limitclass.
        /// </summary>
        string limitkey = "fgid";
        string limitclass = "desc";
        /// <summary>
        /// Both default to 0, so without MaxPerPage the page renders no rows, because GetRange is
        /// asked for 0 items.
        /// </summary>
        int maxperpage = 0;
        int minpageid = 0;
        int isclass = 0;
        int isseccode = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any output, so nothing is read or written for a visitor
            // who is not logged in.
            bllAdmin.CheckIsLogin();
            // A postback returns here and writes nothing.
            if (this.Page.IsPostBack) return;
            // Only groups whose lng matches the admin's current language are kept; every later
            // filter and the count work on this subset.
            SourceList<form_group> listForm = bllFormGroup.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
            // A missing or unreadable value leaves 0, which hits the default case below and
            // filters nothing.
            isclass = UrlOper.GetInt("isclass", isclass);
            isseccode = UrlOper.GetInt("isseccode", isseccode);

            // 1 keeps groups with isclass 1 and 2 keeps those with isclass 0, so 0 in the data is
            // asked for with 2, not 0; the isseccode switch below maps its values the same way.
            switch (isclass)
            {
                case 1: listForm = listForm.FindAll(p => p.isclass == 1); break;
                case 2: listForm = listForm.FindAll(p => p.isclass == 0); break;
                default: break;
            }
            switch (isseccode)
            {
                case 1: listForm = listForm.FindAll(p => p.isseccode == 1); break;
                case 2: listForm = listForm.FindAll(p => p.isseccode == 0); break;
                default: break;
            }

            // The count is taken after both filters, so it matches the rows that paging can reach.
            int intListCount = listForm.Count;
            // With no posted fields the response is only the count, for example "12", and
            // Response.End stops the request before any HTML is built.
            if (Request.Form.Count == 0)
            {
                Response.Write(intListCount);
                Response.End();
            }
            StringBuilder sb = new StringBuilder();

            if (intListCount > 0)
            {
                // limitkey and limitclass come from GALVATRAPage.GetString, while the filters and
                // paging values come from UrlOper.GetInt.
                if (!GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() && !GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty())
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                SortProperty sp = null;
                // Only the exact lowercase "asc" sorts ascending; "ASC", "desc" or any other text
                // falls through to descending.
                if (limitclass == "asc")
                {
                    sp = new SortProperty(limitkey).Asc;
                }
                else
                {
                    sp = new SortProperty(limitkey).Desc;
                }
                // limitkey is passed as a property name to SortProperty, and the sorted list
                // replaces listForm before paging.
                SortComparer<form_group> sort = new SortComparer<form_group>(sp);
                listForm = listForm.Sort(sort);

                //取得每页数量,实际操作位置
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = UrlOper.GetInt("MinPageid", minpageid);

                //循环开始
                int start = Math.Min(minpageid, listForm.Count);
                // For 25 groups, MinPageid 20 and MaxPerPage 10, start is 20 and the count is
                // Math.Min(10, 5) = 5, so rows 20 to 24 are shown; a start past the end is clamped
                // to 25 and gives 0 rows.
                foreach (form_group formGroup in listForm.GetRange(start, Math.Min(maxperpage, listForm.Count - start)))
                {
                    string bjspace = string.Empty;
                    // Double-click opening is added only with the communicate/formedit power, the
                    // same check that controls the edit link further down.
                    if (bllAdmin.powercheck("communicate", "formedit"))
                    {
                        // The group name goes into a single-quoted JavaScript string inside a
                        // double-quoted attribute, so it passes through ScriptAttr; fgid is an int
                        // and is inserted unencoded.
                        bjspace = " ondblClick=\"javascript:parent.onbotton('" + ScriptAttr(formGroup.formgroupname) + GetText("formmain_edit_title") + "','Form/FormEdit.aspx?id=" + formGroup.fgid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'formedit" + formGroup.fgid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    // The tooltip shows "name（code）" and both parts are attribute-encoded, while
                    // bjspace is appended raw because it already holds a complete attribute.
                    sb.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlAttributeEncode(formGroup.formgroupname) + "（" + HttpUtility.HtmlAttributeEncode(formGroup.formcode) + "）\"" + bjspace + ">");
                    sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sb.AppendLine("\t\t<tr>");
                    // The checkbox value is the fgid.
                    sb.AppendLine("\t\t\t<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + formGroup.fgid + "\"></td>");
                    sb.AppendLine("\t\t\t<td width=\"6%\">" + formGroup.fgid + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"8%\">" + HttpUtility.HtmlEncode(formGroup.lng) + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"39%\">" + HttpUtility.HtmlEncode(formGroup.formgroupname) + "（" + HttpUtility.HtmlEncode(formGroup.formcode) + "）</td>");
                    sb.AppendLine("\t\t\t<td width=\"6%\" id=\"infotype\">");
                    sb.AppendLine("\t\t\t\t<table>");
                    sb.AppendLine("\t\t\t\t\t<tr>");
                    // The first status cell shows one icon for ismenu, with 1 as the only value
                    // counted as on.
                    if (formGroup.ismenu == 1)
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"select_no\"></span></td>");
                    }
                    sb.AppendLine("\t\t\t\t\t</tr>");
                    sb.AppendLine("\t\t\t\t</table>");
                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t\t<td width=\"6%\" id=\"infotype\">");
                    sb.AppendLine("\t\t\t\t<table>");
                    sb.AppendLine("\t\t\t\t\t<tr>");
                    // This cell holds two icons side by side, one for isseccode and one for
                    // isclass, and each gets a localized tooltip for its state.
                    if (formGroup.isseccode == 1)
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"isseccode_ok\" title=\"" + GetText("formmain_isseccode_ok") + "\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"isseccode_no\" title=\"" + GetText("formmain_isseccode_no") + "\"></span></td>");
                    }
                    if (formGroup.isclass == 1)
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_ok\" title=\"" + GetText("formmain_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_no\" title=\"" + GetText("formmain_audit_no") + "\"></span></td>");
                    }
                    sb.AppendLine("\t\t\t\t\t</tr>");
                    sb.AppendLine("\t\t\t\t</table>");
                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t\t<td width=\"30%\" id=\"infotype\">");
                    sb.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    sb.AppendLine("\t\t\t\t\t<tr>");
                    // The attribute list link is rendered for every row with no power check,
                    // unlike the view, edit and delete links that follow.
                    sb.AppendLine("\t\t\t\t\t\t<td><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + ScriptAttr(formGroup.formgroupname) + GetText("formmain_text_attlist_title") + "','Form/ForMattList.aspx?&loadfun=formattlist&fgid=" + formGroup.fgid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'attlist" + formGroup.fgid + "',self.frameElement.getAttribute('name'));\" id=\"attlist" + formGroup.fgid + "\" href=\"#body\" title=\"" + GetText("viewmodeatt_botton") + "\" hidefocus=\"true\">" + GetText("viewmodeatt_botton") + "</a></td>");//自定义属性
                    if (bllAdmin.powercheck("communicate", "messlist"))
                    {
                        // The messages link opens MessList with this fgid and needs the
                        // communicate/messlist power.
                        sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + GetText("formmain_text_bottonview") + "','Form/MessList.aspx?fgid=" + formGroup.fgid + "&loadfun=messlist&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'messlist" + formGroup.fgid + "',self.frameElement.getAttribute('name'));\" id=\"messlist" + formGroup.fgid + "\" href=\"#body\" title=\"" + GetText("formmain_text_bottonview") + "\" hidefocus=\"true\">" + GetText("formmain_text_bottonview") + "</a></td>");//内容查看
                    }
                    if (bllAdmin.powercheck("communicate", "formedit"))
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + ScriptAttr(formGroup.formgroupname) + GetText("formmain_edit_title") + "','Form/FormEdit.aspx?id=" + formGroup.fgid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'formedit" + formGroup.fgid + "',self.frameElement.getAttribute('name'));\" id=\"formedit" + formGroup.fgid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlAttributeEncode(formGroup.formgroupname) + GetText("formmain_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");//编辑
                    }
                    if (bllAdmin.powercheck("communicate", "delformattr"))
                    {
                        // Delete calls submiturl with FormSetting.aspx and action=delform plus
                        // this group's id, and is shown only with the communicate/delformattr
                        // power.
                        sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('FormSetting.aspx?action=delform&id=" + formGroup.fgid + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");//删除
                    }
                    sb.AppendLine("\t\t\t\t\t</tr>");
                    sb.AppendLine("\t\t\t\t</table>");
                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t</tr>");
                    sb.AppendLine("\t</table>");
                    sb.AppendLine("</div>");
                }
            }
            else
            {
                // When filtering leaves no groups, one centered localized placeholder row is
                // written instead of rows.
                sb.AppendLine("<div class=\"infolist\">");
                sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("\t\t<tr>");
                sb.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sb.AppendLine("\t\t</tr>");
                sb.AppendLine("\t</table>");
                sb.AppendLine("</div>");
            }
            // The whole fragment is written in one call at the end.
            Response.Write(sb);
        }

        /// <summary>
        /// JavaScript escaping is applied first and attribute encoding second, because the browser
        /// decodes the attribute before it runs the script; null becomes an empty string.
        /// </summary>
        private static string ScriptAttr(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value ?? string.Empty));
        }
    }
}
