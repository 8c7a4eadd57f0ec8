/*
 * Builds site addresses from two flags that the shared configBIZ is asked for on every call. When
 * is_html is "1" the static style applies: most methods then return an empty string, while the
 * article, category and topic methods build folder or file paths from stored records. Otherwise an
 * is_rewrite of "1" gives names of the form ac_at_id plus the file_fileex extension, and any other
 * value gives Index.aspx with ac, at and id query parameters. Each address starts from a base
 * chosen by language: GetPath for desktop, GetWapPath for mobile or GetMailPath for mail.
 */
using System;
using RALDENO.Common;
using GALVATRA.Entity;
using GALVATRA.Config;


namespace GALVATRA.BLL
{
    /// <summary>
    /// Url链接帮助
    /// </summary>
    public class UrlLinkHelp
    {
        /// <summary>
        /// A single configuration reader is created once for the type and used by every method,
        /// which call its flag readers again each time.
        /// </summary>
        protected static configBIZ cms = new configBIZ();
        #region 根据语言类型 获取实际的url
        /// <summary>
        /// 根据语言类型 获取实际的url
        /// </summary>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetPath(string Lngs)
        {
            // The home language sits at the install root with no language folder; any other
            // language goes under the file_htmldir setting plus its code. Example: InstallDir "/",
            // file_htmldir "html/" and Lngs "en" give "/html/en/".
            if (cms.home_lng() == Lngs)
            {
                return BaseConfigs.InstallDir;
                }
            else
                return  BaseConfigs.InstallDir + cms.GetValName("file_htmldir") + Lngs + "/";
        }
        public static string GetWapPath(string Lngs)
        {
            // Only the home language gets the wap/ folder; for any other language this returns the
            // same base as GetPath.
            if (cms.home_lng() == Lngs)
            {
                return  BaseConfigs.InstallDir + "wap/";
            }
            else
                return  BaseConfigs.InstallDir +  cms.GetValName("file_htmldir") + Lngs + "/";
        }
        public static string GetMailPath(string Lngs)
        {
            // Starts from the domain setting instead of the install directory, so addresses placed
            // in mail carry the full site address.
            if (cms.home_lng() == Lngs)
            {
                return cms.GetValName("domain");
                }
            else
                return cms.GetValName("domain") + cms.GetValName("file_htmldir") + Lngs + "/";
        }
        #endregion

        #region 获取购物链接
        /// <summary>
        /// 获取购物链接
        /// </summary>
        /// <param name="did"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetBuyLink(object did, string Lngs)
        {
            string Link = string.Empty;
            // In static mode this falls through to the empty string at the end. Example: did 15
            // with file_fileex "html" gives base + "order_buy_15.html" when rewritten, or base +
            // "Index.aspx?ac=order&at=buy&did=15" otherwise.
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "order_buy_" + did + "." + cms.GetValName("file_fileex");


                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=order&at=buy&did=" + did;
            }

            return string.Empty;
        }
        #endregion


        #region 获取询单链接
        /// <summary>
        /// 获取询单链接
        /// </summary>
        /// <param name="did"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetEnqLink(object did, string Lngs)
        {

            // Makes the same three-way choice as GetBuyLink, with the enquiry action "into" and
            // did as the item.
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "enquiry_into_" + did + "." + cms.GetValName("file_fileex");

                    
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=into&did=" + did;
            }

