/*
 * Loads the edit form: reads Id from the query, takes the dialog's iframe name and height from the
 * query, turns Tab on, and loads that language record into the public modelLng.
 */
using System;
using System.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;


namespace IXROTRO.AdminSoft.Language
{
    public class LanguageUpdate : GALVATRA.Web.AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRALng bllLng = new GALVATRALng();
        public lng modelLng = new lng();
        private int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Id = UrlOper.GetInt("Id", Id);
            if (this.Page.IsPostBack)
            {
                return;
            }
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            modelLng = bllLng.GetModel(Id);
        }
    }
}
