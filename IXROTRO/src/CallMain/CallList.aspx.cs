/*
 * Prepares the call-list shell: reads the iframe height and points LoadUrl at CallListDP.aspx with
 * empty filter and sort parameters.
 */
using System;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.CallMain
{
    public partial class CallList : GALVATRA.Web.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            LoadUrl = "CallListDP.aspx?isclass=&limitkey=&limitclass=";
        }
    }
}
