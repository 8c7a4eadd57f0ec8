/*
 * Serves the admin user list in two requests. One with no form fields returns just the number of
 * matching admins; one with form fields returns a page of HTML rows. Both requests apply the same
 * filter, built from the isclass, inputclassid and powergroup request values, so the count and the
 * rows agree. Each row shows the account details and the review and status icons. Admins with the
 * manageedit power also get links to the account's log and edit dialog.
 */
using System;
using System.Text;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;
using MySoft.Data;
using RALDENO.Common;
namespace IXROTRO.AdminSoft.User
{
    public class AdminListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
        /// <summary>
        /// Filled from MaxPerPage in the row request; stays 0 if that value is absent.
        /// </summary>
        private int maxperpage = 0;
        /// <summary>
        /// Zero-based page index from page_id; the paging call below is given page_id + 1.
        /// </summary>
        private int page_id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
            {
                return;
            }

            SourceList<admin_member> dt = new MySoft.Data.SourceList<admin_member>();
            // Starts empty and is narrowed by each filter below; with no filters, the count and
            // the pages cover every admin.
            WhereClip where = WhereClip.None;
            //状态搜索
            int isclass = UrlOper.GetInt("isclass", 0);
            // A value of 1 selects isclass = 1, 2 selects isclass = 0, and 0 or any other value
            // adds no condition. In C# == binds tighter than &, so each line ANDs a full
            // comparison onto where.
            switch (isclass)
            {
                case 1:

                where = where & admin_member._.isclass == 1;
                    break;
                case 2:

                where = where & admin_member._.isclass == 0;
                    break;
                default:
                    break;
            }

            //审核搜索

            int inputclassid = UrlOper.GetInt("inputclassid", 0);
            // Same mapping for the review flag inputclassid: 1 matches 1, 2 matches 0, and
            // anything else leaves it out.
            switch (inputclassid)
            {
                case 1:

                    where = where & admin_member._.inputclassid == 1;
                    break;
                case 2:

                    where = where & admin_member._.inputclassid == 0;
                    break;
                default:
                    break;
            }


            //权限组搜索
            int groupselect = UrlOper.GetInt("powergroup", 0);
            // A value of 0 means any group; any other value must equal the account's powergroup
            // exactly.
            if (groupselect != 0)
            {

                where = where & admin_member._.powergroup == groupselect;
            }


            // A request with no form fields gets only the filtered count, and Response.End stops
            // it before paging. The rows come from a later request that carries form data.
            if (Request.Form.Count == 0)
            {
                int picssum = DbSession.Default.Count<admin_member>(where);
                Response.Write(picssum);
                Response.End();
            }

            maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
            this.page_id = UrlOper.GetInt("page_id", this.page_id);
            // Sorted by id ascending so pages do not overlap. page_id 0 asks for page 1; for
            // example, with MaxPerPage 20, page_id 2 returns the 41st to 60th admins.
            dt = DbSession.Default.From<admin_member>().Where(where).OrderBy(admin_member._.id.Asc).GetPage(maxperpage).ToList(page_id + 1);

            StringBuilder sb = new StringBuilder();
            if (dt.Count > 0)
            {
                foreach (admin_member dr in dt)
                {
                    string ondbclick = string.Empty;
                    // Double-click editing is attached only for admins with manageedit; others get
                    // a row with no handler.
                    if (bllAdmin.powercheck("system", "manageedit"))
                    {
                        ondbclick = "ondblClick=\"javascript:parent.onbotton('" + GetText("mangerlist_edit_title") + "','User/AdminUpdate.aspx?id=" + dr.id + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,true);\"";
                    }

                    // The tooltip is the HTML-encoded username and the group name joined by "-".
                    sb.AppendLine("<div class=\"infolist\" title=\"" + Server.HtmlEncode(dr.username) + "-" + bllPowerGroup.GetPowerName(dr.powergroup.Value) + "\" onselectstart=\"return false;\" " + ondbclick + ">");
                    sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sb.AppendLine("\t\t<tr>");
                    sb.AppendLine("\t\t\t<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + dr.id + "\"></td>");
                    sb.AppendLine("\t\t\t<td width=\"6%\">" + dr.id + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"15%\">" + Server.HtmlEncode(dr.username) + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"13%\">" + Server.HtmlEncode(dr.name) + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"10%\">" + bllPowerGroup.GetPowerName(dr.powergroup.Value) + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"14%\">" + dr.intotime + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"5%\">" + dr.hit + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"10%\">" + dr.ipadd + "</td>");
                    sb.AppendLine("\t\t\t<td width=\"7%\" id=\"infotype\">");
                    sb.AppendLine("\t\t\t\t<table>");
                    sb.AppendLine("\t\t\t\t\t<tr>");
                    //审核
                    if (dr.inputclassid == 1 && dr.inputclassid.HasValue)
                    {
                        // Shows class_ok only for a review flag of 1; 0 or null falls to class_no.
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"class_ok\" title=\"" + GetText("inputtype_botton") + ":" + GetText("mangerlist_inputclassid_1") + "\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"class_no\" title=\"" + GetText("inputtype_botton") + ":" + GetText("mangerlist_inputclassid_0") + "\"></span></td>");
                    }

