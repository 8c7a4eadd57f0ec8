/*
 * Builds the read-only view of one enquiry in the same way as EnquiryEdit, with two additions: a
 * missing enquiry becomes an empty model instead of null, and the linked member is loaded into
 * modelmember when the enquiry has a userid. Literal2 receives the column header only when items
 * exist, and Literal1 receives the item blocks or a single placeholder row. The work runs on the
 * first request only; a postback just reads the id.
 */
using System;
using System.Web;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;
using System.Data;

namespace IXROTRO.AdminSoft.Enquiry
{
    public class EnquiryRead : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal2;
        protected System.Web.UI.WebControls.Literal Literal1;

        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        GALVATRAEnquiry bllEnquiry = new GALVATRAEnquiry();
        public GALVATRA.Model.enquiry modelenquiry = new GALVATRA.Model.enquiry();
        GALVATRAEnquiryInfo bllEnquiryInfo = new GALVATRAEnquiryInfo();
        int Id = 0;
        /// <summary>
        /// Stays null when the enquiry has no userid; otherwise holds whatever GetModel returns for
        /// that id.
        /// </summary>
        protected GALVATRA.Model.member modelmember = new GALVATRA.Model.member();
        GALVATRAMember bllMember = new GALVATRAMember();
        
         
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback check, so Id is set on every request.
            Id = UrlOper.GetInt("eid", Id);
            if (Page.IsPostBack) return;
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            // The ?? fallback keeps modelenquiry from being null for the markup and the next line,
            // e.g. an unknown eid yields a blank enquiry.
            modelenquiry = bllEnquiry.GetModel(Id) ?? new GALVATRA.Model.enquiry();
            // userid is nullable here, and any value, even 0, triggers a member lookup.
            modelmember = modelenquiry.userid.HasValue ? bllMember.GetModel(modelenquiry.userid.Value) : null;
          

            SourceList<GALVATRA.Model.enquiry_info> mytxtlist = new SourceList<GALVATRA.Model.enquiry_info>();
            mytxtlist = bllEnquiryInfo.GetAll(GALVATRA.Model.enquiry_info._.eid == Id);
            MyStringBuilder stb = new MyStringBuilder();
            if (mytxtlist.Count > 0)
            {
                stb.AppendLine("  <table border=\"0\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                stb.AppendLine("	<tr>");
                stb.AppendLine("		<td width=\"10%\">" + GetText("enquirymain_infolist_text_id") + "</td>");
                stb.AppendLine("		<td width=\"50%\">" + GetText("eenquirymain_infolist_text_name") + "</td>");
                stb.AppendLine("		<td width=\"25%\">" + GetText("enquirymain_infolist_text_sn") + "</td>");
                stb.AppendLine("		<td width=\"15%\">" + GetText("ordermain_infolist_text_count") + "</td>");
                stb.AppendLine("	</tr>");
                stb.AppendLine("  </table>");
                // The header goes to Literal2, and the builder is then replaced so the rows in
                // Literal1 don't repeat it.
                this.Literal2.Text = stb.ToString();

                stb = new MyStringBuilder();

                foreach (GALVATRA.Model.enquiry_info myo in mytxtlist)
                {
                    stb.AppendLine("<div class=\"infolist\" id=\"orderlist" + myo.did + "\">");
                    stb.AppendLine("	<table border=\"0\" style=\"width:100%\">");
                    stb.AppendLine("		<tr>");
                    stb.AppendLine("			<td width=\"10%\">" + myo.did + "</td>");
                    // CutStrByte cuts the title to 36 before HTML encoding, so an encoded entity
                    // is never split; the link comes from GetArticleReadLink with the item's did.
                    stb.AppendLine("			<td width=\"50%\" class=\"padding-left3\"><a href=\"" + UrlLinkHelp.GetArticleReadLink("article", GALVATRACommon.Lng, myo.did) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(StringHelper.CutStrByte(myo.title, 36)) + "</a></td>");
                    stb.AppendLine("			<td width=\"25%\" class=\"padding-right3\">" + HttpUtility.HtmlEncode(myo.tsn) + "</td>");
                    stb.AppendLine("			<td width=\"15%\">" + myo.amount + "</td>");
                    stb.AppendLine("		</tr>");
                    stb.AppendLine("	</table>");
                    stb.AppendLine("</div>");
                }
            }
            else
            {
                stb.AppendLine("<div class=\"infolist\">");
                stb.AppendLine("	<table border=\"0\" style=\"width:100%\">");
                stb.AppendLine("		<tr>");
                stb.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                stb.AppendLine("		</tr>");
                stb.AppendLine("	</table>");
                stb.AppendLine("</div>");
            }
            this.Literal1.Text = stb.ToString();
        }
    }
}
