using System;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Text;
using MySoft.Data;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Article
{
    public partial class RecommandAdd : GALVATRA.Web.AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        GALVATRA.Web.GALVATRAModel bllModel = new GALVATRA.Web.GALVATRAModel();
        GALVATRA.Web.GALVATRADocumentLabel bllDocumentLabel = new GALVATRA.Web.GALVATRADocumentLabel();
        protected int mid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 验证管理员是否登录
            bllAdmin.CheckIsLogin();
            #endregion

            mid = UrlOper.GetInt("mid", 0);

            if (this.Page.IsPostBack)
                return; 

            IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            SourceList<model> models = bllModel.GetAll();
            StringBuilder sb = new StringBuilder();
            foreach (var dr in models)
            {
                sb.AppendLine("<option value=\"" + dr.mid + "\">" + dr.modelname + "</option>");
            }
            Literal1.Text = sb.ToString();
        }
    }
}
