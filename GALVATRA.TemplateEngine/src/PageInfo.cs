/*
 * Turns a row count, a page size and the current page number from the request query string into
 * pager HTML, and builds the URLs that page links lead to. PagingBase holds the query-parameter
 * name (default "page") and the list filters, and chooses a URL builder from them. PageInfo and
 * SimplePageInfo use only its PageName: they read that parameter and render the whole bar in their
 * constructors, so ToString just returns finished markup. Page links call a client-side toURL
 * function with the parameter name and the target page number.
 */
using System;
using System.Linq;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
namespace GALVATRA.TemplateEngine
{
  /// <summary>
  /// 分页基类
  /// </summary>
  public class PagingBase
  {
        /// <summary>
        /// The default query parameter name is "page"; the two-argument constructors of PageInfo
        /// and SimplePageInfo pass the same name explicitly.
        /// </summary>
        public PagingBase() { _PageName = "page"; }
        public PagingBase(string pagename) { _PageName = pagename; }
        public PagingBase(string pagename, string pageurl) { _PageName = pagename; _PageUrl = pageurl; }

        private string _PageName, _PageUrl;

        /// <summary>
        /// Sets PageName, PageUrl and all list filters at once; GetPathUrl and GetPathUrl1 read
        /// these fields to choose which URL helper runs.
        /// </summary>
        public PagingBase(string pagename, string pageurl, string _ac,string _at,int _cid,
        string _keyword,int _recommend,string _tagkey,string _Lngs,int _mid)
        {
            _PageName = pagename; _PageUrl = pageurl;
            ac =  _ac;
            at = _at;
            cid = _cid;
            keyword = _keyword;
            recommend = _recommend;
            tagkey = _tagkey;
            Lngs = _Lngs;
            mid = _mid;
        }

        public string PageUrl
        {
            set { _PageUrl = value; }

            get { return _PageUrl; }
        }

        public string PageName
        {
            set { _PageName = value; }

            get { return _PageName; }
        }


      private string _ac;
      public string ac
        {
            get { return _ac; }
            set { _ac = value; }
        }

      private string _at;
      public string at
      {
          get { return _at; }
          set { _at = value; }
      }

      private int _cid;
      public int cid
      {
          get { return _cid; }
          set { _cid = value; }
      }

      private string _keyword;
      public string keyword
      {
          get { return _keyword; }
          set { _keyword = value; }
      }

      /// <summary>
      /// 文章推荐类型
      /// </summary>
      private int _recommend;
      public int recommend
      {
          get { return _recommend; }
          set { _recommend = value; }
      }

      /// <summary>
      /// 标签参数
      /// </summary>
      private string _tagkey;
      public string tagkey
      {
          get { return _tagkey; }
          set { _tagkey = value; }
      }

      /// <summary>
      /// 语言
      /// </summary>
      private string _Lngs;
      public string Lngs
      {
          get { return _Lngs; }
          set { _Lngs = value; }
      }

      private int _mid;
      public int mid
      {
          get { return _mid; }
          set { _mid = value; }
      }

        /// <summary>
        /// 静态化页面调用方法
        /// </summary>
        /// <param name="pageMax">总页码</param>
        /// <returns></returns>
        public string GetPathUrl(int pageMax)
        {                                            
            // Order matters here: a non-empty keyword wins over a tag, and a tag wins over the ac
            // switch, so when both keyword and tagkey are set the search link is returned.
            if (!ExpandUtility.StrIsNullOrEmpty(keyword))
            {
                return UrlLinkHelp.GetTypeListSearchpageLink(ac, at, Lngs, cid, mid, keyword, pageMax);
            }
            if (!ExpandUtility.StrIsNullOrEmpty(tagkey))//标签页面
            {
                return UrlLinkHelp.GetTypeListTagpageLink(ac, at, Lngs, tagkey, pageMax);
            }
            // With no keyword or tag, article lists get a helper-built page link for pageMax.
            // Forum and enquiry ignore pageMax and return PageUrl plus the page prefix, so the
            // caller appends a number. Any other ac yields an empty string.
            switch (ac)
            {
                case "article":
                    return UrlLinkHelp.GetTypeListPageLink(ac, at, Lngs, cid, pageMax);
                case "forum":
                case "enquiry":
                    return PageUrl + GetUrlPrefix;
            }
            return string.Empty;
        }

        /// <summary>
        /// 首页动态调用方法
        /// </summary>
        /// <returns></returns>
        public string GetPathUrl1()
        {
            // Every link here ends with the page prefix. recommend is passed as text only when
            // nonzero: recommend 3 passes "3", and 0 passes an empty string.
            switch (ac)
            {
                case "article":
                    if (recommend != 0)
                    {
                        return JoinPrefix(UrlLinkHelp.GetArticleListLink(ac, Lngs, cid, recommend.ToString()));
                    }
                    else
                    {
                        return JoinPrefix(UrlLinkHelp.GetArticleListLink(ac, Lngs, cid, ""));
                    }                    
                case "forum":
                case "enquiry":
                    return JoinPrefix(PageUrl);
            }
            return string.Empty;
        }

