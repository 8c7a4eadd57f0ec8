/*
 * Prepares the enquiry search dialog: after a login check, the first request copies the iframe
 * name and height from the query and sets DigHeight from digheight, with 0 as the fallback.
 */
using System;
using System.Web;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Enquiry
{
    public class EnquirySearch : GALVATRA.Web.AdminPage
    {
        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            DigHeight = UrlOper.GetInt("digheight", 0);
        }
    }
}
