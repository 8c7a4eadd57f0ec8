/*
 * Fills the power-group drop-down of the add-admin form with one option per group, in the order
 * GetAll returns them. Each option's value is the group id and its text is the group name. The
 * page also copies the iframe name and height-window values from the request into the page
 * settings and marks the page as tabbed.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using MySoft.Data;
namespace IXROTRO.AdminSoft.User
{
    public class AdminAdd : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack)
            {
                return;
            }

            GALVATRAPage.IframeName = GALVATRAPage.GetString("iframename");
            GALVATRAPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            GALVATRAPage.Tab = "true";
            StringBuilder sb = new StringBuilder();
            SourceList<admin_powergroup> pglist = bllPowerGroup.GetAll();
            foreach (admin_powergroup dr in pglist)
            {
                sb.AppendLine("<option value=\"" + dr.id + "\">" + dr.powername + "</option>");
            }
            Literal1.Text = sb.ToString();
        }
    }
}
