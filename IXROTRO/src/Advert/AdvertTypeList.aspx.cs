/*
 * Shell page for the ad type list. It sets the window height and points LoadUrl at
 * AdvertTypeListDP.aspx, forwarding loadfun. The isclass, iscode, limitkey and limitclass values
 * are sent empty.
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
    /// AdvertTypeList 的摘要说明
    /// </summary>
    public class AdvertTypeList :GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Runs on every request, postback or not, so LoadUrl is always rebuilt from the
            // current loadfun.
            LoadUrl = "AdvertTypeListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&isclass=&iscode=&limitkey=&limitclass=";
        }
    }
}
