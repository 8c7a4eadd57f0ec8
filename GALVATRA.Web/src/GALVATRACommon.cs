/*
 * Static back-office helpers: clearing cached data, reading admin interface text, string
 * filtering, and building fixed reference lists. ClearCache either resets configuration and
 * flushes the shared GALVATRACache service, or deletes cache folders under the install directory.
 * GetText reads labels from an XML language file whose raw text is kept in that same cache. Most
 * list methods share one pattern: look up a hard-coded key in the cache and, on a miss, build a
 * DataTable row by row, serialize it with Dtb2Json, store the string and return it. TemplatesDir
 * and TempNameList cache a dictionary instead of JSON. The two private row helpers fill columns by
 * position, so each caller must add its columns in the matching order before calling them.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;
using GALVATRA.Pager;
using GALVATRA.Caches;
using GALVATRA.Config;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// GALVATRACommon 的摘要说明。
    /// </summary>
    public class GALVATRACommon:GALVATRABase
    {
        /// <summary>
        /// Every member shown is static, so an instance adds nothing beyond what GALVATRABase
        /// itself sets up.
        /// </summary>
        public GALVATRACommon()
        {
        }
        #region 缓存常量
        /// <summary>
        /// All of these key constants share the "/IXROTROV26/" prefix. The reference-list methods
        /// further down cache under separate literal keys with a "/IXROTROV25/" prefix, so none of
        /// these constants addresses those entries.
        /// </summary>
        public const string cacheconfigkey = "/IXROTROV26/GALVATRAConfig";
        /// <summary>
        /// 缓存中分类数据的键名
        /// </summary>
        public const string cachetypekey = "/IXROTROV26/GALVATRAType";
        /// <summary>
        /// 缓存栏目数据的键名
        /// </summary>
        public const string cachesubjectkey = "/IXROTROV26/GALVATRASubject";
        /// <summary>
        /// 缓存中语言数据包的键名
        /// </summary>
        public const string cachelngpackkey = "/IXROTROV26/GALVATRALngPack";
        /// <summary>
        /// 缓存中语言数据的键名
        /// </summary>
        public const string cachelngkey = "/IXROTROV26/GALVATRALng";
        /// <summary>
        /// 缓存中模型数据的键名
        /// </summary>
        public const string cachemodelkey = "/IXROTROV26/GALVATRAModel";
        /// <summary>
        /// 缓存中皮肤数据的键名
        /// </summary>
        public const string cacheskinkey = "/IXROTROV26/GALVATRASkin";
        /// <summary>
        /// 缓存中模板数据的键名
        /// </summary>
        public const string cachetemplateskey = "/IXROTROV26/GALVATRATemplates";
        /// <summary>
        /// 缓存中会员分类的键名
        /// </summary>
        public const string cachememberclasskey = "/IXROTROV26/GALVATRAMemberClass";
        /// <summary>
        /// 缓存中表单分类的键名
        /// </summary>
        public const string cacheformgroupkey = "/IXROTROV26/GALVATRAFormGroup";
        /// <summary>
        /// 缓存中表单属性的键名
        /// </summary>
        public const string cacheformattrkey = "/IXROTROV26/GALVATRAFormAttr";
        /// <summary>
        /// 缓存中广告数据的键名
        /// </summary>
        public const string cacheadvertkey = "/IXROTROV26/GALVATRAAdvert";
        /// <summary>
        /// 缓存中留言类型数据的键名
        /// </summary>
        public const string cachebbstypelistkey = "/IXROTROV26/YBBBBSTypeList";
        /// <summary>
        /// 缓存中投票类型数据的键名
        /// </summary>
        public const string cachevotetypelistkey = "/IXROTROV26/GALVATRAVoteTypeList";
        /// <summary>
        /// 缓存中来电显示的键名
        /// </summary>
        public const string cachecallingkey = "/IXROTROV26/GALVATRACalling";
        /// <summary>
        /// 缓存中文章标签的键名
        /// </summary>
        public const string cachedocumentlabelkey = "/IXROTROV26/GALVATRADocumentLabel";
        /// <summary>
        /// 缓存中模型属性的键名
        /// </summary>
        public const string cachemodelattkey = "/IXROTROV26/GALVATRAModelAtt";
        /// <summary>
        /// 缓存中管理员权限的键名
        /// </summary>
        public const string cacheadminpowergroupkey = "/IXROTROV26/GALVATRAPowerGroup";
        /// <summary>
        /// 缓存中管理员菜单的键名
        /// </summary>
        public const string cachemenulinkkey = "/IXROTROV26/GALVATRAMenuLink";
        /// <summary>
        /// 缓存中会员属性的键名
        /// </summary>
        public const string cachememberattrkey = "/IXROTROV26/GALVATRAMemberAtt";
        /// <summary>
        /// 缓存中关联类型的键名
        /// </summary>
        public const string cachekeylinktypekey = "/IXROTROV26/GALVATRAKeyLinkType";
        /// <summary>
        /// 缓存中文章留言的键名
        /// </summary>
        public const string cachedocumentmessagekey = "/IXROTROV26/GALVATRADocumentMessage";
        /// <summary>
        /// 缓存中文章图集的键名
        /// </summary>
        public const string cachealbumimageskey = "/IXROTROV26/GALVATRAAlbumImages";
        /// <summary>
        /// 缓存中推荐关联的键名
        /// </summary>
        public const string cachekeylinkkey = "/IXROTROV26/GALVATRAKeyLink";
        /// <summary>
        /// 缓存中分组广告的键名
        /// </summary>
        public const string cacheadverttypekey = "/IXROTROV26/GALVATRAAdvertType";
        #endregion

        #region 静态方法
        /// <summary>
        /// 清除缓存
        /// [2011-07-29]
        /// </summary>
        /// <param name="type">清除类型 1:系统缓存；3:图片缓存；4:临时和数据缓存</param>
        [AjaxPro.AjaxMethod]
        public static void ClearCache(int type)
        {
            // Only the values 1, 3 and 4 do any work. Any other value, including 2 or 0, reaches
            // the default branch and returns without touching anything. Where the default label
            // sits among the cases has no effect on which case matches.
            switch (type)
            {
                case 1://系统缓存
                    // Both configuration objects are reset before the cache service is flushed, so
                    // values read after this call come from freshly loaded configuration.
                    SiteConfigs.ResetConfig();
                    BaseConfigs.ResetConfig();
                    System.GC.Collect();
                    // This flushes the same cache service that GetText and all the list builders
                    // in this class store their data in. Every one of those entries is therefore
                    // rebuilt by the first call that finds it missing.
                    GALVATRACache.GetCacheService().FlushAll();
                    break;

                // Deliberately empty: unrecognised clear types are ignored rather than reported,
                // and the caller gets no indication that nothing happened.
                default:
                    break;
                case 3://image
                    // The folder path is built from BaseConfigs.InstallDir plus a relative
                    // "Cache/Pic/" and mapped to a physical path, so InstallDir is expected to end
                    // with a separator. Only files on disk are affected; cached objects in memory
                    // stay as they are.
                    FileSystemObject.Delete(UrlOper.GetMapPath(BaseConfigs.InstallDir + "Cache/Pic/"));
                    break;
                case 4://Temp
                    // Type 4 removes two folders in a fixed order, Temp first and Data second. If
                    // the first delete throws, the second folder is left in place.
                    FileSystemObject.Delete(UrlOper.GetMapPath(BaseConfigs.InstallDir + "Cache/Temp/"));
                    FileSystemObject.Delete(UrlOper.GetMapPath(BaseConfigs.InstallDir + "Cache/Data/"));
                    break;
            }
        }

        /// <summary>
        /// 获取后台名称
        /// </summary>
        public static string SoftTitle()
        {
            // The admin title is taken from the "sitename" site setting through GALVATRABase.Cms,
            // with no fallback if that setting is missing.
            return GALVATRABase.Cms.GetValName("sitename");
        }

        /// <summary>
        /// 安装目录
        /// </summary>
        public static string InstallPath
        {
            get { return BaseConfigs.GetBaseConfig().InstallPath; }
        }

        #region  后台地址 AdminUrl()
        /// <summary>
        /// 后台地址
        /// </summary>
        public static string AdminUrl()
        {
            // Returns whatever Cms.domain() produces. No path segment is appended here, so the
            // result is the site domain itself.
            return GALVATRABase.Cms.domain();
        }
        #endregion
        /// <summary>
        /// 获取语言中的文字
        /// </summary>
        public static string GetText(string name)
        {
            // The language file path is fixed, so this method always reads the Chinese labels,
            // regardless of the Lng cookie value.
            string cfile = UrlOper.GetMapPath("~/adminsoft/Language/Cn.config");
            string hashkey = "/IXROTROV26/cn_cofig";
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Only the raw file text is cached, under a key private to this method. Edits to the
            // file are not seen until that cache entry is gone, for example after ClearCache(1).
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // On a cache miss the whole file is read and stored. A missing or unreadable file
                // fails here, before anything is cached.
                cachedata = FileSystemObject.ReadFile(cfile);
                cache.AddObject(hashkey, cachedata);
            }
            // An XmlControl is built over the cached text on every call, so each lookup parses the
            // document again. StyleName triggers this once per call, so repeated calls each pay
            // that cost.
            XmlControl xml = new XmlControl(cachedata, cfile);
            // The name is appended to "Root/", so it must be a direct child element name of the
            // root. For example, GetText("typemanage_text_styleid2") reads
            // Root/typemanage_text_styleid2.
            return xml.GetText("Root/" + name);
        }
        /// <summary>
        /// 字符串过滤
        /// </summary>
        /// <param name="filter">用|分割的字符串</param>
        public static bool IsFilter(string content, string filter)
        {
            // True means the content passes. An empty filter lets everything through without
            // content ever being examined.
            if (ExpandUtility.StrIsNullOrEmpty(filter))
                return true;
            // The filter is a "|"-separated list of forbidden substrings. For example, content
            // "buy cheap now" with filter "cheap|spam" returns false at "cheap", while content
            // "hello" with the same filter returns true.
            string[] fs = StringArray.SplitString(filter, "|");
            foreach (string f in fs)
            {
                // The match is a plain, case-sensitive substring test that stops at the first hit.
                // The order of words in the filter therefore does not change the result, only how
                // soon the loop exits.
                if (content.Contains(f))
                    return false;
            }
            return true;
        }
        #endregion
        public static string Lng
        {
            get
            {
                // The language code comes from the "Lngs" value of the "Admin" cookie and is
                // passed through GALVATRAPage.DecryptK before it is returned.
                return GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "Lngs"));
            }
            set
            {
                CookieHelper.Edit("Admin", "Lngs", value);
            }
        }
        /// <summary>
        /// Assigned once by the static initializer from the "default_lng" setting. An exception in
        /// that lookup would surface as a TypeInitializationException the first time the class is
        /// used.
        /// </summary>
        private static string _lng = GALVATRABase.Cms.GetValName("default_lng");

        #region 获取相关信息对应的数据
        public static string LanPackType()
        {
            // Each list method gets the shared cache service on every call and keeps no local
            // state. Concurrent first calls may each build the table, but every build produces
            // identical text.
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/LanPackType";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();


                // Key is an int column although the rows below assign strings. The typed column
                // converts "1" to 1 on assignment, so a non-numeric string here would throw.
                dt.Columns.Add("Key", typeof(int));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                // Keys 1 to 6 come out in insertion order, and the JSON lists them in exactly that
                // order.
                dr[0] = "1";
                dr[1] = "会员";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "2";
                // The doubled backslash in the C# literal puts a single backslash into the label
                // text, for example between the two words of this entry.
                dr[1] = "订单\\询价";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "3";
                dr[1] = "即时通语";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "4";
                dr[1] = "留言\\订阅\\表单";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "5";
                dr[1] = "网站基本语言";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "6";
                dr[1] = "公共";
                dt.Rows.Add(dr);

                // The table is serialized once and only the JSON string is cached. Later calls
                // return that string without rebuilding any DataRow.
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            // On a cache hit, cachedata is whatever object was stored under this key. ToString
            // returns it unchanged because a string was stored.
            return cachedata.ToString();
        }
        public static string CallType()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // The result is two JSON tables joined by "||": first the chat services, then their
            // button styles. Callers must split on "||" to tell the two apart.
            string hashkey = "/IXROTROV25/CallType";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();

                dt.Columns.Add("Key", typeof(int));
                dt.Columns.Add("Name", typeof(string));
                // Name holds a text key such as "callmain_text_type1" rather than a display label.
                // Url holds the external page used to set up that chat service's button.
                dt.Columns.Add("Url", typeof(string));

                DataRow dr = dt.NewRow();
                dr[0] = "1";
                dr[1] = "callmain_text_type1";
                dr[2] = "http://wp.qq.com/";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "2";
                dr[1] = "callmain_text_type2";
                dr[2] = "http://www.taobao.com/wangwang/tese/index.php";
                dt.Rows.Add(dr);

                // dt2 is a child table: Pid refers to a Key in dt and Key numbers a style within
                // that service. A style is therefore identified by Pid and Key together.
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("Pid", typeof(int));
                dt2.Columns.Add("Key", typeof(int));
                dt2.Columns.Add("Name", typeof(string));

                // Rows for the two tables are interleaved below. Because each table keeps its own
                // insertion order, the service list comes out as 1, 2, 5, 3, 4 and not in numeric
                // order.
                dr = dt2.NewRow();
                dr[0] = "2";
                dr[1] = "1";
                dr[2] = "文字+图标样式";
                dt2.Rows.Add(dr);

                dr = dt2.NewRow();
                dr[0] = "2";
                dr[1] = "2";
                dr[2] = "图标样式";
                dt2.Rows.Add(dr);
                // Service 1 gets no rows in dt2, so a consumer must handle a service with an empty
                // style list.
                dr = dt.NewRow();
                dr[0] = "5";
                dr[1] = "callmain_text_type5";
                dr[2] = "http://club.china.alibaba.com/club/block/alitalk/alitalkfire.html";
                dt.Rows.Add(dr);

                // Service 5 uses style keys 102 and 101 alongside 1 and 2. Style keys are not
                // contiguous and do not follow the order of the labels.
                dr = dt2.NewRow();
                dr[0] = "5";
                dr[1] = "102";
                dr[2] = "风格1";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "5";
                dr[1] = "101";
                dr[2] = "风格2";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "5";
                dr[1] = "1";
                dr[2] = "风格3";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "5";
                dr[1] = "2";
                dr[2] = "风格4";
                dt2.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "3";
                dr[1] = "callmain_text_type3";
                dr[2] = "http://skype.tom.com/help/skypebuttons/index.html";
                dt.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "3";
                dr[1] = "1";
                dr[2] = "风格1";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "3";
                dr[1] = "2";
                dr[2] = "风格2";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "3";
                dr[1] = "3";
                dr[2] = "风格3";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "3";
                dr[1] = "4";
                dr[2] = "风格4";
                dt2.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "4";
                dr[1] = "callmain_text_type4";
                dr[2] = "http://settings.messenger.live.com/applications/CreateHtml.aspx";
                dt.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "4";
                dr[1] = "1";
                dr[2] = "风格1";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "4";
                dr[1] = "2";
                dr[2] = "风格2";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "4";
                dr[1] = "3";
                dr[2] = "风格3";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "4";
                dr[1] = "4";
                dr[2] = "风格4";
                dt2.Rows.Add(dr);
                dr = dt2.NewRow();
                dr[0] = "4";
                dr[1] = "5";
                dr[2] = "风格5";
                dt2.Rows.Add(dr);

                // A "||" sequence inside either table's JSON text would break the split. None of
                // the fixed values above contains one.
                cachedata = GALVATRAJson.Dtb2Json(dt)+"||"+ GALVATRAJson.Dtb2Json(dt2);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        public static string FormType()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/FormType";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();

                // Each row describes one field type. Key is the type code, Name the label, Class
                // the input element, and Alter and VarLong the database column type and length.
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Class", typeof(string));
                dt.Columns.Add("Alter", typeof(string));
                dt.Columns.Add("VarLong", typeof(string));

                DataRow dr = dt.NewRow();
                // For example, "string" is a single-line text input stored as VARCHAR of length
                // 250.
                dr[0] = "string";
                dr[1] = "单行文本";
                dr[2] = "text";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // The three long-text kinds (text, editor, htmltext) all map to TEXT. The 250 in
                // their VarLong column is still filled in even though the column type is TEXT.
                dr[0] = "text";
                dr[1] = "多行文本";
                dr[2] = "textarea";
                dr[3] = "TEXT";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "editor";
                dr[1] = "编辑器";
                dr[2] = "textarea";
                dr[3] = "TEXT";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "htmltext";
                dr[1] = "HTML文本";
                dr[2] = "textarea";
                dr[3] = "TEXT";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // Numeric kinds use length 11. For example, "int" renders as a text input and
                // creates an INT column, and "float" creates a FLOAT column.
                dr[0] = "int";
                dr[1] = "整数类型";
                dr[2] = "text";
                dr[3] = "INT";
                dr[4] = "11";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "float";
                dr[1] = "小数类型";
                dr[2] = "text";
                dr[3] = "FLOAT";
                dr[4] = "11";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // The date field uses a plain text input and a DATETIME column with length 8.
                dr[0] = "datetime";
                dr[1] = "时间类型";
                dr[2] = "text";
                dr[3] = "DATETIME";
                dr[4] = "8";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "img";
                dr[1] = "图片附件";
                dr[2] = "text";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "addon";
                dr[1] = "文件附件";
                dr[2] = "text";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "video";
                dr[1] = "视频附件";
                dr[2] = "text";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // The three choice kinds (select, radio, checkbox) each use their own input
                // element but all store a VARCHAR of length 250.
                dr[0] = "select";
                dr[1] = "下拉框";
                dr[2] = "select";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "radio";
                dr[1] = "单选框";
                dr[2] = "radio";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "checkbox";
                dr[1] = "多选框";
                dr[2] = "checkbox";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "selectinput";
                dr[1] = "复合选项关联输入框";
                dr[2] = "text";
                dr[3] = "VARCHAR";
                dr[4] = "250";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // "decimal" reuses the FLOAT column type, but with length 50 instead of the 11
                // used by "float".
                dr[0] = "decimal";
                dr[1] = "价格";
                dr[2] = "text";
                dr[3] = "FLOAT";
                dr[4] = "50";
                dt.Rows.Add(dr);


                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }

        /// <summary>
        /// Values are written by column index, so the table must already have ClassType, Name,
        /// Title and Content as its first four columns, in that order. The row is appended at once,
        /// so call order sets the JSON order.
        /// </summary>
        private static void AddMailTemplateRow(DataTable dt, string ClassType, string Name, string Title, string Content)
        {
            DataRow dr = dt.NewRow();
            dr[0] = ClassType;
            dr[1] = Name;
            dr[2] = Title;
            dr[3] = Content;
            dt.Rows.Add(dr);
        }
        public static string MailTemplate()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Each row maps a placeholder token (Title, such as "[%email%]") to the data field it
            // is filled from (Content), grouped by ClassType.
            string hashkey = "/IXROTROV25/MailTemplate";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();


                // The ClassType values used below are the same strings that MailTemplateType
                // returns as Keys, and that is how the two lists link up.
                dt.Columns.Add("ClassType", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Title", typeof(string));
                dt.Columns.Add("Content", typeof(string));

                // Tokens are only unique within a group. "[%email%]" appears in both the order and
                // enquiry groups, while the member and forum groups use prefixed tokens such as
                // "[%m_email%]".
                AddMailTemplateRow(dt, "mailorder", "收件人", "[%consignee%]", "consignee");
                AddMailTemplateRow(dt, "mailorder", "收件E-mail", "[%email%]", "email");
                AddMailTemplateRow(dt, "mailorder", "所在省", "[%province%]", "province");
                AddMailTemplateRow(dt, "mailorder", "所在城市", "[%city%]", "city");
                AddMailTemplateRow(dt, "mailorder", "所在区域", "[%district%]", "district");
                AddMailTemplateRow(dt, "mailorder", "收件地址", "[%address%]", "address");
                AddMailTemplateRow(dt, "mailorder", "收件邮编", "[%zipcode%]", "zipcode");
                AddMailTemplateRow(dt, "mailorder", "收件人手机", "[%mobile%]", "mobile");
                AddMailTemplateRow(dt, "mailorder", "收件人电话", "[%tel%]", "tel");
                AddMailTemplateRow(dt, "mailorder", "订单编号", "[%ordersn%]", "ordersn");
                AddMailTemplateRow(dt, "mailorder", "订单金额", "[%orderamount%]", "orderamount");
                // Token and field name need not match. Here "[%time%]" is filled from "addtime",
                // and the enquiry and other groups map their own time tokens to "addtime" too.
                AddMailTemplateRow(dt, "mailorder", "订单时间", "[%time%]", "addtime");
                AddMailTemplateRow(dt, "mailorder", "订单备注内容", "[%content%]", "content");
                AddMailTemplateRow(dt, "mailorder", "付款时间", "[%paytime%]", "paytime");
                AddMailTemplateRow(dt, "mailorder", "发货时间", "[%shippingtime%]", "shippingtime");
                AddMailTemplateRow(dt, "mailorder", "邮寄费用", "[%shippingmoney%]", "shippingmoney");
                AddMailTemplateRow(dt, "mailorder", "支付手续费", "[%paymoney%]", "paymoney");
                AddMailTemplateRow(dt, "mailorder", "商品费用", "[%productmoney%]", "productmoney");
                AddMailTemplateRow(dt, "mailorder", "折扣", "[%discount%]", "discount");
                AddMailTemplateRow(dt, "mailorder", "支付方式名称", "[%payname%]", "payname");
                AddMailTemplateRow(dt, "mailorder", "发货方式名称", "[%shippingname%]", "shippingname");
                AddMailTemplateRow(dt, "mailorder", "物流单号", "[%shippingsn%]", "shippingsn");
                AddMailTemplateRow(dt, "mailorder", "支付单号", "[%paysn%]", "paysn");

                // The enquiry group repeats several order-group tokens for address and contact
                // details, but uses its own "[%enquirysn%]" and "[%entime%]".
                AddMailTemplateRow(dt, "mailenquiry", "询价编号", "[%enquirysn%]", "enquirysn");
                AddMailTemplateRow(dt, "mailenquiry", "询价联系人", "[%linkman%]", "linkman");
                AddMailTemplateRow(dt, "mailenquiry", "E-mail", "[%email%]", "email");
                AddMailTemplateRow(dt, "mailenquiry", "所在省", "[%province%]", "province");
                AddMailTemplateRow(dt, "mailenquiry", "所在城市", "[%city%]", "city");
                AddMailTemplateRow(dt, "mailenquiry", "所在区域", "[%district%]", "district");
                AddMailTemplateRow(dt, "mailenquiry", "联系人地址", "[%address%]", "address");
                AddMailTemplateRow(dt, "mailenquiry", "联系人邮编", "[%zipcode%]", "zipcode");
                AddMailTemplateRow(dt, "mailenquiry", "联系人手机", "[%mobile%]", "mobile");
                AddMailTemplateRow(dt, "mailenquiry", "联系人电话", "[%tel%]", "tel");
                AddMailTemplateRow(dt, "mailenquiry", "询价提交时间", "[%entime%]", "addtime");

                // Member tokens carry an "m_" prefix where a name would otherwise clash with
                // another group, such as m_username, m_email and m_time.
                AddMailTemplateRow(dt, "mailmember", "会员用户名", "[%m_username%]", "username");
                AddMailTemplateRow(dt, "mailmember", "会员E-mail", "[%m_email%]", "email");
                AddMailTemplateRow(dt, "mailmember", "密码保护问题", "[%question%]", "question");
                AddMailTemplateRow(dt, "mailmember", "密码保护答案", "[%answer%]", "answer");
                AddMailTemplateRow(dt, "mailmember", "会员注册时间", "[%m_time%]", "addtime");
                AddMailTemplateRow(dt, "mailmember", "激活链接地址", "[%checklink%]", "checklink");
                AddMailTemplateRow(dt, "mailmember", "会员等级", "[%rankname%]", "rankname");
                AddMailTemplateRow(dt, "mailmember", "会员新密码", "[%newpassword%]", "newpassword");

                AddMailTemplateRow(dt, "mailform", "表单主题", "[%formgroupname%]", "formgroupname");
                // In the form group, the token name differs from its field: "[%attrvalue%]" is
                // filled from "mailcontent".
                AddMailTemplateRow(dt, "mailform", "表单内容", "[%attrvalue%]", "mailcontent");
                AddMailTemplateRow(dt, "mailform", "回复内容", "[%recontent%]", "recontent");
                AddMailTemplateRow(dt, "mailform", "表单发布时间", "[%f_time%]", "addtime");

                AddMailTemplateRow(dt, "mailbbs", "留言论坛主题", "[%b_title%]", "title");
                AddMailTemplateRow(dt, "mailbbs", "留言论坛姓名", "[%b_username%]", "username");
                AddMailTemplateRow(dt, "mailbbs", "留言论坛邮箱", "[%b_email%]", "email");
                AddMailTemplateRow(dt, "mailbbs", "留言提交时间", "[%b_time%]", "addtime");
                AddMailTemplateRow(dt, "mailbbs", "留言回复时间", "[%b_retime%]", "retime");
                AddMailTemplateRow(dt, "mailbbs", "留言链接地址", "[%forumlink%]", "forumlink");

                AddMailTemplateRow(dt, "maildocbbs", "所属内容标题", "[%d_title%]", "title");
                AddMailTemplateRow(dt, "maildocbbs", "留言发布人", "[%d_name%]", "name");
                AddMailTemplateRow(dt, "maildocbbs", "留言内容", "[%d_content%]", "content");
                AddMailTemplateRow(dt, "maildocbbs", "回复内容", "[%d_recontent%]", "recontent");
                AddMailTemplateRow(dt, "maildocbbs", "内容链接地址", "[%d_link%]", "link");
                AddMailTemplateRow(dt, "maildocbbs", "留言提交时间", "[%d_time%]", "addtime");


                // The "mailother" group holds site-wide values that do not depend on any submitted
                // record.
                AddMailTemplateRow(dt, "mailother", "当前时间", "[%nowtime%]", "nowtime");
                AddMailTemplateRow(dt, "mailother", "网站名称", "[%sitename%]", "sitename");
                AddMailTemplateRow(dt, "mailother", "网站网址", "[%domain%]", "domain");
                AddMailTemplateRow(dt, "mailother", "管理员邮箱", "[%admine_mail%]", "admine_mail");

                //商家模版
                AddMailTemplateRow(dt, "mailshangjoin", "联系人姓名", "[%join_username%]", "username");
                // The join-application group prefixes every token with "join_", while the field
                // names stay unprefixed.
                AddMailTemplateRow(dt, "mailshangjoin", "联系人性别", "[%join_sex%]", "sex");
                AddMailTemplateRow(dt, "mailshangjoin", "联系电话", "[%join_phone%]", "phone");
                AddMailTemplateRow(dt, "mailshangjoin", "联系手机", "[%join_mobile%]", "mobile");
                AddMailTemplateRow(dt, "mailshangjoin", "电子邮件", "[%join_email%]", "email");
                AddMailTemplateRow(dt, "mailshangjoin", "联系地址", "[%join_address%]", "address");
                AddMailTemplateRow(dt, "mailshangjoin", "代理区域", "[%join_agencyarea%]", "agencyarea");
                AddMailTemplateRow(dt, "mailshangjoin", "行业经验", "[%join_industry_experience%]", "industry_experience");
                AddMailTemplateRow(dt, "mailshangjoin", "计划投资额", "[%join_plan_investment%]", "plan_investment");
                AddMailTemplateRow(dt, "mailshangjoin", "投放方式", "[%join_investment_way%]", "investment_way");
                AddMailTemplateRow(dt, "mailshangjoin", "店铺地址", "[%join_shop_market%]", "shop_market");
                AddMailTemplateRow(dt, "mailshangjoin", "备注说明", "[%join_content%]", "content");


                // The full table of about seventy rows is cached as one JSON string, and callers
                // filter it by ClassType themselves.
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        public static string MailTemplateType()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Key is the ClassType used by MailTemplate, and Name is a text key rather than a
            // display label.
            string hashkey = "/IXROTROV25/MailTemplateType";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                dr[0] = "mailorder";
                dr[1] = "mailtemplatemain_text_class1";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "mailenquiry";
                dr[1] = "mailtemplatemain_text_class2";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "mailmember";
                dr[1] = "mailtemplatemain_text_class3";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "mailform";
                dr[1] = "mailtemplatemain_text_class4";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "mailbbs";
                dr[1] = "mailtemplatemain_text_class5";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "maildocbbs";
                dr[1] = "mailtemplatemain_text_class6";
                dt.Rows.Add(dr);

                // "mailshangjoin" (class8) is added before "mailother" (class7), so the JSON lists
                // them in that order and not by the number in the text key.
                dr = dt.NewRow();
                dr[0] = "mailshangjoin";
                dr[1] = "mailtemplatemain_text_class8";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "mailother";
                dr[1] = "mailtemplatemain_text_class7";
                dt.Rows.Add(dr);

                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        public static string BannType()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Key is an int column filled from strings 1 to 3 by conversion, with one row per
            // banner kind.
            string hashkey = "/IXROTROV25/BannType";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(int));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                dr[0] = "1";
                dr[1] = "图片广告";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "2";
                dr[1] = "动画广告";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "3";
                dr[1] = "文字广告";
                dt.Rows.Add(dr);

                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }

        public static string TimeList()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            // Key is a duration in seconds, and the label text gives the same duration in words.
            string hashkey = "/IXROTROV25/TimeList";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(int));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                // Zero is the "no limit" entry, so consumers must treat 0 as unlimited and not as
                // an immediate timeout.
                dr[0] = "0";
                dr[1] = "无时间限制";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "60";
                dr[1] = "1分钟";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "120";
                dr[1] = "2分钟";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "300";
                dr[1] = "5分钟";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "600";
                dr[1] = "10分钟";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "1800";
                dr[1] = "30分钟";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "3600";
                dr[1] = "1小时";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // 5400 seconds is 90 minutes (1.5 × 3600), matching the one-and-a-half-hour label.
                dr[0] = "5400";
                dr[1] = "1小时30分";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // 21600 seconds is 6 hours (6 × 3600), and this row carries the half-day label.
                dr[0] = "21600";
                dr[1] = "半天";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // 86400 seconds is 24 hours (24 × 3600), the largest choice in the list.
                dr[0] = "86400";
                dr[1] = "1天";
                dt.Rows.Add(dr);

                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }

        #endregion
        #region 获取摸型名称 StyleName()
        public static string StyleName(int styleid)
        {

            // Styles 1, 3 and 4 are wrapped in coloured font tags, style 2 is returned as plain
            // text, and any other id gives an empty string. Each non-empty case calls GetText, so
            // each one reads the cache and parses the language file again.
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
                default: return string.Empty;
            }
        }
        #endregion

        #region 根据模板取出目录 TemplatesDir
        /// <summary>
        /// 根据模板取出目录
        /// </summary>
        public static Dictionary<string, object> TemplatesDir()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/TemplatesDir";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // A Dictionary is stored through an IDictionary variable, so the cast back to
                // Dictionary when returning succeeds.
                IDictionary<string, object> dict = new Dictionary<string, object>();
                // "index" maps to an empty directory, meaning the template sits at the root.
                // Several template kinds share a directory: "special" with "article", and "order"
                // with "member".
                dict["index"] = "";
                dict["article"] = "article";
                dict["special"] = "article";
                dict["form"] = "form";
                dict["member"] = "member";
                dict["forum"] = "forum";
                dict["order"] = "member";
                cachedata = dict;
                cache.AddObject(hashkey, cachedata);
            }
            // A stored object of any other type would make this cast throw. Only the dictionary
            // built above is ever stored under this key.
            return (Dictionary<string, object>)cachedata;
        }
        #endregion
        #region 根据模板名取出关键模板名称 TempNameList
        /// <summary>
        /// 根据模板名取出关键模板名称
        /// </summary>
        public static Dictionary<string, object> TempNameList()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/TempNameList";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // Each entry maps a template role to its base template name. The typelist,
                // typeread and typeindex roles all map to article_* names.
                IDictionary<string, object> dict = new Dictionary<string, object>();
                dict["typelist"] = "article_list";
                dict["typeread"] = "article_read";
                dict["typeindex"] = "article_index";
                dict["subjectlist"] = "subject_list";
                dict["subjectindex"] = "subject_index";

                cachedata = dict;
                cache.AddObject(hashkey, cachedata);
            }
            // The cached dictionary is returned through the same cast pattern as TemplatesDir.
            return (Dictionary<string, object>)cachedata;
        }
        #endregion
        #region  栏目网址取得 SubUrlList()
        /// <summary>
        /// 栏目网址取得 
        /// </summary>
        public static string SubUrlList()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/SubUrlList";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // Id is a URL pattern with placeholders, and Name is a sample path showing what
                // that pattern produces.
                DataTable dt = new DataTable();
                dt.Columns.Add("Id", typeof(string));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                // For example, "{sid}_{pageid}" is shown with the id 1000 giving "dirname/1000".
                // The page number does not appear in this sample.
                dr[0] = "{sid}_{pageid}";
                dr[1] = "dirname/1000";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "{sid}_list_{pageid}";
                dr[1] = "dirname/1000_list";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // This pattern uses the directory name in place of the numeric id, so the sample
                // reads "dirname/dirname_list".
                dr[0] = "{dirname}_list_{pageid}";
                dr[1] = "dirname/dirname_list";
                dt.Rows.Add(dr);
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        #endregion
        #region 取得类别地址类型列表
        public static string TypeUrlList()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/TypeUrlList";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // The rows are the same as in SubUrlList, except that {tid} takes the place of
                // {sid}.
                DataTable dt = new DataTable();
                dt.Columns.Add("Id", typeof(string));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                dr[0] = "{tid}_{pageid}";
                dr[1] = "dirname/1000";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "{tid}_list_{pageid}";
                dr[1] = "dirname/1000_list";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "{dirname}_list_{pageid}";
                dr[1] = "dirname/dirname_list";
                dt.Rows.Add(dr);

                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        #endregion
        #region 取得详细页面类型地址列表
        /// <summary>
        /// Id holds patterns for individual document pages, and Name shows a sample path for a
        /// document whose id is 1.
        /// </summary>
        public static string TypeUrlRead()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/TypeUrlRead";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Id", typeof(string));
                dt.Columns.Add("Name", typeof(string));

                DataRow dr = dt.NewRow();
                // The simplest pattern, "{did}" alone, puts the document id straight under the
                // directory, as in "dirname/1".
                dr[0] = "{did}";
                dr[1] = "dirname/1";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // The date-based patterns put a date or time in front of {did}, and the slashes in
                // the pattern become folder levels in the sample path.
                dr[0] = "{datetime}{did}";
                dr[1] = "dirname/201101010101251";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "{data}/{did}";
                dr[1] = "dirname/20110101/1";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // "{y}/{m}/{d}/{did}" gives three date folders before the id, while the next row
                // joins month and day into one folder.
                dr[0] = "{y}/{m}/{d}/{did}";
                dr[1] = "dirname/2011/01/01/1";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = "{y}/{m}{d}/{did}";
                dr[1] = "dirname/2011/0101/1";
                dt.Rows.Add(dr);

                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        #endregion
        /// <summary>
        /// 文档基础模型的字符串
        /// </summary>
        public static string DocumentsqlStr()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/DocumentsqlStr";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // Each row describes one column of the document base table: Key is the column
                // name, Alter the SQL type, and Class whether it is "system" or "custom".
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Alter", typeof(string));
                dt.Columns.Add("Class", typeof(string));

                // The column list gets 46 rows in total, 33 marked "system" and 13 marked
                // "custom". This first row is added before the region but belongs to the same
                // list.
                AddSqlRow(dt, "datid", "INT", "system");
                #region system
                AddSqlRow(dt, "dcid", "INT", "system");
                AddSqlRow(dt, "did", "INT", "system");
                // The custom rows are mixed in among the system ones, so consumers must filter by
                // Class and cannot rely on the position of a row.
                AddSqlRow(dt, "content", "TEXT", "custom");
                AddSqlRow(dt, "wapcontent", "TEXT", "custom");
                AddSqlRow(dt, "lng", "VARCHAR", "system");
                AddSqlRow(dt, "pid", "INT", "system");
                AddSqlRow(dt, "mid", "INT", "system");
                AddSqlRow(dt, "aid", "INT", "system");
                AddSqlRow(dt, "tid", "INT", "system");
                AddSqlRow(dt, "extid", "TEXT", "system");
                AddSqlRow(dt, "sid", "INT", "system");
                AddSqlRow(dt, "fgid", "INT", "system");
                AddSqlRow(dt, "linkdid", "TEXT", "system");
                AddSqlRow(dt, "isclass", "INT", "system");
                AddSqlRow(dt, "islink", "INT", "system");
                AddSqlRow(dt, "ishtml", "INT", "system");
                AddSqlRow(dt, "ismess", "INT", "system");
                AddSqlRow(dt, "isorder", "INT", "system");
                AddSqlRow(dt, "ktid", "INT", "system");
                AddSqlRow(dt, "purview", "VARCHAR", "system");
                AddSqlRow(dt, "istemplates", "INT", "system");
                AddSqlRow(dt, "isbase", "INT", "system");
                AddSqlRow(dt, "recommend", "TEXT", "system");

                // The custom columns here are the title, display and price fields, while tags,
                // keywords, links, times and file details stay "system".
                AddSqlRow(dt, "tsn", "VARCHAR", "custom");
                AddSqlRow(dt, "title", "TEXT", "custom");
                AddSqlRow(dt, "longtitle", "TEXT", "custom");
                AddSqlRow(dt, "othertitle", "TEXT", "custom");
                AddSqlRow(dt, "color", "VARCHAR", "custom");
                AddSqlRow(dt, "author", "VARCHAR", "custom");
                AddSqlRow(dt, "source", "VARCHAR", "custom");
                AddSqlRow(dt, "pic", "TEXT", "custom");
                AddSqlRow(dt, "tags", "TEXT", "system");
                AddSqlRow(dt, "keywords", "TEXT", "system");
                AddSqlRow(dt, "description", "TEXT", "system");
                AddSqlRow(dt, "summary", "TEXT", "custom");
                AddSqlRow(dt, "link", "TEXT", "system");
                AddSqlRow(dt, "oprice", "FLOAT", "custom");
                AddSqlRow(dt, "bprice", "FLOAT", "custom");
                AddSqlRow(dt, "click", "INT", "system");
                AddSqlRow(dt, "addtime", "DATETIME", "system");
                AddSqlRow(dt, "uptime", "DATETIME", "system");
                AddSqlRow(dt, "template", "TEXT", "system");
                AddSqlRow(dt, "filename", "TEXT", "system");
                AddSqlRow(dt, "filepath", "TEXT", "system");
                AddSqlRow(dt, "filepage", "INT", "system");
                #endregion
                // The column definitions are cached as JSON under their own key, and the same
                // applies to FormsqlStr and MembersqlStr.
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }
        /// <summary>
        /// Values are written by index into Key, Alter and Class, so callers must add those three
        /// columns first, in that order. Each call appends one row at once, so call order sets the
        /// output order.
        /// </summary>
        private static void AddSqlRow(DataTable dt, string Key, string Alter, string Class)
        {
            DataRow dr = dt.NewRow();
            dr[0] = Key;
            dr[1] = Alter;
            dr[2] = Class;
            dt.Rows.Add(dr);
        }
        /// <summary>
        /// 表单提交表的字符串
        /// </summary>
        public static string FormsqlStr()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/FormsqlStr";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // This method builds the form-submission table and uses the same three-column
                // layout as DocumentsqlStr.
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Alter", typeof(string));
                dt.Columns.Add("Class", typeof(string));

                #region system
                // Every form column is "system", so this list offers no custom columns.
                AddSqlRow(dt, "fvid", "INT", "system");
                AddSqlRow(dt, "fgid", "INT", "system");
                AddSqlRow(dt, "did", "INT", "system");
                AddSqlRow(dt, "userid", "INT", "system");
                AddSqlRow(dt, "addtime", "DATETIME", "system");
                AddSqlRow(dt, "retime", "DATETIME", "system");
                AddSqlRow(dt, "ipadd", "VARCHAR", "system");
                AddSqlRow(dt, "isreply", "INT", "system");
                AddSqlRow(dt, "username", "VARCHAR", "system");
                AddSqlRow(dt, "recontent", "TEXT", "system");
                #endregion
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }

        /// <summary>
        /// 会员模型的字符串
        /// </summary>
        public static string MembersqlStr()
        {
            GALVATRACache cache = GALVATRACache.GetCacheService();
            string hashkey = "/IXROTROV25/MembersqlStr";
            object cachedata = cache.RetrieveObject(hashkey);
            if (cachedata == null)
            {
                // This method builds the member table and again uses the Key, Alter, Class layout.
                DataTable dt = new DataTable();
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Alter", typeof(string));
                dt.Columns.Add("Class", typeof(string));
                #region system
                // All 27 member columns are "system". Region fields such as province and city are
                // INT here, while the mail placeholders fill them by name.
                AddSqlRow(dt, "userid", "INT", "system");
                AddSqlRow(dt, "username", "TEXT", "system");
                AddSqlRow(dt, "password", "TEXT", "system");
                AddSqlRow(dt, "email", "TEXT", "system");
                AddSqlRow(dt, "question", "TEXT", "system");
                AddSqlRow(dt, "answer", "TEXT", "system");
                AddSqlRow(dt, "sex", "INT", "system");
                AddSqlRow(dt, "birthday", "DATETIME", "system");
                AddSqlRow(dt, "country", "INT", "system");
                AddSqlRow(dt, "province", "INT", "system");
                AddSqlRow(dt, "city", "INT", "system");
                AddSqlRow(dt, "district", "INT", "system");
                AddSqlRow(dt, "alias", "TEXT", "system");
                AddSqlRow(dt, "address", "TEXT", "system");
                AddSqlRow(dt, "zipcode", "VARCHAR", "system");
                AddSqlRow(dt, "tel", "VARCHAR", "system");
                AddSqlRow(dt, "mobile", "VARCHAR", "system");
                AddSqlRow(dt, "qq", "INT", "system");
                AddSqlRow(dt, "msn", "TEXT", "system");
                AddSqlRow(dt, "integral", "INT", "system");
                AddSqlRow(dt, "visitcount", "INT", "system");
                AddSqlRow(dt, "lastip", "VARCHAR", "system");
                AddSqlRow(dt, "addtime", "DATETIME", "system");
                AddSqlRow(dt, "lasttime", "DATETIME", "system");
                AddSqlRow(dt, "mcid", "INT", "system");
                AddSqlRow(dt, "isclass", "INT", "system");
                AddSqlRow(dt, "mvid", "INT", "system");
                #endregion
                cachedata = GALVATRAJson.Dtb2Json(dt);
                cache.AddObject(hashkey, cachedata);
            }
            return cachedata.ToString();
        }

    }
}