                    //状态
                    if (dr.isclass == 1 && dr.isclass.HasValue)
                    {
                        // Shows audit_ok only for a status of 1; 0 or null falls to audit_no.
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_ok\" title=\"" + GetText("mangerlist_user_type") + "：" + GetText("mangerlist_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_no\" title=\"" + GetText("mangerlist_user_type") + "：" + GetText("mangerlist_audit_no") + "\"></span></td>");
                    }
                    sb.AppendLine("\t\t\t\t\t</tr>");
                    sb.AppendLine("\t\t\t\t</table>");
                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t\t<td width=\"16%\" id=\"infotype\">");

                    // The log and edit links appear only with manageedit, matching the
                    // double-click edit above.
                    if (bllAdmin.powercheck("system", "manageedit"))
                    {
                        sb.AppendLine("\t\t\t\t<table>");
                        sb.AppendLine("\t\t\t\t\t<tr>");
                        // For the logusername query value, the username is URL-encoded and then
                        // put through JsAttrEncode for the script string and the attribute; in the
                        // dialog title it is only JavaScript- and HTML-encoded. Each admin's id
                        // goes into the dialog key and element id, so every account opens its own
                        // log dialog.
                        sb.AppendLine("\t\t\t\t\t\t<td><a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + JsAttrEncode(dr.username) + GetText("mangerlist_set_loglist") + "','User/LogList.aspx?loadfun=loglist&logusername=" + JsAttrEncode(Server.UrlEncode(dr.username)) + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'managerloglist" + dr.id + "',self.frameElement.getAttribute('name'));\" id=\"managerloglist" + dr.id + "\" href=\"#body\" title=\"" + GetText("mangerlist_set_loglist") + "\" hidefocus=\"true\">" + GetText("mangerlist_set_loglist") + "</a></td>");
                        sb.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("mangerlist_edit_title") + "','User/AdminUpdate.aspx?id=" + dr.id + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,true);\" href=\"#body\" title=\"" + GetText("mangerlist_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        sb.AppendLine("\t\t\t\t\t</tr>");
                        sb.AppendLine("\t\t\t\t</table>");
                    }

                    sb.AppendLine("\t\t\t</td>");
                    sb.AppendLine("\t\t</tr>");
                    sb.AppendLine("\t</table>");
                    sb.AppendLine("</div>");
                }
            }
            else
            {
                // Shown when the requested page holds no admins.
                sb.AppendLine("<div class=\"infolist\">");
                sb.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("\t\t<tr>");
                sb.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sb.AppendLine("\t\t</tr>");
                sb.AppendLine("\t</table>");
                sb.AppendLine("</div>");
            }

            Response.Write(sb);
            // Ends the response so none of the page's own markup follows the fragment.
            Response.End();
        }

        /// <summary>
        /// JavaScript-encodes first and HTML-encodes second, because the browser decodes the
        /// attribute before it runs the script; a quote in the name therefore stays escaped inside
        /// the script string.
        /// </summary>
        private string JsAttrEncode(string s)
        {
            return Server.HtmlEncode(System.Web.HttpUtility.JavaScriptStringEncode(s));
        }
    }
}
