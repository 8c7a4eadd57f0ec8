/*
 * Prepares the form list shell page: on every request, postbacks included, it reads the iframe
 * height and points LoadUrl at FormListDP.aspx.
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

namespace IXROTRO.AdminSoft.Form
{
    #region 标题
	///<summary>
	///表单列表界面
	///</summary>
	#endregion
    public partial class FormList : GALVATRA.Web.AdminPage
    {
        #region 初始化组件变量
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
        #endregion
        #region 模块私有成员方法
        protected void Page_Load(object sender, System.EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Every filter and sort parameter is present in this starting URL but left empty.
            LoadUrl = "FormListDP.aspx?isclass=&ismenu=&isseccode=&iscount=&purview=&isinputtime=&ismail=&limitkey=&limitclass=";
        }
        #endregion
    }
}
