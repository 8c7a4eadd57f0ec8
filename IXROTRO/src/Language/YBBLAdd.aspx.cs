/*
 * After the login check, the first request copies the iframename and iframeheightwindow values
 * into page properties and sets Tab to "true"; postbacks skip this.
 */
using System;
using System.Text;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Language
{
    public class LanguageAdd : AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();


        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();//检测管理登陆

            //判断
            if (Page.IsPostBack) return;

            //判断窗口属性
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";


        }
    }
}
