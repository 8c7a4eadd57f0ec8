/*
 * Points the list page at SEOLinkListDP.aspx through LoadUrl. It passes mid and tid as integers, 0
 * when absent, and leaves the isclass, islink, istop and sort parameters empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using System.Text;
using System.Data;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.SEO
{
    /// <summary>
    /// 设置关键字链接查看
    /// </summary>
    public class SEOLinkList : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The window height is copied from the request unchanged.
            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "SEOLinkListDP.aspx?mid=" + UrlOper.GetInt("mid", 0) + "&tid=" + UrlOper.GetInt("tid", 0) + "&isclass=&islink=&istop=&limitkey=&limitclass=";
        }
    }
}
