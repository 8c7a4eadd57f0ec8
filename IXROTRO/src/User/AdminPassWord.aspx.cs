/*
 * Handles a form where an admin changes their password and display name. On the first load,
 * Page_Load fills the hidden username field and the name field. The values come from the logged-in
 * admin, or from the admin with the given Id when the Id query value is non-zero. On submit,
 * Button1_Click looks the account up by username and old password, then calls Update with the old
 * password, new password, name and sex form value. It logs the result and, on a non-zero result,
 * redirects to the shared message page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.VerifyCode;

namespace IXROTRO.AdminSoft.User
{
    public class AdminPassWord : AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm mainform;
        protected System.Web.UI.HtmlControls.HtmlInputHidden username;
        protected System.Web.UI.HtmlControls.HtmlInputPassword password1;
        protected System.Web.UI.HtmlControls.HtmlInputPassword password;
        protected System.Web.UI.HtmlControls.HtmlInputPassword password2;
        protected System.Web.UI.HtmlControls.HtmlInputText name;
        protected System.Web.UI.WebControls.Button Submit;
        public admin_member modelAdmin = new admin_member();
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.modelAdmin = bllAdmin.CheckIsLogin();
            this.Id = UrlOper.GetInt("Id", 0);
            DigHeight = UrlOper.GetInt("digheight", 0);
            Submit.Text = GetText("botton_edit");
            // The fields are filled only on the first load, so values the user types survive the
            // postback.
            if (Page.IsPostBack == false)
            {
                if (this.Id != 0)
                {
                    this.modelAdmin = bllAdmin.GetModel(Id);
                }
                username.Value = this.modelAdmin.username;
                name.Value = this.modelAdmin.name;
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // password1 holds the old password. A null result puts the error text into ErrConter.
            admin_member modelAdminMember = bllAdmin.GetModel(username.Value, password1.Value);
            if (modelAdminMember == null)
            {
                this.ErrConter = "<span class=\"cautiontitle2\">" + GetText("management_password_password_error") + "</span>";
            }
            // A return of 0 from Update counts as failure and is logged with the username. Any
            // other value logs success, sets the message title and redirects, passing digheight
            // through.
            if (bllAdmin.Update(username.Value, password1.Value, password.Value, name.Value, GALVATRAPage.GetString("sex")) == 0)
            {
                bllLog.Add(AdminName, GetText("management_password_log"), GetText("log_extra_no") + "user=" + username.Value);
            }
            else
            {
                bllLog.Add(AdminName, GetText("management_password_log"), GetText("log_extra_ok"));
                CallTitle = GetText("management_password_message");
                Response.Redirect("../Admin_DigMessage.aspx?digheight=" + GALVATRAPage.GetString("digheight"));
            }
        }
    }
}
