/*
 * Renders the form for copying an existing mail template. The tmid query value picks the template,
 * which is loaded on the first request. Its typeclass drives both outputs: the type option list in
 * Literal1, with that type preselected, and in Literal2 one button for each row of the mail
 * template JSON whose ClassType equals that typeclass.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Config;
using System.Text;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Template
{
    /// <summary>
    /// EmailTemplateCopy 事件法则
    /// </summary>
    public class EmailTemplateCopy : GALVATRA.Web.AdminPage
    {
        protected Literal Literal1;
        protected Literal Literal2;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected templates modelTemplates = new templates();
        GALVATRATemplates bllTemplates = new GALVATRATemplates();
        private int Id = 0;

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback check, so Id is set on postbacks too; a missing tmid leaves
            // it at 0.
            Id = UrlOper.GetInt("tmid", Id);
            if (Page.IsPostBack) { return; }

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            #region 模板分类
            modelTemplates = bllTemplates.GetModel(Id);
            DataTable dtletf = GALVATRAJson.Json2Dtb(GALVATRACommon.MailTemplateType());
            StringBuilder sbtet = new StringBuilder();
            for (int i = 0; i < dtletf.Rows.Count; i++)
            {
                DataRow drt = dtletf.Rows[i];
                string setsel = string.Empty;
                // Plain string comparison: only a Key exactly equal to the template's typeclass
                // gets the selected attribute, so a type missing from the list leaves nothing
                // preselected.
                if (drt["Key"].ToString() == modelTemplates.typeclass)
                {
                    setsel = " selected";
                }
                sbtet.AppendLine("\t\t\t\t\t\t\t\t<option" + setsel + " value=\"" + drt["Key"] + "\">" + GetText(drt["Name"].ToString()) + "</option>");

            }
            Literal1.Text = sbtet.ToString();

            DataRow[] terrd = GALVATRAJson.Json2Dtb(GALVATRACommon.MailTemplate()).Select(" ClassType = '" + modelTemplates.typeclass + "'");
            StringBuilder sbtex = new StringBuilder();
            for (int i = 0; i < terrd.Length; i++)
            {
                DataRow drx = terrd[i];
                // Each button shows the row's Name and, when clicked, calls the page's
                // appendvariable script with the row's Title.
                sbtex.Append("<li><input type=\"button\" name=\"ordertitle\" onclick=\"javascript:appendvariable('" + drx["Title"] + "');\" value=\"" + drx["Name"] + "\" class=\"bottons03\" /></li>");
            }
            Literal2.Text = sbtex.ToString();
            #endregion

        }
        #endregion
    }
}
