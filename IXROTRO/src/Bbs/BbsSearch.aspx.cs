/*
 * Fills the search form's type drop-down for the admin iframe. After the login check, a first-load
 * request stores the iframe name and height window from the query on AdminPage. It then turns
 * every bbs type into an option whose value is its btid and writes the options into Literal1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Text;

using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Model;

using MySoft.Data;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Bbs
{
    public class BbsSearch : AdminPage
    {
        protected Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRABbsTypeList bllBbsTypeList = new GALVATRABbsTypeList();
        bbs_typelist modelbbstypelist = new bbs_typelist();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            // On postback, Literal1 keeps whatever it already holds.
            if (Page.IsPostBack)
                return;

            //获取所需要的url值
            AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //类别
            SourceList<bbs_typelist> RsList = bllBbsTypeList.GetAll();
            StringBuilder sb = new StringBuilder();

            foreach (bbs_typelist item in RsList)
            {
                sb.AppendLine("							<option value=\"" + item.btid + "\">" + item.typename + "</option>");
            }
            Literal1.Text = sb.ToString();
        }
    }
}
