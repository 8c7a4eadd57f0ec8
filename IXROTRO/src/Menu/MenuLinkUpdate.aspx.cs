/*
 * Fills the menu-link edit form with the stored name, load function and URL of the link named by
 * the Id query value. Loading happens only on the first request, and only when Id is nonzero; with
 * Id 0 the form stays empty for a new link. The iframe name and height values are copied from the
 * query on that same first load.
 */
using System;
using System.Data;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Menu
{
    public class MenuLinkUpdate : AdminPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText menulinkname;
        protected global::System.Web.UI.HtmlControls.HtmlInputText menulinkloadfun;
        protected global::System.Web.UI.HtmlControls.HtmlInputText menulinkurl;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMenuLink bllMenuLink = new GALVATRAMenuLink();
        menulink modelMenuLink = new menulink();

        public int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            Id = UrlOper.GetInt("Id", Id);

            if (!Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                if (Id != 0)
                {
                    Show();
                }
            }
        }

        private void Show()
        {
            modelMenuLink = bllMenuLink.GetModel(Id);

            menulinkname.Value = modelMenuLink.menuname;
            menulinkloadfun.Value = modelMenuLink.loadfun;
            menulinkurl.Value = modelMenuLink.linkurl;
        }
    }
}
