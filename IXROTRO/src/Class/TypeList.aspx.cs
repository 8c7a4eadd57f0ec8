/*
 * Sets up the category list shell: the frame height comes from the query, and LoadUrl points the
 * content loader at TypeListDP.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.Class
{
    public class TypeList : AdminPage
    {        
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Every filter is sent empty except mid, which defaults to 0; at 0, TypeListDP does no
            // model filtering.
            LoadUrl = "TypeListDP.aspx?isclass=&purview=&ismenu=&topid=&mid=" + RALDENO.Common.UrlOper.GetInt("mid", 0) + "&limitkey=&limitclass=";
        }
    }
}
