/*
 * Gives site pages a base class full of static helpers. Frame parameters are stored per request in
 * HttpContext.Items. Cache and cookie keys are passed through BaseConfigs.CookieKey, except that
 * cookies whose names begin with MYCITY keep their names unchanged. The class also wraps DES and
 * key-based encryption, and offers VBScript-style string and date functions, builders for
 * selected/checked and forum-tag markup, and utilities for order numbers, file names and folder
 * write checks. Apart from the request items, the only shared state is the two DES byte arrays,
 * which are filled once from configuration when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using RALDENO.Common;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.IO;
using GALVATRA.Caches;
using GALVATRA.Config;
using System.Web.Configuration;
using Microsoft.JScript;

#region Pager基类(非登陆)
namespace GALVATRA.Pager
{
    /// <summary>
    /// YBB中Page的基类
    /// </summary>
    public class GALVATRAPage : System.Web.UI.Page
    {
        #region 页面初始化
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        #endregion

        #region 后台框架参数(按请求保存)
        /// <summary>
        /// 当前请求的页面参数，保存在 HttpContext.Items 中，请求之间互不影响
        /// </summary>
        protected static string RequestItem(string name)
        {
            // Keys are prefixed with "GALVATRAPage." to avoid other users of Items. Outside a
            // request, or when the stored value is not a string, this returns null.
            return HttpContext.Current == null ? null : HttpContext.Current.Items["GALVATRAPage." + name] as string;
        }

        /// <summary>
        /// Outside a request (HttpContext.Current null) the value is silently dropped.
        /// </summary>
        protected static void RequestItem(string name, string value)
        {
            if (HttpContext.Current != null) HttpContext.Current.Items["GALVATRAPage." + name] = value;
        }

        /// <summary>
        /// These static properties are backed by per-request Items rather than static fields, so
        /// concurrent requests never see each other's values; each starts as null on a new request.
        /// </summary>
        public static string IframeName { get { return RequestItem("IframeName"); } set { RequestItem("IframeName", value); } }
        public static string IframeHeightWindow { get { return RequestItem("IframeHeightWindow"); } set { RequestItem("IframeHeightWindow", value); } }
        public static string Tab { get { return RequestItem("Tab"); } set { RequestItem("Tab", value); } }
        public static string LoadUrl { get { return RequestItem("LoadUrl"); } set { RequestItem("LoadUrl", value); } }
        #endregion

        #region 获取内容
        public static String GetString(String strName)
        {
            return UrlOper.GetString(strName);
        }
        public static String GetString(String strName, Boolean sqlSafeCheck)
        {
            return UrlOper.GetString(strName, sqlSafeCheck);
        }

        public String GetScriptName()
        {
            // Script_Name is the server variable holding the virtual path of the executing script.
            return HttpContext.Current.Request.ServerVariables["Script_Name"];
        }

        #endregion

        #region 访问缓存/session/cookies
        //访问缓存
        public static object GetCache(string cName)
        {
            // The cache key goes through the same CookieKey naming as the cookie helpers, so the
            // cache and cookies share one key scheme.
            return SiteCache.Get(GALVATRA.Config.BaseConfigs.CookieKey(cName));
        }
        //删除缓存
        public static bool DelCache(String cName)
        {
            return SiteCache.Remove(GALVATRA.Config.BaseConfigs.CookieKey(cName));
        }
        /// <summary>
        /// 保存缓存
        /// </summary>
        /// <param name="cName">缓存key</param>
        /// <param name="str">缓存值</param>
        /// <returns>List</returns>
        public static object SCache(string cName, object str)
        {
            // Returns whatever SiteCache.SCache returns for the prefixed key.
            return SiteCache.SCache(GALVATRA.Config.BaseConfigs.CookieKey(cName), str);
        }
        /// <summary>
        /// 保存cookies
        /// </summary>
        /// <param name="cName">cookies参数</param>
        /// <param name="str">保存的值</param>
        /// <param name="cDay">保存天数</param>
        public static void SCookies(String cName, String str, double cDay)
        {
            // Names whose first six characters, upper-cased, are MYCITY skip CookieKey and are
            // used verbatim. The day count is converted to hours and truncated by the int cast;
            // for example, 0.5 becomes 12 and 0.01 becomes 0.
            CookieHelper.SetCookie(Left(cName.ToUpper(), 6) == "MYCITY" ? cName : GALVATRA.Config.BaseConfigs.CookieKey(cName), str, (int)(cDay * 24));
        }
        /// <summary>
        ///删除cookies
        /// </summary>
        /// <param name="cName">cookies参数</param>
        public static void DelCookies(String cName)
        {
            // Uses the same MYCITY rule as SCookies, so a cookie is removed under the same name it
            // was written with.
            CookieHelper.RemoveCookie(Left(cName.ToUpper(), 6) == "MYCITY" ? cName : GALVATRA.Config.BaseConfigs.CookieKey(cName));
        }
        /// <summary>
        /// 读取cookies
        /// </summary>
        /// <param name="cName">cookies参数</param>
        /// <returns>cookies</returns>
        public static object GetCookies(String cName)
        {
            // Reads the cookie up to three times. Both a missing cookie and an empty one fall
            // through to the "" at the end, so callers cannot tell the two apart.
            if (Left(cName.ToUpper(), 6) == "MYCITY")
            {
                if (CookieHelper.GetCookie(cName) != null && CookieHelper.GetCookie(cName) != String.Empty)//
                {
                    return CookieHelper.GetCookie(cName);
                }
            }
            else
            {
                if (CookieHelper.GetCookie(GALVATRA.Config.BaseConfigs.CookieKey(cName)) != null && CookieHelper.GetCookie(GALVATRA.Config.BaseConfigs.CookieKey(cName)) != String.Empty)//
                {
                    return CookieHelper.GetCookie(GALVATRA.Config.BaseConfigs.CookieKey(cName));
                }
            }
            return "";
        }

        /// <summary>
        /// 是否是站点外的链接进行提交
        /// </summary>
        /// <returns>true或false</returns>
        public static bool IsOutSidePost()
        {
            // A request with no referrer counts as inside here. The host comparison is an exact,
            // case-sensitive string match against Server_Name.
            return HttpContext.Current.Request.UrlReferrer != null && HttpContext.Current.Request.UrlReferrer.Host != HttpContext.Current.Request.ServerVariables["Server_Name"];
        }

        public void CheckSubmit()
        {
            // Unlike IsOutSidePost, a missing referrer is rejected here, and so is any referrer
            // host different from SERVER_NAME.
            if (Request.UrlReferrer == null || Request.UrlReferrer.Host != Request.ServerVariables["SERVER_NAME"])
            {
                MessageBox.ErrView("<li>禁止从外部提交数据");
            }
        }
        #endregion

        #region 解密
        /// <summary>
        /// 校验验证码
        /// </summary>
        /// <param name="code">验证码</param>
        /// <returns></returns>
        public static bool CheckValidateCode(string code)
        {
            //如果错误(无session)或不相等，则返回false,
            try
            {
                // The entered code is lower-cased and encrypted with DESEncrypt.Encrypt(…, 0)
                // before comparison with the session value. Any exception, such as a null code or
                // no validate_code entry in the session, yields false.
                return DESEncrypt.Encrypt(code.ToLower(), 0) == HttpContext.Current.Session[BaseConfigs.SessionKey("validate_code")].ToString();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both arrays are the ASCII bytes of configuration entries, read once at type
        /// initialization. DES needs an 8-byte key and IV; other lengths make the Key/IV setters
        /// throw, which DesDecrypt and DesEncrypt catch.
        /// </summary>
        public static byte[] DESCIV = System.Text.Encoding.ASCII.GetBytes(ConfigUtil.GetConfig("GALVATRA_DescKey"));
        public static byte[] DESCKey = System.Text.Encoding.ASCII.GetBytes(ConfigUtil.GetConfig("GALVATRA_DescIV"));

        /// <summary>
        /// 解密 ASP
        /// </summary>
        /// <param name="str">加密战胜数据</param>
        /// <returns>解密后的值</returns>
        public static string DesDecrypt(String str)
        {
            try
            {
                DESCryptoServiceProvider desObj = new DESCryptoServiceProvider();
                // Input is read as hex pairs, so "0A1F" gives bytes 0x0A and 0x1F. An odd trailing
                // character is dropped by the integer division, and a non-hex pair throws into the
                // catch.
                Byte[] sourceByte = new Byte[str.Length / 2];
                for (int i = 0; i < str.Length / 2; i++)
                {
                    int s = System.Convert.ToInt32((str.Substring(i * 2, 2)), 16);
                    sourceByte[i] = (Byte)s;
                }
                desObj.Key = DESCKey;
                desObj.IV = DESCIV;
                MemoryStream encStream = new MemoryStream();

                // With the provider's default CBC mode and PKCS7 padding, FlushFinalBlock checks
                // and strips the padding; a wrong key or truncated input throws here.
                CryptoStream crpyStream = new CryptoStream(encStream, desObj.CreateDecryptor(), CryptoStreamMode.Write);
                crpyStream.Write(sourceByte, 0, sourceByte.Length);
                crpyStream.FlushFinalBlock();
                // Encoding.Default is the system ANSI code page, matching DesEncrypt's GetBytes,
                // so both sides must run with the same code page.
                return System.Text.Encoding.Default.GetString(encStream.ToArray());
            }
            catch
            {
                // On any failure the input comes back unchanged, so undecryptable text and
                // plaintext look the same to callers.
                return str;
            }

        }
        /// <summary>
        /// 加密 ASP
        /// </summary>
        /// <param name="str">要加密的数据</param>
        /// <returns>加密后的数据</returns>
        public static string DesEncrypt(string str)
        {
            try
            {
                DESCryptoServiceProvider desObj = new DESCryptoServiceProvider();
                Byte[] sourceByte = System.Text.Encoding.Default.GetBytes(str);
                desObj.Key = DESCKey;
                desObj.IV = DESCIV;

                MemoryStream encStream = new MemoryStream();
                CryptoStream crpyStream = new CryptoStream(encStream, desObj.CreateEncryptor(), CryptoStreamMode.Write);
                crpyStream.Write(sourceByte, 0, sourceByte.Length);
                // Padding makes the ciphertext a multiple of 8 bytes, so the hex output length is
                // a multiple of 16; for example, a 3-byte input gives 16 hex characters.
                crpyStream.FlushFinalBlock();

                StringBuilder destStr = new StringBuilder();
                foreach (byte orb in encStream.ToArray())
                {
                    // X2 writes two upper-case hex digits per byte, for example 0x0A as "0A",
                    // which is the format DesDecrypt parses.
                    destStr.AppendFormat("{0:X2}", orb);
                }
                return destStr.ToString();
            }
            catch
            {
                return str;
            }

        }
        /// <summary>
        /// 解密 ASP
        /// </summary>
        /// <param name="str">加密战胜数据</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的值</returns>
        public static string DecryptK(String str, string key)
        {
            // The key string is passed through DESEncrypt.MD5 before use, so EncryptK and DecryptK
            // must be given the same key string.
            return DESEncrypt.Decrypt(str, DESEncrypt.MD5(key));
        }
        /// <summary>
        /// 加密 ASP
        /// </summary>
        /// <param name="str">要加密的数据</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的数据</returns>
        public static string EncryptK(string str, string key)
        {
            return DESEncrypt.Encrypt(str, DESEncrypt.MD5(key));
        }
        /// <summary>
        /// 加密 ASP
        /// </summary>
        /// <param name="text">要加密的数据</param>
        /// <returns>加密后的数据</returns>
        public static string EncryptK(string text)
        {
            // Uses the site configuration's Passwordkey as the key for the two-argument overload.
            GALVATRA.Config.SiteConfigInfo siteconfig = GALVATRA.Config.SiteConfigs.GetConfig();
            return EncryptK(text, siteconfig.Passwordkey);
        }
        /// <summary>
        /// 解密 ASP
        /// </summary>
        /// <param name="text">加密战胜数据</param>
        /// <returns>解密后的值</returns>
        public static string DecryptK(string text)
        {
            GALVATRA.Config.SiteConfigInfo siteconfig = GALVATRA.Config.SiteConfigs.GetConfig();
            return DecryptK(text, siteconfig.Passwordkey);
        }
        /// <summary>
        /// 解密 ASP
        /// </summary>
        /// <param name="str">加密战胜数据</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的值</returns>
        public static string DecryptIE(String str, string key)
        {
            // The request's User-Agent header is appended to the key before hashing. A request
            // with a different User-Agent therefore passes a different string to MD5 than the one
            // used when encrypting.
            return DESEncrypt.Decrypt(str, DESEncrypt.MD5(key + UrlOper.GetServerString("HTTP_USER_AGENT")));
        }
        /// <summary>
        /// 加密 ASP
        /// </summary>
        /// <param name="str">要加密的数据</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的数据</returns>
        public static string EncryptIE(string str, string key)
        {
            // Must be paired with DecryptIE under the same User-Agent and key, because the header
            // is part of the key material.
            return DESEncrypt.Encrypt(str, DESEncrypt.MD5(key + UrlOper.GetServerString("HTTP_USER_AGENT")));
        }
        /// <summary>
        /// 加密 ASP
        /// </summary>
        /// <param name="text">要加密的数据</param>
        /// <returns>加密后的数据</returns>
        public static string EncryptIE(string text)
        {
            GALVATRA.Config.SiteConfigInfo siteconfig = GALVATRA.Config.SiteConfigs.GetConfig();
            return EncryptIE(text, siteconfig.Passwordkey);
        }
        /// <summary>
        /// 解密 ASP
        /// </summary>
        /// <param name="text">加密战胜数据</param>
        /// <returns>解密后的值</returns>
        public static string DecryptIE(string text)
        {
            SiteConfigInfo siteconfig = SiteConfigs.GetConfig();
            return DecryptIE(text, siteconfig.Passwordkey);
        }

        #endregion

        #region 编码

        public static string escape(object str)
        {
            // Delegates to JScript's global escape, so the output uses %XX and %uXXXX forms, not
            // URL encoding.
            return Microsoft.JScript.GlobalObject.escape(str);
        }

        public static string unescape(object str)
        {
            return Microsoft.JScript.GlobalObject.unescape(str);
        }

        public static string LabelCss(string str)
        {
            // A null argument still passes this test, because null != "", and yields " Class=''".
            if (str != "")
                return " Class='" + str + "'";
            else
                return "";
        }

        public static Object GetCheckVer(string str, string strDB, int num)
        {
            // Either value being empty returns "" before num is looked at. An unknown num returns
            // null instead of "".
            if (str == "" || strDB == "")
                return "";
            else
                switch (num)
                {
                    case 0:
                        return str == strDB ? " selected" : "";
                    case 1:
                        return str == strDB ? " checked" : "";
                    case 2:
                        // For mode 2, str is a comma list checked case-insensitively for strDB as
                        // a whole item. For example, "A,b" with "B" becomes ",A,B," containing
                        // ",B," and returns " checked", while "AB" with "B" does not match.
                        return ("," + str + ",").ToUpper().IndexOf("," + strDB.ToUpper() + ",") != -1 ? " checked" : "";
                    default:
                        return null;
                }
        }

        public static string Left(string sSource, int iLength)
        {
            return StringHelper.Left(sSource, iLength);
        }
        public static string Right(string sSource, int iLength)
        {
            return StringHelper.Right(sSource, iLength);
        }
        public static string Mid(string sSource, int iStart, int iLength)
        {
            return StringHelper.Mid(sSource, iStart, iLength);
        }
        public static string Trim(string str)
        {
            return str.Trim();
        }

        public static DateTime Now()
        {
            return DateTime.Now;
        }

        public static String Year(DateTime date)
        {
            return date.Year.ToString();
        }
        public static String Month(DateTime date)
        {
            return date.Month.ToString();
        }
        public static String Day(DateTime date)
        {
            return date.Day.ToString();
        }
        public static String Hour(DateTime date)
        {
            return date.Hour.ToString();
        }
        public static String Minute(DateTime date)
        {
            return date.Minute.ToString();
        }
        public static String Second(DateTime date)
        {
            return date.Second.ToString();
        }

        public static int Len(string str)
        {
            return str.Length;
        }

        public static int UBound(string[] str)
        {
            // Returns the element count, not the highest index.
            return str.Length;
        }

        public static char CHR(int i)
        {
            return StringHelper.CHR(i);
        }

        public static string LCase(string str)
        {
            return str.ToLower();
        }
        public static string UCase(string str)
        {
            return str.ToUpper();
        }

        public static int InStr(string str, string str1)
        {
            // Zero-based, returning -1 when str1 is absent.
            return str.IndexOf(str1); ;
        }

        public static string GetReplace(string aStr, string aLabel, string aResult)
        {
            return ExpandUtility.GetReplace(aStr, aLabel, aResult);
        }

        public static string ReCode(string str)
        {
            if (str == null || string.IsNullOrEmpty(str))
                return "";
            else
            {
                // Each tag is replaced independently, so an opening tag without its closing one
                // produces an unclosed div.
                string OutStr = GetReplace(str, "[quote:]", "<div style='border:1px #CCCCCC solid;padding:4px'>");
                OutStr = GetReplace(OutStr, "[:quote]", "</div>");
                OutStr = GetReplace(OutStr, "[dt]", "<div style='color:#999999;line-height:180%;padding:0 3px'>");
                OutStr = GetReplace(OutStr, "[/dt]", "</div>");
                OutStr = GetReplace(OutStr, "[dd]", "<div style='line-height:180%;padding:0 3px'>");
                OutStr = GetReplace(OutStr, "[/dd]", "</div>");
                return OutStr;
            }
        }

        public string UBBCode(string str)
        {
            if (str == null || string.IsNullOrEmpty(str))
                return "";
            else
            {
                string re = "^(http://[A-Za-z0-9\\./=\\?%\\-&_~`@':+!]+)";
                Regex r = new Regex(re, RegexOptions.IgnoreCase);
                //1.^http  开头
                str = r.Replace(str, "<a target=_blank href=$1>$1</a>");
                //2.http$  结尾
                re = "(http://[A-Za-z0-9\\./=\\?%\\-&_~`@':+!]+)$";
                r = new Regex(re, RegexOptions.IgnoreCase);
                // The end-anchored pass runs after the start-anchored one. When the whole string
                // is one URL, it now ends with "</a>", so this pass finds no match.
                str = r.Replace(str, "<a target=_blank href=$1>$1</a>");
                //3.忽略 href="  src="
                re = "([^>='])(http://[A-Za-z0-9\\./=\\?%\\-&_~`@':+!]+)";
                r = new Regex(re, RegexOptions.IgnoreCase);
                str = r.Replace(str, "$1<a target=_blank href=$2>$2</a>");
                //1.^ftp 开头
                re = "^(ftp://[A-Za-z0-9\\./=\\?%\\-&_~`@':+!]+)";
                r = new Regex(re, RegexOptions.IgnoreCase);
                // The ftp passes mirror the first two http passes for the start and end of the
                // string.
                str = r.Replace(str, "<a target=_blank href=$1>$1</a>");
                //2.ftp$  结尾
                re = "(ftp://[A-Za-z0-9\\./=\\?%\\-&_~`@':+!]+)$";
                r = new Regex(re, RegexOptions.IgnoreCase);
                str = r.Replace(str, "<a target=_blank href=$1>$1</a>");
                //3.忽略 href="  src="
                re = "[^>='](ftp://[A-Za-z0-9\\.\\/=\\?%\\-&_~`@':+!]+)";

                return str;
            }


        }

        #endregion
        /// <summary>
        /// 获取16位订单号
        /// </summary>
        public static string GetOrderNum()
        {
            // Seeding from a new Guid's hash gives each call its own random sequence.
            Random dp = new Random(Guid.NewGuid().GetHashCode());
            // The parts are a 4-digit year, a 1–2 digit month, 10000–109997 (5–6 digits) and
            // 100000–999999 (6 digits), giving 16 to 18 characters. For example, month "3" with
            // 12345 and 654321 gives exactly 16.
            string Ordnum = Year(Now()) + Month(Now()) + (dp.Next(99998) + 10000) + dp.Next(100000, 1000000);
            // Longer results are cut to the first 16 characters, so the tail of the last random
            // part is dropped.
            if (@Len(Ordnum) > 16) Ordnum = Left(Ordnum, 16);

            return Ordnum;
        }

        public static string LeachHTML(string str)
        {
            return DataSecurity.LeachHTML(str);
        }

        public static string LeachExp(string str, string expStr)
        {
            return DataSecurity.LeachExp(str, expStr);
        }

        /// <summary>
        /// 设置CheckBoxList多选项值
        /// </summary>
        /// <param name="checkList">CheckBoxList:checkList</param>
        /// <param name="selval">系统值</param>
        /// <param name="separator">分隔符</param>
        /// <returns>多时选项值</returns>
        public static string SetChecked(System.Web.UI.WebControls.CheckBoxList checkList, string selval, string separator)
        {
            //#用最终选择的内容，与列表中的项循环比较，如相同，则设置当前项为选中状态，并从总的选中选项中移除相应的值
            selval = separator + selval + separator;
            for (int i = 0; i < checkList.Items.Count; i++)
            {
                checkList.Items[i].Selected = false;

                string item = separator + checkList.Items[i].Value + separator;
                if (selval.IndexOf(item) == -1)
                    continue;

                checkList.Items[i].Selected = true;

                // Matched values are removed from selval, and Replace also removes duplicates. For
                // example, with "," and "a,c" over items a, b, c, selval goes ",a,c," → ",c," →
                // ",".
                selval = selval.Replace(item, separator);
                if (selval == separator)
                {
                    // A lone separator is doubled so the final Substring, which drops one
                    // character from each end, yields "" rather than failing.
                    selval += separator;
                }
            }

            // The remaining values that matched no item are returned. For example, "a,x" over
            // items a and b returns "x". With a one-character separator, exactly one separator is
            // trimmed from each end.
            selval = selval.Substring(1, selval.Length - 2);
            return selval;
        }

        /// <summary>
        /// 获取CheckBox选中项
        /// </summary>
        /// <param name="checkList">CheckBoxList:checkList</param>
        /// <param name="separator">分隔符</param>
        /// <returns>多选式选中项</returns>
        public static string GetChecked(System.Web.UI.WebControls.CheckBoxList checkList, string separator)
        {
            // The result always begins with a comma, whatever the separator, and each selected
            // value is followed by the separator. Selecting a and b with "," gives ",a,b,"; with
            // nothing selected it is ",".
            string str = ",";
            for (int i = 0; i < checkList.Items.Count; i++)
            {
                if (checkList.Items[i].Selected == true)
                {
                    str = str + checkList.Items[i].Value + separator;
                }
            }
            return str;
        }

        /// <summary>
        /// 获取当前访问的语言
        /// </summary>
        /// <returns></returns>
        public static string getLang()
        {

            // Opens the application's root web.config on every call and returns the UICulture set
            // in system.web/globalization.
            System.Web.Configuration.SystemWebSectionGroup group =
               (System.Web.Configuration.SystemWebSectionGroup)WebConfigurationManager.OpenWebConfiguration("~").GetSectionGroup("system.web");
            return group.Globalization.UICulture;
        }

        public string TimerStr()
        {
            int Hour;
            string TimerTemp = string.Empty;
            Hour = DateTime.Now.Hour;
            // Uses the server clock's hour: 0–5 gives 凌晨好, 6–12 上午好, 13–18 下午好 and 19–23 晚上好.
            if (Hour >= 0 && Hour <= 5)
            {
                return "凌晨好";
            }
            else if (Hour > 5 && Hour <= 12)
            {
                return "上午好";
            }
            else if (Hour > 12 && Hour <= 18)
            {
                return "下午好";
            }
            else if (Hour > 18 && Hour < 24)
            {
                TimerTemp = "晚上好";
            }
            return TimerTemp;
        }
        /// <summary>
        /// 产生文件名的方法
        /// </summary>
        /// <returns></returns>
        public static string GetFileName()
        {
            Random r = new Random();
            StringBuilder fileName = new StringBuilder();
            // A 14-digit timestamp followed by a 6-digit random number gives a 20-character name.
            fileName.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
            fileName.Append(r.Next(100000, 999999).ToString());
            return fileName.ToString();
        }
        /// <summary>
        /// 检查ＩＤ安全性
        /// </summary>
        /// <param name="id"></param>
        public static void Check_num(string id)
        {
            // Non-integer IDs are reported through MessageBox.ErrView.
            if (!PageValidator.IsInt(id))
            {
                MessageBox.ErrView("请不要输入非法字符！");
            }
        }
        /// <summary>
        /// 权限检测。
        /// </summary>
        /// <param name="foldername"></param>
        /// <returns></returns>
        public static bool SystemFolderCheck(string foldername)
        {
            // The folder is resolved through UrlOper.GetMapPath from "..\\" plus the name.
            string myfoldername = UrlOper.GetMapPath("..\\" + foldername);
            try
            {
                // Writing and then deleting a probe file proves the process has write and delete
                // rights in the folder. An existing a.txt there is deleted too.
                FileSystemObject.Create(myfoldername + "\\a.txt", FsoMethod.File);
                if (System.IO.File.Exists(myfoldername + "\\a.txt"))
                {
                    System.IO.File.Delete(myfoldername + "\\a.txt");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure while creating, checking or deleting the probe file, such as missing
                // rights or a missing folder, counts as no permission.
                return false;
            }
        }
    }
}
#endregion
