/*
 * Builds the purview checkbox group for the new vote type form and places the markup in Literal1
 * on the first request. The group starts with a box of value 0, checked by default, followed by
 * one unchecked box per member class, all named purview so they post together.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Pager;
namespace IXROTRO.AdminSoft.Vote
{
    public partial class VoteTypeAdd : AdminPage
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (!this.Page.IsPostBack)
            {
                // The iframe name and height are copied from the query string onto the inherited
                // page properties.
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                StringBuilder sb = new StringBuilder();
                GALVATRAMemberClass memclass = new GALVATRAMemberClass();
                MySoft.Data.SourceList<GALVATRA.Model.member_class> memberclasslist = memclass.GetAll();
                sb.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
                foreach (GALVATRA.Model.member_class model in memberclasslist)
                {
                    // Each box posts its mcid, and the rank name is HTML-encoded before it is
                    // written as the label.
                    sb.Append("<input type=\"checkbox\" value=\"" + model.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
                }
                Literal1.Text = sb.ToString();
            }
        }
    }
}
