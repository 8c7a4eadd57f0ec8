/*
 * Prepares the edit-attribute form. It reads aid and mid, and on first load fetches the attribute
 * by aid and builds the input-type options from FormType. The option whose Key equals the
 * attribute's inputtype is marked selected. The fetched model_att is exposed to the markup through
 * a protected field.
 */
using System;
using System.Text;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Data.SqlClient;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Model
{
    /// <summary>
    /// 编辑属性
    /// </summary>
    public class ModelAttrEdit : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModelAtt bllModelAtt = new GALVATRAModelAtt();
        /// <summary>
        /// Starts as an empty model_att and is replaced by GetModel's result only on first load.
        /// </summary>
        protected model_att modelModelAtt = new model_att();
        int Id = 0;
        protected int mid = 0;                
                
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Id = UrlOper.GetInt("aid", Id);
            mid = UrlOper.GetInt("mid", mid);
            if (!Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true"; 
                modelModelAtt = bllModelAtt.GetModel(Id);
                DataTable attrType = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
                StringBuilder attrTypeHtml = new StringBuilder();
                for (int a = 0; a < attrType.Rows.Count; a++)
                {
                    DataRow attrTypeRows = (DataRow)attrType.Rows[a];
                    string strSelected = string.Empty;
                    // This is an exact, case-sensitive string match. If no Key matches, no option
                    // carries selected, and the browser shows the first option.
                    if (modelModelAtt.inputtype==attrTypeRows["Key"].ToString())
                    {
                        strSelected = " selected";
                    }                    

                    attrTypeHtml.AppendLine("<option" + strSelected + " value=\"" + attrTypeRows["Key"] + "\">" + attrTypeRows["Name"] + "</option>");
                }
                Literal1.Text = attrTypeHtml.ToString();
            }
        }
    }
}
