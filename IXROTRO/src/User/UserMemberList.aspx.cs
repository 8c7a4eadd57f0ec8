/*
 * Sets up the member list page by pointing LoadUrl at the UserMemberListDP.aspx data page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Caches;


using GALVATRA.VModel;
using GALVATRA.Config;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public partial class UserMemberList : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Runs on every request. It passes loadfun and mcid through, with mcid falling back to
            // 0, and leaves the other filters empty. For example, mcid=3 yields
            // "...&mcid=3&isclass=&country=...".
            LoadUrl = "UserMemberListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&mcid=" + UrlOper.GetInt("mcid", 0) + "&isclass=&country=&province=&city=&district=&limitkey=&limitclass=";
        }
    }
}
