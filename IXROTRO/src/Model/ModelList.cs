/*
 * Sets the frame height value and the LoadUrl for the model list frame. The URL points to
 * ModelListDP.aspx and passes on only loadfun from the request.
 */
using System;
using System.Text;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using System.Data.SqlClient;

namespace IXROTRO.AdminSoft.Model
{
    /// <summary>
    /// 字段管理
    /// </summary>
    public class ModelList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Every other filter and sort parameter, including limitkey and limitclass, is sent
            // with an empty value, so no choice from this page reaches the list.
            LoadUrl = "ModelListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "" +
                "&isclass=" + "" +
                "&lockin=" + "" +
                "&isbase=" + "" +
                "&istsn=" + "" +
                "&isalbum=" + "" +
                "&isextid=" + "" +
                "&issid=" + "" +
                "&isfgid=" + "" +
                "&islinkdid=" + "" +
                "&limitkey=" + "" +
                "&limitclass=" + "";
        }
    }
}
