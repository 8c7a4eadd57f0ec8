/*
 * Serves the submitted-response list for one survey, in the same two modes as the question list. A
 * request with no form fields gets only the number of vote_result rows matching the vtid filter.
 * Any other request gets one sorted page of those rows rendered as HTML. Each row shows the
 * response id, the text GetCName returns for the survey, the sender's IP and time, and a view
 * link. The view link appears only for admins with the voteresultviewlist permission.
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
    public class VoteResultListDP : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAVoteResult bllVoteResult = new GALVATRAVoteResult();
        private GALVATRAVoteInfo bllVoteInfo = new GALVATRAVoteInfo();
        /// <summary>
        /// Default sort is highest vrid first. It is replaced only when both request sort values
        /// pass the checks in Page_Load.
        /// </summary>
        private string limitkey = "vrid";//排序关键字段
        private string limitclass = "desc";//排序顺序
        private int maxperpage = 0;//每页显示
        /// <summary>
        /// Zero-based page index from the query; the page query adds 1 before calling ToList.
        /// </summary>
        private int page_id = 0;//当前页码
        private int vtid = 0;//主题大类ID
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Output is built only on the first request; a postback writes nothing.
            if (this.Page.IsPostBack)
            {
                return;
            }

            WhereClip where = WhereClip.None;
            
            //获得主题大类ID
            vtid = UrlOper.GetInt("vtid", vtid);
            // A vtid of 0 or below adds no condition, so responses of all surveys are counted and
            // listed.
            if (vtid > 0)
            {
                where &= vote_result._.vtid == vtid;
            }

            // The count and the page query share one filter, so the total the pager receives
            // matches the listable rows.
            int count = DbSession.Default.Count<vote_result>(where);

            //判断form中条数是否为0  如果是0代表ajax请求  直接返回总条数
            if (this.Request.Form.Count == 0)
            {
                // The body is just the number; Response.End keeps any HTML from following it.
                this.Response.Write(count);
                this.Response.End();
                return;
            }

            StringBuilder strText = new StringBuilder();
            if (count > 0)
            {
                // Both sort values must be present and well formed: an identifier, then asc or
                // desc in any case. If either fails, the vrid desc default is kept for both.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                    && Regex.IsMatch(GALVATRAPage.GetString("limitkey"), "^[A-Za-z_][A-Za-z0-9_]*$")
                    && Regex.IsMatch(GALVATRAPage.GetString("limitclass"), "^(?i:asc|desc)$"))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);
                // Example: limitkey=addtime, limitclass=asc, MaxPerPage=20 and page_id=1 give the
                // order "addtime asc", 20 rows per page and page 2.
                List<vote_result> linfo = DbSession.Default.From<vote_result>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage((maxperpage)).ToList(page_id + 1);
                foreach (vote_result model in linfo)
                {
                    strText.AppendLine("<div class=\"infolist\">");
                    strText.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strText.AppendLine("		<tr>");
                    strText.AppendLine("			<td width=\"3%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.vrid + "\"></td>");
                    strText.AppendLine("			<td width=\"7%\">" + model.vrid + "</td>");
                    // The name is looked up from the row's vtid and is fetched again for each row.
                    strText.AppendLine("			<td width=\"30%\">" + System.Web.HttpUtility.HtmlEncode(StringHelper.CutStrings(bllVoteInfo.GetCName(model.vtid.Value), 35)) + "</td>");
                    strText.AppendLine("			<td width=\"28%\">" + model.addip + "</td>");
                    strText.AppendLine("			<td width=\"15%\">" + model.addtime + "</td>");
                    strText.AppendLine("			<td width=\"17%\" id=\"infotype\">");
                    strText.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    strText.AppendLine("					<tr>");


                    // When the admin lacks the permission, the inner row stays empty and no view
                    // link is written.
                    if (bllAdmin.powercheck("communicate", "voteresultviewlist"))
                    {
                        // The link passes both the row's vtid and vrid, which VoteResultListView
                        // needs to pair answers with that survey's questions. The tab key
                        // voteresultviewlist plus vrid doubles as the link's element id.
                        strText.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("voteresult_text_view_title") + "','Vote/VoteResultListView.aspx?loadfun=voteresultviewlist&vtid=" + model.vtid + "&vrid=" + model.vrid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'voteresultviewlist" + model.vrid + "',self.frameElement.getAttribute('name'));\" id=\"voteresultviewlist" + model.vrid + "\" href=\"#body\" title=\"" + GetText("voteresult_text_view_title") + "\" hidefocus=\"true\">" + GetText("voteresult_text_view_title") + "</a></td>");
                    }
                    strText.AppendLine("					</tr>");
                    strText.AppendLine("				</table>");
                    strText.AppendLine("			</td>");
                    strText.AppendLine("		</tr>");
                    strText.AppendLine("	</table>");
                    strText.AppendLine("</div>");
                }
            }
            else
            {
                // When nothing matches, a single centered message row replaces the list.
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
