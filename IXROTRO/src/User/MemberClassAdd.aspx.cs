/*
 * Prepares the page for adding a member class. After the login check, a first request copies the
 * iframe name and height values from the query into the AdminPage properties and sets Tab to
 * "true"; a postback stops after the login check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

using GALVATRA.Caches;
using GALVATRA.TemplateEngine;
using GALVATRA.VerifyCode;
using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.VModel;
using GALVATRA.Pager;
using GALVATRA.Model;

using RALDENO.Common;

using MySoft.Data;
using MySoft.Data.Provider;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.User
{
    public class MemberClassAdd : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
        }

    }
}
