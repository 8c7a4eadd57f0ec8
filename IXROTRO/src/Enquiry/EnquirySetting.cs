/*
 * Carries out enquiry changes chosen by the Action value in any letter case, after a login check.
 * Each action checks the order/enquiryedit power first. It then deletes selected enquiries, saves
 * edited fields, or sets the status column, and answers with the text true or false. An unknown
 * action writes nothing.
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
    public class EnquirySetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAEnquiry bllEnquiry = new GALVATRAEnquiry();
        GALVATRA.Model.enquiry modelenquiry = new GALVATRA.Model.enquiry();
        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback check; on a postback the method returns before any action
            // runs.
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) return;
            switch (Action.ToLower())
            {
                case "enquirydel":
                    bllAdmin.CheckPower("order", "enquiryedit");
                    // Trailing commas are trimmed from the selected ids, e.g. 3,7, becomes 3,7,
                    // and the whole string goes to Delete.
                    string eid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // A positive count gives true and a log entry naming the ids; zero gives false
                    // and a failure log entry.
                    if (bllEnquiry.Delete(eid) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("enquirymain_del_log"), GetText("log_extra_ok") + " eid=" + eid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("enquirymain_del_log"), GetText("log_extra_no"));
                    }
                    // Ends the response so nothing after the answer is written.
                    Response.End();
                    break;

                case "save":
                    bllAdmin.CheckPower("order", "enquiryedit");
                    // A new model is filled from the request, and only the fields set below carry
                    // request values.
                    GALVATRA.Model.enquiry menquiry = new GALVATRA.Model.enquiry();
                    menquiry.userid = UrlOper.GetInt("userid", 0);
                    menquiry.enquirysn = GALVATRAPage.GetString("enquirysn");
                    menquiry.linkman = GALVATRAPage.GetString("linkman");
                    menquiry.sex = UrlOper.GetInt("sex", 0);
                    menquiry.fax = GALVATRAPage.GetString("fax");
                    menquiry.tel = GALVATRAPage.GetString("tel");
                    menquiry.mobile = GALVATRAPage.GetString("mobile");
                    menquiry.email = GALVATRAPage.GetString("email");
                    // The cascading region inputs are named cityone, citytwo and citythree but map
                    // to country, province and city.
                    menquiry.country = UrlOper.GetInt("cityone", 0);
                    menquiry.province = UrlOper.GetInt("citytwo", 0);
                    menquiry.city = UrlOper.GetInt("citythree", 0);
                    menquiry.district = UrlOper.GetInt("district", 0);
                    menquiry.address = GALVATRAPage.GetString("address");
                    menquiry.zipcode = GALVATRAPage.GetString("zipcode");
                    menquiry.content = GALVATRAPage.GetString("content");
                    menquiry.editresult = GALVATRAPage.GetString("editresult");
                    menquiry.eid = UrlOper.GetInt("eid", 0);
                   
                    if (bllEnquiry.Update(menquiry) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("enquirymain_edit_log"), GetText("log_extra_ok") + " eid=" + menquiry.eid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("enquirymain_edit_log"), GetText("log_extra_no"));
                    }
                    break;

                case "enquirymode":
                    bllAdmin.CheckPower("order", "enquiryedit");
                    int eids = UrlOper.GetInt("eid", 0);
                    string isclasss = GALVATRAPage.GetString("value");
                    // Sets isclass to the posted value text for the row with this eid; stored
                    // values 0, 1 and 2 are the statuses the list renders.
                    DbSession.Default.Update<GALVATRA.Model.enquiry>(GALVATRA.Model.enquiry._.isclass.Set(isclasss), GALVATRA.Model.enquiry._.eid == eids);
                    // True is written once the update call returns, whatever number of rows it
                    // changed.
                    Response.Write("true");
                    break;
            }
        }
    }
}
