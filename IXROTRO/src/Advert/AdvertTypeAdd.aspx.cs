/*
 * Prepares the add-ad-type form. Every request passes the login check. On first load only, the
 * page copies the host iframe name and window height and sets Tab to "true"; no lists are filled
 * here.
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
using GALVATRA.Model;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    /// AdvertTypeAdd 的摘要说明
    /// </summary>
    public class AdvertTypeAdd :GALVATRA.Web.AdminPage
    {
        //权限验证
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            //权限验证
            bllAdmin.CheckIsLogin();

            // Postbacks get only the login check, and the properties keep whatever state the page
            // framework restores.
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
            }
        }
    }
}
