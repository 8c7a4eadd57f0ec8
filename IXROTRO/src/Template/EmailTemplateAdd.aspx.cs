/*
 * Renders the form for adding a mail template. After the login check, the first (non-postback)
 * request copies the iframe name and height from the query string and turns tabs on. It then fills
 * both literals with the same option list, built from the mail template type JSON.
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
    /// EmailTemplateAdd 事件法则
    /// </summary>
    public class EmailTemplateAdd : GALVATRA.Web.AdminPage
    {
        protected Literal Literal2;
        protected Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks stop here, so the option list is built only on the first request of the
            // page.
            if (Page.IsPostBack) { return; }

            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            #region 模板分类
            DataTable dtletf = GALVATRAJson.Json2Dtb(GALVATRACommon.MailTemplateType());
            StringBuilder sbtet = new StringBuilder();
            for (int i = 0; i < dtletf.Rows.Count; i++)
            {
                DataRow drt = dtletf.Rows[i];
                // Each row's Key becomes the option value, and its Name is passed through GetText
                // for the shown label; no option is marked selected here.
                sbtet.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + drt["Key"] + "\">" + GetText(drt["Name"].ToString()) + "</option>");
            }
            Literal1.Text = sbtet.ToString();
            Literal2.Text = sbtet.ToString();
            #endregion
        }
        #endregion
    }
}
