namespace IXROTRO.AdminSoft.Create
{
    #region 命名空间

    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BLL = GALVATRA.Web;
    using GALVATRA.Pager;
    using GALVATRA.Web;

    #endregion

    public class CreateSeo : AdminPage
    {
        /// <summary>
        /// bllAdmin 对象
        /// </summary>
        BLL.GALVATRAAdmin bllAdmin = new BLL.GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            if (this.Page.IsPostBack)
            {
                return;
            }            
          
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
        }
    }
}
