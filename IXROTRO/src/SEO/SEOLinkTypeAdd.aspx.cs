/*
 * Fills the type options for the keyword-link-type add form. It loads the type list of model mid
 * and writes one option per row into Literal1, with tid as the value and class plus typename as
 * the text.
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
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
    public class SEOLinkTypeAdd : AdminPage
    {
		protected Literal Literal1;
		
		GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
		GALVATRAModel bllModel = new GALVATRAModel();
		GALVATRATypeList BllTypeList = new GALVATRATypeList();
		
		protected int mid = 0;
		protected string ModelName = string.Empty;
		
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
			// mid is read before the postback check, so it is also set on postbacks; everything
			// after the check runs only on the first request.
			mid = UrlOper.GetInt("mid");
			if (this.Page.IsPostBack) return;
			IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
			ReFalse = 1;
			// ModelName is protected, so the page markup can read it.
			ModelName = bllModel.GetModelName(mid);
            DataTable typelist = BllTypeList.GetList(mid, 1);
            StringBuilder array = new StringBuilder(); 
			for (int i = 0; i < typelist.Rows.Count; i++)
			{
				DataRow drArr = typelist.Rows[i];
				array.AppendLine("<option value=\"" + drArr["tid"] + "\">" + drArr["class"] + " " + drArr["typename"] + "</option>");
			}
			Literal1.Text = array.ToString();
        }
    }
}
