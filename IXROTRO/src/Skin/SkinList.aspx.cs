/*
 * On every request, including postbacks, sets the iframe height from the query and points LoadUrl
 * at SkinListDP.aspx. The "loadfun" value is passed along, and lockin, limitkey and limitclass are
 * left empty.
 */
using System;
using System.Text;
using GALVATRA.Web;
using IXROTRO.Common;
using System.Data;
using RALDENO.Common;
using GALVATRA.Pager;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.Skin
{
    public class SkinList : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected MenuBotton MenuBotton1;
        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow 	= GALVATRAPage.GetString("iframeheightwindow");		//iframe高度值
            // For example, loadfun "x" gives
            // "SkinListDP.aspx?loadfun=x&lockin=&limitkey=&limitclass=".
            LoadUrl				= "SkinListDP.aspx?loadfun="+GALVATRAPage.GetString("loadfun")+"&lockin=&limitkey=&limitclass=";
        }
    }
}
