/*
 * Shows the admin login form and checks each login attempt. Configuration flags decide whether the
 * certificate-code and security-code rows appear on first load, and whether those codes are
 * checked on submit. A failed check stores a message in CallTitle and redirects to the message
 * page. A matching user is handed to SetLoginState.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySoft;
using GALVATRA.Config;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft
{
	public class Login : AdminPage
	{
		protected HtmlHead Head1;
		protected IXROTRO.AdminSoft.Control.IE6JR IE6JR1;
		protected HtmlForm loginform;
		protected TextBox username;
		protected TextBox password;
		protected HtmlTableRow CerCode;
		protected TextBox txtCertCode;
		protected HtmlTableRow isseccode;
		protected TextBox txtSeCcode;
		protected Button Button1;
		protected IXROTRO.AdminSoft.Control.Bottom Bottom1;

		readonly GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
		protected void Page_Load(object sender, EventArgs e) 
		{
			if (Page.IsPostBack) return;

			Button1.Text = GetText("adminuser_login_log_action");
			//验证码验证

            if (cms.GetValName("is_cercode")=="1"){CerCode.Visible=true;}
            else{CerCode.Visible=false;}

            if (cms.GetValName("is_adminseccode")=="1"){isseccode.Visible=true;}
            else{isseccode.Visible=false;}

		}

		protected void Button1_Click(object sender, EventArgs e)
		{
			#region 后台登录安全验证
			//安全参数验证
            if (cms.GetValName("is_adminseccode") == "1")
            {
                // Response.Redirect with one argument ends the response, so a failed check here
                // stops the remaining checks and the login itself.
                if (Session[BaseConfigs.SessionKey("validate_code")] == null)
                {
                    CallTitle = GetText("adminuser_login_seccode_notime");
                    Response.Redirect("Admin_Message.aspx");
                }

                if (!GALVATRAPage.CheckValidateCode(txtSeCcode.Text.Trim()))
                {
                    CallTitle = GetText("adminuser_login_seccode_error_mess");
                    Response.Redirect("Admin_Message.aspx");
                }
            }

            if (cms.GetValName("is_cercode") == "1")
            {
                // When the certificate code is enabled, it must be non-empty after trimming and
                // equal GetVerifyCode().
                if (txtCertCode.Text.Trim().Length==0) 
                {
                        CallTitle = GetText("adminuser_login_certcode_no");
                        Response.Redirect("Admin_Message.aspx");
       
                }
                if (GetVerifyCode() != txtCertCode.Text.Trim())
                {
                    CallTitle = GetText("adminuser_login_certcode_error");
                    Response.Redirect("Admin_Message.aspx");
                }
            }
			#endregion
			#region ManageUser

			string userName = username.Text.Trim();

			// The password is trimmed and DES-encrypted before the lookup, so the user is matched
			// on the encrypted value.
			string PassWord = DESEncrypt.Encrypt(password.Text.Trim(),1);

            admin_member modadmin = bllAdmin.GetModelC(userName, PassWord);


            if (modadmin == null)
            {
                // Failed logins are logged under the user name as it was typed.
                bllLog.Add(userName, GetText("adminuser_login_log_action"), GetText("log_extra_no") + " user=" + userName);

                CallTitle = GetText("adminuser_login_incorrect_mess");
                Response.Redirect("Admin_Message.aspx");
            }
            else
            {
                bllAdmin.SetLoginState(modadmin);
            }

			#endregion ManageUser
		}
	}
}
