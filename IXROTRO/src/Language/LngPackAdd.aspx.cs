/*
 * Prepares the add-pack dialog: after the login check it takes the dialog's iframe values from the
 * query and fills Literal1 with option tags for the pack types.
 */
using System;
using System.Data;
using GALVATRA.Web;
using RALDENO.Common;
using System.Text;
using GALVATRA.Pager;


namespace IXROTRO.AdminSoft.Language
{
    public class LngPackAdd : GALVATRA.Web.AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (this.Page.IsPostBack)
            {
                return;
            }
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            // The LanPackType JSON is turned into a table whose first column becomes each option's
            // value and whose second becomes its text; a row 1, System gives an option with value
            // 1 showing System.
            DataTable cityDtb = GALVATRAJson.Json2Dtb(GALVATRACommon.LanPackType());
            StringBuilder strTemp = new StringBuilder();
            for (int i = 0; (i < cityDtb.Rows.Count); i++)
            {
                DataRow cityDr = cityDtb.Rows[i];
                strTemp.AppendLine(("<option value=\"" + (cityDr[0] + ("\">" + (cityDr[1] + "</option>")))));
            }
            Literal1.Text = strTemp.ToString();
        }

        protected System.Web.UI.WebControls.Literal Literal1;
    }
}
