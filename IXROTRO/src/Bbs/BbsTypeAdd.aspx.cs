/*
 * Prepares the add-type form for the admin iframe on first load. It records the iframe values from
 * the query and turns on tab mode. It then fills Literal1 with purview checkboxes: a value-0 entry
 * followed by one per member class, labelled with its HTML-encoded rank name. Literal2 gets
 * options from the time list, a JSON string converted to a DataTable.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Text;

using GALVATRA.Web;
using RALDENO.Common;

using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Bbs
{
    public class BbsTypeAdd : AdminPage
    {
        protected Literal Literal1;
        protected Literal Literal2;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (Page.IsPostBack)
                return;

            //获取所需要的url值
            AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            AdminPage.Tab = "true";

            //会员属性
            StringBuilder sb = new StringBuilder();
            GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
            MySoft.Data.SourceList<member_class> rslist = bllMemberClass.GetAll();

            // The value-0 entry is rendered checked, so the form starts with it selected.
            sb.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + this.GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            foreach (member_class row in rslist)
            {
                sb.Append("<input type=\"checkbox\" value=\"" + row.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(row.rankname) + "&nbsp;");
            }
            Literal1.Text = sb.ToString();

            //保存时间范围
            System.Data.DataTable Dt_rs = GALVATRAJson.Json2Dtb(GALVATRACommon.TimeList());
            sb = new StringBuilder();
            for (int i = 0; i < Dt_rs.Rows.Count; i++)
            {
                System.Data.DataRow RsLoop = Dt_rs.Rows[i];
                sb.AppendLine("								<option value=\"" + RsLoop["key"] + "\">" + RsLoop["name"] + "</option>");
            }
            Literal2.Text = sb.ToString();
        }
    }
}
