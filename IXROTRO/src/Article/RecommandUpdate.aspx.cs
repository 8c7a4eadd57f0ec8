/*
 * Loads one recommendation label, chosen by the dlid request value, for the edit form, and records
 * the iframe name and height window passed by the opening page.
 */
using System;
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
    public partial class RecommandUpdate : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRADocumentLabel bllDocumentLabel = new GALVATRADocumentLabel();
        protected document_label modelDocumentLabel = new document_label();

        /// <summary>
        /// Read before the postback test, so it holds the request's dlid on postbacks too, and it
        /// defaults to 0.
        /// </summary>
        protected int dlid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            dlid = UrlOper.GetInt("dlid", 0);//推荐编号
            if (Page.IsPostBack == true)
                return;

            // These values are set, and the model is loaded, only on the first request.
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //编辑模式
            modelDocumentLabel = bllDocumentLabel.GetModel(dlid);
        }
    }
}
