/*
 * After the login check, on first load it loads the form attribute chosen by faid into
 * modelFormAttr. It then fills Literal1 with one option per FormType row, marking as selected the
 * one whose Key equals the attribute's inputtype.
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
    public class FormAttEdit : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        GALVATRAFormAttr bllFormAttr = new GALVATRAFormAttr();
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// faid is read from the request when the page object is constructed, before Page_Load
        /// runs.
        /// </summary>
        int faid = UrlOper.GetInt("faid");
        public GALVATRA.Model.form_attr modelFormAttr = new GALVATRA.Model.form_attr();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            modelFormAttr = bllFormAttr.GetModel(faid);
            //表单类型
            DataTable methoddt = GALVATRA.Web.GALVATRACommon.FormType().Json2Dtb();
            StringBuilder strb2 = new StringBuilder();
            for (int i = 0; i < methoddt.Rows.Count; i++)
            {
                DataRow dr = methoddt.Rows[i];
                string selected = string.Empty;
                // An exact string match decides selection. If no Key matches, no option carries
                // selected and the browser shows the first one.
                if (modelFormAttr.inputtype == dr["Key"].ToString())
                {
                    selected = " selected";
                }
                strb2.AppendLine("<option" + selected + " value=\"" + dr["Key"] + "\">" + dr["Name"] + "</option>");
            }
            Literal1.Text = strb2.ToString();
        }
    }
}
