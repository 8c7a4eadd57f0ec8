/*
 * Serves the enquiry list in two kinds of response after a login check. It turns the query's
 * status, region and key/value filters into one WhereClip and counts the matching enquiries. A
 * request with no form fields gets just that count as text, while one with form fields gets a page
 * of rows as HTML, sorted by a checked column and direction. View, edit and double-click actions
 * appear only for admins who pass the order/enquiryedit power check, and edit only for status 0.
 */
using System;
using System.Web;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Enquiry
{
    public class EnquiryListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Default sort is eid descending; both values are replaced only when the request supplies
        /// a valid limitkey and limitclass together.
        /// </summary>
        private string limitkey = "eid";
        private string limitclass = "desc";
        int maxperpage = 0;
        int page_id = 0;
        int isclass = 0;
        int country = 0;
        int province = 0;
        int city = 0;
        int district = 0;
        string keyname = string.Empty;
        string serchekey = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            isclass = UrlOper.GetInt("isclass", isclass);
            country = UrlOper.GetInt("country", country);
            province = UrlOper.GetInt("province", province);
            city = UrlOper.GetInt("city", city);
            district = UrlOper.GetInt("district", district);
            keyname = GALVATRAPage.GetString("keyname");
            serchekey = GALVATRAPage.GetString("serchekey");

            // Filters are ANDed onto WhereClip.None, so with no filter set the count and the page
            // cover every enquiry.
            WhereClip wc = WhereClip.None;
            // The query's isclass is one above the stored value: 1 selects stored 0, 2 selects 1,
            // 3 selects 2, and 0 or any other number adds no status filter.
            switch (isclass)
            {
                case 1: wc = wc && GALVATRA.Model.enquiry._.isclass == 0; break;
                case 2: wc = wc && GALVATRA.Model.enquiry._.isclass == 1; break;
                case 3: wc = wc && GALVATRA.Model.enquiry._.isclass == 2; break;
            }
           
            // Region filters apply only for positive ids, so 0 or a negative value leaves that
            // level open.
            if (country > 0) { wc = wc && GALVATRA.Model.enquiry._.country == country ; }
            if (province > 0) { wc = wc && GALVATRA.Model.enquiry._.province == province ; }
            if (city > 0) { wc = wc && GALVATRA.Model.enquiry._.city == city ; }
            if (district > 0) { wc = wc && GALVATRA.Model.enquiry._.district == district ; }
            // A key search needs a non-empty serchekey and a keyname shaped like an identifier,
            // e.g. keyname linkman with serchekey abc adds linkman = abc, while a keyname
            // containing a space adds nothing.
            if (!ExpandUtility.StrIsNullOrEmpty(serchekey) && IsColumnName(keyname)) { wc = wc && new Field(keyname) == serchekey; }

            int totalcount = DbSession.Default.Count<GALVATRA.Model.enquiry>(wc);
            // A request without form fields is the count probe: it writes only the total, such as
            // 37, and ends the response before any row is built.
            if (Request.Form.Count == 0)
            {
                Response.Write(totalcount);
                Response.End();
                return;
            }
            StringBuilder st = new StringBuilder();
            if (totalcount > 0)
            {
                // Both sort values must be present and pass their checks, e.g. addtime with ASC is
                // taken, but addtime with up keeps eid desc.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                    && IsColumnName(GALVATRAPage.GetString("limitkey")) && IsSortOrder(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);
                
                // OrderByClip gets the checked text such as eid desc, and ToList takes a one-based
                // page number, so page_id 0 fetches the first page of maxperpage rows.
                SourceList<GALVATRA.Model.enquiry> mylst = DbSession.Default.From<GALVATRA.Model.enquiry>().Where(wc).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);
                
                foreach (GALVATRA.Model.enquiry myo in mylst)
                {
                    string clickitem = string.Empty;
                    // Double-click opens the read view in the parent frame with the same call as
                    // the view link but passing true; the enquiry number goes through JsAttr
                    // because it sits in a JavaScript string inside an HTML attribute.
                    if (bllAdmin.powercheck("order", "enquiryedit")) { clickitem = " ondblClick=\"javascript:parent.onbotton('" + GetText("enquirymain_text_read_botton_title") + JsAttr(myo.enquirysn) + "','Enquiry/EnquiryRead.aspx?action=enquiryedit&eid=" + myo.eid + "&type=read&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'enquiryread" + myo.eid + "',self.frameElement.getAttribute('name'));\""; }
                    st.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlEncode(myo.enquirysn) + " - " + HttpUtility.HtmlEncode(myo.linkman) + "\"" + clickitem + ">");
                    st.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    st.AppendLine("		<tr>");
                    // The checkbox carries the eid and shares the name selectinfoid with the value
                    // EnquirySetting reads for deletion.
                    st.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + myo.eid + "\"></td>");
                    st.AppendLine("			<td width=\"10%\">" + myo.eid + "</td>");
                    st.AppendLine("			<td width=\"20%\">" + HttpUtility.HtmlEncode(myo.enquirysn) + "</td>");
                    st.AppendLine("			<td width=\"15%\">" + HttpUtility.HtmlEncode(myo.linkman) + "</td>");
                    // Userid 0 gets one label, and any other value gets a second label in bold.
                    if (myo.userid == 0) 
                    {
                        st.AppendLine("			<td width=\"10%\">" + GetText("enquirymain_text_userid0") + "</td>");
                    }
                    else  
                    {
                        st.AppendLine("			<td width=\"10%\"><B>" + GetText("enquirymain_text_userid1") + "</B></td>");
                    }
                    st.AppendLine("			<td width=\"17%\">" + myo.addtime + "</td>");
                    st.AppendLine("			<td width=\"10%\">");
                    // Stored status 0 shows bold, 1 green and 2 red; any other value leaves the
                    // cell empty.
                    if (myo.isclass == 0) { st.AppendLine("				<B>" + GetText("enquirymain_text_isclass1") + "</B>");}
                    else if (myo.isclass == 1) { st.AppendLine("				<span style=\"color:#4FA621\"><b>" + GetText("enquirymain_text_isclass2") + "</b></span>");}
                    else if (myo.isclass == 2) { st.AppendLine("				<span style=\"color:#E5432A\">" + GetText("enquirymain_text_isclass3") + "</span>");}
                    st.AppendLine("			</td>");
                    st.AppendLine("			<td width=\"13%\" id=\"infotype\">");
                    st.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    st.AppendLine("					<tr>");
                    if (bllAdmin.powercheck("order", "enquiryedit"))
                    {
                        st.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("enquirymain_text_read_botton_title") + JsAttr(myo.enquirysn) + "','Enquiry/EnquiryRead.aspx?action=enquiryedit&eid=" + myo.eid + "&type=read&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'enquiryread" + myo.eid + "',self.frameElement.getAttribute('name'));\" id=\"enquiryread" + myo.eid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlEncode(myo.enquirysn) + GetText("viewfield_botton") + "\" hidefocus=\"true\">" + GetText("viewfield_botton") + "</a></td>");
                    }

                    // The edit link appears only for status 0, so enquiries with status 1 or 2
                    // offer the view link alone.
                    if (bllAdmin.powercheck("order", "enquiryedit") && myo.isclass == 0)
                    {
                        st.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("enquirymain_edit_log") + JsAttr(myo.enquirysn) + "','Enquiry/EnquiryEdit.aspx?action=enquiryedit&eid=" + myo.eid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'enquiryedit" + myo.eid + "',self.frameElement.getAttribute('name'));\" id=\"enquiryedit" + myo.eid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlEncode(myo.enquirysn) + GetText("enquirymain_edit_log") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                    }
                    st.AppendLine("					</tr>");
                    st.AppendLine("				</table>");
                    st.AppendLine("			</td>");
                    st.AppendLine("		</tr>");
                    st.AppendLine("	</table>");
                    st.AppendLine("</div>");
                }
            }
            else
            {
                st.AppendLine("<div class=\"infolist\">");
                st.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                st.AppendLine("		<tr>");
                st.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                st.AppendLine("		</tr>");
                st.AppendLine("	</table>");
                st.AppendLine("</div>");
            }
            
            Response.Write(st);
        }

        /// <summary>
        /// Accepts only a letter or underscore followed by letters, digits or underscores, e.g. eid
        /// or add_time pass while 1eid, eid desc or an empty string fail.
        /// </summary>
        private static bool IsColumnName(string name)
        {
            return !ExpandUtility.StrIsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// JavaScript-escapes first, then attribute-encodes, matching the nesting of a quoted
        /// script string inside a double-quoted attribute; the browser undoes the attribute
        /// encoding and the script sees the escaped string.
        /// </summary>
        private static string JsAttr(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
        }

        /// <summary>
        /// Accepts asc or desc in any letter case, e.g. DESC passes and descending fails.
        /// </summary>
        private static bool IsSortOrder(string order)
        {
            return string.Equals(order, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(order, "desc", StringComparison.OrdinalIgnoreCase);
        }
    }
}
