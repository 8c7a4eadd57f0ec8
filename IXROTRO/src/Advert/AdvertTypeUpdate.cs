/*
 * Loads the ad slot type named by the atid query value into modeladverttype for the edit form and
 * sets the frame values the page uses to close and refresh its caller.
 */
using System;
using System.Data;
using System.Text;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

using RALDENO.Common;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    /// AdvertTypeUpdate广告类型
    /// </summary>
    public class AdvertTypeUpdate : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAAdvertType bllAdvertType = new GALVATRAAdvertType();

        public advert_type modeladverttype = new advert_type();

        private int Id = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            //ID
            Id = UrlOper.GetInt("atid", Id);

            if (Page.IsPostBack == true)
            {
                return;
            }

            //检测是否为跨意框架加载页面
            IframeName = GALVATRAPage.GetString("iframename");

            //取得弹窗的高度
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //操作成功后关闭弹出框刷新iframename
            Tab = "true";

            modeladverttype = bllAdvertType.GetModel(Id);
        }
    }
}
