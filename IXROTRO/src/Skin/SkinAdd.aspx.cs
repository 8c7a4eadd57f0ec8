/*
 * After the login check, the first load copies the iframe name and height from the query into
 * base-page fields and sets Tab to "true". Postbacks stop after the login check.
 */
using System;
using System.Text;
using GALVATRA.Web;
using IXROTRO.Common;
using System.Data;
using RALDENO.Common;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.Skin
{
    public class SkinAdd : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();//判断管理是否登录
            if (this.Page.IsPostBack) return ;
            IframeName 			= GALVATRAPage.GetString("iframename");				//iframe名称
		    IframeHeightWindow 	= GALVATRAPage.GetString("iframeheightwindow");		//iframe高度值
            // Tab is a string flag set to "true" on first load only.
            Tab					= "true";
        }
              
    }
}
