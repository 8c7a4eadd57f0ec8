/*
 * Serves the keyword-link list as an HTML fragment in two steps. A request with no form fields
 * gets only the number of keylink rows that match the mid, tid, islink and istop filters. A
 * request with form fields gets one page of those rows as HTML, sorted by limitkey and limitclass
 * and paged by MaxPerPage and page_id. Each row carries a checkbox, a hidden id and a sort-order
 * box, and their field names are the ones the actions in SEOLinkSetting read back.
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
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
    public class SEOLinkListDP : AdminPage
    {
		GALVATRAAdmin bllAdmin = new GALVATRAAdmin();		
		GALVATRAKeyLinkType bllKeyLinkType = new GALVATRAKeyLinkType();
		
		/// <summary>
		/// The default sort is "kid desc". Both values are replaced only when the request supplies
		/// a non-empty limitkey and a non-empty limitclass.
		/// </summary>
		string limitkey = "kid";
		string limitclass = "desc";
		int maxperpage = 0;
		int page_id = 0;
		int mid = 0;
		int tid = 0;
		int isclass = 0;
		int islink = 0;
		int istop = 0;
		
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks produce no output.
            if (this.Page.IsPostBack) return ;
			mid = UrlOper.GetInt("mid");
			tid = UrlOper.GetInt("tid");
			isclass = UrlOper.GetInt("isclass");
			islink = UrlOper.GetInt("islink");
			istop = UrlOper.GetInt("istop");
			WhereClip wc = WhereClip.None;
			if (mid > 0)wc &= keylink._.mid == mid;
			if (tid > 0)wc &= keylink._.tid == tid;
			// An islink of 1 keeps linked rows, 2 keeps rows whose islink is 0, and any other
			// value adds no condition; istop below works the same way.
			switch (islink)
			{
                case 1:
					wc &= keylink._.islink == 1;
					break;
                case 2:
					wc &= keylink._.islink == 0;
					break;
			}
			switch (istop)
			{
                case 1:
					wc &= keylink._.istop == 1;
					break;
                case 2:
					wc &= keylink._.istop == 0;
					break;
			}
			// The count uses the same filter as the page query, so the count reply and the rows it
			// pages over agree.
			int RecordInt = DbSession.Default.Count<keylink>(wc);
			// With no form fields the reply is just the number, such as "42", and Response.End
			// stops the request so nothing below runs.
			if (Request.Form.Count == 0)
			{
				Response.Write(RecordInt);
				Response.End();
			}
			StringBuilder strList =new StringBuilder();
			if (RecordInt > 0)
			{
				if (!GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() && !GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty())
				{
					limitkey = GALVATRAPage.GetString("limitkey");
					limitclass = GALVATRAPage.GetString("limitclass");
					// The column name goes straight into the ORDER BY text, so it must look like
					// an identifier or it falls back to kid. The direction is compared in lower
					// case, so "ASC" is kept as "ASC" while "up" becomes "desc".
					if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$")) limitkey = "kid";
					if (limitclass.ToLower() != "asc") limitclass = "desc";
				}
				maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
				page_id = UrlOper.GetInt("page_id", page_id);
				// page_id is passed on plus one, so a page_id of 0 asks ToList for page 1 of
				// maxperpage rows.
				SourceList<keylink> list = DbSession.Default.From<keylink>().Where(wc).OrderBy(new OrderByClip(string.Format("{0} {1}", limitkey, limitclass))).GetPage(maxperpage).ToList(page_id + 1);
				foreach (keylink model in list)
				{
				    string roll = String.Empty;
					// Only admins with the marketing/keylinkedit permission get the double-click
					// handler, which opens SEOLinkUpdate.aspx for this kid through the parent
					// frame.
					if (bllAdmin.powercheck("marketing", "keylinkedit")){
					    roll = " ondblClick=\"javascript:parent.onbotton('" + JsText(model.keywordname) + GetText("seomanage_edit_title") + "','SEO/SEOLinkUpdate.aspx?id=" + model.kid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'keylink" + model.kid + "',self.frameElement.getAttribute('name'));\"";
					}
					strList.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlEncode(model.keywordname)+"\"" + roll + ">");
					strList.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
					strList.AppendLine("		<tr>");
					// The selectinfoid checkboxes feed the setting and delkey actions. The hidden
					// infoid and the pid box are posted in matching row order for keysort.
					strList.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + (model.kid) + "\"></td>");
					strList.AppendLine("			<td width=\"10%\">");
					strList.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + (model.kid) + "\">");
					// The pid box empties itself when clicked while it still holds the stored
					// value, and restores that value if left blank, so an untouched box posts the
					// stored value.
					strList.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + (model.pid) + "\" class=\"infoInput\" onclick=\"if(this.value=='" + (model.pid) + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + (model.pid) + "';}\">");
					strList.AppendLine("			</td>");
					strList.AppendLine("			<td width=\"10%\">" + (model.kid) + "</td>");
					strList.AppendLine("			<td width=\"30%\">" + HttpUtility.HtmlEncode(model.keywordname) + "</td>");
					strList.AppendLine("			<td width=\"15%\">" + (model.hit) + "</td>");
					// An islink or istop of 1 shows the "ok" text, and any other value shows the
					// "no" text.
					if (model.islink == 1)
					{
						strList.AppendLine("			<td width=\"10%\">" + (GetText("seomanage_islink_ok")) + "</td>");
					}
					else
					{
						strList.AppendLine("			<td width=\"10%\">" + (GetText("seomanage_islink_no")) + "</td>");
					}
					if (model.istop == 1)
					{
						strList.AppendLine("			<td width=\"10%\">" + (GetText("seomanage_audit_ok")) + "</td>");
					}
					else
					{
						strList.AppendLine("			<td width=\"10%\">" + (GetText("seomanage_audit_no")) + "</td>");
					}
					strList.AppendLine("			<td width=\"10%\" id=\"infotype\">");
					// The edit link opens the same page as the double-click handler, but adds
					// action=keylinkedit to the URL and passes false where the handler passes true
					// to parent.onbotton.
					if (bllAdmin.powercheck("marketing", "keylinkedit"))
					{
						strList.AppendLine("				<table>");
						strList.AppendLine("					<tr>");
						strList.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + JsText(model.keywordname) + GetText("seomanage_edit_title") + "','SEO/SEOLinkUpdate.aspx?action=keylinkedit&id=" + (model.kid) + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'keylink" + model.kid + "',self.frameElement.getAttribute('name'));\" id=\"keylink" + (model.kid) + "\" href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
						strList.AppendLine("					</tr>");
						strList.AppendLine("				</table>");
					}
					strList.AppendLine("			</td>");
					strList.AppendLine("		</tr>");
					strList.AppendLine("	</table>");
					strList.AppendLine("</div>");
				}
			}
			else
			{
				// With zero matches, a single row shows the list_nothing_title text.
				strList.AppendLine("<div class=\"infolist\">");
				strList.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
				strList.AppendLine("		<tr>");
				strList.AppendLine("			<td align=\"center\">"+(GetText("list_nothing_title"))+"</td>");
				strList.AppendLine("		</tr>");
				strList.AppendLine("	</table>");
				strList.AppendLine("</div>");
			}
			Response.Write(strList);

        }

		private static string JsText(string value)
		{
			if (string.IsNullOrEmpty(value)) return string.Empty;
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				if (char.IsLetterOrDigit(c) || c == ' ') sb.Append(c);
				else sb.AppendFormat("\\u{0:x4}", (int)c);
			}
			return sb.ToString();
		}
    }
}
