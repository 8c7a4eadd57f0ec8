/*
 * Sets up the vote type list page, pointing LoadUrl at VoteTypeListDP.aspx, which supplies the
 * count and the rows.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;
using IXROTRO.AdminSoft.Control;
namespace IXROTRO.AdminSoft.Vote
{
    public partial class VoteTypeList : AdminPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            // Because isclass, limitkey and limitclass are empty, VoteTypeListDP uses its
            // defaults: no isclass filter and ordering by vtid descending.
            LoadUrl = "VoteTypeListDP.aspx?isclass=&limitkey=&limitclass=";
        }
    }
}
