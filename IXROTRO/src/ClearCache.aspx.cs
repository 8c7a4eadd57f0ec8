/*
 * Serves the cache-clearing page. It requires an administrator login and hands the digheight query
 * value, or 0 when absent, to AdminPage.DigHeight.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using RALDENO.Common;
namespace IXROTRO.AdminSoft
{
    /// <summary>
    /// 清理缓存
    /// </summary>
    public partial class ClearCache : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证管理员基本信息
            bllAdmin.CheckIsLogin();
            
            //元素高度自适应
            AdminPage.DigHeight = UrlOper.GetInt("digheight", 0);
        }
    }
}
