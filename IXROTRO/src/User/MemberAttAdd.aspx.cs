/*
 * Prepares the add form for a member attribute. On the first load it turns the JSON from
 * GALVATRACommon.FormType into a DataTable and writes one option per row into Literal1. Each
 * option uses the Key column as its value and Name as its text. IframeName, IframeHeightWindow and
 * Tab are set for display in a tab.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class MemberAttAdd : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected System.Web.UI.WebControls.Literal Literal1;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            DataTable modelDtb = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
            System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < modelDtb.Rows.Count; i++)
            {
                DataRow dr = modelDtb.Rows[i];
                StrBuilder.AppendLine("<option value=\"" + dr["Key"] + "\">" + dr["Name"] + "</option>");
            }
            Literal1.Text = StrBuilder.ToString();

        }
    }
}
