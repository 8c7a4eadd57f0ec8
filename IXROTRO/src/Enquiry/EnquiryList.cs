/*
 * Shell page for the enquiry list: it takes the iframe height from the query and points LoadUrl at
 * EnquiryListDP.aspx, with each filter and sort parameter that page reads present but empty.
 */
using System;
using System.Text;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Enquiry
{
    public class EnquiryList : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected IXROTRO.AdminSoft.Control.TabLabel TabLabel1;

        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            LoadUrl = "EnquiryListDP.aspx?isclass=&country=&province=&city=&district=&limitkey=&limitclass=";
        }
    }
}
