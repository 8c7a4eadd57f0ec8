/*
 * Prepares the edit form for one member attribute, chosen by the maid query value. On the first
 * load it reads the attribute, then builds input-type options from the FormType JSON, one per row.
 * The row whose Key equals the attribute's inputtype is marked as selected.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class MemberAttEdit : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected member_attr modelMemberAtt = new member_attr();
        GALVATRAMemberAtt bllMemberAtt = new GALVATRAMemberAtt();
        protected global::System.Web.UI.WebControls.Literal Literal1;
        int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // maid picks the attribute; the current value 0 is kept when the query gives none.
            this.Id = UrlOper.GetInt("maid", Id);
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            modelMemberAtt = bllMemberAtt.GetModel(this.Id);
            DataTable modelDtb = GALVATRAJson.Json2Dtb(GALVATRACommon.FormType());
            System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < modelDtb.Rows.Count; i++)
            {
                DataRow dr = modelDtb.Rows[i];
                string selected = string.Empty;
                // This is an exact string comparison: a stored inputtype of "text" selects only
                // the row with Key "text", not "Text".
                if (modelMemberAtt.inputtype == dr["Key"].ToString())
                {
                    selected = " selected";
                }
                StrBuilder.AppendLine("<option" + selected + " value=\"" + dr["Key"] + "\">" + dr["Name"] + "</option>");
            }
            Literal1.Text = StrBuilder.ToString();
        }
    }
}
