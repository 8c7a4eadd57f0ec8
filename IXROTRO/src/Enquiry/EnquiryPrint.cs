/*
 * Fills a printable view of one enquiry. After a login check it loads the enquiry named by eid
 * into order for the markup and writes one table row per item line into Literal1. The rows carry
 * no header and no placeholder, and titles are encoded in full rather than cut.
 */
using System;
using System.Web;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Enquiry
{
    public class EnquiryPrint : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        protected GALVATRA.Model.enquiry order = new GALVATRA.Model.enquiry();
        GALVATRAEnquiry bllEnquiry = new GALVATRAEnquiry();
        protected GALVATRACity bllCity = new GALVATRACity();
        GALVATRAEnquiryInfo bllEnquiryInfo = new GALVATRAEnquiryInfo();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            int Id = UrlOper.GetInt("eid", 0);
            int mclass = UrlOper.GetInt("class", 0);

            if (Page.IsPostBack) return;
            order = bllEnquiry.GetModel(Id);
            // With no matching enquiry, the item rows are neither loaded nor written.
            if (order == null) return;

            SourceList<GALVATRA.Model.enquiry_info> mytxtlist = new SourceList<GALVATRA.Model.enquiry_info>();
            mytxtlist = bllEnquiryInfo.GetAll(GALVATRA.Model.enquiry_info._.eid == Id);
            MyStringBuilder stb = new MyStringBuilder();
            if (mytxtlist.Count > 0)
            {
                foreach (GALVATRA.Model.enquiry_info myo in mytxtlist)
                {
                    stb.AppendLine("        <tr>");
                    stb.AppendLine("            <td>" + myo.did + "</td>");
                    stb.AppendLine("            <td>" + HttpUtility.HtmlEncode(myo.tsn) + "</td>");
                    stb.AppendLine("            <td>" + HttpUtility.HtmlEncode(myo.title) + "</td>");
                    stb.AppendLine("            <td>" + myo.amount + "</td>");
                    stb.AppendLine("        </tr>");
                }
            }
            Literal1.Text = stb.ToString();          
        }
    }
}
