/*
 * Serves the notice dialog. On first load it copies the host iframe name, the window-height
 * setting and a digheight value from the request into properties inherited from AdminPage.
 * Postbacks leave these properties unset.
 */
using System;
using System.Data;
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
    ///说明:提示信息对话框 
    /// </summary>
    public class Admin_DigMessage : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                // Unlike the two string values, the height is read as an integer, with 0 passed as
                // the fallback.
                DigHeight=UrlOper.GetInt("digheight",0);
            }
        }
    }
}
