/*
 * Prepares the add-vote form. After the login check, it reads vtid on every request, including
 * postbacks. On first load it keeps the iframe name and window height, turns Tab on, and fills
 * Literal1 with four blank option inputs, each with a numbered label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Vote
{
    public class VoteAdd : AdminPage
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected int vtid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            vtid = UrlOper.GetInt("vtid", 0);
            if (Page.IsPostBack == true)
            {
                return;
            }
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            StringBuilder html = new StringBuilder();
            // i runs from 1 to 4, which gives inputs with ids and names voteoption1 to
            // voteoption4, each limited to 80 characters.
            for (int i = 1; i < 5; i++)
            {
                html.Append("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr class=\"trstyle2\"><td class=\"trtitle01\">" + GetText("votemain_add_Option") + i + "</td><td class=\"trtitle02\"><input type=\"text\" id=\"voteoption" + i + "\" name=\"voteoption" + i + "\" size=\"60\" maxlength=\"80\" value=\"\" class=\"infoInput\"/></td></tr></table>");
            }
            Literal1.Text = html.ToString();
        }
    }
}
