/*
 * Loads one member class for the edit page. After the login check it reads mcid from the query. On
 * a first request it also sets the iframe properties and Tab, then fetches the class into
 * modelMemberClass for the page markup to show.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data;

using GALVATRA.Config;
using GALVATRA.Web;
using GALVATRA.Pager;

using IXROTRO.AdminSoft.Control;

using GALVATRA.Caches;
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class MemberClassUpdate : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
        /// <summary>
        /// Protected so the page markup, whose class derives from this one, can read the loaded
        /// class.
        /// </summary>
        protected member_class modelMemberClass = new member_class();
        int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback test; an absent mcid leaves Id at 0.
            Id = UrlOper.GetInt("mcid", Id);
            if (Page.IsPostBack) return;
           
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            #region 读取内容
            SourceList<member_class> getModelList = bllMemberClass.GetAll();
            StringBuilder str = new StringBuilder();
            #endregion
            modelMemberClass = bllMemberClass.GetModel(Id);
        }
    }
}
