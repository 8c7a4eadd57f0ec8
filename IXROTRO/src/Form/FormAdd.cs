/*
 * After the login check, on first load it fills two literals for the form-creation page. Literal1
 * gets purview checkboxes: a pre-checked value 0 option, then one per member class with the
 * HTML-encoded rank name. Literal2 gets option tags built from TimeList, parsed into a DataTable.
 */
using System;
using System.Linq;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Text;
using System.Data;

namespace IXROTRO.AdminSoft.Form
{
    public class FormAdd : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
            var listMemberClassmodel = bllMemberClass.GetAll();
            StringBuilder strb = new StringBuilder();
            // Value 0 comes first and is checked by default; each member class adds an unchecked
            // box whose value is its mcid.
            strb.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + base.GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            foreach (var model in listMemberClassmodel)
            {
                strb.Append("<input type=\"checkbox\" value=\"" + model.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
            }
            Literal1.Text = strb.ToString();
            //限制时间
            DataTable dt = GALVATRA.Web.GALVATRACommon.TimeList().Json2Dtb();
            MyStringBuilder m_strb = new MyStringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Each row's key becomes the option value and its name the visible text, both
                // written as they come from TimeList.
                m_strb.AppendLine("								<option value=\"" + dr["key"] + "\">" + dr["name"] + "</option>");
            }
            Literal2.Text = m_strb.ToString();
        }
    }
}
