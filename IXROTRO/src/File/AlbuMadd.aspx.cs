/*
 * Prepares the page that adds an album: on first load, after the login check, it copies the iframe
 * name and window height from the query string into page properties and sets Tab to "true". It
 * saves nothing itself.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.File
{
    public class AlbuMadd : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
            }
        }
    }
}
