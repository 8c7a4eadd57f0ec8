using System;
using RALDENO.Common;
using MySoft.Data;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Article
{
    public partial class CreatHtml : GALVATRA.Web.AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();

        protected void Page_Load(object sender, EventArgs e)
        {
            #region 验证管理员是否登录
            bllAdmin.CheckIsLogin();
            #endregion
            string id = GALVATRA.Pager.GALVATRAPage.GetString("articleselectinfoid").TrimEnd(new char[] { ',' });
            if (cms.GetValName("is_html") == "1")
            {
                Response.Write("true"); Response.End();
            }
            else
            {
                Response.Write("false"); Response.End();
            }
        }
    }
}
