/*
 * Renders one page of ad slot types for the current language as HTML rows, or returns only their
 * count. Page_Load builds a filter from the language and the isclass query value, then counts the
 * matching rows. If no form fields were posted, it writes that count and stops. Otherwise it reads
 * the sort key, sort direction, page size and page index from the request and loads that page. It
 * then appends one div per type with a checkbox, id, name, size and status icon, plus view and
 * edit links that call parent.onbotton when the admin has the edit right.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;

using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    /// AdvertTypeListDP广告类型数据
    /// </summary>
    public class AdvertTypeListDP : AdminPage
    {
        /// <summary>
        /// Used on every row to check the edit right that gates the double-click handler and the
        /// action links.
        /// </summary>
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// The default ordering is "atid desc"; both fields are replaced only when the request
        /// supplies a valid pair.
        /// </summary>
        private string limitkey = "atid";
        private string limitclass = "desc";
        /// <summary>
        /// Page size and zero-based page index; both stay 0 unless MaxPerPage and page_id are in
        /// the query.
        /// </summary>
        private int maxperpage = 0;
        private int page_id = 0;
        /// <summary>
        /// Status filter: 1 keeps rows with isclass 1, 2 keeps rows with isclass 0, and any other
        /// value adds no status condition.
        /// </summary>
        private int isclass = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks produce no output; rows are written only on the first request.
            if (Page.IsPostBack == true)
            {
                return;
            }

            isclass = UrlOper.GetInt("isclass", isclass);

            // Every query is limited to GALVATRACommon.Lng, so types of other languages are never
            // counted or listed.
            WhereClip wc = advert_type._.lng == GALVATRACommon.Lng;

            switch (isclass)
            {
                case 1:
                    wc = wc && advert_type._.isclass == 1;
                    break;
                case 2:
                    wc = wc && advert_type._.isclass == 0;
                    break;
            }

            //统计数量
            int counts = DbSession.Default.Count<advert_type>(wc);

            // A request with no posted form fields gets only the total as plain text, and
            // Response.End stops the page there so no rows are rendered.
            if (Request.Form.Count == 0)
            {
                Response.Write(counts);
                Response.End();
            }

            StringBuilder builder = new StringBuilder();

            if (counts > 0)
            {
                // Both limitkey and limitclass must be present; if only one is given, the default
                // ordering stays.
                if (!(ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) || ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))))
                {
                    string requestkey = GALVATRAPage.GetString("limitkey");
                    string requestclass = GALVATRAPage.GetString("limitclass");
                    // The key must be letters, digits or underscores and the direction must be asc
                    // or desc in any case, because both are joined into the ORDER BY text. For
                    // example, limitkey=width with limitclass=ASC gives "width ASC", while a key
                    // of "atid desc" fails the pattern and keeps the default.
                    if (Regex.IsMatch(requestkey, "^\\w+$") && (string.Equals(requestclass, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(requestclass, "desc", StringComparison.OrdinalIgnoreCase)))
                    {
                        limitkey = requestkey;
                        limitclass = requestclass;
                    }
                }

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);

                // page_id is shifted by one for ToList, so page_id 0 loads the first page of
                // maxperpage rows.
                SourceList<advert_type> PageTakeList = DbSession.Default.From<advert_type>().Where(wc).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);

                //ID最大的先输出
                foreach (advert_type modelAlbum in PageTakeList)
                {
                    // The name is encoded for two contexts: HTML-encoded for cell text and the
                    // title attribute, and JavaScript-string-encoded then attribute-encoded for
                    // the quoted onbotton arguments, since the browser decodes the attribute
                    // before the script runs.
                    string typename = HttpUtility.HtmlEncode(modelAlbum.adtypename);
                    string typenamescript = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(modelAlbum.adtypename));

                    //设置修改的单击事件
                    string clickevent = string.Empty;
                    // Without the edit right the row gets no double-click handler, so clickevent
                    // stays empty.
                    if (bllAdmin.powercheck(AdminPage.GetText("powerclass_communicate"), AdminPage.GetText("adverttype_edit")) == true)
                    {
                        // Math.random() in freshid makes each opened URL differ, and iframename
                        // passes this frame's name to the edit page. The tab id, articleeditbotton
                        // plus atid, matches the id of the edit link below.
                        clickevent = " ondblClick=\"javascript:parent.onbotton('" + typenamescript + "-" + GetText("setedit_botton") + "','Advert/AdvertTypeUpdate.aspx?atid=" + modelAlbum.atid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + modelAlbum.atid + "',self.frameElement.getAttribute('name'));\"";
                    }

                    //查看板块的图片
                    string clickviewfield = " onclick=\"javascript:parent.onbotton('" + typenamescript + GetText("viewfield_botton") + "','Advert/AdvertList.aspx?loadfun=advertlist&atid=" + modelAlbum.atid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typelist" + modelAlbum.atid + "',self.frameElement.getAttribute('name'));\"";
                    builder.AppendLine("<div class=\"infolist\" title=\"" + typename + "\" onselectstart=\"return false;\"" + clickevent + ">");
                    builder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    builder.AppendLine("		<tr>");
                    // The checkbox value is the atid, and the field name selectinfoid is the one
                    // AdvertTypeSetting reads as a comma-separated id list.
                    builder.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + modelAlbum.atid + "\"></td>");
                    builder.AppendLine("			<td width=\"10%\">" + modelAlbum.atid + "</td>");
                    builder.AppendLine("			<td width=\"30%\">" + typename + "</td>");
                    builder.AppendLine("			<td width=\"25%\">" + modelAlbum.width + " * " + modelAlbum.height + "</td>");

                    builder.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    builder.AppendLine("				<table>");
                    builder.AppendLine("					<tr>");
                    // isclass 1 shows the audit_ok icon; every other value, including 0, shows
                    // audit_no.
                    switch (modelAlbum.isclass)
                    {
                        case 1:
                            builder.AppendLine("						<td><span class=\"audit_ok\" title=\"" + AdminPage.GetText("article_audit_ok") + "\"></span></td>");
                            break;
                        default:
                            builder.AppendLine("						<td><span class=\"audit_no\" title=\"" + AdminPage.GetText("article_audit_no") + "\"></span></td>");
                            break;
                    }

                    builder.AppendLine("					</tr>");
                    builder.AppendLine("				</table>");
                    builder.AppendLine("			</td>");

                    //操作状态
                    builder.AppendLine("			<td width=\"20%\" id=\"infotype\">");
                    // The view and edit links appear only with the edit right; without it the
                    // action cell stays empty.
                    if (bllAdmin.powercheck(AdminPage.GetText("powerclass_communicate"), AdminPage.GetText("adverttype_edit")) == true)
                    {
                        builder.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        builder.AppendLine("					<tr>");
                        builder.AppendLine("						<td><a class=\"setedit\"" + clickviewfield + " id=\"typelist" + modelAlbum.atid + "\" href=\"#body\" title=\"" + GetText("viewfield_botton") + "\" hidefocus=\"true\">" + GetText("viewfield_botton") + "</a></td>");
                        builder.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + typenamescript + "-" + GetText("setedit_botton") + "','Advert/AdvertTypeUpdate.aspx?atid=" + modelAlbum.atid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + modelAlbum.atid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + modelAlbum.atid + "\" href=\"#body\" title=\"" + typename + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        builder.AppendLine("					</tr>");
                        builder.AppendLine("				</table>");
                    }
                    builder.AppendLine("			</td>");
                    builder.AppendLine("		</tr>");
                    builder.AppendLine("	</table>");
                    builder.AppendLine("</div>");
                }
            }
            else
            {
                // With no matching types, a single row with the list_nothing_title text replaces
                // the list.
                builder.AppendLine("<div class=\"infolist\">");
                builder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                builder.AppendLine("		<tr>");
                builder.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                builder.AppendLine("		</tr>");
                builder.AppendLine("	</table>");
                builder.AppendLine("</div>");
            }
            Response.Write(builder);
        }
    }
}