            return string.Empty;
        }
        #endregion
        #region 获取询价单列表链接
        //获取询价单列表链接============================
        public static string GetEnquryListLink( string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // There is no ID part, so the rewritten name is just enquiry_list plus the
                // extension.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "enquiry_list." + cms.GetValName("file_fileex");

                    
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=list";
            }

            return string.Empty;
        }
        #endregion
        #region 获取手机询价单列表链接
        //获取询价单列表链接============================
        public static string GetWapEnquryListLink(string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // The same as GetEnquryListLink except for the GetWapPath base.
                    return GetWapPath(Lngs) + "enquiry_list." + cms.GetValName("file_fileex");


                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=enquiry&at=list";
            }

            return string.Empty;
        }
        #endregion
        #region 获取询价单删除链接
        //获取询价单删除链接============================
        public static string GetEnquryDelLink(string Lngs,string did)
        {
            // Always returns the dynamic address, whatever is_html and is_rewrite hold.
            return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=delenq&did=" + did;
        }
        #endregion
        #region 首页链接
        //首页链接============================
        public static string GetHomeLink(string Lngs)
        {
            if (cms.is_html() == "1")
            {
            }
            else
            {

                // The rewritten home page is the fixed name Index.html and does not use the
                // file_fileex setting.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "Index.html";
                }
                else
                    return GetPath(Lngs) + "Index.aspx";
            }

            return string.Empty;
        }
        #endregion
        #region 手机首页链接
        //首页链接============================
        public static string GetWapHomeLink(string Lngs)
        {
            if (cms.is_html() == "1")
            {
            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + "Index.html";
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx";
            }

            return string.Empty;
        }
        #endregion
        #region 获取投票链接
        /// <summary>
        /// 获取投票链接
        /// </summary>
        /// <param name="vtid"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetVoteLink(object vtid, string Lngs)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // vtid is joined through string concatenation, so any object works and a null
                    // adds nothing to the name.
                    return GetPath(Lngs) + "vote_list_" + vtid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=vote&at=list&vtid=" + vtid;
            }

            return string.Empty;
        }

        public static string GetWapVoteLink(object vtid, string Lngs)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // Mirrors GetVoteLink on the mobile base.
                    return GetWapPath(Lngs) + "vote_list_" + vtid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=vote&at=list&vtid=" + vtid;
            }

            return string.Empty;
        }
        #endregion

        #region 获取表单链接
        /// <summary>
        /// 获取表单链接
        /// </summary>
        /// <param name="fgid">表单ID</param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetFormLink(object fgid, string Lngs)
        {
            // Returns early in static mode, which gives the same empty result the other methods
            // reach by falling through.
            if (cms.is_html() == "1")
            {
                return string.Empty;
            }
            else if (cms.is_rewrite() == "1")
            {
                return GetPath(Lngs) + "form_list_" + fgid + "." + cms.GetValName("file_fileex");

            }
            else
                return GetPath(Lngs) + "Index.aspx?ac=form&at=list&fgid=" + fgid;
        }
        public static string GetFormListLink(string AC, string Lngs, object fgid)
        {
            if (cms.is_html() == "1")
            {
                return string.Empty;
            }
            else
            {
                if (cms.is_rewrite() == "1")
                {
                    // AC names the page family, so any section can reuse this pattern; the ID
                    // comes last in the parameters, unlike in GetFormLink. Example: AC "form" and
                    // fgid 3 give base + "form_list_3." plus the extension.
                    return GetPath(Lngs) + AC + "_list_" + fgid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&fgid=" + fgid;
            }
        }
        public static string GetWapFormListLink(string AC, string Lngs, object fgid)
        {
            if (cms.is_html() == "1")
            {
                return string.Empty;
            }
            else
            {
                if (cms.is_rewrite() == "1")
                {
                    // Mirrors GetFormListLink on the mobile base.
                    return GetWapPath(Lngs) + AC + "_list_" + fgid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&fgid=" + fgid;
            }
        }
        #endregion

        #region 获取留言簿链接
        /// <summary>
        /// 获取留言簿链接
        /// </summary>
        /// <param name="btid">留言ID</param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetForumLink(object btid, string Lngs)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // btid is placed into the forum_list_ name or the btid query parameter.
                    return GetPath(Lngs) + "forum_list_" + btid + "." + cms.GetValName("file_fileex");


                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=forum&at=list&btid=" + btid;
            }

            return string.Empty;
        }
        public static string GetMailForumLink(object btid, string Lngs)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // Built on GetMailPath, so the address works when opened from outside the
                    // site.
                    return GetMailPath(Lngs) + "forum_list_" + btid + "." + cms.GetValName("file_fileex");


                }
                else
                    return GetMailPath(Lngs) + "Index.aspx?ac=forum&at=list&btid=" + btid;
            }

            return string.Empty;
        }
        public static string GetForumListLink(string AC, string Lngs, object btid)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // A generic form of GetForumLink in which the caller picks the action through
                    // AC.
                    return GetPath(Lngs) + AC + "_list_" + btid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&btid=" + btid;
            }

            return string.Empty;
        }
        public static string GetWapForumListLink(string AC, string Lngs, object btid)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    // Mirrors GetForumListLink on the mobile base.
                    return GetWapPath(Lngs) + AC + "_list_" + btid + "." + cms.GetValName("file_fileex");
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&btid=" + btid;
            }

            return string.Empty;
        }
        #endregion

        #region 获取类别列表链接
        /// <summary>
        /// 获取类别列表链接
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetTypeListLink(object tid, string Lngs)
        {
            string Link = string.Empty;
            // Unlike GetArticleListLink, static mode gives an empty string here rather than the
            // category folder.
            if (cms.is_html() == "1")
            {

            }
            else
            {

                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "article_list_" + tid + "." + cms.GetValName("file_fileex");


                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=article&at=list&tid=" + tid;
            }

            return string.Empty;
        }
        #endregion
        #region 获取类别列表页链接
        /// <summary>
        /// 获取类别列表页链接
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetListPageLink(string AC, string AT, object tid, string Lngs, int pages)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {

                // The rewrite branch is empty, so rewrite and dynamic modes both return the
                // dynamic list address for AC, AT and tid, with page when pages is non-zero.
                if (cms.is_rewrite() == "1")
                {

                }
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + (pages != 0 ? "&page=" + pages : "");
            }

            return string.Empty;
        }
        #endregion

        #region 获取查询列表链接
        public static string GetTypeListSearchpageLink(string AC, string AT, string Lngs, object tid, object mid, string searchkey, int pages)
        {

            // Always dynamic, and page 0 leaves out the page parameter. Example: AC "article", AT
            // "search", Lngs "en", mid 1, tid 5, key "abc" and pages 2 give base +
            // "Index.aspx?ac=article&at=search&lng=en&mid=1&tid=5&keyword=abc&page=2".
            if (pages == 0)
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&lng=" + Lngs + "&mid=" + mid + "&tid=" + tid + "&keyword=" + Uri.EscapeDataString(searchkey ?? string.Empty);

            }
            else
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&lng=" + Lngs + "&mid=" + mid + "&tid=" + tid + "&keyword=" + Uri.EscapeDataString(searchkey ?? string.Empty) + "&page=" + pages;

            }
        }
        #endregion
        #region 获取标签列表链接
        public static string GetTypeListTagpageLink(string AC, string AT, string Lngs,  string searchkey, int pages)
        {

            // Always dynamic, with no language or ID parameters. The key goes into tagkey, and
            // page 0 again leaves out the page parameter.
            if (pages == 0)
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT   + "&tagkey=" + Uri.EscapeDataString(searchkey ?? string.Empty);

            }
            else
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tagkey=" + Uri.EscapeDataString(searchkey ?? string.Empty) + "&page=" + pages;

            }
        }
        #endregion

        #region 获取类别列表分页链接
        /// <summary>
        /// 获取类别列表页链接
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetTypeListPageLink(string AC, string AT, string Lngs, object tid, int pages)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {

            }
            else
            {
                // recommend comes from UrlOper.GetInt with a default of 0. A nonzero value adds an
                // _r_ segment to rewritten names, while the dynamic address always carries it,
                // even when it is 0.
                int recommend = UrlOper.GetInt("recommend", 0);
                if (cms.is_rewrite() == "1")
                {
                    // Example with AC "article", tid 5, recommend 2 and extension "html": pages 0
                    // gives "article_list_5_r_2.html" and pages 3 gives
                    // "article_list_5_r_2_3.html". With recommend 0 these become
                    // "article_list_5.html" and "article_list_5_3.html".
                    if (recommend != 0)
                    {
                        if (pages == 0)
                            return GetPath(Lngs) + AC + "_list_" + tid + "_r_" + recommend + "." + cms.GetValName("file_fileex");
                        else
                            return GetPath(Lngs) + AC + "_list_" + tid + "_r_" + recommend + "_" + pages + "." + cms.GetValName("file_fileex");
                    }
                    else
                    {
                        if (pages == 0)
                            return GetPath(Lngs) + AC + "_list_" + tid + "." + cms.GetValName("file_fileex");
                        else
                            return GetPath(Lngs) + AC + "_list_" + tid + "_" + pages + "." + cms.GetValName("file_fileex");
                    }

                }
                else
                {
                    if (pages == 0)
                        Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + "&recommend=" + recommend;
                    else
                        Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + "&recommend=" + recommend + "&page=" + pages;
                    return Link;
                }
            }

            return string.Empty;
        }
        #endregion

        #region 获取文章列表链接
        /// <summary>
        /// 获取文章列表链接
        /// </summary>
        /// <param name="AC"></param>
        /// <param name="Lngs"></param>
        /// <param name="tid"></param>
        /// <param name="recommend"></param>
        /// <returns></returns>
        public static string GetArticleListLink(string AC, string Lngs, object tid, string recommend)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
                // Static mode looks the category up in the cached tree through typelistBIZ and
                // links to its dirname folder, ending with a slash; an unknown tid gives an empty
                // string. typelistBIZ.GetList calls this method in turn.
                typelist m = new typelistBIZ().GetModel(TypeCon.ObjectToInt(tid));
                if (m != null)
                {
                    return GetPath(Lngs) + m.dirname + "/";
                }
                else
                    return string.Empty;
            }
            else
            {
                if (cms.is_rewrite() == "1")
                {
                    string urlBase = GetPath(Lngs) + AC + "_list_" + tid;
                    // recommend is added only when it is non-empty. GetList passes an empty
                    // string, so its links take the plain form; tid 5, for example, becomes
                    // "article_list_5." plus the extension.
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        urlBase += "_r_" + recommend;
                    }
                    return urlBase += "." + cms.GetValName("file_fileex");
                }
                else
                {
                    Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&tid=" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        Link += "&recommend=" + recommend;
                    }
                    return Link;
                }
            }

            
        }
        #endregion
        #region 获取文章列表链接
        public static string GetWapArticleListLink(string AC, string Lngs, object tid, string recommend)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
                // Mirrors GetArticleListLink on the mobile base, including the cached category
                // lookup in static mode.
                typelist m = new typelistBIZ().GetModel(TypeCon.ObjectToInt(tid));
                if (m != null)
                {
                    return GetWapPath(Lngs) + m.dirname + "/";
                }
                else
                    return string.Empty;
            }
            else
            {
                if (cms.is_rewrite() == "1")
                {
                    string urlBase = GetWapPath(Lngs) + AC + "_list_" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        urlBase += "_r_" + recommend;
                    }
                    return urlBase += "." + cms.GetValName("file_fileex");
                }
                else
                {
                    Link = GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&tid=" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        Link += "&recommend=" + recommend;
                    }
                    return Link;
                }
            }

            
        }
        #endregion
        #region 获取文章内容链接
        /// <summary>
        /// 获取文章内容链接
        /// </summary>
        /// <param name="AC"></param>
        /// <param name="Lngs"></param>
        /// <param name="did"></param>
        /// <returns></returns>
        public static string GetArticleReadLink(string AC, string Lngs, object did)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
                // Static mode reads only the filepath and did fields of the document and joins
                // them into a file name. For example, filepath "news", did 42 and extension "html"
                // give base + "news/42.html". A missing document gives an empty string.
                document model = new documentBIZ().GetModel(TypeCon.ObjectToInt(did), "filepath,did");

                if (model != null)
                {
                    return GetPath(Lngs) + model.filepath + "/" + model.did + "." + cms.GetValName("file_fileex");
                }
                else
                    return string.Empty;

            }
            else
            {
                if (cms.is_rewrite() == "1")
                    return GetPath(Lngs) + AC + "_read_" + did + "." + cms.GetValName("file_fileex");
                else
                {
                    Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=read&did=" + did;
                    return Link;
                }
            }

            
        }
        #endregion
        #region 获取文章内容链接
        public static string GetWapArticleReadLink(string AC, string Lngs, object did)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
                // Mirrors GetArticleReadLink on the mobile base.
                document model = new documentBIZ().GetModel(TypeCon.ObjectToInt(did), "filepath,did");

                if (model != null)
                {
                    return GetWapPath(Lngs) + model.filepath + "/" + model.did + "." + cms.GetValName("file_fileex");
                }
                else
                    return string.Empty;

            }
            else
            {
                if (cms.is_rewrite() == "1")
                    return GetWapPath(Lngs) + AC + "_read_" + did + "." + cms.GetValName("file_fileex");
                else
                {
                    Link = GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=read&did=" + did;
                    return Link;
                }
            }


        }
        #endregion
        /// <summary>
        /// 获取下载链接
        /// </summary>
        /// <param name="AC"></param>
        /// <param name="did"></param>
        /// <param name="Lngs"></param>
        /// <returns></returns>
        public static string GetDownLink(string AC, object did, string Lngs)
        {
            // is_html is not checked here, so static mode also gets a rewritten or dynamic
            // address.
            if (cms.is_rewrite() == "1")
                return GetPath(Lngs) + AC + "_downloads_" + did + "." + cms.GetValName("file_fileex");
            else
            {
                string Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=downloads&did=" + did;
                return Link;
            }
        }
        /// <summary>
        /// 获取专题链接
        /// </summary>
        /// <param name="AC"></param>
        /// <param name="Lngs"></param>
        /// <param name="tid"></param>
        /// <returns></returns>
        public static string GetSpecialListLink(string AC, string Lngs, object tid)
        {
            string Link = string.Empty;
            if (cms.is_html() == "1")
            {
                // Static mode links to the topic record's dirname folder. The rewritten name
                // carries tid as AC_list_tid, while the dynamic address passes the same value as
                // sid.
                subjectlist m = new subjectlistBIZ().GetModel(TypeCon.ObjectToInt(tid));
                if (m != null)
                {
                    return GetPath(Lngs) + m.dirname + "/";
                }
                else
                    return string.Empty;

            }
            else
            {
                if (cms.is_rewrite() == "1")
                    return GetPath(Lngs) + AC + "_list_" + tid + "." + cms.GetValName("file_fileex");
                else
                {
                    Link = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&sid=" + tid;
                    return Link;
                }
            }

           
        }

        #region 获取会员登录链接
        public static string GetMemberLoginLink( string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // Outside static mode this gives "member_login." plus the extension, or the
                // dynamic ac=member&at=login address.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "member_login." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=login";
            }

            return string.Empty;
        }
        #endregion
        #region 获取手机会员登录链接
        public static string GetWapMemberLoginLink(string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // Mirrors GetMemberLoginLink on the mobile base.
                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + "member_login." + cms.GetValName("file_fileex");
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=member&at=login";
            }

            return string.Empty;
        }
        #endregion
        #region 获取会员首页链接
        public static string GetMemberCenterLink(string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // The member center uses the membermain action rather than member, in both the
                // rewritten and the dynamic forms.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "membermain_center." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
            }

            return string.Empty;
        }
        #endregion
        #region 获取手机会员首页链接
        public static string GetWapMemberCenterLink( string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // Mirrors GetMemberCenterLink on the mobile base.
                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + "membermain_center." + cms.GetValName("file_fileex");
                }
                else
                    return GetWapPath(Lngs) + "Index.aspx?ac=membermain&at=center";
            }

            return string.Empty;
        }
        #endregion

        #region 会员登录链接Iframe
        public static string GetMemberLoginIframeLink(string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // The rewrite branch is empty, so outside static mode the iframe login is always
                // the dynamic address.
                if (cms.is_rewrite() == "1")
                {
                }
                return GetPath(Lngs) + "Index.aspx?ac=member&at=loginiframe";
            }

            return string.Empty;
        }
        #endregion

        #region 获取会员注册链接
        public static string GetMemberRegLink( string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // Follows the member_login pattern with the "reg" action.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "member_reg." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=reg";
            }

            return string.Empty;
        }
        #endregion

        #region 获取会员找回密码
        public static string GetMemberLostPassWordLink(string Lngs)
        {

            if (cms.is_html() == "1")
            {
            }
            else
            {

                // Follows the same pattern with the "lostpasswd" action, so the rewritten name is
                // "member_lostpasswd." plus the extension.
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "member_lostpasswd." + cms.GetValName("file_fileex");
                }
                else
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=lostpasswd";
            }

            return string.Empty;
        }
        #endregion
    }
}
