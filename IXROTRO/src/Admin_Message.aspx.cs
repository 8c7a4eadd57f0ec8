/*
 * Serves the error message box. It has no server-side logic, because Page_Load is empty, so it
 * only renders its markup with the declared head and the IE6JR1 and Bottom1 user controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft
{
    /// <summary>
    ///添加:2011年06月08日
    /// 说明:错误提示框 
    /// </summary>
    public class Admin_Message :GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.UserControl IE6JR1;
        protected System.Web.UI.UserControl Bottom1;


        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
