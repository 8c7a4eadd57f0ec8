/*
 * Tallies every response to survey vtid per option. All vote_result rows are loaded once, and
 * their number, num, is the denominator of every percentage. For each vote_info question a title
 * row is written, then one row per option 1 to votecount with the option text, its count, the
 * percentage and a bar image. An option's count is the number of matching entries, across all
 * responses, whose comma-separated value holds the option text as a whole item. Questions with Y 3
 * or 4 get an extra "other" row after their last option, while Y 10 or 20 get only their title
 * row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using MySoft.Data;
using RALDENO.Common;
using System.Collections.Generic;

namespace IXROTRO.AdminSoft.Vote
{
    public class VoteResultView : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;
        protected GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private GALVATRA.Web.GALVATRAVoteTypeList bllVoteTypeList = new GALVATRA.Web.GALVATRAVoteTypeList();
        protected GALVATRA.Model.vote_typelist modelvotetypelist = new GALVATRA.Model.vote_typelist();
        private GALVATRA.Web.GALVATRAVoteResult bllVoteResult = new GALVATRA.Web.GALVATRAVoteResult();
        protected int vtid = 0;
        /// <summary>
        /// Total number of responses to the survey, set in Page_Load and used as the divisor of
        /// every percentage.
        /// </summary>
        protected int num = 0;
        private GALVATRA.Web.GALVATRAVoteInfo bllVoteInfo = new GALVATRA.Web.GALVATRAVoteInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before the postback return, so postbacks are checked as well.
            bllAdmin.CheckIsLogin();
            vtid = UrlOper.GetInt("vtid", 0);
            if (this.Page.IsPostBack)
            {
                return;
            }
            IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            modelvotetypelist = bllVoteTypeList.GetModel(vtid);
            
            SourceList<GALVATRA.Model.vote_result> linfo = bllVoteResult.GetList(GALVATRA.Model.vote_result._.vtid == vtid);
            // Responses are loaded once here and scanned again for every option of every question.
            num = linfo.Count;
            StringBuilder str = new StringBuilder();
            int i = 0;

            SourceList<GALVATRA.Model.vote_info> vlinfo = bllVoteInfo.GetList(GALVATRA.Model.vote_info._.vtid == vtid);
            foreach (GALVATRA.Model.vote_info vmodel in vlinfo)
            {
                i++;
                str.AppendLine("				<tr class=\"trstyle2\">");
                str.AppendLine("					<td class=\"trtitle03\" colspan=\"3\">" + i + "、" + HttpUtility.HtmlEncode(vmodel.votename) + " </td>");
                str.AppendLine("				</tr>");


                // The entity becomes a name-to-value dictionary so that option columns can be read
                // by names built from j: voteoption1, voteoption2 and so on.
                IDictionary<string,object> newKV = vmodel.As<IEntityBase>().ToDictionary();

                // j runs from 1 to votecount, so votecount must not exceed the number of
                // voteoption columns.
                for (int j = 1; j <= vmodel.votecount; j++)
                {
                    // For Y 10 or 20 every option is skipped, so the question shows only its title
                    // row.
                    if (vmodel.Y == 10 || vmodel.Y == 20)
                    {
                        continue;
                    }

                    str.AppendLine("				<tr class=\"trstyle2\">");
                    str.AppendLine("					<td class=\"trtitle01\">" + HttpUtility.HtmlEncode(Convert.ToString(newKV["voteoption" + j])) + "</td>");
                    str.AppendLine("					<td class=\"trtitle01\">");

                    // n restarts at 0 for each option and counts matching entries across all
                    // responses.
                    int n = 0;
                    if (linfo.Count > 0)
                    {
                        foreach (GALVATRA.Model.vote_result model in linfo)
                        {
                            string[] topicarray = RALDENO.Common.StringArray.SplitString(model.topic, "|");
                            foreach (string value in topicarray)
                            {
                                string[] valuearray = RALDENO.Common.StringArray.SplitString(value, "=");
                                if (valuearray[0] == vmodel.viid.ToString())
                                {
                                    // Wrapping both sides in commas makes the match whole-item:
                                    // the option "A" matches the value "A,B" but not "AB" or "BA".
                                    if (("," + valuearray[1] + ",").IndexOf("," + newKV["voteoption" + j] + ",") > -1)
                                    {
                                        n++;
                                    }
                                }
                            }
                        }
                    }
                    // Example: n=3 and num=8 give 0.375, rounded to four places and passed as the
                    // string "0.375" to IntParser.GetFormatpercent.
                    str.AppendLine("<span class=\"colorgorningage\">" + n + GetText("voteresult_view_youxiaodajuanpiao") + "  (" + IntParser.GetFormatpercent((Math.Round((num == 0 ? 0 : (double)n / (double)num), 4).ToString())) + ")</span>");

                    str.AppendLine("					</td>");
                    // The bar's width in pixels equals the count, so 3 matching entries draw a bar
                    // 3 pixels wide.
                    str.AppendLine("					<td class=\"trtitle02\"><img src=\"../images/vote.jpg\" width=" + n + " height=10></td>");
                    str.AppendLine("				</tr>");

                    //判断类型 等于possubject或posoption 才添加其它项
                    if ((vmodel.Y == 3 || vmodel.Y == 4) && j == vmodel.votecount)
                    {
                        str.AppendLine("				<tr class=\"trstyle2\">");
                        str.AppendLine("					<td class=\"trtitle01\">" + GetText("voteresult_view_other") + "</td>");
                        str.AppendLine("					<td class=\"trtitle01\">");

                        // n is reused and reset, so the "other" count starts at 0 and does not
                        // carry over from the last option's count.
                        n = 0;
                        if (linfo.Count > 0)
                        {
                            foreach (GALVATRA.Model.vote_result model in linfo)
                            {
                                string[] topicarray = RALDENO.Common.StringArray.SplitString(model.topic, "|");
                                foreach (string value in topicarray)
                                {
                                    string[] valuearray = RALDENO.Common.StringArray.SplitString(value, "=");
                                    if (valuearray[0] == vmodel.viid.ToString())
                                    {
                                        // "Other" is matched against the text GetText currently
                                        // returns for voteresult_view_other. It counts only stored
                                        // answers that hold that same text as a whole
                                        // comma-separated item.
                                        if (("," + valuearray[1] + ",").IndexOf("," + GetText("voteresult_view_other") + ",") > -1)
                                        {
                                            n++;
                                        }
                                    }
                                }
                            }
                        }
                        // The "other" percentage uses the same divisor, num, as the option rows.
                        str.AppendLine("<span class=\"colorgorningage\">" + n + GetText("voteresult_view_youxiaodajuanpiao") + "  (" + IntParser.GetFormatpercent((Math.Round((num == 0 ? 0 : (double)n / (double)num),4).ToString())) + ")</span>");
                        str.AppendLine("					</td>");
                        str.AppendLine("					<td class=\"trtitle02\"><img src=\"../images/vote.jpg\" width=" + n + " height=10></td>");
                        str.AppendLine("				</tr>");
                    }
                }
            }
            // All rows are assigned to Literal1 at once, after every question has been processed.
            Literal1.Text = str.ToString();
        }
    }
}
