/*
 * Sets the page's LoadUrl to SEOLinkTypeListDP.aspx and forwards mid and tid. isclass, limitkey
 * and limitclass are sent empty, so the list keeps its default ktid-descending sort until both
 * sort values are non-empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
    public class SEOLinkTypeList : AdminPage 
    {
		protected HtmlHead Head1;
		protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
		protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
		
        protected void Page_Load(object sender, EventArgs e)
        {
			IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
			LoadUrl = "SEOLinkTypeListDP.aspx?mid=" + UrlOper.GetInt("mid") + "&tid=" + UrlOper.GetInt("tid") + "&isclass=&limitkey=&limitclass=";
        }
    }
}
