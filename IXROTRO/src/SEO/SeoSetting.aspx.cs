/*
 * Answers script requests chosen by the "Action" query value. Each handled action writes a
 * fragment and ends the response, so the page's own markup is not sent. "sctypelist" returns
 * category options for a model. "seolinklist" and "seolinktypelist" build the same kind of filter
 * from query values, then return either just the matching count or one page of rows as HTML,
 * depending on whether form fields were posted. Any other action, and any postback, leaves the
 * page to render normally.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;

namespace IXROTRO.AdminSoft.SEO
{
    public class SeoSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private string Action = string.Empty;
        private GALVATRA.Web.GALVATRATypeList bllTypeList = new GALVATRA.Web.GALVATRATypeList();
        /// <summary>
        /// Model filter from "mid". A value of 0 or less adds no model condition to either list,
        /// and 0 is also passed as the model to GetList in "sctypelist".
        /// </summary>
        private int mid = 0;
        /// <summary>
        /// Title for the leading value-0 option in "sctypelist". It is HTML-encoded when written.
        /// </summary>
        private string optiontitle = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();//判断管理是否登录
            if (this.Page.IsPostBack) return ;
            mid = UrlOper.GetInt("mid", 0);
            Action = GALVATRAPage.GetString("Action");
            optiontitle = GALVATRAPage.GetString("optiontitle");
            switch (Action)
            {
                case "sctypelist":
                    StringBuilder sbsctypelist = new StringBuilder();
                    // The first option always has value 0 and the caller's title, so it comes
                    // before every category.
                    sbsctypelist.Append("<option value=\"0\">" + System.Web.HttpUtility.HtmlEncode(optiontitle) + "</option>");
                    var dtsctypelist = bllTypeList.GetList(mid, (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
                    for (int i = 0; i < dtsctypelist.Rows.Count; i++)
                    {
                        var dr = dtsctypelist.Rows[i];
                        // Class and typename are joined with no separator, as in the selection
                        // dialog.
                        sbsctypelist.Append("<option value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
                    }
                    Response.Write(sbsctypelist);
                    // Response.End ends the request here, so only the option fragment reaches the
                    // client.
                    Response.End();
                    break;
                case "seolinklist":
                    StringBuilder sbseolinklist = new StringBuilder();
                    // The header row's checkbox calls select_ok with the form and field names that
                    // the page script expects.
                    sbseolinklist.AppendLine("<div id=\"listitle\" class=\"listitle2\">");
                    sbseolinklist.AppendLine("<table border=\"0\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sbseolinklist.AppendLine("	<tr>");
                    sbseolinklist.AppendLine("		<td width=\"10%\"><input type=\"checkbox\" name=\"check_all\" id=\"check_all\" value=\"1\" onClick=\"select_ok('selectform','selectall','check_all');\"/></td>");
                    sbseolinklist.AppendLine("		<td width=\"15%\">" + GetText("seomanage_text_kid") + "</td>");
                    sbseolinklist.AppendLine("		<td>" + GetText("seomanage_text_keywordname") + "</td>");
                    sbseolinklist.AppendLine("	</tr>");
                    sbseolinklist.AppendLine("</table>");
                    sbseolinklist.AppendLine("</div>");

                    // The filter starts with no condition, and each present query value is ANDed
                    // onto it.
                    var searchksql = WhereClip.None;
                    string lng = GALVATRAPage.GetString("lng");
                    // "tid" is the root category. GetChildStr returns a comma-separated id string,
                    // which is split into ints for an IN condition. Records match when their tid
                    // is in that list.
                    int iuid = UrlOper.GetInt("tid", 0);
                    int isclass = UrlOper.GetInt("isclass", 0);
                    string listtype = GALVATRAPage.GetString("listtype");
                    string serchekey = GALVATRAPage.GetString("serchekey");
                    int MinPageid = UrlOper.GetInt("MinPageid", 0);
                    int page_id = UrlOper.GetInt("page_id", 0);
                    int MaxPerPage = UrlOper.GetInt("MaxPerPage", 0);
                    if (mid > 0)
                    {
                        searchksql = searchksql & (keylink._.mid == mid);
                    }
                    if (iuid > 0)
                    {
                        searchksql = searchksql & keylink._.tid.In(StringArray.SplitInt(bllTypeList.GetChildStr(iuid, true), ","));
                    }
                    // The keyword search adds a Contains condition on keywordname only when the
                    // search text is non-empty.
                    if (!ExpandUtility.StrIsNullOrEmpty(serchekey))
                    {
                        searchksql = searchksql & keylink._.keywordname.Contains(serchekey);
                    }
                    // The language condition is always added, using whatever "lng" value arrived.
                    searchksql = searchksql & (keylink._.lng == lng);
                    // Only the exact Yes value selects class records. Every other isclass value,
                    // including an absent one read as 0, filters on No.
                    if (isclass == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes)
                    {
                        searchksql = searchksql & (keylink._.isclass == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
                    }
                    else
                    {
                        searchksql = searchksql & (keylink._.isclass == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.No);
                    }
                    // The count uses the same filter as the page query, so the total and the pages
                    // agree.
                    int total = MySoft.Data.DbSession.Default.Count<keylink>(searchksql);
                    // The request is a two-step exchange. A call with no form fields gets only the
                    // total (for example, 37 matches writes "37") and ends there. A call with any
                    // form field goes on to fetch one page.
                    if (Request.Form.Count == 0)
                    {
                        Response.Write(total);
                        Response.End();
                    }
                    // Rows are sorted by pid ascending, then kid descending. page_id comes in
                    // zero-based and ToList gets page_id + 1, so page_id 0 asks for the first page
                    // of MaxPerPage rows.
                    var list = MySoft.Data.DbSession.Default.From<keylink>().Where(searchksql).OrderBy(keylink._.pid.Asc & keylink._.kid.Desc).GetPage(MaxPerPage).ToList(page_id + 1);
                    if (list.Count > 0)
                    {
                        foreach (keylink dr in list)
                        {
                            // The title joins the keyword and URL with "-". It is
                            // attribute-encoded so quotes in either value stay inside the
                            // attribute.
                            sbseolinklist.AppendLine("<div class=\"infolist\" title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(dr.keywordname + "-" + dr.linkurl) + "\">");
                            sbseolinklist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                            sbseolinklist.AppendLine("		<tr>");
                            // The checkbox value is the encoded keyword name, not kid. Selected
                            // items are therefore identified by keyword text.
                            sbseolinklist.AppendLine("			<td width=\"10%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(dr.keywordname) + "\"></td>");
                            sbseolinklist.AppendLine("			<td width=\"15%\">" + dr.kid + "</td>");
                            sbseolinklist.AppendLine("			<td>" + System.Web.HttpUtility.HtmlEncode(dr.keywordname) + "</td>");
                            sbseolinklist.AppendLine("		</tr>");
                            sbseolinklist.AppendLine("	</table>");
                            sbseolinklist.AppendLine("</div>");
                        }
                    }
                    else
                    {
                        // An empty page gets one localized "nothing" row instead of an empty body.
                        sbseolinklist.AppendLine("<div class=\"infolist\">");
                        sbseolinklist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        sbseolinklist.AppendLine("		<tr>");
                        sbseolinklist.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                        sbseolinklist.AppendLine("		</tr>");
                        sbseolinklist.AppendLine("	</table>");
                        sbseolinklist.AppendLine("</div>");
                    }
                    Response.Write(sbseolinklist);
                    Response.End();
                    break;
                case "seolinktypelist":
                    StringBuilder sbseolinktypelist = new StringBuilder();
                    sbseolinktypelist.AppendLine("<div id=\"listitle\" class=\"listitle2\">");
                    sbseolinktypelist.AppendLine("<table border=\"0\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sbseolinktypelist.AppendLine("	<tr>");
                    sbseolinktypelist.AppendLine("		<td width=\"8%\">" + GetText("seomanage_text_kid") + "</td>");
                    sbseolinktypelist.AppendLine("		<td width=\"42%\">" + GetText("seomanage_add_keyworklist") + "</td>");
                    sbseolinktypelist.AppendLine("		<td width=\"42%\">" + GetText("seomanage_add_description") + "</td>");
                    sbseolinktypelist.AppendLine("		<td width=\"8%\">" + GetText("seomanage_text_set") + "</td>");
                    sbseolinktypelist.AppendLine("	</tr>");
                    sbseolinktypelist.AppendLine("</table>");
                    sbseolinktypelist.AppendLine("</div>");

                    // The same filter pattern as the link list, but on keylink_type, with the
                    // search applied to keytypename.
                    var searchksql2 = WhereClip.None;
                    string lng2 = GALVATRAPage.GetString("lng");
                    int iuid2 = UrlOper.GetInt("tid", 0);
                    int isclass2 = UrlOper.GetInt("isclass", 0);
                    string listtype2 = GALVATRAPage.GetString("listtype");
                    string serchekey2 = GALVATRAPage.GetString("serchekey");
                    int MinPageid2 = UrlOper.GetInt("MinPageid", 0);
                    int page_id2 = UrlOper.GetInt("page_id", 0);
                    int MaxPerPage2 = UrlOper.GetInt("MaxPerPage", 0);
                    if (mid > 0)
                    {
                        searchksql2 = searchksql2 & (keylink_type._.mid == mid);
                    }
                    if (iuid2 > 0)
                    {
                        searchksql2 = searchksql2 & keylink_type._.tid.In(StringArray.SplitInt(bllTypeList.GetChildStr(iuid2, true), ","));
                    }
                    if (!ExpandUtility.StrIsNullOrEmpty(serchekey2))
                    {
                        searchksql2 = searchksql2 & keylink_type._.keytypename.Contains(serchekey2);
                    }
                    searchksql2 = searchksql2 & (keylink_type._.lng == lng2);
                    if (isclass2 == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes)
                    {
                        searchksql2 = searchksql2 & (keylink_type._.isclass == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
                    }
                    else
                    {
                        searchksql2 = searchksql2 & (keylink_type._.isclass == (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.No);
                    }
                    int total2 = MySoft.Data.DbSession.Default.Count<keylink_type>(searchksql2);
                    // The same count-or-page rule: no form fields means only total2 is written.
                    if (Request.Form.Count == 0)
                    {
                        Response.Write(total2);
                        Response.End();
                    }

                    // Link types are ordered only by ktid descending, newest ids first.
                    var list2 = MySoft.Data.DbSession.Default.From<keylink_type>().Where(searchksql2).OrderBy(keylink_type._.ktid.Desc).GetPage(MaxPerPage2).ToList(page_id2 + 1);

                    if (list2.Count > 0)
                    {
                        foreach (keylink_type dr in list2)
                        {
                            sbseolinktypelist.AppendLine("<div class=\"infolist\">");
                            sbseolinktypelist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                            sbseolinktypelist.AppendLine("		<tr>");
                            sbseolinktypelist.AppendLine("			<td width=\"8%\">" + dr.ktid + "</td>");
                            // The cell shows the keyword list cut to 50 by CutStrByte, while the
                            // title attribute holds the full text.
                            sbseolinktypelist.AppendLine("			<td width=\"42%\" title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(dr.keyworklist) + "\">" + System.Web.HttpUtility.HtmlEncode(StringHelper.CutStrByte(dr.keyworklist, 50)) + "</td>");
                            sbseolinktypelist.AppendLine("			<td width=\"42%\" title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(dr.description) + "\">" + System.Web.HttpUtility.HtmlEncode(StringHelper.CutStrByte(dr.description, 50)) + "</td>");
                            sbseolinktypelist.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                            sbseolinktypelist.AppendLine("				<table>");
                            sbseolinktypelist.AppendLine("					<tr>");
                            // Values are first JavaScript-string-encoded, then attribute-encoded,
                            // because they sit in a quoted script string inside an onclick
                            // attribute. The browser undoes the attribute encoding first, and the
                            // script then reads an escaped literal.
                            sbseolinktypelist.AppendLine("						<td><a class=\"setedit\" onclick=\"checkkeydes('"+System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(dr.keyworklist))+"','"+System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(dr.description))+"');\" href=\"#body\" title=\""+GetText("filemanage_view_check")+"\" hidefocus=\"true\">"+GetText("filemanage_view_check")+"</a></td>");
                            sbseolinktypelist.AppendLine("					</tr>");
                            sbseolinktypelist.AppendLine("				</table>");
                            sbseolinktypelist.AppendLine("			</td>");
                            sbseolinktypelist.AppendLine("		</tr>");
                            sbseolinktypelist.AppendLine("	</table>");
                            sbseolinktypelist.AppendLine("</div>");
                        }
                    }
                    else
                    {
                        sbseolinktypelist.AppendLine("<div class=\"infolist\">");
                        sbseolinktypelist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        sbseolinktypelist.AppendLine("		<tr>");
                        sbseolinktypelist.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                        sbseolinktypelist.AppendLine("		</tr>");
                        sbseolinktypelist.AppendLine("	</table>");
                        sbseolinktypelist.AppendLine("</div>");
                    }
                    Response.Write(sbseolinktypelist);
                    Response.End();
                    break;
                // Unknown actions do nothing here, and the page renders its own markup.
                default:
                    break;
            }
        }
    }
}
