/*
 * Code-behind for the control summarised as an IE6 user notice. Page_Load is empty, so it runs no
 * server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
namespace IXROTRO.AdminSoft.Control
{
    /// <summary>
    /// IE6用户提示
    /// </summary>
    public partial class IE6JR : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
