/*
 * Prepares the vote edit form. After a login check it reads viid, and on first load it fetches the
 * vote and writes one text input per option into Literal1, each prefilled with the HTML-encoded
 * stored option text.
 */
using System;
using System.Linq;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.TemplateEngine;
using IXROTRO.ASPX;
using System.Data;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Vote
{
    public partial class VoteUpdate : GALVATRA.Web.AdminPage
    {
        protected GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private GALVATRA.Web.GALVATRAVoteInfo bllVoteInfo = new GALVATRA.Web.GALVATRAVoteInfo();
        protected vote_info modelvoteinfo = new vote_info();
        private int viid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证登陆
            bllAdmin.CheckIsLogin();

            // viid is read before the postback check and defaults to 0 when absent.
            viid = UrlOper.GetInt("viid", 0);

            if (Page.IsPostBack)
                return;

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            modelvoteinfo = bllVoteInfo.GetModel(viid);

            // An unknown viid leaves modelvoteinfo null and Literal1 unset.
            if (modelvoteinfo == null)
                return;
            
            System.Text.StringBuilder sHtml = new System.Text.StringBuilder();
            // The entity is turned into a dictionary so each option can be read by its column
            // name, voteoption1, voteoption2 and so on.
            var vm = modelvoteinfo.As<IEntityBase>().ToDictionary();

            for (int i = 1; i <= modelvoteinfo.votecount; i++)
            {
                // At most ten inputs are built, so a votecount of 12 yields voteoption1 to
                // voteoption10. A votecount of 0 or less yields none.
                if (i > 10)
                    break;
                sHtml.Append("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                sHtml.Append("<tr class=\"trstyle2\">");
                sHtml.Append("<td class=\"trtitle01\">" + GetText("votemain_add_Option") + i + "</td>");
                sHtml.Append("<td class=\"trtitle02\">");
                sHtml.Append("<input type=\"text\" id=\"voteoption" + i + "\" name=\"voteoption" + i + "\" size=\"60\" maxlength=\"80\" value=\"" + System.Web.HttpUtility.HtmlEncode(Convert.ToString(vm["voteoption" + i])) + "\" class=\"infoInput\"/>");
                sHtml.Append("</td>");
                sHtml.Append("</tr>");
                sHtml.Append("</table>");
            }
            Literal1.Text = sHtml.ToString();
        }
    }
}
