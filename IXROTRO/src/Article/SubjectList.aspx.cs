/*
 * Sets the address from which the subject list page loads its rows. It points at
 * SubjectListDP.aspx, forwards the loadfun and mid request values, and leaves every filter and
 * sort parameter empty.
 */
using System;
using System.Data;
using System.Text;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using IXROTRO.AdminSoft.Control;


namespace IXROTRO.AdminSoft.Article
{
    public partial class SubjectList : GALVATRA.Web.AdminPage
    {
        protected HtmlHead Head1;

        protected MenuBotton MenuBotton1;

        protected TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Because limitkey and limitclass are sent empty, SubjectListDP's both-given test
            // fails and it keeps its default order.
            LoadUrl = "SubjectListDP.aspx?loadfun=" + GALVATRAPage.GetString("loadfun") + "&isclass=&purview=&ismenu=&iswap=&ishtml=&mid=" + GALVATRAPage.GetString("mid") + "&limitkey=&limitclass=";
        }
    }
}
