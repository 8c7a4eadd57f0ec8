/*
 * Serves the survey-question list for an admin list page in two modes, chosen by whether the
 * request carries form fields. It first builds one WhereClip filter from the query string
 * (category vtid, language, isclass) and counts the matching vote_info rows. A request with no
 * form fields gets only that count, and the response then ends. Any other request reads the sort
 * and paging parameters, fetches one page with the same filter and writes each question as an HTML
 * row. Edit triggers are added only for admins who pass the "communicate"/"votemainedit"
 * permission check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Caches;
using RALDENO.Common;
using MySoft.Data;
namespace IXROTRO.AdminSoft.Vote
{
    public class VoteMainListDP : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAVoteInfo bllVoteInfo = new GALVATRAVoteInfo();
        /// <summary>
        /// Default sort column. It is replaced only when both limitkey and limitclass from the
        /// request pass the pattern checks in Page_Load.
        /// </summary>
        private string limitkey = "viid";//排序关键字段
        private string limitclass = "desc";//排序顺序
        /// <summary>
        /// Fallback page size handed to UrlOper.GetInt when reading MaxPerPage.
        /// </summary>
        private int maxperpage = 0;//每页显示
        /// <summary>
        /// Page index read from the query. It is zero-based here: the page query adds 1 before
        /// passing it to ToList, so page_id 0 fetches page 1.
        /// </summary>
        private int page_id = 0;//当前页码
        private int vtid = 0;//主题大类ID
        /// <summary>
        /// Filter selector: 1 keeps rows whose isclass is 1, 2 keeps rows whose isclass is 0, and
        /// any other value adds no condition.
        /// </summary>
        private int isclass = 0;//分类属性
        private string lngs = string.Empty;//语言版本
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Output is built only on the first request; a postback writes nothing.
            if (this.Page.IsPostBack)
            {
                return;
            }
            
            // WhereClip.None is the neutral start, and each &= below appends an AND condition to
            // it.
            WhereClip where = WhereClip.None;
            
            //获得主题大类ID
            vtid = UrlOper.GetInt("vtid", vtid);
            // A vtid of 0 or below adds no category condition, so questions of every category are
            // counted and listed.
            if (vtid > 0)
            {
                where &= vote_info._.vtid == vtid;
            }
            //得到语言获取
            lngs = GALVATRAPage.GetString("lng");
            // The language condition is always applied: a missing or empty lng parameter falls
            // back to GALVATRACommon.Lng.
            if (ExpandUtility.StrIsNullOrEmpty(lngs))
            {
                lngs = GALVATRACommon.Lng;
            }
            where &= vote_info._.lng == lngs;
            //获得分类属性
            isclass = UrlOper.GetInt("isclass", isclass);
            // Example: isclass=2 in the query becomes the condition isclass == 0, and isclass=5
            // leaves the filter unchanged.
            switch (isclass)
            { 
                case 1:
                    where &= vote_info._.isclass == 1;
                    break;
                case 2:
                    where &= vote_info._.isclass == 0;
                    break;
            }

            // The count uses the same filter as the page query below, so the total reported to the
            // pager matches the rows that can be listed.
            int count = DbSession.Default.Count<vote_info>(where);

            //判断form中条数是否为0  如果是0代表ajax请求  直接返回总条数
            if (this.Request.Form.Count == 0)
            {
                // The body is only the integer, such as "42"; Response.End stops the page so no
                // HTML follows it.
                this.Response.Write(count);
                this.Response.End();
                return;
            }
            StringBuilder strText = new StringBuilder();
            if (count > 0)
            {
                // The request's sort is taken only if both values are present, limitkey is a plain
                // identifier and limitclass is asc or desc in any case. Otherwise both defaults
                // (viid desc) stay, so a key and a direction are never taken from different
                // sources.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                    && Regex.IsMatch(GALVATRAPage.GetString("limitkey"), "^[A-Za-z_][A-Za-z0-9_]*$")
                    && Regex.IsMatch(GALVATRAPage.GetString("limitclass"), "^(?i:asc|desc)$"))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);

                // The order clause is built as text, for example "votename asc"; the pattern
                // checks above keep it to one identifier and a direction. GetPage sets the page
                // size and ToList picks the page.
                List<vote_info> linfo = DbSession.Default.From<vote_info>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage((maxperpage)).ToList(page_id + 1);

                string ondblclick;
                foreach (vote_info model in linfo)
                {
                    ondblclick = string.Empty;
                    // The permission check runs once per row and drives both the double-click
                    // handler and the edit link.
                    if (bllAdmin.powercheck("communicate", "votemainedit"))
                    {
                        // A double-click asks the parent frame to open VoteUpdate for this viid in
                        // a tab. Math.random in freshid makes each URL distinct, and the tab key
                        // votemainedit plus viid is also the id of the edit link below.
                        ondblclick = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Vote/VoteUpdate.aspx?viid=" + model.viid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'votemainedit" + model.viid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    
                    strText.AppendLine("<div class=\"infolist\"" + ondblclick + ">");
                    strText.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strText.AppendLine("		<tr>");
                    
                    strText.AppendLine("			<td width=\"3%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.viid + "\"></td>");
                    strText.AppendLine("			<td width=\"7%\">" + model.viid + "</td>");
                    // The question name is cut by StringHelper.CutStrings with a limit of 35.
                    strText.AppendLine("			<td width=\"40%\">" + System.Web.HttpUtility.HtmlEncode(StringHelper.CutStrings(model.votename,35)) + "</td>");
                    strText.AppendLine("			<td width=\"15%\">" + bllVoteInfo.GetVoteInfoType(model.Y.Value) + "</td>");
                    strText.AppendLine("			<td width=\"10%\">" + model.votecount + "</td>");

                    strText.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                    strText.AppendLine("				<table>");
                    strText.AppendLine("					<tr>");
                    // Only isclass 1 shows the audit_ok icon; every other value shows audit_no.
                    if (model.isclass == 1)
                    {
                        //审核通过
                        strText.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("article_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        //待审核
                        strText.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("article_audit_no") + "\"></span></td>");
                    }
                    strText.AppendLine("					</tr>");
                    strText.AppendLine("				</table>");
                    strText.AppendLine("			</td>");

                    strText.AppendLine("			<td width=\"17%\" id=\"infotype\">");
                    // Without the permission the cell is still written but left empty, so the row
                    // keeps its column layout.
                    if (bllAdmin.powercheck("communicate", "votemainedit"))
                    {
                        strText.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        strText.AppendLine("					<tr>");
                        strText.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" id=\"votemainedit" + model.viid + "\" onclick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Vote/VoteUpdate.aspx?viid=" + model.viid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'votemainedit" + model.viid + "',self.frameElement.getAttribute('name'));\" href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        strText.AppendLine("					</tr>");
                        strText.AppendLine("				</table>");
                    }
                    strText.AppendLine("			</td>");
                    strText.AppendLine("		</tr>");
                    strText.AppendLine("	</table>");
                    strText.AppendLine("</div>");
                }
            }
            else
            {
                // When nothing matches, a single centered message row is written instead of the
                // list.
                strText.AppendLine("<div class=\"infolist\">");
                strText.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strText.AppendLine("		<tr>");
                strText.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strText.AppendLine("		</tr>");
                strText.AppendLine("	</table>");
                strText.AppendLine("</div>");
            }

            this.Response.Write(strText);
        }
    }
}
