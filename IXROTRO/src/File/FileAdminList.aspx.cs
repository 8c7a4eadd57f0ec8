/*
 * Shell page for the file manager list: on each load it passes the iframe height through and sets
 * LoadUrl to FileAdminListDP.aspx with the request's loadfun value, leaving the data loading to
 * that page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.File
{
    public class FileAdminList : AdminPage
    {
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "FileAdminListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun");
        }
    }
}
