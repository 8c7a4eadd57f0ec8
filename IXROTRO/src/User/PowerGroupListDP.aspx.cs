/*
 * Serves the power-group list to an admin page in two modes. A request with no form fields gets
 * back only the number of groups that pass the delclass filter. A form post gets an HTML block of
 * rows for one page window. Groups are filtered by the delclass query value and sliced by
 * MinPageid and MaxPerPage. Each row is built by string concatenation, with names HTML-encoded
 * and, inside the inline script calls, first escaped by JsEncode. Checkboxes and edit controls
 * appear only for groups whose stored delclass is 0, and edit controls only when the admin passes
 * the system/groupedit check.
 */
using System;
using System.Text;
using System.Web;

using GALVATRA.Web;

namespace IXROTRO.AdminSoft.User
{
    public class PowerGroupListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
        /// <summary>
        /// These three fields start at 0 and are overwritten from the query string. If MaxPerPage
        /// is missing, the page window holds no rows.
        /// </summary>
        int maxperpage = 0;
        int minpageid = 0;
        int delclass = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;

            // Any query value other than 1 or 2, including the fallback 0, takes the default
            // branch and lists every group.
            delclass = RALDENO.Common.UrlOper.GetInt("delclass", delclass);
            var bllpowergroups = new MySoft.Data.SourceList<GALVATRA.Model.admin_powergroup>();

            switch (delclass)
            {
                case 1://正常权限组
                    // The query value and the stored value differ: query 1 keeps stored delclass
                    // 1, while query 2 keeps stored delclass 0.
                    bllpowergroups = bllPowerGroup.GetAll().FindAll(p => p.delclass == 1);
                    break;

                case 2://待审核权限组
                    bllpowergroups = bllPowerGroup.GetAll().FindAll(p => p.delclass == 0);
                    break;

                default:
                    bllpowergroups = bllPowerGroup.GetAll();
                    break;
            }

            // With no posted fields only the count is written. For example, ?delclass=2 with three
            // stored-0 groups writes "3". Response.End ends the request, so the HTML below is
            // built only for form posts.
            if (Request.Form.Count == 0)
            {
                Response.Write(bllpowergroups.Count);
                Response.End();
            }

            StringBuilder htmltable = new StringBuilder();
            if (bllpowergroups.Count > 0)
            {
                maxperpage = RALDENO.Common.UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = RALDENO.Common.UrlOper.GetInt("MinPageid", minpageid);

                // The start is clamped to Count so GetRange stays in range. With 25 groups,
                // MinPageid 20 and MaxPerPage 10, start is 20 and the take is Math.Min(10, 5) = 5,
                // giving items 20 to 24. With MinPageid 40, start becomes 25 and the take is 0,
                // giving an empty page.
                int start = Math.Min(minpageid, bllpowergroups.Count);
                foreach (GALVATRA.Model.admin_powergroup df in bllpowergroups.GetRange(start, Math.Min(maxperpage, bllpowergroups.Count - start)))
                {
                    string htmlPowerName = HttpUtility.HtmlEncode(df.powername);
                    // The name is JavaScript-escaped first, then HTML-encoded, because it sits in
                    // a quoted script string inside an HTML attribute. The browser decodes the
                    // attribute before running the script.
                    string scriptPowerName = HttpUtility.HtmlEncode(JsEncode(df.powername));
                    string edit_title = string.Empty;
                    // A double-click opens the editor only for stored-0 groups when the admin
                    // holds system/groupedit; other rows get no handler.
                    if (bllAdmin.powercheck("system", "groupedit") && df.delclass == 0)
                    {
                        // Math.random is appended as freshid, so each click builds a different
                        // URL.
                        edit_title = "ondblclick=\"javascript:parent.onbotton('" + scriptPowerName + GetText("grouplist_edit_title") + "','User/PowerGroupUpdate.aspx?id=" + df.id + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'group" + df.id + "',self.frameElement.getAttribute('name'));\"";
                    }


                    htmltable.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + htmlPowerName + "\" " + edit_title + ">");
                    htmltable.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    htmltable.AppendLine("		<tr>");
                    htmltable.AppendLine("			<td width=\"10%\">");
                    //只有待审核权限组才可以选择
                    if (df.delclass == 0)
                    {
                        // The checkbox name selectinfoid is the field that the delgroup action in
                        // PowerGroupSetting reads as an id list.
                        htmltable.AppendLine("				<input type=\"checkbox\" name=\"selectinfoid\" value=\"" + df.id + "\">");
                    }
                    htmltable.AppendLine("			</td>");
                    htmltable.AppendLine("			<td width=\"10%\">" + df.id + "</td>");
                    htmltable.AppendLine("			<td width=\"60%\">" + htmlPowerName + "</td>");
                    htmltable.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    htmltable.AppendLine("				<table>");
                    htmltable.AppendLine("					<tr>");
                    // The status icon is select_ok with the audit-ok title for stored delclass 0,
                    // and select_no for any other value.
                    if (df.delclass == 0)
                    {
                        htmltable.AppendLine("						<td><span class=\"select_ok\" title=\"" + GetText("grouplist_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        htmltable.AppendLine("						<td><span class=\"select_no\" title=\"" + GetText("grouplist_audit_no") + "\"></span></td>");
                    }
                    htmltable.AppendLine("					</tr>");
                    htmltable.AppendLine("				</table>");
                    htmltable.AppendLine("			</td>");
                    htmltable.AppendLine("			<td width=\"10%\" id=\"infotype\">");

                    // Without system/groupedit this cell is left empty.
                    if (bllAdmin.powercheck("system", "groupedit"))
                    {
                        htmltable.AppendLine("				<table>");
                        htmltable.AppendLine("					<tr>");
                        htmltable.AppendLine("						<td>");
                        //只有待审核权限组才可以编辑
                        if (df.delclass == 0)
                        {
                            htmltable.AppendLine("							<a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + scriptPowerName + GetText("grouplist_edit_title") + "','User/PowerGroupUpdate.aspx?id=" + df.id + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'group" + df.id + "',self.frameElement.getAttribute('name'));\" id=\"group" + df.id + "\" href=\"#body\" title=\"" + GetText("grouplist_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a>");

                        }
                        else
                        {
                            // Groups not stored as 0 show the grouplist_sys_mess text instead of
                            // an edit link.
                            htmltable.AppendLine(GetText("grouplist_sys_mess"));
                        }
                        htmltable.AppendLine("						</td>");
                        htmltable.AppendLine("					</tr>");
                        htmltable.AppendLine("				</table>");
                    }
                    htmltable.AppendLine("			</td>");
                    htmltable.AppendLine("		</tr>");
                    htmltable.AppendLine("	</table>");
                    htmltable.AppendLine("</div>");

                }
            }
            else//空数据显示为零条记录
            {
                // A filter that matches nothing still returns one row, holding the
                // list_nothing_title text.
                htmltable.AppendLine("<div class=\"infolist\">");
                htmltable.AppendLine("<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                htmltable.AppendLine("	<tr>");
                htmltable.AppendLine("	    <td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                htmltable.AppendLine("	</tr>");
                htmltable.AppendLine("</table>");
                htmltable.AppendLine("</div>");
            }

            Response.Write(htmltable);
        }

        private static string JsEncode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
