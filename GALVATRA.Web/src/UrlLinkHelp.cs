/*
 * Builds the URL strings that pages link to, one static method per target page. Each method picks
 * one of three forms by reading the shared cms configuration when it is called. When is_html()
 * returns "1", it either returns an empty string or looks up a stored folder or file path.
 * Otherwise, when is_rewrite() returns "1", it builds a flat name such as forum_list_7 plus the
 * file_fileex extension. Failing both, it builds a query string on Index.aspx carrying ac and at
 * parameters. Every link starts with a prefix from GetPath, GetWapPath or GetMailPath, which pick
 * the root for the language and for the desktop, mobile or mail target.
 */
using System;
using System.Web;
using System.Web.UI;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// All members are static, so callers never create an instance; the only state is the
    /// configuration object below.
    /// </summary>
    public class UrlLinkHelp
    {
        /// <summary>
        /// One configuration instance is created when the type is first used and shared by every
        /// method. The methods query is_html, is_rewrite, home_lng, domain and GetValName on each
        /// call rather than keeping their results.
        /// </summary>
        protected static GALVATRAConfig cms = new GALVATRAConfig();

        /// <summary>
        /// Returns the desktop prefix. The home language gets InstallDir alone; any other language
        /// gets InstallDir + file_htmldir + language + "/". For example, InstallDir "/",
        /// file_htmldir "html/" and Lngs "en" give "/html/en/". No separator is inserted between
        /// the pieces, so the configured values must supply their own trailing slashes.
        /// </summary>
        public static string GetPath(string Lngs)
        {
            if (cms.home_lng() == Lngs)
            {
                return GALVATRA.Config.BaseConfigs.InstallDir;
            }
            else
                return GALVATRA.Config.BaseConfigs.InstallDir + cms.GetValName("file_htmldir") + Lngs + "/";
        }
        /// <summary>
        /// Returns the mobile prefix. Only the home language differs from GetPath: it gets
        /// InstallDir + "wap/", for example "/wap/". Other languages get exactly the prefix GetPath
        /// would return.
        /// </summary>
        public static string GetWapPath(string Lngs)
        {
            if (cms.home_lng() == Lngs)
            {
                return GALVATRA.Config.BaseConfigs.InstallDir + "wap/";
            }
            else
                return GALVATRA.Config.BaseConfigs.InstallDir + cms.GetValName("file_htmldir") + Lngs + "/";
        }

        /// <summary>
        /// Returns the mail prefix. It starts from cms.domain() instead of InstallDir, so the links
        /// carry the site host. The language folder is appended the same way as in GetPath.
        /// </summary>
        public static string GetMailPath(string Lngs)
        {
            if (cms.home_lng() == Lngs)
            {
                return cms.domain();
            }
            else
                return cms.domain() + cms.GetValName("file_htmldir") + Lngs + "/";
        }

        //购买地址
        public static string GetBuyLink(object did, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten form: did 12 with extension "html" gives prefix +
                    // "order_buy_12.html". string.Concat takes did as an object, so a null did
                    // leaves an empty segment.
                    return string.Concat(GetPath(Lngs), "order_buy_", did, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    // In the dynamic form the id goes in the did parameter, for example
                    // Index.aspx?ac=order&at=buy&did=12.
                    return GetPath(Lngs) + "Index.aspx?ac=order&at=buy&did=" + did;
                }
            }

            // This line is reached only when is_html() returns "1", because the empty static
            // branch falls through to it. The same pattern in the methods below makes them return
            // an empty string in static mode.
            return string.Empty;
        }
        //加入询价篮
        public static string GetEnqLink(object did, string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten link that adds an item to the enquiry basket, for
                    // example prefix + "enquiry_into_12.html".
                    return string.Concat(GetPath(Lngs), "enquiry_into_", did, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=into&did=" + did;
                }
            }

            return string.Empty;
        }
        //检视询价篮
        public static string GetEnquryListLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // The basket list takes no id, so the rewritten name is fixed: enquiry_list
                    // plus the extension.
                    return GetPath(Lngs) + "enquiry_list." + cms.GetValName("file_fileex");
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=list";
                }
            }

            return string.Empty;
        }
        //检视询价篮
        public static string GetWapEnquryListLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Identical to GetEnquryListLink except that it uses the mobile prefix.
                    return GetWapPath(Lngs) + "enquiry_list." + cms.GetValName("file_fileex");
                }
                else//原生
                {
                    return GetWapPath(Lngs) + "Index.aspx?ac=enquiry&at=list";
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// Always returns the dynamic Index.aspx form with at=delenq, whatever is_html and
        /// is_rewrite return.
        /// </summary>
        public static string GetEnquryDelLink(string Lngs, string did)
        {
            return GetPath(Lngs) + "Index.aspx?ac=enquiry&at=delenq&did=" + did;
        }

        //首页地址
        public static string GetHomeLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // The rewritten home link is always Index.html; it does not use the
                    // file_fileex extension that the other rewritten links use.
                    return GetPath(Lngs) + "Index.html";
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx";
                }
            }

            return string.Empty;
        }
        //首页地址
        public static string GetWapHomeLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the mobile home link from the same two names, Index.html or
                    // Index.aspx, under GetWapPath.
                    return GetWapPath(Lngs) + "Index.html";
                }
                else//原生
                {
                    return GetWapPath(Lngs) + "Index.aspx";
                }
            }

            return string.Empty;
        }
        //投票列表
        public static string GetVoteLink(object vtid, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten vote list name from vtid, for example vtid 4 gives
                    // "vote_list_4.html".
                    return string.Concat(GetPath(Lngs), "vote_list_", vtid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=vote&at=list&vtid=" + vtid;
                }
            }

            return string.Empty;
        }
        //投票列表
        public static string GetWapVoteLink(object vtid, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return string.Concat(GetWapPath(Lngs), "vote_list_", vtid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    // Builds the mobile dynamic vote link: GetWapPath prefix with the same query
                    // as the desktop version.
                    return GetWapPath(Lngs) + "Index.aspx?ac=vote&at=list&vtid=" + vtid;
                }
            }

            return string.Empty;
        }


        //===================================Form======================        
        public static string GetFormLink(object fgid, string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
                // Unlike most methods here, the static branch returns directly, so the method
                // needs no trailing return.
                return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten name from fgid, for example fgid 3 gives
                    // "form_list_3.html"; the dynamic form passes the id as fgid.
                    return string.Concat(GetPath(Lngs), "form_list_", fgid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=form&at=list&fgid=" + fgid;
                }
            }
        }
        //表单列表地址
        public static string GetFormListLink(string AC, string Lngs, object fgid)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
                return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // AC supplies the name prefix and the ac parameter. For example, AC "form",
                    // fgid 3 and extension "html" give "form_list_3.html", the same result as
                    // GetFormLink.
                    return string.Concat(GetPath(Lngs), AC, "_list_", fgid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&fgid=" + fgid;
                }
            }

        }
        public static string GetWapFormListLink(string AC, string Lngs, object fgid)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
                return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Identical to GetFormListLink except that it uses the mobile prefix.
                    return string.Concat(GetWapPath(Lngs), AC, "_list_", fgid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&fgid=" + fgid;
                }
            }

        }
        //===================================Form======================        

        //===================================Forum======================        
        //论坛列表地址
        public static string GetForumLink(object btid, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the forum board list from btid, for example btid 7 gives
                    // "forum_list_7.html"; the dynamic form passes the id as btid.
                    return string.Concat(GetPath(Lngs), "forum_list_", btid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=forum&at=list&btid=" + btid;
                }
            }

            return string.Empty;
        }
        //论坛列表地址
        public static string GetMailForumLink(object btid, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Uses the mail prefix, so the link includes cms.domain() and still works when
                    // opened outside the site.
                    return string.Concat(GetMailPath(Lngs), "forum_list_", btid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetMailPath(Lngs) + "Index.aspx?ac=forum&at=list&btid=" + btid;
                }
            }

            return string.Empty;
        }
        //论坛列表地址
        public static string GetForumListLink(string AC, string Lngs, object btid)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // AC replaces the fixed "forum" prefix, so one method can build list links for
                    // other modules keyed by btid.
                    return string.Concat(GetPath(Lngs), AC, "_list_", btid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&btid=" + btid;
                }
            }

            return string.Empty;
        }

        public static string GetWapForumListLink(string AC, string Lngs, object btid)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Identical to GetForumListLink except that it uses the mobile prefix.
                    return string.Concat(GetWapPath(Lngs), AC, "_list_", btid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&btid=" + btid;
                }
            }

            return string.Empty;
        }
        //===================================Forum======================        

        //新文章列表地址
        public static string GetTypeListLink(object tid, string Lngs)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten category list, for example tid 5 gives
                    // "article_list_5.html"; the dynamic form passes the id as tid.
                    return string.Concat(GetPath(Lngs), "article_list_", tid, ".", cms.GetValName("file_fileex"));
                }
                else//原生
                {
                    return GetPath(Lngs) + "Index.aspx?ac=article&at=list&tid=" + tid;
                }
            }
            return string.Empty;
        }

        //新文章列表地址
        public static string GetListPageLink(string AC, string AT, object tid, string Lngs, int pages)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                }

                // Returned whether or not is_rewrite() is "1", so outside static mode this always
                // yields the dynamic list query for AC, AT and tid, with page when pages is non-zero.
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + (pages != 0 ? "&page=" + pages : "");
            }

            return string.Empty;
        }

        //搜索列表地址
        public static string GetTypeListSearchpageLink(string AC, string AT, string Lngs, object tid, object mid, string searchkey, int pages)
        {
            // A pages value of 0 leaves out the page parameter; any other value is appended. For
            // example, AC "article", AT "search", Lngs "en", mid 1, tid 2, keyword "x" and pages 3
            // give Index.aspx?ac=article&at=search&lng=en&mid=1&tid=2&keyword=x&page=3. Search
            // links have no static or rewritten form.
            if (pages != 0)
            {//带页数
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&lng=" + Lngs + "&mid=" + mid + "&tid=" + tid + "&keyword=" + HttpUtility.UrlEncode(searchkey) + "&page=" + pages;
            }
            else
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&lng=" + Lngs + "&mid=" + mid + "&tid=" + tid + "&keyword=" + HttpUtility.UrlEncode(searchkey) + "";
            }
        }


        //标签列表地址
        public static string GetTypeListTagpageLink(string AC, string AT, string Lngs, string searchkey, int pages)
        {
            // Uses the same page rule as the search link, but tag links carry only ac, at, tagkey
            // and page. The language is given only by the prefix.
            if (pages != 0)
            {//带页数
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tagkey=" + HttpUtility.UrlEncode(searchkey) + "&page=" + pages;
            }
            else
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tagkey=" + HttpUtility.UrlEncode(searchkey) + "";
            }
        }

        //新文章列表分页地址
        public static string GetTypeListPageLink(string AC, string AT, string Lngs, object tid, int pages)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //获取推荐类型
                int recommend = UrlOper.GetInt("recommend", 0);

                //重写
                if (cms.is_rewrite() == "1")
                {
                    // The recommend value is read through UrlOper.GetInt with a default of 0. A
                    // non-zero recommend adds an _r_ segment, and a non-zero page adds a trailing
                    // page segment. For example, AC "article", tid 5, recommend 2 and pages 3 give
                    // "article_list_5_r_2_3.html"; recommend 0 with pages 3 gives
                    // "article_list_5_3.html".
                    if (recommend != 0)
                    {
                        if (pages != 0)
                        {//带页数
                            return GetPath(Lngs) + AC + "_list_" + tid + "_r_" + recommend + "_" + pages + "." + cms.GetValName("file_fileex");
                        }
                        else
                        {
                            return GetPath(Lngs) + AC + "_list_" + tid + "_r_" + recommend + "." + cms.GetValName("file_fileex");
                        }
                    }
                    else
                    {
                        if (pages != 0)
                        {//带页数
                            return GetPath(Lngs) + AC + "_list_" + tid + "_" + pages + "." + cms.GetValName("file_fileex");
                        }
                        else
                        {
                            return GetPath(Lngs) + AC + "_list_" + tid + "." + cms.GetValName("file_fileex");
                        }
                    }
                }
                else
                {
                    if (pages != 0)
                    {//带页数
                        // The dynamic form always carries recommend, even when it is 0, and adds
                        // page only when pages is non-zero.
                        u = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + "&recommend=" + recommend + "&page=" + pages;
                    }
                    else
                    {
                        u = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=" + AT + "&tid=" + tid + "&recommend=" + recommend + "";
                    }
                    return u;
                }
            }

            return string.Empty;
        }

        //==========================================================        
        //新文章列表地址
        public static string GetArticleListLink(string AC, string Lngs, object tid, string recommend = "")
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
                // Static mode loads the category record for tid, converted by TypeCon.ObjectToInt,
                // and links to its dirname folder: dirname "news" gives prefix + "news/". An
                // unknown id gives an empty string.
                GALVATRA.Model.typelist m_blog = new GALVATRA.Web.GALVATRATypeList().GetModel(TypeCon.ObjectToInt(tid));
                if (m_blog != null)
                {
                    return GetPath(Lngs) + m_blog.dirname + "/";
                }
                else
                    return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    u = GetPath(Lngs) + AC + "_list_" + tid;
                    // A null or empty recommend leaves the name as AC_list_tid. Otherwise
                    // recommend "1" gives "article_list_5_r_1" before the extension, the same
                    // naming GetTypeListPageLink uses without a page.
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        u = u + "_r_" + recommend;
                    }
                    return u + "." + cms.GetValName("file_fileex");
                }
                else
                {
                    // In the dynamic form, recommend becomes a query parameter and is added only
                    // when it is present.
                    u = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&tid=" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        u = u + "&recommend=" + recommend;
                    }
                    return u;
                }
            }
        }
        //新文章列表地址
        public static string GetWapArticleListLink(string AC, string Lngs, object tid, string recommend)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
                // Performs the same category lookup as GetArticleListLink, but the folder is
                // placed under the mobile prefix.
                GALVATRA.Model.typelist m_blog = new GALVATRA.Web.GALVATRATypeList().GetModel(TypeCon.ObjectToInt(tid));
                if (m_blog != null)
                {
                    return GetWapPath(Lngs) + m_blog.dirname + "/";
                }
                else
                    return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    u = GetWapPath(Lngs) + AC + "_list_" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        u = u + "_r_" + recommend;
                    }
                    return u + "." + cms.GetValName("file_fileex");
                }
                else
                {
                    u = GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&tid=" + tid;
                    if (!ExpandUtility.StrIsNullOrEmpty(recommend))
                    {
                        u = u + "&recommend=" + recommend;
                    }
                    return u;
                }
            }
        }
        //阅读文章
        public static string GetArticleReadLink(string AC, string Lngs, object did)
        {
            string u = string.Empty;

            GALVATRA.Model.document m_blog;
            //生成静态
            if (cms.is_html() == "1")
            {
                // Static mode loads only the filepath and did fields of the document and links to
                // filepath/did plus the extension. For example, filepath "news" and did 9 give
                // prefix + "news/9.html". A missing document gives an empty string.
                m_blog = new GALVATRA.Web.GALVATRADocument().GetModel(TypeCon.ObjectToInt(did), GALVATRA.Model.document.@_.filepath, GALVATRA.Model.document.@_.did);
                if (m_blog != null)
                {
                    return GetPath(Lngs) + m_blog.filepath + "/" + m_blog.did + "." + cms.GetValName("file_fileex");
                }
                else
                    return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // The rewritten read link is AC_read_did, for example "article_read_9.html".
                    return GetPath(Lngs) + AC + "_read_" + did + "." + cms.GetValName("file_fileex");
                }
                else
                {
                    u = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=read&did=" + did;
                    return u;
                }
            }
        }
        //移动端阅读文章
        public static string GetWapArticleReadLink(string AC, string Lngs, object did)
        {
            string u = string.Empty;

            GALVATRA.Model.document m_blog;
            //生成静态
            if (cms.is_html() == "1")
            {
                m_blog = new GALVATRA.Web.GALVATRADocument().GetModel(TypeCon.ObjectToInt(did), GALVATRA.Model.document.@_.filepath, GALVATRA.Model.document.@_.did);
                if (m_blog != null)
                {
                    // Builds the same stored file path as the desktop reader, placed under
                    // GetWapPath.
                    return GetWapPath(Lngs) + m_blog.filepath + "/" + m_blog.did + "." + cms.GetValName("file_fileex");
                }
                else
                    return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + AC + "_read_" + did + "." + cms.GetValName("file_fileex");
                }
                else
                {
                    u = GetWapPath(Lngs) + "Index.aspx?ac=" + AC + "&at=read&did=" + did;
                    return u;
                }
            }
        }

        //下载地址
        public static string GetDownLink(string AC, object did, string Lngs)
        {
            //重写
            if (cms.is_rewrite() == "1")
            {
                // This method has no is_html check, so download links are always rewritten
                // (AC_downloads_did) or dynamic, even in static mode.
                return string.Concat(GetPath(Lngs), AC, "_downloads_", did, ".", cms.GetValName("file_fileex"));
            }
            else
            {
                return GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=downloads&did=" + did;
            }

        }

        //专题列表地址
        public static string GetSpecialListLink(string AC, string Lngs, object tid)
        {
            string u = string.Empty;

            //生成静态
            if (cms.is_html() == "1")
            {
                // Static mode reads the subject record instead of the category record and links to
                // its dirname folder.
                GALVATRA.Model.subjectlist m_blog = new GALVATRA.Web.GALVATRASubjectList().GetModel(TypeCon.ObjectToInt(tid));
                if (m_blog != null)
                {
                    return GetPath(Lngs) + m_blog.dirname + "/";
                }
                else
                    return string.Empty;
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Rewritten subject links share the AC_list_id pattern with category lists, so
                    // only AC tells them apart. The dynamic form sends the id as sid rather than
                    // tid.
                    return GetPath(Lngs) + AC + "_list_" + tid + "." + cms.GetValName("file_fileex");
                }
                else
                {
                    u = GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&sid=" + tid;
                    return u;
                }
            }
        }

        /// <summary>
        /// Member pages have no static form. The method returns an empty string when is_html() is
        /// "1"; otherwise it returns member_login plus the extension, or the ac=member&amp;at=login
        /// query.
        /// </summary>
        public static string GetMemberLoginLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "member_login." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=login";
                }
            }

            return string.Empty;
        }
        public static string GetWapMemberLoginLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + "member_login." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetWapPath(Lngs) + "Index.aspx?ac=member&at=login";
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// The member centre uses the module name membermain in both the rewritten name and the ac
        /// parameter.
        /// </summary>
        public static string GetMemberCenterLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return GetPath(Lngs) + "membermain_center." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
                }
            }

            return string.Empty;
        }
        public static string GetWapMemberCenterLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    return GetWapPath(Lngs) + "membermain_center." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetWapPath(Lngs) + "Index.aspx?ac=membermain&at=center";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The login iframe link is dynamic whether or not rewriting is on; only static mode
        /// empties it.
        /// </summary>
        public static string GetMemberLoginIframeLink(string Lngs)
        {

            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                }
                return GetPath(Lngs) + "Index.aspx?ac=member&at=loginiframe";
            }

            return string.Empty;
        }

        //会员注册
        public static string GetMemberRegLink(string Lngs)
        {


            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten registration page name, member_reg plus the extension.
                    return GetPath(Lngs) + "member_reg." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=reg";
                }
            }

            return string.Empty;
        }
        //忘记密码
        public static string GetMemberLostPassWordLink(string Lngs)
        {
            //生成静态
            if (cms.is_html() == "1")
            {
            }
            else//动态链接
            {
                //重写
                if (cms.is_rewrite() == "1")
                {
                    // Builds the rewritten lost-password page name, member_lostpasswd, matching
                    // at=lostpasswd in the dynamic form.
                    return GetPath(Lngs) + "member_lostpasswd." + cms.GetValName("file_fileex");
                }
                else
                {
                    return GetPath(Lngs) + "Index.aspx?ac=member&at=lostpasswd";
                }
            }
            return string.Empty;
        }
    }
}
