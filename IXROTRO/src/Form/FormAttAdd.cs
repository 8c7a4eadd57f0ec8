/*
 * After the login check, on first load it fills Literal1 with one option per row of FormType,
 * parsed into a DataTable. Key becomes the value and Name the text, in the table's row order.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Text;
using System.Data;

namespace IXROTRO.AdminSoft.Form
{
    public class FormAttAdd : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            DataTable methoddt = GALVATRA.Web.GALVATRACommon.FormType().Json2Dtb();
            StringBuilder strb2 = new StringBuilder();
            for (int i = 0; i < methoddt.Rows.Count; i++)
            {
                DataRow dr = methoddt.Rows[i];
                strb2.AppendLine("<option value=\"" + dr["Key"] + "\">" + dr["Name"] + "</option>");
            }
            Literal1.Text = strb2.ToString();
        }
    }
}
