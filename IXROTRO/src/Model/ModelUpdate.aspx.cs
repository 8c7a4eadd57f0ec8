/*
 * After the login check, loads the model named by the id parameter into the public modelModel
 * field on first load, so the edit page's markup can read it. It also copies the iframe name and
 * height from the request into the base page and sets Tab to true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Model
{
    public class ModelUpdate : GALVATRA.Web.AdminPage
    {
        public model modelModel = new model();
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            Id = UrlOper.GetInt("id", Id);
            if (Page.IsPostBack)
            {
                
            }
            else
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

                Tab = "true";

                modelModel = bllModel.GetModel(Id);
            }
        }
    }
}
