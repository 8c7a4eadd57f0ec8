/*
 * Shell page for the mail template list. It forwards the iframe height and points LoadUrl at
 * EmailTemplateListDP, passing loadfun through and leaving every filter, ordering and lock
 * parameter empty.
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

namespace IXROTRO.AdminSoft.Template
{
    /// <summary>
    /// EmailTemplateList 事件法则
    /// </summary>
    public class EmailTemplateList : GALVATRA.Web.AdminPage
    {
        protected HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // An empty typeclass makes EmailTemplateListDP apply no type filter.
            LoadUrl = "EmailTemplateListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&lng=&typeclass=&fileclass=&styleclass=&lockin=&limitkey=&limitclass=";
        }
        #endregion
    }
}
