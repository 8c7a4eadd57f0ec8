/*
 * Reads the current HTTP request and its hosting server through HttpContext.Current, returning
 * empty strings or fallback numbers when a value is absent. It covers physical and virtual paths,
 * query and form parameters, server variables, browser capabilities and a few process and machine
 * figures. Request members resolve HttpContext.Current at each call, so they work only on a thread
 * serving a request; only the path helpers branch for the case with no context. Numeric readers
 * try the query string first, fall back to the form and hand the text to Utils for conversion.
 * GetServerString is the shared read of server variables used by UrlOper.ServerDep, clientBrower
 * and the ServerDep and BrowserDep classes. Those two classes repeat the numbered cases of the two
 * switch methods as one named method each.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace RALDENO.Common
{
    /// <summary>
    /// 对Url的操作
    /// </summary>
    public static class UrlOper
    {
        #region 获取绝对路径

        /// <summary>
        /// With a request in progress, Server.MapPath resolves the virtual path against the site;
        /// without one, the path is rebuilt by hand against the application's base directory.
        /// </summary>
        public static string GetMapPath(string strPath)
        {
            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                // A folder path keeps its trailing separator, as on .NET; Mono drops it.
                string mapped = context.Server.MapPath(strPath);
                return strPath.EndsWith("/") && !mapped.EndsWith(Path.DirectorySeparatorChar.ToString()) ? mapped + Path.DirectorySeparatorChar : mapped;
            }
            else  //非web程序引用
            {
                // Forward slashes become backslashes so the result uses Windows path separators
                // like the base directory.
                strPath = strPath.Replace("/", "\\");
                if (strPath.StartsWith("\\"))
                {
                    // A rooted path loses its first segment: for "/bin/app.config", IndexOf('\\',
                    // 1) finds the backslash at index 4, Substring gives "\app.config" and
                    // TrimStart leaves "app.config". The root "/" alone maps to the base directory.
                    int next = strPath.IndexOf('\\', 1);
                    strPath = next < 0 ? string.Empty : strPath.Substring(next).TrimStart('\\');
                }
                // The leading backslash was trimmed first because Path.Combine returns a rooted
                // second argument unchanged, which would drop the base directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strPath);
            }
        }

        public static string GetMapPath()
        {
            HttpContext context = System.Web.HttpContext.Current;
            if (context != null)
            {
                // PhysicalApplicationPath is the folder on disk holding the application root;
                // without a request HttpRuntime.AppDomainAppPath is read instead.
                return System.Web.HttpContext.Current.Request.PhysicalApplicationPath;
            }
            else  //非web程序引用
            {
                return System.Web.HttpRuntime.AppDomainAppPath;
            }
        }
        #endregion

        #region 获取相对路径

        /// <summary>
        /// 获取当前请求的原始 URL(URL 中域信息之后的部分,包括查询字符串(如果存在)).  
        /// </summary>
        /// <returns></returns>
        public static string GetRawUrl()
        {
            string rawUrl = System.Web.HttpContext.Current.Request.RawUrl;
            // RawUrl is the path and query as the client sent it; only when
            // ExpandUtility.StrIsNullOrEmpty reports it empty is the parsed Url.PathAndQuery used.
            if (ExpandUtility.StrIsNullOrEmpty(rawUrl))
            {
                return System.Web.HttpContext.Current.Request.Url.PathAndQuery;
            }
            return rawUrl;
        }

        public static string GetRootPath()
        {
            HttpContext context = System.Web.HttpContext.Current;
            if (context != null)
            {
                // ApplicationPath is the virtual root, "/" for a site at the server root or a
                // folder such as "/shop" for an application below it.
                return context.Request.ApplicationPath;
            }
            else  //非web程序引用
            {
                // Without a request the virtual root is read from
                // HttpRuntime.AppDomainAppVirtualPath.
                return System.Web.HttpRuntime.AppDomainAppVirtualPath;
            }
        }
        #endregion

        /// <summary>
        /// 获取来源URL.
        /// </summary>
        /// <returns></returns>
        public static string GetUrlReferrer()
        {
            string result = null;
            try
            {
                // UrlReferrer is null when the request has no Referer header, and calling ToString
                // on it then throws; the empty catch absorbs that, leaving result null so the
                // method returns an empty string.
                result = System.Web.HttpContext.Current.Request.UrlReferrer.ToString();
            }
            catch
            { }
            if (result == null)
                return "";
            else
                return result;
        }

        #region 获取客户端传来的数据.

        #region 获得指定Url参数的值

        /// <summary>
        /// 获取Form提交的数据
        /// </summary>
        /// <param name="strName">Form传递的参数</param>
        /// <returns>Form提交</returns>
        public static string GetFormString(string strName)
        {
            return GetFormString(strName, false);
        }

        /// <summary>
        /// 获取Form提交的数据, 加入对SQL敏感字符的检测,防止注入.
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="sqlSafeCheck"></param>
        /// <returns></returns>
        public static string GetFormString(string strName, bool sqlSafeCheck)
        {
            // A missing form field returns an empty string, so an absent field and one submitted
            // empty look the same to callers.
            if (System.Web.HttpContext.Current.Request.Form[strName] == null)
                return "";
            // When the flag is on and PageValidator.IsSafeSqlString rejects the value, the literal
            // marker "unsafe string" replaces it, so callers must compare against that text rather
            // than expect an empty result.
            if (sqlSafeCheck && !PageValidator.IsSafeSqlString(System.Web.HttpContext.Current.Request.Form[strName]))
                return "unsafe string";

            return System.Web.HttpContext.Current.Request.Form[strName];
        }

        /// <summary>
        /// 获取指定Get或者Post参数.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string GetString(string strName)
        {
            return GetString(strName, false);
        }
        /// <summary>
        /// 获取指定Get或者Post参数. 加入对SQL敏感字符的检测,防止注入.
        /// </summary>
        /// <param name="strName">传递的参数</param>
        /// <returns></returns>
        public static string GetString(string strName, bool sqlSafeCheck)
        {
            // A non-empty query value wins; an empty or missing one falls back to the form. The
            // first lookup runs without the check, so the flag applies only to the source finally
            // returned.
            if ("".Equals(GetQueryString(strName)))
                return GetFormString(strName, sqlSafeCheck);
            else
                return GetQueryString(strName, sqlSafeCheck);
        }

        /// <summary>
        /// 获取URL问号(?)后的参数,如果不存在则返回0
        /// </summary>
        /// <param name="strName">Query的参数</param>
        /// <returns></returns>
        public static int GetQueryInt(string strName)
        {
            // A missing key reaches Utils.StrToInt as null, together with the fallback 0.
            return Utils.StrToInt(HttpContext.Current.Request.QueryString[strName], 0);
        }
        public static int GetQueryInt(string strName, int defValue)
        {
            // Same query read with a caller-chosen fallback passed through to Utils.StrToInt.
            return Utils.StrToInt(HttpContext.Current.Request.QueryString[strName], defValue);
        }

        /// <summary>
        /// 获取Form参数,如果不存在则返回0
        /// </summary>
        /// <param name="strName">Query的参数</param>
        /// <returns></returns>
        public static int GetFormInt(string strName)
        {
            // Reads the posted form field rather than the query string, with 0 as the fallback.
            return Utils.StrToInt(HttpContext.Current.Request.Form[strName], 0);
        }
        public static int GetFormInt(string strName, int defValue)
        {
            return Utils.StrToInt(HttpContext.Current.Request.Form[strName], defValue);
        }

        /// <summary>
        ///  获取URL问号(?)后的参数,然后接着,获取Form参数,如果不存在则返回0
        /// </summary>
        /// <param name="strName">参数</param>
        /// <returns></returns>

        public static int GetInt(string strName)
        {
            return GetInt(strName, 0);
        }
        /// <summary>
        /// 这个方法将获取Query和Form中指定字符串参数的值
        /// </summary>
        /// <param name="strName">Query或者Form的参数</param>
        /// <param name="defValue">参数</param>
        /// <returns></returns>
        public static int GetInt(string strName, int defValue)
        {
            // If the query conversion equals defValue the form is read instead, so a query value
            // that converts to defValue cannot be told from a missing one; with defValue 0, a
            // query id that converts to 0 lets a posted id of 7 win and return 7. The query value
            // is converted a second time when it is chosen.
            if (GetQueryInt(strName, defValue) == defValue)
                return GetFormInt(strName, defValue);
            else
                return GetQueryInt(strName, defValue);
        }

        /// <summary>
        /// 获取URL问号(?)后的参数,如果不存在则返回0
        /// </summary>
        /// <param name="strName">Query的参数</param>
        /// <returns></returns>
        public static float GetQueryFloat(string strName, float defValue)
        {
            // A missing key passes null to Utils.StrToFloat with the caller's fallback.
            return Utils.StrToFloat(HttpContext.Current.Request.QueryString[strName], defValue);
        }
        /// <summary>
        /// 获取Form参数,如果不存在则返回0
        /// </summary>
        /// <param name="strName">Query的参数</param>
        /// <returns></returns>
        public static float GetFormFloat(string strName, float defValue)
        {
            return Utils.StrToFloat(HttpContext.Current.Request.Form[strName], defValue);
        }

        /// <summary>
        /// 获取指定Query参数的值,
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static float GetFloat(string strName, float defValue)
        {
            // Same query-then-form rule as GetInt, comparing the float conversion exactly against
            // defValue.
            if (GetQueryFloat(strName, defValue) == defValue)
                return GetFormFloat(strName, defValue);
            else
                return GetQueryFloat(strName, defValue);
        }

        /// <summary>
        /// 获取URL问号(?)后面的参数
        /// </summary>
        /// <param name="strName">问号(?)后参数</param>
        /// <returns>返回一个字符串,如果没找到,则 它返回""</returns>
        public static string GetQueryString(string strName)
        {
            // Calls the two-argument overload with the check off, so the raw query value is
            // returned, or an empty string when the key is absent.
            return GetQueryString(strName, false);
        }
        /// <summary>
        /// 获取指定Query参数.,并进行SQL关键词验证,可防注入.
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="sqlSafeCheck">是否进行安全性检查</param>
        /// <returns></returns>
        public static string GetQueryString(string strName, bool sqlSafeCheck)
        {
            // Null from QueryString means the key is absent; a key present with no value, as in
            // "?a=&b=1", gives an empty string for "a".
            if (System.Web.HttpContext.Current.Request.QueryString[strName] == null)
                return "";
            // With the flag on, text PageValidator.IsSafeSqlString rejects is replaced by the
            // marker "unsafe string", as in GetFormString.
            if (sqlSafeCheck && !PageValidator.IsSafeSqlString(System.Web.HttpContext.Current.Request.QueryString[strName]))
                return "unsafe string";
            return System.Web.HttpContext.Current.Request.QueryString[strName];
        }

        /// <summary>
        /// 获取服务器端传来的参数
        /// </summary>
        /// <param name="strName">服务器端传来的参数</param>
        /// <returns></returns>
        public static string GetServerString(string strName)
        {
            // ServerVariables yields null for a name it does not hold; mapping that to an empty
            // string lets every caller in this document use the result without a null check.
            if (System.Web.HttpContext.Current.Request.ServerVariables[strName] == null)
                return "";

            return System.Web.HttpContext.Current.Request.ServerVariables[strName].ToString();
        }
        #endregion

        #endregion

        #region 读取服务器参数
        /// <summary>

        /// 读取服务器参数

        /// </summary>

        /// <param name="type">输入参数 如:UserName

        /// </param>

        /// <returns>返回服务器资料</returns>

        public static string ServerDep(int type)
        {
            // type picks a single reading, and any number outside 0 to 26 returns string.Empty.
            // Cases 0 to 26 match the methods of the ServerDep class one for one, so a change to
            // one belongs in both.
            switch (type)
            {
                case 0: //服务器ip
                    // LOCAL_ADDR is the server address that accepted this connection, which can
                    // differ per network interface on a host with several.
                    return GetServerString("LOCAL_ADDR");
                case 1: //服务器名
                    return System.Web.HttpContext.Current.Server.MachineName;
                case 2: //操作系统
                    OperatingSystem osInfo = System.Environment.OSVersion;
                    // Platform is an enum, so its name, such as Win32NT, is returned rather than a
                    // version.
                    return osInfo.Platform.ToString();
                case 3: //操作系统补丁号
                    // OperatingSystem.ToString combines platform, version number and service pack
                    // text into one string.
                    return System.Environment.OSVersion.ToString();
                case 4: //操作系统版本
                    osInfo = System.Environment.OSVersion;
                    return osInfo.Version.ToString();
                case 5: //端口号
                    return GetServerString("SERVER_PORT");
                case 6: //IIS版本
                    return GetServerString("SERVER_SOFTWARE");
                case 7: //IIS路径
                    return GetServerString("APPL_PHYSICAL_PATH");
                case 8: //当前Web服务所用框架路径
                    return System.Web.HttpContext.Current.Request.CurrentExecutionFilePath;
                case 9:
                    //服务器.Net框架版本
                    int CLRVerMajor = System.Environment.Version.Build;
                    int CLRVerMinor = System.Environment.Version.Major;
                    int CLRVerRevision = System.Environment.Version.Minor;
                    int CLRVerBuild = System.Environment.Version.Revision;

                    return CLRVerMinor + "." + CLRVerRevision + "." + CLRVerMajor + "." + CLRVerBuild;

                case 10: //服务Session的过期时间
                    // ScriptTimeout is the request execution time limit in seconds, returned with
                    // a unit suffix appended.
                    return System.Web.HttpContext.Current.Server.ScriptTimeout.ToString() + "秒";
                case 11: //服务器域名
                    // HTTP_HOST is the Host header as the client wrote it, including any port,
                    // while SERVER_NAME in case 12 is the server's own name for the request.
                    return GetServerString("HTTP_HOST").ToString();
                case 12: //服务器域名1
                    return GetServerString("SERVER_NAME").ToString();
                case 13: //服务系统文件所在地
                    return System.Environment.SystemDirectory.ToString();
                case 14: //服务器语音
                    return System.Globalization.CultureInfo.InstalledUICulture.EnglishName;
                case 15: //客户端IE版本
                    Microsoft.Win32.RegistryKey view =
                       Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                       @"SOFTWARE\Microsoft\Internet Explorer\Version Vector");
                    // GetValue returns the supplied fallback text when the value name is absent
                    // from the opened key.
                    return view.GetValue("IE", "未检测到").ToString();
                case 16: //操作系统启动时间到现在的时间
                    // The Stopwatch timestamp counts from system start in a long, so it does not
                    // wrap as the int TickCount does; divided by its frequency and 60 it gives
                    // whole minutes.
                    return (System.Diagnostics.Stopwatch.GetTimestamp() / System.Diagnostics.Stopwatch.Frequency / 60).ToString() + "分钟";
                case 17: //驱动器
                    string allname = string.Empty;
                    string[] name = System.IO.Directory.GetLogicalDrives();
                    for (int i = 0; i < name.Length; i++)
                    {
                        allname += name[i].ToString();
                    }
                    return allname;
                case 18: //CPU个数
                    return System.Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS").ToString();
                case 19: //CPU类型
                    return System.Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER").ToString();
                case 20: //当前系统物理内存
                    return (System.Environment.WorkingSet / 1024 / 1024).ToString() + "M";
                case 21: //.net 托管使用物理内存
                    // GetTotalMemory(false) reports managed heap bytes without forcing a
                    // collection; dividing by 1024 twice gives megabytes formatted with two
                    // decimals, e.g. 5,242,880 bytes gives "5.00M".
                    return (System.GC.GetTotalMemory(false) / 1024.0 / 1024.0).ToString("N2") + "M";
                case 22: //当前进程所占物理内存
                    // WorkingSet64 is the process's resident bytes, converted to megabytes the
                    // same way; the 1024.0 divisors force floating-point division so fractions
                    // survive.
                    return (System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / 1024.0 / 1024.0).ToString("N2") + "M";
                case 23: //CPU运行时间
                    // Total CPU time the worker process has used across all threads, rounded to
                    // whole seconds by the N0 format.
                    return System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime.TotalSeconds.ToString("N0");
                case 24: //session数
                    // Session is dereferenced directly, so session state must be enabled for the
                    // page; the count is how many items this visitor's session holds.
                    return System.Web.HttpContext.Current.Session.Contents.Count.ToString();
                case 25: //ssessionID
                    // SessionID identifies the current visitor's session and also needs session
                    // state enabled.
                    return System.Web.HttpContext.Current.Session.Contents.SessionID;
                case 26: //服务器用户名
                    // Environment.UserName is the account the worker process runs under, not the
                    // visitor.
                    return System.Environment.UserName;
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region 读取客户端参数

        /// <summary>

        /// 读取客户端参数

        /// </summary>

        /// <param name="type">输入参数 如:UserName

        /// </param>

        /// <returns>返回浏览时的资料</returns>

        public static string clientBrower(int type)
        {
            // Every case reads HttpBrowserCapabilities, which ASP.NET fills by matching the
            // User-Agent header against its browser definition files, so the answers reflect what
            // the header claims. A type outside 0 to 12 returns string.Empty. Cases 0 to 11 have
            // one-method counterparts in BrowserDep, which joins cases 4 and 5 into
            // GetBrowserName.
            switch (type)
            {
                case 0: //获取当前浏览客户端的操作系统
                    return System.Web.HttpContext.Current.Request.Browser.Platform.ToString();
                case 1: //获取当前客户端的IP
                    // UserHostAddress is the address of the connecting peer, so behind a proxy or
                    // load balancer it is that device's address.
                    return System.Web.HttpContext.Current.Request.UserHostAddress;
                case 2: //当前客户端是否支持.Net Javascript
                    // A major ECMAScript version above 1 counts as support and is returned as
                    // "True" or "False".
                    return (System.Web.HttpContext.Current.Request.Browser.EcmaScriptVersion.Major > 1).ToString();
                case 3: //当前客户端是否支持VBSCRIPT
                    return System.Web.HttpContext.Current.Request.Browser.VBScript.ToString();
                case 4: //当前客户端浏览器
                    return System.Web.HttpContext.Current.Request.Browser.Browser.ToString();
                case 5: //当前客户端浏览器版本
                    return System.Web.HttpContext.Current.Request.Browser.Version.ToString();
                case 6: //当前客户端.Net框架版本
                    return System.Web.HttpContext.Current.Request.Browser.ClrVersion.ToString();
                case 7: //当前客户端浏览器是否支持cookies
                    return System.Web.HttpContext.Current.Request.Browser.Cookies.ToString();
                case 8: //当前客户端浏览器是否支持框架集
                    return System.Web.HttpContext.Current.Request.Browser.Frames.ToString();
                case 9: //当前客户端浏览器是否支持控件
                    return System.Web.HttpContext.Current.Request.Browser.ActiveXControls.ToString();
                case 10: //当前客户端浏览器Dom版本
                    return System.Web.HttpContext.Current.Request.Browser.MSDomVersion.ToString();
                case 11: //当前客户端浏览器是否支持Java小程序
                    return System.Web.HttpContext.Current.Request.Browser.JavaApplets.ToString();
                case 12: //浏览器语言(如:zh-cn)
                    // Returns the raw Accept-Language header, which can list several tags with
                    // weights rather than one language.
                    return GetServerString("HTTP_ACCEPT_LANGUAGE");
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region 服务器网络信息
        /// <summary>
        /// 获取当前页面地址及查询参数,末尾附加分页参数 page=
        /// </summary>
        public static string GetUrlPrefix
        {
            // Builds the current page address with a trailing "page=" so the caller appends only
            // the page number, keeping the query parameters that come before any existing page
            // parameter.
            get
            {
                System.Web.HttpRequest Request = System.Web.HttpContext.Current.Request;
                // The Url server variable is the request path without the query string, e.g.
                // "/news/list.aspx".
                string _url = GetServerString("Url");

                // With no query parameters the result is simply the path plus "?page=".
                if (Request.QueryString.Count == 0)
                    return _url + "?page=";

                // A query beginning with page= is replaced whole, so "page=3&sort=a" gives
                // path?page= and the later parameters are not kept.
                if (Request.ServerVariables["Query_String"].StartsWith("page=", StringComparison.OrdinalIgnoreCase))
                    return _url + "?page=";

                // Splitting on "page=" keeps the text before the first occurrence: "id=5" has no
                // match and becomes path?id=5&page=, while "id=5&page=2" splits into "id=5&" and
                // "2", giving path?id=5&page= without doubling the ampersand.
                string[] par = Request.ServerVariables["Query_String"].Split(new string[] { "page=" }, StringSplitOptions.None);
                if (par.Length == 1)
                    return _url + "?" + par[0] + "&page=";
                return _url + "?" + par[0] + "page=";
            }
        }
        public static string GetScriptNameQueryString
        {
            get
            {
                // Returns the raw QUERY_STRING server variable, which has no leading question
                // mark, unlike GetQuery.
                return System.Web.HttpContext.Current.Request.ServerVariables["QUERY_STRING"].ToString();
            }
        }
        /// <summary>
        /// 获取网站路径
        /// </summary>
        /// <returns></returns>
        public static string GetServerPath()
        {
            // APPL_PHYSICAL_PATH is the folder on disk mapped to the application root.
            return GetServerString("APPL_PHYSICAL_PATH");
        }
        #endregion

        #region 获取客户端网络信息
        /// <summary>
        /// 获取站点地址(绝对路径,不含磁盘符)
        /// </summary>
        /// <returns></returns>
        public static string GetUrl()
        {
            // Url.ToString gives the absolute address with scheme, host, any non-default port,
            // path and query.
            return System.Web.HttpContext.Current.Request.Url.ToString();
        }
        public static string GetQuery()
        {
            // Url.Query keeps the leading question mark, or is empty when there is no query.
            return System.Web.HttpContext.Current.Request.Url.Query;
        }
        /// <summary>
        /// 获取页面被引用地址(GetServerString(Http_Referer))
        /// </summary>
        /// <returns></returns>
        public static string GetRefererUrl()
        {
            // Reads the Referer header through GetServerString, so a missing header gives an empty
            // string rather than the null that UrlReferrer would give.
            return GetServerString("Http_Referer");
        }
        /// <summary>
        /// 检查页面的引用地址是否合法
        /// </summary>
        /// <returns></returns>
        public static bool CheckUrl()
        {
            Uri uri = System.Web.HttpContext.Current.Request.UrlReferrer;
            if (uri == null)
            {
                // A request without a Referer header is treated as not coming from this site.
                return false;
            }
            else
            {
                string retrUrl, curUrl;
                curUrl = uri.ToString();
                retrUrl = "http://" + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_NAME"];
                if (curUrl.Length > retrUrl.Length && curUrl.Substring(retrUrl.Length, 1) == ":")
                {
                    retrUrl = retrUrl + ":" + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"].ToString();
                }

                // len is taken before SCRIPT_NAME is appended, so the comparison covers only the
                // scheme, host and port part.
                int len = retrUrl.Length;
                retrUrl = retrUrl + System.Web.HttpContext.Current.Request.ServerVariables["SCRIPT_NAME"];
                //比较开始

                int intResult = string.Compare(curUrl, 1, retrUrl, 1, len, true); //不区分大小写
                // string.Compare starts at index 1 in both strings and checks len characters
                // ignoring case, which covers the prefix plus the next character, normally "/".
                // The rest of the script path is not compared, so any page on the same host and
                // port passes, while an https referrer differs inside the scheme and fails.
                return (intResult == 0);
            }
        }
        /// <summary>
        /// 获取页面标题名部分的域名，例如：localhost
        /// </summary>
        public static string GetCurrentFullHost()
        {
            HttpRequest request = System.Web.HttpContext.Current.Request;

            // The port is appended only when it is not the scheme's default, so http on 8080 gives
            // "site:8080" and http on 80 gives just "site".
            if (!request.Url.IsDefaultPort)
                return string.Format("{0}:{1}", request.Url.Host, request.Url.Port.ToString());

            return request.Url.Host;
        }
        /// <summary>
        /// 获取域名部分的域名，例如：www.163.com
        /// </summary>
        /// <returns></returns>
        public static string GetHost()
        {
            // Host never includes the port; GetCurrentFullHost or GetHomeUrl add it when it is
            // non-default.
            return System.Web.HttpContext.Current.Request.Url.Host;
        }
        /// <summary>
        /// 是否为Post请求
        /// </summary>
        /// <returns></returns>
        public static bool IsPost()
        {
            // Equals is ordinal and case-sensitive against the upper-case verb, and HEAD, PUT or
            // other verbs make both IsPost and IsGet false.
            return System.Web.HttpContext.Current.Request.HttpMethod.Equals("POST");
        }
        /// <summary>
        /// 是否为Get请求
        /// </summary>
        /// <returns></returns>
        public static bool IsGet()
        {
            return System.Web.HttpContext.Current.Request.HttpMethod.Equals("GET");
        }
        /// <summary>
        /// 获取链接文件名
        /// </summary>
        /// <returns></returns>
        public static string GetUrlName()
        {
            string urlStr = System.Web.HttpContext.Current.Request.RawUrl;
            // Lower-casing first makes the result case-insensitive, e.g. "/News/Detail.aspx?id=3"
            // yields "detail".
            urlStr = urlStr.ToLower();
            // Cutting at the first question mark stops query text, which may itself contain
            // slashes or dots, from being taken for the file name; a question mark at index 0 is
            // left in place.
            if (urlStr.IndexOf('?') > 0)
            {
                urlStr = urlStr.Substring(0, urlStr.IndexOf('?'));
            }
            // Path.GetFileName keeps only the text after the last slash or backslash.
            urlStr = Path.GetFileName(urlStr);
            // Everything from the first dot is removed, so "list.en.aspx" gives "list"; a name
            // without a dot, such as an extensionless route or "" for the site root, stays whole.
            if (urlStr.IndexOf('.') >= 0)
            {
                urlStr = urlStr.Substring(0, urlStr.IndexOf('.'));
            }
            return urlStr;
        }
        /// <summary>
        /// 获取链接文件名
        /// </summary>
        /// <returns></returns>
        public static string GetUrlName(string url)
        {
            url = url.ToLower();
            if (url.IndexOf('?') > 0)
            {
                url = url.Substring(0, url.IndexOf('?'));
            }
            url = Path.GetFileName(url);
            if (url.IndexOf('.') >= 0)
            {
                url = url.Substring(0, url.IndexOf('.'));
            }

            return url;
        }
        /// <summary>
        /// 获得当前页面地址(含查询参数)
        /// </summary>
        public static string GetCurrentUrl()
        {
            // Path from the Url server variable plus the raw query, with a question mark added
            // only when the request has query parameters.
            string _url = GetServerString("Url");
            if (System.Web.HttpContext.Current.Request.QueryString.Count == 0)
                return _url;
            return _url + "?" + GetServerString("Query_String");
        }
        /// <summary>
        /// 获取当前域名信息
        /// </summary>
        /// <returns>返回网址</returns>
        public static string GetHomeUrl()
        {
            // Authority is the host plus the port when the port is not the default, without scheme
            // or path.
            return System.Web.HttpContext.Current.Request.Url.Authority;
        }
        /// <summary>
        /// 脚本文件名完整路径
        /// </summary>
        public static string GetScriptPath
        {
            get
            {
                // PATH_TRANSLATED is the physical path of the executing file; removing from the
                // last backslash leaves its folder, e.g. "D:\site\news\list.aspx" gives
                // "D:\site\news".
                string scriptName = System.Web.HttpContext.Current.Request.ServerVariables["PATH_TRANSLATED"].ToString();
                return scriptName.Remove(scriptName.LastIndexOf("\\"));
            }
        }
        #endregion
    }
    #region 检索服务器信息
    /// <summary>
    /// 检索服务器信息
    /// </summary>
    public class ServerDep
    {
        /// <summary>
        /// ip
        /// </summary>
        /// <returns></returns>
        public static string GetServerIP()
        {
            // Same LOCAL_ADDR read as case 0 of UrlOper.ServerDep, giving an empty string when the
            // variable is absent.
            return UrlOper.GetServerString("LOCAL_ADDR");
        }
        /// <summary>
        /// 服务器名
        /// </summary>
        /// <returns></returns>
        public static string GetServerName()
        {
            // MachineName is the server computer's name, independent of the host name the visitor
            // typed.
            return HttpContext.Current.Server.MachineName;
        }
        /// <summary>
        /// 操作系统
        /// </summary>
        /// <returns></returns>
        public static string GetServerOS()
        {
            System.OperatingSystem osInfo = System.Environment.OSVersion;
            // The Platform enum name is returned, not a version number.
            return osInfo.Platform.ToString();
        }
        /// <summary>
        /// 操作系统补丁号
        /// </summary>
        /// <returns></returns>
        public static string GetServerOSServicePack()
        {
            // Platform, version and service pack text come back combined in one string.
            return System.Environment.OSVersion.ToString();
        }
        /// <summary>
        /// 操作系统版本
        /// </summary>
        /// <returns></returns>
        public static string GetServerOSID()
        {
            System.OperatingSystem osInfo = System.Environment.OSVersion;
            // Only the numeric Version part of OSVersion, in major.minor.build.revision form.
            return osInfo.Version.ToString();
        }
        /// <summary>
        /// 端口号
        /// </summary>
        /// <returns></returns>
        public static string GetServerPort()
        {
            // SERVER_PORT is the port that received this request.
            return UrlOper.GetServerString("SERVER_PORT");
        }
        /// <summary>
        ///IIS版本
        /// </summary>
        /// <returns></returns>
        public static string GetServerIIS()
        {
            // SERVER_SOFTWARE is the web server's self-reported name and version.
            return UrlOper.GetServerString("SERVER_SOFTWARE");
        }
        /// <summary>
        /// IIS路径
        /// </summary>
        /// <returns></returns>
        public static string GetServerPath()
        {
            // Physical folder mapped to the application root, the same value as
            // UrlOper.GetServerPath.
            return UrlOper.GetServerString("APPL_PHYSICAL_PATH");
        }
        /// <summary>
        /// 当前Web服务所用框架路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentExecutionFilePath()
        {
            // Virtual path of the file currently executing, which during Server.Execute or
            // Server.Transfer can differ from the requested page.
            return System.Web.HttpContext.Current.Request.CurrentExecutionFilePath;
        }
        /// <summary>
        /// 服务器.Net框架版本
        /// </summary>
        /// <returns></returns>
        public static string GetServerNetCLR()
        {
            int CLRVerMajor = System.Environment.Version.Build;
            int CLRVerMinor = System.Environment.Version.Major;
            int CLRVerRevision = System.Environment.Version.Minor;
            int CLRVerBuild = System.Environment.Version.Revision;
            return CLRVerMinor + "." + CLRVerRevision + "." + CLRVerMajor + "." + CLRVerBuild;
        }
        /// <summary>
        /// 服务Session的过期时间
        /// </summary>
        /// <returns></returns>
        public static string GetScriptTimeout()
        {
            // Request execution time limit in seconds, with a unit suffix.
            return System.Web.HttpContext.Current.Server.ScriptTimeout.ToString() + "秒";
        }
        /// <summary>
        /// 服务器域名
        /// </summary>
        /// <returns></returns>
        public static string GetServerDomain()
        {
            // Host header as the client wrote it, including any port.
            return UrlOper.GetServerString("HTTP_HOST").ToString();
        }
        /// <summary>
        /// 服务器域名1
        /// </summary>
        /// <returns></returns>
        public static string GetServerDomain1()
        {
            // SERVER_NAME is the server's name for this request, without a port.
            return UrlOper.GetServerString("SERVER_NAME").ToString();
        }
        /// <summary>
        /// 服务系统文件所在地
        /// </summary>
        /// <returns></returns>
        public static string GetServerSystemPath()
        {
            // System folder of the server's operating system.
            return System.Environment.SystemDirectory.ToString();
        }
        /// <summary>
        /// 服务器语音
        /// </summary>
        /// <returns></returns>
        public static string GetServerLan()
        {
            // InstalledUICulture is the operating system's installed interface language, such as
            // "English (United States)", not the visitor's.
            return System.Globalization.CultureInfo.InstalledUICulture.EnglishName;
        }
        /// <summary>
        /// 客户端IE版本
        /// </summary>
        /// <returns></returns>
        public static string GetServerIEVer()
        {
            Microsoft.Win32.RegistryKey view =
               Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
               @"SOFTWARE\Microsoft\Internet Explorer\Version Vector");
            // Opens the key under HKEY_LOCAL_MACHINE on the server, so the value read is the
            // server's, and GetValue falls back to the given text when the IE value is absent.
            return view.GetValue("IE", "未检测到").ToString();
        }
        /// <summary>
        /// 操作系统启动时间到现在的时间
        /// </summary>
        /// <returns></returns>
        public static string GetServerLastStartToNow()
        {
            // The Stopwatch timestamp counts from system start in a long; divided by its frequency
            // and 60 it gives whole minutes.
            return (System.Diagnostics.Stopwatch.GetTimestamp() / System.Diagnostics.Stopwatch.Frequency / 60).ToString() + "分钟";
        }
        /// <summary>
        /// 驱动器
        /// </summary>
        /// <returns></returns>
        public static string GetServerLogicalDrives()
        {
            string allname = string.Empty;
            string[] name = System.IO.Directory.GetLogicalDrives();
            for (int i = 0; i < name.Length; i++)
            {
                allname += name[i].ToString();
            }
            return allname;
        }
        /// <summary>
        /// CPU个数
        /// </summary>
        /// <returns></returns>
        public static string GetServerCpuNum()
        {
            // Reads an environment variable of the worker process; ToString is called on the
            // result directly, so the variable must exist.
            return System.Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS").ToString();
        }
        /// <summary>
        /// CPU类型
        /// </summary>
        /// <returns></returns>
        public static string GetServerCpuType()
        {
            // PROCESSOR_IDENTIFIER holds the processor family, model and vendor text.
            return System.Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER").ToString();
        }
        /// <summary>
        /// 当前系统物理内存
        /// </summary>
        /// <returns></returns>
        public static string GetServerMemory()
        {
            return (System.Environment.WorkingSet / 1024 / 1024).ToString() + "M";
        }
        /// <summary>
        /// .net 托管使用物理内存
        /// </summary>
        /// <returns></returns>
        public static string GetServerMemoryPro()
        {
            // Managed heap size in megabytes, read without forcing a garbage collection.
            return (System.GC.GetTotalMemory(false) / 1024.0 / 1024.0).ToString("N2") + "M";
        }
        /// <summary>
        /// 当前进程所占物理内存
        /// </summary>
        /// <returns></returns>
        public static string GetServerMemoryNet()
        {
            // Resident memory of the worker process in megabytes to two decimals.
            return (System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / 1024.0 / 1024.0).ToString("N2") + "M";
        }
        /// <summary>
        /// CPU运行时间
        /// </summary>
        /// <returns></returns>
        public static string GetServerCpuNet()
        {
            // CPU seconds used by the worker process since it started.
            return System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime.TotalSeconds.ToString("N0");
        }
        /// <summary>
        /// session数
        /// </summary>
        /// <returns></returns>
        public static string GetServerSessionNum()
        {
            // Requires session state on the current request; counts the items in this visitor's
            // session.
            return System.Web.HttpContext.Current.Session.Contents.Count.ToString();
        }
        /// <summary>
        /// ssessionID
        /// </summary>
        /// <returns></returns>
        public static string GetServerSessionID()
        {
            // Identifier of the current visitor's session; needs session state enabled.
            return System.Web.HttpContext.Current.Session.Contents.SessionID;
        }
        /// <summary>
        /// 服务器用户名
        /// </summary>
        /// <returns></returns>
        public static string GetServerUser()
        {
            // Account the worker process runs under.
            return System.Environment.UserName;
        }
    }
    #endregion

    #region 检索客户端信息
    /// <summary>
    /// 检索客户端信息
    /// </summary>
    public class BrowserDep
    {
        /// <summary>
        /// 获取当前浏览客户端的操作系统
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserOS()
        {
            // Platform as ASP.NET's browser definitions infer it from the User-Agent header.
            return System.Web.HttpContext.Current.Request.Browser.Platform.ToString();
        }
        /// <summary>
        /// 获取当前客户端的IP
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserIP()
        {
            // Address of the connecting peer, which is a proxy's address when one sits in between.
            return System.Web.HttpContext.Current.Request.UserHostAddress;
        }
        /// <summary>
        /// 当前客户端是否支持.Net Javascript
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportJava()
        {
            // Same test as case 2 of clientBrower, returned as "True" or "False".
            return (System.Web.HttpContext.Current.Request.Browser.EcmaScriptVersion.Major > 1).ToString();
        }
        /// <summary>
        /// 当前客户端是否支持VBSCRIPT
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportVBScript()
        {
            return System.Web.HttpContext.Current.Request.Browser.VBScript.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器 
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserName()
        {
            // Name and version are joined with no separator, while clientBrower returns them
            // through separate cases 4 and 5.
            return System.Web.HttpContext.Current.Request.Browser.Browser.ToString() + System.Web.HttpContext.Current.Request.Browser.Version.ToString();
        }
        /// <summary>
        /// 当前客户端.Net框架版本
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserNETCLR()
        {
            // Reflects the .NET CLR token the User-Agent header advertises, if any.
            return System.Web.HttpContext.Current.Request.Browser.ClrVersion.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器是否支持cookies
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportCookies()
        {
            return System.Web.HttpContext.Current.Request.Browser.Cookies.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器是否支持框架集
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportFrame()
        {
            return System.Web.HttpContext.Current.Request.Browser.Frames.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器是否支持控件
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportActiveX()
        {
            return System.Web.HttpContext.Current.Request.Browser.ActiveXControls.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器Dom版本
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportDom()
        {
            // MSDomVersion is also read from browser definitions matched to the User-Agent header.
            return System.Web.HttpContext.Current.Request.Browser.MSDomVersion.ToString();
        }
        /// <summary>
        /// 当前客户端浏览器是否支持Java小程序
        /// </summary>
        /// <returns></returns>
        public static string GetBrowserSupportJavaApplets()
        {
            return System.Web.HttpContext.Current.Request.Browser.JavaApplets.ToString();
        }
        /// <summary>
        /// 浏览器语言(如:zh-cn)
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultLanguage()
        {
            // Raw Accept-Language header, possibly several tags with quality weights.
            return UrlOper.GetServerString("HTTP_ACCEPT_LANGUAGE");
        }
    }
    #endregion
}
