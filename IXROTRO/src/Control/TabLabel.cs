namespace IXROTRO.AdminSoft.Control
{
    #region 命名空间

    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BLL = GALVATRA.Web;

    #endregion

    public class TabLabel : System.Web.UI.UserControl
    {
        #region [ Page_Load ]

        /// <summary>
        /// Page_Load 页加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
