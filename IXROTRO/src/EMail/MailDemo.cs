namespace IXROTRO.AdminSoft.EMail
{
    #region 命名空间

    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using MySoft.Data;
    using BLL = GALVATRA.Web;
    using GALVATRA.Web;
    using GALVATRA.Pager;
    #endregion

    public class MailDemo : AdminPage
    {
        #region [ Page_Load ]

        /// <summary>
        /// Page_Load 页加载，发送测试邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (cms.GetValName("is_email") == "0")
            {
                Response.Write("false");
                Response.End();
            }
            if (bllSendMail.SendMail(cms.GetValName("admine_mail"), GetText("mailtemplatemain_demo_title"), GetText("mailtemplatemain_demo_content")))
            {
                Response.Write("true");
                Response.End();
            }
            else
            {
                try
                {
                    bllSendMail.sendMail(cms.GetValName("smtp_server"), cms.GetValName("smtp_username"), cms.GetValName("smtp_password"), cms.GetValName("sitename"), cms.GetValName("mail_send"), cms.GetValName("admine_mail"), GetText("mailtemplatemain_demo_title"), GetText("mailtemplatemain_demo_content"));
                    Response.Write("true");
                    Response.End();
                }
                catch
                {
                    Response.Write("false");
                    Response.End();
                }
            }
        }

        #endregion
        /// <summary>
        /// bllSendMail 对象
        /// </summary>
        private BLL.GALVATRASendMail bllSendMail = new BLL.GALVATRASendMail();
    }
}
