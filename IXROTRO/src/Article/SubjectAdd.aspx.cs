/*
 * Prepares the add-subject form by building three HTML fragments into literals: model options,
 * member-level checkboxes and URL style options. Only models whose issid is 1 are offered. The
 * fragments are built only on the first request; postbacks return after the login check and after
 * mid is read.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Article
{
    public partial class SubjectAdd : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;

        protected Literal Literal2;

        protected Literal Literal3;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        GALVATRADocumentLabel bllDocumentLabel = new GALVATRADocumentLabel();

        protected int mid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            mid = UrlOper.GetInt("mid", 0);//类型编号
            if (Page.IsPostBack == true)
                return;

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            Tab = "false";

            //界面初始化
            StringBuilder strText = new StringBuilder();
            // The option whose mid equals the request's mid gets the selected attribute. Example:
            // mid 3 preselects model 3, and every other option gets none.
            foreach (model modelModel in new GALVATRAModel().GetAll().FindAll(p => p.issid == 1))
            {
                string strTemp = string.Empty;
                if (modelModel.mid == mid)
                {
                    strTemp = " selected";
                }

                strText.AppendLine("								<option" + strTemp + " value=\"" + modelModel.mid + "\">" + modelModel.modelname + "</option>");
            }
            Literal1.Text = strText.ToString();

            //用户级别
            strText = new StringBuilder();
            var mcLand = new GALVATRAMemberClass().GetAll();
            // A purview checkbox with value 0 always comes first and is checked. It is followed by
            // one unchecked box per member class, valued by mcid, with the rank name HTML-encoded.
            strText.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            foreach (member_class model in mcLand)
            {
                strText.Append("<input type=\"checkbox\" value=\"" + model.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
            }
            Literal2.Text = strText.ToString();

            //输出路径样式
            strText = new StringBuilder();
            // The URL style list arrives as JSON and is turned into a DataTable. Each row's Id
            // becomes the option value, and its Name plus "." plus the Ext() result becomes the
            // shown text.
            var DTB = GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlList());
            for (var i = 0; i < DTB.Rows.Count; i++)
            {
                DataRow dr = DTB.Rows[i];
                strText.AppendLine("								<option value=\"" + dr["Id"] + "\">" + dr["Name"] + "." + Ext() + "</option>");
            }
            Literal3.Text = strText.ToString();
        }
    }
}
