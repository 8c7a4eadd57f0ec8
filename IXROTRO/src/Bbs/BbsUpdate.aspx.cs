/*
 * Loads one forum post for the admin edit page from the bid query value, along with the member who
 * posted it, into protected fields that the page markup reads.
 */
using System;
using GALVATRA.Web;
using MySoft.Data;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Bbs
{
    public partial class BbsUpdate : AdminPage
    {
        protected GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRABbs bllBbs = new GALVATRABbs();
        protected GALVATRA.Model.bbs modelbbs = new GALVATRA.Model.bbs();
        int bid = 0;
        protected GALVATRA.Model.member modelmember = new GALVATRA.Model.member();
        GALVATRAMember bllMember = new GALVATRAMember();
        protected void Page_Load(object sender, EventArgs e)
        {

            bllAdmin.CheckIsLogin();
            bid = UrlOper.GetInt("bid", 0);
            if (Page.IsPostBack)
                return;

            //初始化参数
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";

            //读取信息
            modelbbs = bllBbs.GetModel(bid);
            // The member is loaded only when the post exists. Otherwise modelbbs is null and
            // modelmember stays a new blank model.
            if (modelbbs != null)
            {
                modelmember = bllMember.GetModel(modelbbs.userid.Value);
            }
        }
    }
}
