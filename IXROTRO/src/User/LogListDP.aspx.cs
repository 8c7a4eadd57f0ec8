/*
 * Returns one user's log entries to a list page, either as a count or as HTML rows. Logs are
 * filtered by the logusername query value, or by loguser when logusername is empty. A request with
 * no form fields gets only the count of matching rows. A request with form fields gets one page of
 * rows, highest id first: each row is an infolist div holding a table, and an empty page gets a
 * single "nothing" row.
 */
using System;
using System.Linq;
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
    public class LogListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        int maxperpage = 0;
        int minpageid = 0;
        int page_id = 0;
        string logusername = string.Empty;
        string loguser = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            logusername = GALVATRAPage.GetString("logusername");
            loguser = GALVATRAPage.GetString("loguser");
            if (Page.IsPostBack) return;
            WhereClip where = WhereClip.None;
            // With logusername set, only that user's entries match. Otherwise loguser is used,
            // which LogList fills with the viewer's own AdminName.
            if (!string.IsNullOrEmpty(logusername))
            {
                where = logs._.username == logusername;
            }
            else
            {
                where = logs._.username == loguser;
            }
            // Without form fields, only the count is written. Response.End stops the request, so
            // no row HTML follows the number.
            if (Request.Form.Count == 0)
            {
                Response.Write(DbSession.Default.Count<logs>(where));
                Response.End();
            }
            System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
            SourceList<logs> modelLogs = new SourceList<logs>();
            maxperpage = UrlOper.GetInt("MaxPerPage", 0);
            minpageid = UrlOper.GetInt("MinPageid", 0);
            page_id = UrlOper.GetInt("page_id", 0);
            // page_id is zero-based and ToList takes page_id + 1. So page_id=0 with MaxPerPage=20
            // returns the 20 matching entries with the highest ids.
            modelLogs = DbSession.Default.From<logs>()
                .Where(where)
                .OrderBy(logs._.id.Desc)
                .GetPage(maxperpage)
                .ToList(page_id + 1);
            if (modelLogs.Count > 0)
            {
                foreach (logs modelLog in modelLogs)
                {
                    // Stored text fields are HTML-encoded before output; id and addtime are
                    // written as they are.
                    StrBuilder.AppendLine("<div class=\"infolist\" title=\"" + HttpUtility.HtmlEncode(modelLog.username) + "\">");
                    StrBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    StrBuilder.AppendLine("		<tr>");
                    StrBuilder.AppendLine("			<td width=\"10%\">" + modelLog.id + "</td>");
                    StrBuilder.AppendLine("			<td width=\"20%\">" + HttpUtility.HtmlEncode(modelLog.username) + "</td>");
                    StrBuilder.AppendLine("			<td width=\"10%\" class=\"colorgorning2\">" + modelLog.addtime + "</td>");
                    StrBuilder.AppendLine("			<td width=\"10%\" class=\"colorgorning2\">" + HttpUtility.HtmlEncode(modelLog.onlineip) + "</td>");
                    StrBuilder.AppendLine("			<td width=\"10%\">" + HttpUtility.HtmlEncode(modelLog.actions) + "</td>");
                    // Remarks are shortened by CutStrByte with a limit of 30 before encoding, so a
                    // long remark shows only its start.
                    StrBuilder.AppendLine("			<td width=\"40%\" id=\"left\" class=\"padding-left5\">" + HttpUtility.HtmlEncode(StringHelper.CutStrByte(modelLog.remarks, 30)) + "</td>");
                    StrBuilder.AppendLine("		</tr>");
                    StrBuilder.AppendLine("	</table>");
                    StrBuilder.AppendLine("</div>");
                }
            }
            else
            {
                StrBuilder.AppendLine("<div class=\"infolist\">");
                StrBuilder.AppendLine("	<table>");
                StrBuilder.AppendLine("		<tr>");
                StrBuilder.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                StrBuilder.AppendLine("		</tr>");
                StrBuilder.AppendLine("	</table>");
                StrBuilder.AppendLine("</div>");
            }
            Response.Write(StrBuilder);
        }
    }
}
