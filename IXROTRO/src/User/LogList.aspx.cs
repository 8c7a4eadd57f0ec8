/*
 * Sets up the log list page, which loads its rows from LogListDP.aspx. LoadUrl passes loadfun and
 * logusername through from the query and adds the current AdminName as loguser.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using IXROTRO.AdminSoft.Control;
using MySoft.Data;

namespace IXROTRO.AdminSoft.User
{
    public class LogList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "LogListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&logusername=" + GALVATRAPage.GetString("logusername") + "&loguser=" + AdminName;
        }
    }
}
