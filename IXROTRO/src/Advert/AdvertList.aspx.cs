/*
 * Shell page for the advert list. It sets the window height and points LoadUrl at
 * AdvertListDP.aspx, forwarding loadfun and atid. The filter and sort parameters are sent empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Caches;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    ///添加:2011年06月08日
    /// 说明:查看广告
    /// </summary>
    public class AdvertList : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // LoadUrl is rebuilt on every request. atid falls back to 0, which AdvertListDP treats
            // as no type filter.
            LoadUrl = "AdvertListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&atid=" + UrlOper.GetInt("atid", 0) + "&isclass=&istime=&adtype=&limitkey=&limitclass=";
        }
    }
}
