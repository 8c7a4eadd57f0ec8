using System;
using System.Web;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Model;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Article
{
    public class ArticleMessageApply : GALVATRA.Web.AdminPage
    {
        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRADocumentMessage bllDocumentMessage = new GALVATRADocumentMessage();

        protected document_message modelDocumentMessage = new document_message();
        protected int dmid = 0;
        protected admin_member modelAdmin = new admin_member();
        protected member modelMember = new member();
        GALVATRAMember bllMember = new GALVATRAMember();
        GALVATRADocument bllDocumnent = new GALVATRADocument();
        protected document modelDocument = new document();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            dmid = UrlOper.GetInt("dmid", 0);
            if (Page.IsPostBack)
            {

            }
            else
            {
                GALVATRA.Web.AdminPage.IframeName = GALVATRAPage.GetString("iframename");
                GALVATRA.Web.AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                modelDocumentMessage = bllDocumentMessage.GetModel(dmid) ?? new document_message();
                if (modelDocumentMessage.userid.HasValue)
                    modelMember = bllMember.GetModel(modelDocumentMessage.userid.Value);
                if (modelDocumentMessage.adminid.HasValue)
                    modelAdmin = bllAdmin.GetModel(modelDocumentMessage.adminid.Value);
                if (modelDocumentMessage.did.HasValue)
                    modelDocument = bllDocumnent.GetModel(modelDocumentMessage.did.Value);
            }
        }
    }
}
