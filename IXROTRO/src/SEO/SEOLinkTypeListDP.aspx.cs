/*
 * Serves the keyword-link-type list in the same way as the keyword-link list. A request with no
 * form fields gets only the count of keylink_type rows for mid and tid, and a request with form
 * fields gets one page of rows as HTML. Sorting, paging and edit links follow the same rules, with
 * ktid as the default key and marketing/keylinktypeedit as the edit permission.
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
    public class SEOLinkTypeListDP : AdminPage
    {
		GALVATRAAdmin bllAdmin = new GALVATRAAdmin();	
		GALVATRAKeyLinkType bllKeyLinkType = new GALVATRAKeyLinkType();
		
		string limitkey = "ktid";
		string limitclass = "desc";
		int maxperpage = 0;
		int page_id = 0;
		int mid = 0;
		int tid = 0;
		int isclass = 0;
		
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks produce no output.
            if (this.Page.IsPostBack) return ;
			mid = UrlOper.GetInt("mid");
			tid = UrlOper.GetInt("tid");
			isclass = UrlOper.GetInt("isclass");
			WhereClip wc = WhereClip.None;
			// Only mid and tid filter here, and a value of 0 or less adds no condition.
			if (mid > 0)wc &= keylink_type._.mid == mid;
			if (tid > 0)wc &= keylink_type._.tid == tid;
			int RecordInt = DbSession.Default.Count<keylink_type>(wc);
			// Without form fields the reply is only the count, and Response.End stops further
			// processing.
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
					// A sort key that is not a plain identifier falls back to ktid, and any
					// direction other than asc, in any letter case, becomes desc.
					if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$")) limitkey = "ktid";
					if (limitclass.ToLower() != "asc") limitclass = "desc";
				}
				maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
				page_id = UrlOper.GetInt("page_id", page_id);
				// page_id is passed on plus one, so a page_id of 0 requests the first page of
				// maxperpage rows.
				SourceList<keylink_type> list = DbSession.Default.From<keylink_type>().Where(wc).OrderBy(new OrderByClip(string.Format("{0} {1}", limitkey, limitclass))).GetPage(maxperpage).ToList(page_id + 1);
				foreach (keylink_type model in list)
				{
				    string roll = String.Empty;
					// Holders of marketing/keylinktypeedit get a double-click handler that opens
					// SEOLinkTypeUpdate.aspx for this ktid.
					if (bllAdmin.powercheck("marketing", "keylinktypeedit")){
					    roll = " ondblClick=\"javascript:parent.onbotton('" + JsText(model.keytypename) + GetText("seomanage_edit_title") + "','SEO/SEOLinkTypeUpdate.aspx?id=" + model.ktid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'keylinktype" + model.ktid + "',self.frameElement.getAttribute('name'));\"";
					}
					// The tooltip joins the type name and the full keyword list with a dash and
					// HTML-encodes the whole string.
					strList.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlEncode(model.keytypename + "-" + model.keyworklist)+"\"" + roll + ">");
					strList.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
					strList.AppendLine("		<tr>");
					// The checkbox value is the ktid that delkeytype in SEOLinkTypeSetting reads
					// back as selectinfoid.
					strList.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + (model.ktid) + "\"></td>");
					strList.AppendLine("			<td width=\"10%\">" + (model.ktid) + "</td>");
					strList.AppendLine("			<td width=\"10%\">" + (model.lng) + "</td>");
					strList.AppendLine("			<td width=\"25%\">" + HttpUtility.HtmlEncode(model.keytypename) + "</td>");
					// The keyword list is shortened by CutTitle with a limit of 50, then
					// HTML-encoded.
					strList.AppendLine("			<td width=\"40%\">" + HttpUtility.HtmlEncode(StringHelper.CutTitle(model.keyworklist,50)) + "</td>");
					strList.AppendLine("			<td width=\"10%\" id=\"infotype\">");
					if (bllAdmin.powercheck("marketing", "keylinktypeedit"))
					{
						strList.AppendLine("				<table>");
						strList.AppendLine("					<tr>");
						// Unlike the keyword-link list, this edit link uses the same URL as the
						// double-click handler, passing false where the handler passes true.
						strList.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + JsText(model.keytypename) + GetText("seomanage_edit_title") + "','SEO/SEOLinkTypeUpdate.aspx?id=" + (model.ktid) + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'keylinktype" + model.ktid + "',self.frameElement.getAttribute('name'));\" id=\"keylinktype" + (model.ktid) + "\" href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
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
				// Zero matches give one row with the list_nothing_title text.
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
