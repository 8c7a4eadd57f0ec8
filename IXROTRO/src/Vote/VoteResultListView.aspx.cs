/*
 * Shows one respondent's answers. It loads the vote_result for vrid and every vote_info question
 * of survey vtid, then writes one numbered row per question into Literal1. The answer cell comes
 * from the response's topic and qt strings, both "|"-separated lists of "id=value" pairs read in
 * parallel by position. The topic value, shown in red, is the chosen answer; the qt value follows
 * it.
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

namespace IXROTRO.AdminSoft.Vote
{
    public class VoteResultListView : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;
        protected GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private GALVATRA.Web.GALVATRAVoteResult bllVoteResult = new GALVATRA.Web.GALVATRAVoteResult();
        protected GALVATRA.Model.vote_result modelvoteresult = new GALVATRA.Model.vote_result();
        private GALVATRA.Web.GALVATRAVoteInfo bllVoteInfo = new GALVATRA.Web.GALVATRAVoteInfo();
        private int vrid = 0;
        private int vtid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before the postback return, so postbacks are checked as well.
            bllAdmin.CheckIsLogin();
            vrid = RALDENO.Common.UrlOper.GetInt("vrid", 0);
            vtid = RALDENO.Common.UrlOper.GetInt("vtid", 0);
            if (this.Page.IsPostBack)
            {
                return;
            }
            IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            // The model comes from GetModel(vrid); its topic and qt strings are split inside the
            // per-question loop below.
            modelvoteresult = bllVoteResult.GetModel(vrid);

            // The order of this list sets the running number i shown before each question name.
            SourceList<GALVATRA.Model.vote_info> linfo = bllVoteInfo.GetList(GALVATRA.Model.vote_info._.vtid == vtid);
            int i = 0;
            System.Text.StringBuilder str = new StringBuilder();
            foreach (GALVATRA.Model.vote_info model in linfo)
            {
                i++;
                str.AppendLine("				<tr class=\"trstyle2\">");
                str.AppendLine("					<td class=\"trtitle01\" style=\"width:20%;\">" + i + "、" + HttpUtility.HtmlEncode(model.votename) + " </td>");
                // The same response is split again for every question; the result does not depend
                // on the question.
                string[] topicarray = RALDENO.Common.StringArray.SplitString(modelvoteresult.topic, "|");
                string[] qtarray = RALDENO.Common.StringArray.SplitString(modelvoteresult.qt, "|");
                // Entry j of topic is paired with entry j of qt, so both lists must follow the
                // same order. Example: topic "12=A|13=B,C" shows "B,C" in red for question viid
                // 13, followed by the value of the second qt entry.
                for (int j = 0; j < topicarray.Length; j++)
                {
                    string[] topicarray2 = RALDENO.Common.StringArray.SplitString(topicarray[j], "=");
                    string[] qtarray2 = RALDENO.Common.StringArray.SplitString(qtarray[j], "=");
                    // A question with no matching entry gets a row with only its title cell; each
                    // matching entry adds one answer cell.
                    if (topicarray2[0] == model.viid.ToString())
                    {
                        // Both stored values are HTML-encoded before they are written into the
                        // cell.
                        str.AppendLine("					<td class=\"trtitle02\" style=\"width:80%;\"><font color=\"#FF0000\">" + HttpUtility.HtmlEncode(topicarray2[1]) + "</font> " + HttpUtility.HtmlEncode(qtarray2[1]) + " </td>");
                    }
                }
                str.AppendLine("				</tr>");
            }
            Literal1.Text = str.ToString();
        }
    }
}
