/*
 * Code-behind for the error page; Page_Load is empty, so only the markup renders.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.ASPX
{
    public partial class Error : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
