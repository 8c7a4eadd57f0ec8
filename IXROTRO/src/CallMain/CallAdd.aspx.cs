/*
 * Builds the call-type dropdown for the add form. After a login check, and only on first load, it
 * reads the iframe name and height, splits the call-type string on "||", parses the first segment
 * from JSON into a table and writes one option element per row into Literal1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Config;

namespace IXROTRO.AdminSoft.CallMain
{
    public partial class CallAdd : GALVATRA.Web.AdminPage
    {
        private GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证登陆
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack)
                return;

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            // Only the first "||" segment is used. Each of its rows must have a "key" column, used
            // as the option value, and a "name" column, passed through GetText for the label.
            string[] hashtablekey = StringArray.SplitString(GALVATRACommon.CallType(), "||");
            DataTable enumTable = GALVATRAJson.Json2Dtb(hashtablekey[0]);

            MyStringBuilder sbTypeOption = new MyStringBuilder();

            for (int i = 0; i < enumTable.Rows.Count; i++)
            {
                DataRow row = enumTable.Rows[i];
                sbTypeOption.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + row["key"] + "\">" + GetText(row["name"].ToString()) + "</option>");
            }
            Literal1.Text = sbTypeOption.ToString();
        }
    }
}
