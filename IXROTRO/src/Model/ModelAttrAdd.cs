/*
 * Prepares the add-attribute form. After the login check it reads the model id. On first load it
 * copies the iframe values from the request, sets the tab flag, and fills Literal1 with one option
 * per FormType row, using Key as the value and Name as the label.
 */
using System;
using System.Text;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Data.SqlClient;

namespace IXROTRO.AdminSoft.Model
{
    /// <summary>
    /// 添加属性
    /// </summary>
    public class ModelAttrAdd : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected int mid = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // mid is read on every request, postbacks included, unlike the values set inside the
            // first-load branch.
            mid = UrlOper.GetInt("mid", 0);

            if (!Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true"; 
                
                DataTable attrType = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());

                StringBuilder attrTypeHtml = new StringBuilder();
                for (int a = 0; a < attrType.Rows.Count; a++)
                {
                    DataRow attrTypeRows = (DataRow)attrType.Rows[a];
                    attrTypeHtml.AppendLine("<option value=\"" + attrTypeRows["Key"] + "\">" + attrTypeRows["Name"] + "</option>");
                }
                Literal1.Text = attrTypeHtml.ToString();
            }
        }
    }
}
