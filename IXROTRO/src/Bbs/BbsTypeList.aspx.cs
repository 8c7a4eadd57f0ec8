/*
 * Sets up the bbs type list page: it stores the iframe height window from the query and points
 * AdminPage.LoadUrl at BbsTypeListDP.aspx, with purview, isclass, limitkey and limitclass all
 * passed empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IXROTRO.AdminSoft.Control;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Web;
using IXROTRO.AdminSoft.Control;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Bbs
{
    public class BbsTypeList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //接收传参
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            AdminPage.LoadUrl = "BbsTypeListDP.aspx?purview=&isclass=&limitkey=&limitclass=";
        }
    }
}