        // The page prefix after link: its "?" becomes "&" where link already holds a query.
        private string JoinPrefix(string link)
        {
            return link != null && link.Contains("?") ? link + "&" + GetUrlPrefix.Substring(1) : link + GetUrlPrefix;
        }

        #region 页面名称
        /// <summary>
        /// 获取url分页地址前缀
        /// </summary>
        public string GetUrlPrefix
        {
            get {
                string _url = string.Empty;
                // If the request carries the parameter, "&page=" is built, its leading & is
                // trimmed and "?" is prepended. If it is absent, "?page=" is built directly. With
                // the default name the result is "?page=" in both cases, ready for a page number.
                string p = UrlOper.GetString(_PageName);
                if (!ExpandUtility.StrIsNullOrEmpty(p)) {
                    _url = "&" + _PageName + "=";
                }
               
                if (!ExpandUtility.StrIsNullOrEmpty(_url)) _url = _url.TrimStart(new char[] { '&' });
                if (!ExpandUtility.StrIsNullOrEmpty(_url))
                    _url = "?" + _url;
                else
                    _url = "?" + _PageName + "=";
                return _url;
            }
        }
        #endregion
    }
    /// <summary>
    /// 分页类
    /// </summary>
    public class PageInfo : PagingBase
    {
        /// <summary>
        /// Holds the pager markup; it is filled completely in the constructor and only read by
        /// ToString.
        /// </summary>
        private System.Text.StringBuilder pagestr;
        public PageInfo(int count, int perpage) : this(count, perpage, "page") { }
        public PageInfo(int count, int perpage, string pagename)
            : base(pagename)
        {
            pagestr = new System.Text.StringBuilder();
            pagestr.Append("<div id=\"pagebar\" class=\"pageNavigation\">");
            //当前页
            int page = 1;
            string key = this.PageName;
            // A missing parameter keeps page 1, and a value of 0 or a non-numeric value becomes 1.
            if (!string.IsNullOrEmpty(QueryString(key)))
            {
                if (!int.TryParse(QueryString(key), out page) || page == 0) { page = 1; }
            }
            //总页数
            int totalpage = (int)Math.Ceiling(double.Parse(count.ToString()) / double.Parse(perpage.ToString()));
            // totalpage is count divided by perpage, rounded up: 45 rows at 10 per page give 5.
            // With 0 rows it is 0, so totalpage and page are both reset to 1 and a single-page bar
            // is drawn.
            if (!(totalpage > 0)) { totalpage = page = 1; }
            if (page < 1) { page = 1; } else if (page > totalpage) { page = totalpage; }
            //分页计算
            int by = 6, bz = 2;
            int ca = 2;
            //核心
            int cb = page - 2;
            int cc = page + 2;
            if (cb < 1) { cb = 1; }
            if (cc > totalpage) { cc = totalpage; }
            pagestr.AppendFormat("页次：<em class=\"c_page\">{0}</em>/{1} ", page, totalpage);
            // On page 1 the previous link is inert (href #, class nopage); otherwise it calls
            // toURL with page - 1.
            if (page == 1)
            {
                pagestr.Append("<span class=\"prev\"><a class=\"nopage\" href=\"#\">上一页</a></span>");
            }
            else
            {
                pagestr.Append("<span class=\"prev\"><a class=\"\" href=\"javascript:toURL('" + key + "','" + (page - 1) + "')\">上一页</a></span>");
            }
            // The left ellipsis is used only when the window starts beyond page 4 (cb - 2 > 2).
            // Then pages 1 and 2 and pages from totalpage - 5 (at least 3) up to cb - 1 are listed,
            // with "..." between them only when pages are skipped. For
            // page 19 of 20 this adds 15 and 16, so the last six pages show; for page 10 of 20 the
            // loop starts at 15 and adds nothing.
            int ls = Math.Max(totalpage - by + 1, bz + 1);
            if ((cb - bz) > ca)
            {
                for (int i = 1; i <= bz; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
                if (Math.Min(ls, cb) > bz + 1) { pagestr.Append("<span class=\"break\">...</span>"); }
                for (int i = ls; i < cb; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
            }
            else
            {
                // Without the left ellipsis every page before the window is listed; for page 4
                // that is 1.
                for (int i = 1; i < cb; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
            }
            // The current page is drawn as an unlinked anchor with class select; the other window
            // pages link through toURL.
            for (int i = cb; i <= cc; i++) { pagestr.Append(page != i ? "<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>" : "<a class=\"select\">" + i + "</a>"); }
            // The right side mirrors the left: when more than two pages separate the window end
            // from the last two pages, an ellipsis appears if pages are skipped. For page 10 of 20 (cc 12) the test
            // is 7 > 2, the loop over 13..6 adds nothing, then 19 and 20 follow, giving 1 2 ... 8
            // 9 10 11 12 ... 19 20. For page 2 of 20, pages 5 and 6 fill out the first six.
            int re = Math.Min(by, totalpage - bz);
            if (totalpage - bz - cc + 1 > ca)
            {
                for (int i = cc + 1; i <= re; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
                if (Math.Max(re, cc) < totalpage - bz) { pagestr.Append("<span class=\"break\">...</span>"); }
                for (int i = totalpage - bz + 1; i <= totalpage; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
            }
            else
            {
                for (int i = cc + 1; i <= totalpage; i++) { pagestr.Append("<a href=\"javascript:toURL('" + key + "','" + i + "')\">" + i + "</a>"); }
            }
            // The next link is inert on the last page or when there is only one page; otherwise it
            // calls toURL with page + 1.
            if (totalpage == page || totalpage == 1)
            {
                pagestr.Append("<span class=\"next\"><a class=\"nopage\" href=\"#\">下一页</a></span>");

            }
            else
            {
                pagestr.Append("<span class=\"next\"><a class=\"\" href=\"javascript:toURL('" + key + "','" + (page + 1) + "')\">下一页</a></span>");
            }

            pagestr.Append("</div>");
        }

        /// <summary>
        /// Returns the named query-string value, or an empty string when it is absent; it reads
        /// HttpContext.Current, so it only works during a web request.
        /// </summary>
        private string QueryString(string item)
        {
            string str = "";
            if (System.Web.HttpContext.Current.Request.QueryString[item] != null)
            {
                str = System.Web.HttpContext.Current.Request.QueryString[item];
            }
            return str;
        }

        /// <summary>
        /// Returns the bar built in the constructor, so repeated calls give the same markup.
        /// </summary>
        public override string ToString()
        {
            return pagestr.ToString();
        }
    }

    /// <summary>
    /// 简洁分页类
    /// </summary>
    public class SimplePageInfo : PagingBase
    {
        /// <summary>
        /// Built once in the constructor; ToString returns it unchanged.
        /// </summary>
        private System.Text.StringBuilder pagestr;
        public SimplePageInfo(int rowcount, int perpage) : this(rowcount, perpage, "page") { }
        public SimplePageInfo(int rowcount, int perpage, string pagename)
            : base(pagename)
        {
            pagestr = new System.Text.StringBuilder();
            //当前页
            int page = 1;
            string key = this.PageName;
            // Any value below 2, including 0, negative numbers and non-numeric values, becomes
            // page 1.
            if (!string.IsNullOrEmpty(QueryString(key)))
            {
                int.TryParse(QueryString(key), out page);
                if (page < 2) { page = 1; }
            }
            //总页数
            int totalpage = (int)Math.Ceiling(double.Parse(rowcount.ToString()) / double.Parse(perpage.ToString()));
            if (!(totalpage > 0)) { totalpage = page = 1; }
            if (page > totalpage) { page = totalpage; }
            // There are four layouts, all in the form "prev page/total next". With fewer than two
            // pages both links are inert and page is forced to 1. On the last page only prev
            // links, and on page 1 only next links. Otherwise both link: page 3 of 5 links to 2
            // and 4.
            if (totalpage < 2)
            {
                if (!(totalpage > 1)) { page = 1; }
                pagestr.Append("<span class=\"prev\"><a class=\"nopage\" href=\"#\">上一页</a></span> " + page + "/" + totalpage + " <span class=\"next\"><a class=\"nopage\" href=\"#\">下一页</a></span>");
            }
            else if (totalpage > 1 && page == totalpage)
            {
                pagestr.Append("<span class=\"prev\"><a class=\"\" href=\"javascript:toURL('" + key + "','" + (page - 1) + "')\">上一页</a></span> " + page + "/" + totalpage + " <span class=\"next\"><a class=\"nopage\" href=\"#\">下一页</a></span>");
            }
            else if (totalpage > 1 && page == 1)
            {
                pagestr.Append("<span class=\"prev\"><a class=\"nopage\" href=\"#\">上一页</a></span> " + page + "/" + totalpage + " <span class=\"next\"><a class=\"#\" href=\"javascript:toURL('" + key + "','" + (page + 1) + "')\">下一页</a></span>");
            }
            else
            {
                pagestr.Append("<span class=\"prev\"><a class=\"\" href=\"javascript:toURL('" + key + "','" + (page - 1) + "')\">上一页</a></span> " + page + "/" + totalpage + " <span class=\"next\"><a class=\"\" href=\"javascript:toURL('" + key + "','" + (page + 1) + "')\">下一页</a></span>");
            }
        }

        /// <summary>
        /// Works the same as the lookup in PageInfo: it returns an empty string when the parameter
        /// is missing and needs an active HttpContext.
        /// </summary>
        private string QueryString(string item)
        {
            string str = "";
            if (System.Web.HttpContext.Current.Request.QueryString[item] != null)
            {
                str = System.Web.HttpContext.Current.Request.QueryString[item];
            }
            return str;
        }

        public override string ToString()
        {
            return pagestr.ToString();
        }
    }
}
