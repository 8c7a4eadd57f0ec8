/*
 * Loads the forum post named by bid, and the member who wrote it, for an admin view. It first
 * requires a logged-in admin, and only loads on a non-postback request.
 */
namespace IXROTRO.AdminSoft.Bbs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using GALVATRA.Model;
    using GALVATRA.Pager;
    using GALVATRA.Web;
    using RALDENO.Common;

    public class BbsAdd : AdminPage
    {
        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRABbs bllBbs = new GALVATRABbs();
        protected bbs modelbbs = new bbs();
        private int bid = 0;
        protected member modelmember = new member();
        private GALVATRAMember bllMember = new GALVATRAMember();

        protected void Page_Load(object sender, EventArgs e)
        {
            this.bllAdmin.CheckIsLogin();
            this.bid = UrlOper.GetInt("bid", 0);
            if (!this.Page.IsPostBack)
            {
                AdminPage.IframeName = GALVATRAPage.GetString("iframename");
                AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                // Sets the iframe values and the Tab flag through AdminPage's type-level members.
                AdminPage.Tab = "true";
                this.modelbbs = this.bllBbs.GetModel(this.bid);
                // GetModel may return null for an unknown bid. In that case modelbbs stays null
                // and modelmember keeps its empty default.
                if (this.modelbbs != null)
                {
                    this.modelmember = this.bllMember.GetModel(this.modelbbs.userid.Value);
                }
            }
        }
    }
}
