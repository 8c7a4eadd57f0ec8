using System;
using System.Web;
using System.Web.UI;
using GALVATRA.Caches;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Config;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Article
{
    public partial class BatchUpFile : GALVATRA.Web.AdminPage
    {
        #region 定义参数变量
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        public string UploadFileType = "";
        public string UploadPage = "";
        public string Args = "";
        public int UploadFileSizeLimit = 0;
        protected string adminname = string.Empty;
        protected string adminpass = string.Empty;
        protected string dir = BaseConfigs.InstallDir;
        protected int tid = UrlOper.GetInt("tid", 0);
        protected int mid = UrlOper.GetInt("mid", 0);
        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 验证管理员是否登录
            bllAdmin.CheckIsLogin();
            #endregion
            if (Page.IsPostBack)
            {
                return;
            }
            BasicPage.MAX_FILE_SIZE = 1000000;
            adminname = DataSecurity.UrlDecodes(GALVATRA.Pager.GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "UserName")));
            adminpass = Utils.MD5(DataSecurity.UrlDecodes(GALVATRA.Pager.GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "PassWord"))));

            UploadPage = Page.ResolveUrl("FileUpSetting.aspx") + "?tid=" + tid + "&mid=" + mid;

            string[] str = StringArray.SplitString(UpFile_PicType(), "|");
            for (int k = 0; k < str.Length; k++)
            {
                UploadFileType += ";*." + str[k];
            }

            UploadFileSizeLimit = TypeCon.StrToInt(MaxFile2());
        }
        #endregion
    }
}
