/*
 * Builds the member search dialog. After the login check, it keeps the iframe name, window height
 * and dialog height from the request. It then fills Literal1 with one select option per member
 * class whose isclass is 1, using mcid as the value and the HTML-encoded rank name as the text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class UserMemberSearch : AdminPage
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack == true)
            {
                return;
            }
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            DigHeight = UrlOper.GetInt("digheight", 0);
            MyStringBuilder html = new MyStringBuilder();
            // Classes with any other isclass value are left out of the dropdown.
            foreach (var row in bllMemberClass.GetAll().FindAll(p=>p.isclass==1))
            {
                html.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + row.mcid + "\">" + System.Web.HttpUtility.HtmlEncode(row.rankname) + "</option>");
            }
            Literal1.Text = html.ToString();
        }
    }
}
