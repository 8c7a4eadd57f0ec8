/*
 * Base class for admin pages, holding the settings and per-request values they share. Site
 * settings are read through cms and bci on each access, the logged-in admin comes from the "Admin"
 * cookie, and page parameters are stored and read by name through RequestItem. The prompt for the
 * message page is kept in Session instead. The upload and template helpers return configured or
 * fixed strings, and checkfile writes a bare true or false response for the file test.
 */
using System;
using System.Web;
using GALVATRA.Caches;
using GALVATRA.Config;
using GALVATRA.Pager;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 后台页面的基类
    /// </summary>
    public class AdminPage : BasicPage
    {
        /// <summary>
        /// 操作日志
        /// </summary>
        public GALVATRALog bllLog = new GALVATRALog();

        /// <summary>
        /// 基本配置
        /// </summary>
        public static BaseConfigInfo bci
        {
            // GetBaseConfig is called on every read, because the property keeps no copy of its
            // own.
            get { return BaseConfigs.GetBaseConfig(); }
        }

        /// <summary>
        /// 模板目录
        /// </summary>
        public string templateDIR = "templates";

        #region 语言包
        /// <summary>
        /// 获取语言中的文字
        /// </summary>
        public static string GetText(string name)
        {
            return GALVATRACommon.GetText(name);
        }

        /// <summary>
        /// 获取语言中的文字(this./base. 调用及数据列)
        /// </summary>
        public string GetText(object name)
        {
            // Convert.ToString turns a data-column value into text, and turns a null into an empty
            // string before the lookup.
            return GALVATRACommon.GetText(Convert.ToString(name));
        }
        #endregion

        #region 登录管理员
        /// <summary>
        /// 登录管理员的用户名
        /// </summary>
        public static string AdminName
        {
            // The stored value is decrypted with DecryptK first and then URL-decoded, so the two
            // steps must stay in this order.
            get { return DataSecurity.UrlDecodes(DecryptK(CookieHelper.GetCookie("Admin", "UserName"))); }
        }

        /// <summary>
        /// 登录管理员的ID
        /// </summary>
        public static int AdminId
        {
            // The id is read from the same cookie as plain text, with no decryption, unlike the
            // user name.
            get { return TypeCon.StrToInt(CookieHelper.GetCookie("Admin", "AdminId")); }
        }

        /// <summary>
        /// 当前设置组
        /// </summary>
        public static int GroupId;

        /// <summary>
        /// 配置组数(组号从1开始)
        /// </summary>
        public int Keys
        {
            // Adds one to what cms.GetDis returns.
            get { return cms.GetDis() + 1; }
        }

        /// <summary>
        /// 管理员证书码(is_cercode 开启时登录需填写)
        /// </summary>
        public string GetVerifyCode()
        {
            return cms.GetValName("admin_cercode");
        }
        #endregion

        #region 页面参数
        /// <summary>
        /// Each getter and setter pair uses the same key, so a value set earlier in the request can
        /// be read back later; DigHeight is stored as text and converted back to a number.
        /// </summary>
        public static string IframeWidthWindow { get { return RequestItem("IframeWidthWindow"); } set { RequestItem("IframeWidthWindow", value); } }
        public static int DigHeight { get { return TypeCon.StrToInt(RequestItem("DigHeight")); } set { RequestItem("DigHeight", value.ToString()); } }
        public string TableUrl { get { return RequestItem("TableUrl"); } set { RequestItem("TableUrl", value); } }
        public string TableTitle { get { return RequestItem("TableTitle"); } set { RequestItem("TableTitle", value); } }
        public string JsStr { get { return RequestItem("JsStr"); } set { RequestItem("JsStr", value); } }
        public string JsStrList { get { return RequestItem("JsStrList"); } set { RequestItem("JsStrList", value); } }
        public string ErrConter { get { return RequestItem("ErrConter"); } set { RequestItem("ErrConter", value); } }

        /// <summary>
        /// 返回前台的结果是否为 "true"/"false"
        /// </summary>
        public int ReFalse;

        /// <summary>
        /// 提示信息，跳转到 Admin_Message.aspx 后显示，所以保存在 Session 中
        /// </summary>
        public string CallTitle
        {
            get { return Session["CallTitle"] as string; }
            set { Session["CallTitle"] = value; }
        }
        #endregion

        #region 目录与上传设置
        /// <summary>
        /// 网站地址
        /// </summary>
        public string AdminUrl()
        {
            return GALVATRACommon.AdminUrl();
        }

        /// <summary>
        /// 上传目录
        /// </summary>
        public string Path()
        {
            // The appended slash means FilePath and callers get a folder path that is ready to
            // have a file name added.
            return cms.GetValName("upfile_dir") + "/";
        }

        /// <summary>
        /// 文件管理目录
        /// </summary>
        public string FilePath()
        {
            return Path();
        }

        /// <summary>
        /// 静态页目录
        /// </summary>
        public string HtmlDir
        {
            // TrimEnd removes every trailing slash, so "html//" becomes "html".
            get { return cms.GetValName("file_htmldir").TrimEnd('/'); }
        }

        /// <summary>
        /// 模板文件扩展名
        /// </summary>
        public string Ext()
        {
            return cms.templates_fileex();
        }

        /// <summary>
        /// 上传文件的最大值(KB)
        /// </summary>
        public string MaxFile2()
        {
            return cms.GetValName("upfile_maxsize");
        }

        public string UpFile_PicType()
        {
            // Extensions are separated by pipes, with no dots.
            return "jpg|jpeg|gif|png|bmp";
        }

        public string UpFile_MovieType()
        {
            return "swf|flv|mp4|mp3|wmv";
        }

        public string UpFile_FileType()
        {
            return "rar|zip|7z|doc|docx|xls|xlsx|ppt|pptx|pdf|txt";
        }

        /// <summary>
        /// 检查安装目录下的文件是否存在，输出 true/false
        /// </summary>
        public void checkfile(string dir, string file)
        {
            // Builds the path as install path, then dir, a slash and file, for example InstallPath
            // + "templates/index.html", and maps it to a disk path before testing.
            bool exist = FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + dir + "/" + file), FsoMethod.File);
            Response.Write(exist ? "true" : "false");
            // Ending the response stops the rest of the page, so the client receives only the
            // word.
            Response.End();
        }
        #endregion
    }
}
