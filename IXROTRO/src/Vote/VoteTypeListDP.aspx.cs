/*
 * Produces the vote type list for the admin grid in two steps. A request with no form fields
 * receives only the number of vote types that match the isclass filter and the current language. A
 * request that posts form fields receives the HTML rows for one page of those types, sorted by a
 * checked key and direction. Each row shows the type's flags as ok/no icons and offers drill-down,
 * edit and delete links, each shown only when the admin holds the matching permission. When
 * nothing matches, a single placeholder row is written.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Model;
namespace IXROTRO.AdminSoft.Vote
{
    /// <summary>
    /// 网站调查的分类列表
    /// </summary>
    public partial class VoteTypeListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAVoteTypeList bllVoteTypeList = new GALVATRAVoteTypeList();
        GALVATRA.Model.vote_typelist modelvotetypelist = new GALVATRA.Model.vote_typelist();
        GALVATRA.Web.GALVATRAMemberClass bllMemberClass = new GALVATRA.Web.GALVATRAMemberClass();
        //排序字段
        private string limitkey = "vtid";
        /// <summary>
        /// Together with limitkey this gives the default order "vtid desc", which stays in place
        /// unless the request supplies a valid key and direction pair.
        /// </summary>
        private string limitclass = "desc";
        /// <summary>
        /// Rows per page and zero-based page index; both stay 0 unless the request supplies
        /// MaxPerPage and page_id.
        /// </summary>
        private int maxperpage = 0;
        private int page_id = 0;
        /// <summary>
        /// Status filter from the request: 1 keeps types whose isclass is 1, 2 keeps those whose
        /// isclass is 0, and any other value applies no status filter.
        /// </summary>
        private int isclass = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any count or row is produced.
            bllAdmin.CheckIsLogin();
            if (!this.Page.IsPostBack)
            {
                // Starts with no condition; each clause below is ANDed onto it.
                WhereClip where = WhereClip.None;
                isclass = UrlOper.GetInt("isclass", isclass);
                // A request value of 2 selects stored isclass 0, because a request value of 0
                // already means "no filter".
                switch (isclass)
                {
                    case 1:
                        where &= vote_typelist._.isclass == 1;
                        break;
                    case 2:
                        where &= vote_typelist._.isclass == 0;
                        break;
                    default:
                        break;
                }
                where &= vote_typelist._.lng == GALVATRACommon.Lng;
                // The count uses the same filter as the page query below, including the language
                // condition, so the count matches the rows that get listed.
                int dp_count = DbSession.Default.Count<vote_typelist>(where);
                // With no posted form fields this is the count request: only the number is
                // written, and Response.End stops the page so no rows follow.
                if (Request.Form.Count == 0)
                {
                    Response.Write(dp_count);
                    Response.End();
                }
                StringBuilder strStatus = new StringBuilder();
                // Rows are built only when something matches; otherwise the else branch writes a
                // single placeholder row.
                if (dp_count > 0)
                {
                    // The requested sort is used only as a pair: both values must be present, the
                    // key must be word characters only, and the direction must be asc or desc in
                    // any letter case. For example, limitkey=pid&limitclass=ASC is used, while
                    // limitclass=up leaves both at vtid desc.
                    if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                        && Regex.IsMatch(GALVATRAPage.GetString("limitkey"), "^\\w+$") && Regex.IsMatch(GALVATRAPage.GetString("limitclass"), "^(?i:asc|desc)$"))
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                    //条数
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    //当前页
                    page_id = UrlOper.GetInt("page_id", page_id);
                    // The order clause is built from the key and direction text, and ToList
                    // receives page_id + 1, so page_id=0 asks for page 1 and page_id=2 for page 3.
                    MySoft.Data.SourceList<vote_typelist> dp_list = DbSession.Default.From<vote_typelist>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);
                    foreach (vote_typelist model in dp_list)
                    {
                        string doubleclick = string.Empty;
                        // Double-clicking a row opens the edit tab only for admins with
                        // votetypeedit; for others the attribute is left empty.
                        if (bllAdmin.powercheck("communicate", "votetypeedit"))
                        {
                            doubleclick = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Vote/VoteTypeListUpdate.aspx?vtid=" + model.vtid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'ifrmatlistedit" + model.vtid + "',self.frameElement.getAttribute('name'));\"";
                        }
                        // The type name is attribute-encoded for the title here and HTML-encoded
                        // in its cell below.
                        strStatus.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlAttributeEncode(model.typename) + "\"" + doubleclick + ">");
                        strStatus.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        strStatus.AppendLine("		<tr>");
                        // Each row's checkbox posts its vtid under the name selectinfoid.
                        strStatus.AppendLine("			<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.vtid + "\"></td>");
                        strStatus.AppendLine("			<td width=\"7%\">");
                        strStatus.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.vtid + "\">");
                        // Clicking the pid box clears it when it still shows the stored pid and
                        // otherwise selects its text; on blur an empty box gets the stored pid
                        // back. For a stored pid of 5: click clears the box, leaving it empty
                        // restores 5.
                        strStatus.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + model.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
                        strStatus.AppendLine("			</td>");
                        strStatus.AppendLine("			<td width=\"7%\">" + model.vtid + "</td>");
                        strStatus.AppendLine("			<td width=\"6%\">" + model.lng + "</td>");
                        strStatus.AppendLine("			<td width=\"25%\">" + HttpUtility.HtmlEncode(model.typename) + "</td>");
                        // The stored purview value is shown through GetMemberType rather than as
                        // raw text.
                        strStatus.AppendLine("			<td width=\"8%\">" + bllMemberClass.GetMemberType(model.purview) + "</td>");
                        strStatus.AppendLine("			<td width=\"5%\" id=\"infotype\">");
                        strStatus.AppendLine("				<table>");
                        strStatus.AppendLine("					<tr>");
                        // Each flag below shows its _ok icon only when it equals exactly 1; any
                        // other value, not just 0, shows the _no icon.
                        if (model.ismenu == 1)
                        {
                            strStatus.AppendLine("						<td><span class=\"select_ok\"></span></td>");
                        }
                        else
                        {
                            strStatus.AppendLine("						<td><span class=\"select_no\"></span></td>");
                        }
                        strStatus.AppendLine("					</tr>");
                        strStatus.AppendLine("				</table>");
                        strStatus.AppendLine("			</td>");
                        strStatus.AppendLine("			<td width=\"6%\" id=\"infotype\">");
                        strStatus.AppendLine("				<table>");
                        strStatus.AppendLine("					<tr>");
                        if (model.isseccode == 1)
                        {
                            strStatus.AppendLine("						<td><span class=\"isseccode_ok\" title=\"" + GetText("formmain_isseccode_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strStatus.AppendLine("						<td><span class=\"isseccode_no\" title=\"" + GetText("formmain_isseccode_no") + "\"></span></td>");
                        }
                        if (model.iswap == 1)
                        {
                            strStatus.AppendLine("						<td><span class=\"iswap_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            strStatus.AppendLine("						<td><span class=\"iswap_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                        }
                        if (model.isclass == 1)
                        {
                            strStatus.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            strStatus.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                        }
                        strStatus.AppendLine("					</tr>");
                        strStatus.AppendLine("				</table>");
                        strStatus.AppendLine("			</td>");
                        strStatus.AppendLine("			<td width=\"38%\" id=\"infotype\">");
                        strStatus.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        strStatus.AppendLine("					<tr>");
                        // Each action link is written only when powercheck passes for its own
                        // permission, so a row can show anywhere from none to all five links.
                        if (bllAdmin.powercheck("communicate", "votemainlist"))
                        {
                            // Opens this type's vote list in a parent tab; a random freshid is
                            // added on each click, and iframename passes this frame's name.
                            strStatus.AppendLine("						<td><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("votetype_text_infolist_title") + "','Vote/VoteMainList.aspx?loadfun=votemainlist&vtid=" + model.vtid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'votemainlist" + model.vtid + "',self.frameElement.getAttribute('name'));\" id=\"votemainlist" + model.vtid + "\" href=\"#body\" title=\"" + GetText("votetype_text_infolist_title") + "\" hidefocus=\"true\">" + GetText("votetype_text_infolist_title") + "</a></td>");
                        }
                        if (bllAdmin.powercheck("communicate", "voteresultview"))
                        {
                            strStatus.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("voteresult_text_infolist_title") + "','Vote/VoteResultView.aspx?loadfun=voteresultview&vtid=" + model.vtid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'voteresultview" + model.vtid + "',self.frameElement.getAttribute('name'));\" id=\"voteresultview" + model.vtid + "\" href=\"#body\" title=\"" + GetText("voteresult_text_infolist_title") + "\" hidefocus=\"true\">" + GetText("voteresult_text_infolist_title") + "</a></td>");
                        }
                        if (bllAdmin.powercheck("communicate", "voteresultlist"))
                        {
                            strStatus.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("voteresult_text_resultlist_title") + "','Vote/VoteResultList.aspx?loadfun=voteresultlist&vtid=" + model.vtid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'voteresultlist" + model.vtid + "',self.frameElement.getAttribute('name'));\" id=\"voteresultlist" + model.vtid + "\" href=\"#body\" title=\"" + GetText("voteresult_text_resultlist_title") + "\" hidefocus=\"true\">" + GetText("voteresult_text_resultlist_title") + "</a></td>");
                        }
                        if (bllAdmin.powercheck("communicate", "votetypeedit"))
                        {
                            // The edit link adds type=edit and passes false as the third onbotton
                            // argument, where the double-click handler above passes true.
                            strStatus.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Vote/VoteTypeListUpdate.aspx?vtid=" + model.vtid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'ifrmatlistedit" + model.vtid + "',self.frameElement.getAttribute('name'));\" id=\"ifrmatlistedit" + model.vtid + "\"  href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        }
                        if (bllAdmin.powercheck("communicate", "votetypeedit"))
                        {
                            // Delete sends action=votetypedel with this row's vtid to
                            // VoteTypeSetting.aspx through submiturl, along with the localized
                            // success, failure and confirmation texts.
                            strStatus.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('VoteTypeSetting.aspx?action=votetypedel&vtid=" + model.vtid + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                        }
                        strStatus.AppendLine("					</tr>");
                        strStatus.AppendLine("				</table>");
                        strStatus.AppendLine("			</td>");
                        strStatus.AppendLine("		</tr>");
                        strStatus.AppendLine("	</table>");
                        strStatus.AppendLine("</div>");
                    }
                }
                else
                {
                    // Placeholder row for an empty result, showing the list_nothing_title text.
                    strStatus.AppendLine("<div class=\"infolist\">");
                    strStatus.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strStatus.AppendLine("		<tr>");
                    strStatus.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                    strStatus.AppendLine("		</tr>");
                    strStatus.AppendLine("	</table>");
                    strStatus.AppendLine("</div>");
                }
                // The built rows are written to the response; unlike the count branch, the
                // response is not ended here.
                Response.Write(strStatus);
            }
        }
    }
}
