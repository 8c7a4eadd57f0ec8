/*
 * Prepares the batch upload page for adding documents. After the login check it reads the model
 * and category ids. On the first request it sets the upload size limit and file type, reads the
 * admin name and an MD5 of the password from the Admin cookie, and formats the allowed picture
 * extensions two ways for the markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Drawing.Imaging;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// 批量添加文档类
    /// </summary>
    public partial class ArticleBatchAdd : AdminPage
    {
        /// <summary>
        /// 构造对象
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected int mid = 0;

        protected int tid = 0;
        /// <summary>
        /// Maximum number of files per batch, used by the markup.
        /// </summary>
        protected int maxselect = 100;//文件最大数量
        protected string filetypes = string.Empty;
        protected string dirlist = string.Empty;
        protected string adminname = string.Empty;
        protected string adminpass = string.Empty;
        protected string filetype = "img";//文件类型
        protected string upfile_pictype = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            mid = UrlOper.GetInt("mid", 0);//接受模型属性id
            tid = UrlOper.GetInt("tid", 0);//接受栏目属性id
            if (this.Page.IsPostBack) return;
            IframeName = GetString("iframename");//框架对象,用于子窗口调用父窗口本窗体调用
            IframeHeightWindow = GetString("iframeheightwindow");//框架高度调整，用于子窗口调用父窗口本窗体调用
            Tab = "true";//作为ajax请求使用
            ReFalse = 1;//验证返回前台的是否转换为"false" "true"
            MAX_FILE_SIZE = 1000000;//文件上传的最大kb
            filetype = GetString("filetype");
            dirlist = GetString("dirlist");
            adminname = DecryptK(CookieHelper.GetCookie("Admin", "UserName")).UrlDecodes();
            // The cookie value is decrypted, URL-decoded, then hashed, so adminpass holds only the
            // MD5 string.
            adminpass = Utils.MD5(DecryptK(CookieHelper.GetCookie("Admin", "PassWord")).UrlDecodes());
            string[] upfilepictype = StringArray.SplitString(UpFile_PicType(), "|");
            for (int i = 0; i < upfilepictype.Length; i++)
            {
                // Builds a filter list; for example, "jpg|png" gives ";*.jpg;*.png", with a
                // leading semicolon.
                upfile_pictype = upfile_pictype + ";*." + upfilepictype[i];
            }
            // Display form of the same list; for example, "jpg|png" becomes "jpg、png".
            filetypes = UpFile_PicType().GetReplace("|", "、");

        }
    }
}
