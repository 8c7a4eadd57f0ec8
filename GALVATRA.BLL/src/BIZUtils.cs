/*
 * Shared static helpers for the business classes. It holds one database helper, opened from a
 * named connection and used by every query in these classes, and the cache key constants. It wraps
 * SiteCache and offers DES encryption keyed either by a caller's string or by the site's
 * Passwordkey. It reads admin interface text from the Cn.config XML language file. CacheImg turns
 * a source image path and a size string into the path of a thumbnail under the install directory's
 * Cache/Pic folder, creating that file only once per generated name. The admin language lives in a
 * cookie and is decrypted on read with the site key.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;

using PWMIS.DataProvider.Adapter;
using PWMIS.DataProvider.Data;
using RALDENO.Common;
using GALVATRA.Config;
using GALVATRA.Entity;
using GALVATRA.Caches;


namespace GALVATRA.BLL
{
    public class BIZUtils
    {
        /// <summary>
        /// 配置的缓存Key
        /// </summary>
        public const string cacheconfigkey = "/IXROTROV25/GALVATRAConfig";

        /// <summary>
        /// 类型的缓存Key
        /// </summary>
        public const string cachetypekey = "/IXROTROV25/GALVATRAType";

        /// <summary>
        /// 专题的缓存Key
        /// </summary>
        public const string cachesubjectkey = "/IXROTROV25/GALVATRASubject";
        /// <summary>
        /// 语言包的缓存Key
        /// </summary>
        public const string cachelngpackkey = "/IXROTROV25/GALVATRALngPack";

        /// <summary>
        /// 模型的缓存Key
        /// </summary>
        public const string cachemodelkey = "/IXROTROV25/GALVATRAModel";
        #region 原BasePage方法
        /// <summary>
        /// 静态的数据库访问对象
        /// </summary>
        public static PWMIS.DataProvider.Data.AdoHelper ado = PWMIS.DataProvider.Adapter.MyDB.GetDBHelperByConnectionName("pdfdefault");
        /// <summary>
        /// 管理员Cookies后台语言
        /// </summary>
        public static string Lng
        {
            // The getter decrypts the cookie with the site Passwordkey, while the setter writes
            // the given value unchanged, so what is read back is the decryption of whatever was
            // stored.
            get { return DecryptK(CookieHelper.GetCookie("Admin", "Lngs")); }
            set { CookieHelper.Edit("Admin", "Lngs", value); }
        }

        /// <summary>
        /// 自定义密钥DecryptK
        /// </summary>
        public static string DecryptK(string str, string key)
        {
            // The key string is hashed with DESEncrypt.MD5 first, the same way EncryptK does, so
            // text encrypted with EncryptK(s, k) only decrypts with DecryptK for the same k.
            return DESEncrypt.Decrypt(str, DESEncrypt.MD5(key));
        }

        /// <summary>
        /// 自定义密钥EncryptK
        /// </summary>
        public static string EncryptK(string str, string key)
        {
            return DESEncrypt.Encrypt(str, DESEncrypt.MD5(key));
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string EncryptK(string text)
        {
            // Site config is fetched on every call, so a changed Passwordkey takes effect at once
            // and makes older ciphertext unreadable with these overloads.
            SiteConfigInfo sysConfigs = SiteConfigs.GetConfig();
            return EncryptK(text, sysConfigs.Passwordkey);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string DecryptK(string text)
        {
            SiteConfigInfo sysConfigs = SiteConfigs.GetConfig();
            return DecryptK(text, sysConfigs.Passwordkey);
        }

        /// <summary>
        /// 文档表的样式StyleName
        /// </summary>
        /// <param name="styleid"></param>
        /// <returns></returns>
        public static string StyleName(int styleid)
        {
            // Styles 1, 3 and 4 are wrapped in a coloured font tag around their localized label,
            // style 2 is the plain label, and any other id gives an empty string.
            switch (styleid)
            {
                case 1:
                    return "<font color=\"#489D66\">" + GetText("typemanage_text_styleid1") + "</font>";
                case 2:
                    return GetText("typemanage_text_styleid2");
                case 3:
                    return "<font color=\"#FF0F0F\">" + GetText("typemanage_text_styleid3") + "</font>";
                case 4:
                    return "<font color=\"#2E43E0\">" + GetText("typemanage_text_styleid4") + "</font>";
            }
            return string.Empty;
        }
        /// <summary>
        /// cn.config语言文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetText(string name)
        {
            string cn_FilePath = UrlOper.GetMapPath("~/adminsoft/Language/Cn.config");
            // The raw file text is loaded into the site cache under "cn.config" only when that
            // entry is null; later edits to the file are not seen until the entry is removed with
            // DelCache.
            if (GetCache("cn.config") == null)
            {
                SCache("cn.config", FileSystemObject.ReadFile(cn_FilePath));
            }
            // A new XmlControl is built over the cached text on each call, and the lookup path is
            // "Root/" followed by the name, so nested names must carry their own slashes.
            XmlControl xml = new XmlControl(GetCache("cn.config"), cn_FilePath);
            return xml.GetText("Root/" + name);
        }
        /// <summary>
        /// 获取指定缓存值
        /// </summary>
        /// <param name="cName">缓存实例名称</param>
        /// <returns>返回一个对象实例</returns>
        public static object GetCache(string cName)
        {
            return SiteCache.Get(cName);
        }
        /// <summary>
        /// 清除指定缓存
        /// </summary>
        /// <param name="cName">缓存实例名称</param>
        /// <returns>返回是否移除成功</returns>
        public static bool DelCache(string cName)
        {
            return SiteCache.Remove(cName);
        }
        /// <summary>
        /// 设置指定缓存
        /// </summary>
        /// <param name="cName">缓存实例名称</param>
        /// <param name="str">缓存实例数据</param>
        /// <returns>返回缓存实例数据</returns>
        public static object SCache(string cName, object str)
        {
            // Returns what SiteCache.SCache returns; GetText relies on GetCache giving null for an
            // entry not yet set.
            return SiteCache.SCache(cName, str);
        }
        #endregion
        /// <summary>
        ///缓存缩略图
        /// </summary>
        /// <param name="pic">原始图片/cache/pic/25_25_ddddas_.jpg</param>
        /// <param name="strZoom">缩放参数</param>
        /// <returns></returns>
        public static string CacheImg(string pic, string strZoom)
        {
            // strZoom is "width|height|background|border", where the last two are optional
            // colours; the result is a virtual path to the thumbnail, or pic unchanged when no
            // thumbnail applies.
            configBIZ cbll = new configBIZ();
            string PicPath = UrlOper.GetMapPath(pic);
            string cachepath = UrlOper.GetMapPath(BaseConfigs.InstallDir + "Cache/Pic/");
            // The cache folder is created on demand, so the first call on a new install does not
            // fail for lack of the folder.
            if (!FileSystemObject.IsExist(cachepath, FsoMethod.Folder))
            {
                FileSystemObject.Create(cachepath, FsoMethod.Folder);
            }
            // A missing source file skips all work and returns the input path as given.
            if (FileSystemObject.IsExist(PicPath, FsoMethod.File))
            {
                // strZoom must hold at least two parts, since both index 0 and index 1 are read;
                // StrToInt turns each into the box size.
                string[] previewList = StringArray.SplitString(strZoom, "|");
                int width = TypeCon.StrToInt(previewList[0]);
                int height = TypeCon.StrToInt(previewList[1]);
                // Both sides positive: the image is fitted centred into a fixed width by height
                // box.
                if (width > 0 && height > 0)
                {
                    string bgcolor = previewList.Length > 2 ? previewList[2] : string.Empty;
                    if (ExpandUtility.StrIsNullOrEmpty(bgcolor))
                        bgcolor = cbll.GetValName("img_bgcolor");
                    // Any colour not of the form # plus 3 to 6 letters or digits, including an
                    // empty config value, falls back to white.
                    if (!Regex.IsMatch(bgcolor, @"^#[a-zA-Z0-9]{3,6}$"))
                        bgcolor = "#ffffff";
                    string bordcolor = "#ffffff";
                    if (previewList.Length > 3 && !ExpandUtility.StrIsNullOrEmpty(previewList[3]))
                        bordcolor = previewList[3];
                    if (ExpandUtility.StrIsNullOrEmpty(bordcolor))
                        bordcolor = cbll.GetValName("img_bordcolor");
                    if (!Regex.IsMatch(bordcolor, @"^#[a-zA-Z0-9]{3,6}$"))
                        bordcolor = "#ffffff";
                    // The name combines width, height and the encrypted source file name plus
                    // background colour, keeping the source extension; for example "200|150" on
                    // logo.png gives Cache/Pic/200_150_<cipher>.png.
                    string picurl = BaseConfigs.InstallDir + "Cache/Pic/" + width + "_" + height + "_" + DESEncrypt.Encrypt(Path.GetFileName(PicPath) + bgcolor, 1) + "." + Utils.GetFileExtName(PicPath);
                    // An existing file with that name is reused as is, so the costly image
                    // generation runs once per name.
                    if (!FileSystemObject.IsExist(UrlOper.GetMapPath(picurl), FsoMethod.File))
                    {
                        Thumbnail.MakeSquareImage(PicPath, width, height, bordcolor, bgcolor, Thumbnail.PositionMode.Center, UrlOper.GetMapPath(picurl));
                    }
                    pic = picurl;
                }
                else
                {
                    // "0|0" means no resizing, and the original path is returned.
                    if (width == 0 && height == 0)
                        return pic;
                    // The image is opened only to read its aspect ratio and is disposed at once,
                    // which releases the file that Image.FromFile keeps open.
                    Image img = Image.FromFile(PicPath);
                    decimal scale = TypeCon.CDecimal(img.Width) / TypeCon.CDecimal(img.Height);
                    img.Dispose();
                    // The zero side is derived from the aspect ratio; for an 800x600 source and
                    // "200|0", scale is 800/600 = 1.333…, W = 200 and H = 200 / 1.333… = 150.
                    decimal W;
                    if (width == 0)
                        W = scale * height;
                    else
                        W = width;
                    decimal H;
                    if (height == 0)
                        H = ((decimal)width / scale);
                    else
                        H = height;
                    string bgcolor = previewList.Length > 2 ? previewList[2] : string.Empty;
                    if (ExpandUtility.StrIsNullOrEmpty(bgcolor))
                        bgcolor = cbll.GetValName("img_bgcolor");
                    if (!Regex.IsMatch(bgcolor, @"^#[a-zA-Z0-9]{3,6}$"))
                        bgcolor = "#ffffff";
                    string bordcolor = "#ffffff";
                    // In this branch the border colour is read only when strZoom has exactly four
                    // parts; otherwise it stays white.
                    if (previewList.Length == 4)
                    {
                        if (!ExpandUtility.StrIsNullOrEmpty(previewList[3]))
                            bordcolor = previewList[3];
                        if (ExpandUtility.StrIsNullOrEmpty(bordcolor))
                            bordcolor = cbll.GetValName("img_bordcolor");
                        if (!Regex.IsMatch(bordcolor, @"^#[a-zA-Z0-9]{3,6}$"))
                            bordcolor = "#ffffff";
                    }
                    // W and H are decimals here, so any fractional digits appear in the file name,
                    // while generation truncates them to int.
                    string picurl = BaseConfigs.InstallDir + "Cache/Pic/" + W + "_" + H + "_" + DESEncrypt.Encrypt(Path.GetFileName(PicPath) + bgcolor, 1) + "." + Utils.GetFileExtName(PicPath);
                    if (!FileSystemObject.IsExist(UrlOper.GetMapPath(picurl), FsoMethod.File))
                    {
                        Thumbnail.MakeSquareImage(PicPath, (int)W, (int)H, bordcolor, bgcolor, Thumbnail.PositionMode.Center, UrlOper.GetMapPath(picurl));
                    }
                    pic = picurl;
                }
            }
            return pic;
        }

        /// <summary>
        /// 文档表的字段
        /// </summary>
        public static string[] documentfileds = new string[] { "did", "lng", "pid", "mid", "aid", "tid", "extid", "sid", "fgid", "linkdid", "isclass", "islink", "ishtml", "ismess", "isorder", "ktid", "purview", "istemplates", "isbase", "recommend", "tsn", "title", "longtitle", "color", "author", "source", "pic", "tags", "keywords", "description", "summary", "link", "oprice", "bprice", "click", "addtime", "uptime", "template", "filename", "filepath", "filepage", "content" };
    }
}
