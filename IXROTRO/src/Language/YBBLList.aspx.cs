/*
 * Runs on every request: sets IframeHeightWindow from the query and builds LoadUrl, passing
 * loadfun on and leaving the other filters empty; loadfun=x gives
 * "LanguageListDP.aspx?loadfun=x&lockin=&isopen=&isuptype=&limitkey=&limitclass=".
 */
using System;
using System.Text;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Language
{
    public class LanguageList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //判断窗口属性
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //弹出iframe窗口
            LoadUrl = "LanguageListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&lockin=&isopen=&isuptype=&limitkey=&limitclass=";
        }
    }
}
