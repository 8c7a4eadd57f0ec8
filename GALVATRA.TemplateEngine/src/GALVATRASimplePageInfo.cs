/*
 * Builds a compact pager in the constructor, made of a previous link, a "current/total" count and
 * a next link, and keeps it in pagestr. The current page is read from the query string the same
 * way the full pager reads it, but only the parameter name is passed to the base class. Active
 * links are javascript:toURL(name, page) calls rather than URLs, and inactive ones use class
 * nopage with href "#".
 */
using System.Text;
using System.Web;
using System;

namespace GALVATRA.TemplateEngine
{
    public class GALVATRASimplePageInfo : PagingBase
    {
        public GALVATRASimplePageInfo(int rowcount, int perpage)
            : this(rowcount, perpage, "page")
        { }

        public GALVATRASimplePageInfo(int rowcount, int perpage, string pagename)
            : base(pagename)
        {
            pagestr = new StringBuilder();
            //当前页数
            int currpage = 1;
            if (!string.IsNullOrEmpty(QueryString(PageName)))
            {
                // Values below 2, including 0 and negatives, become page 1, and so does
                // non-numeric text.
                if (!int.TryParse(QueryString(PageName), out currpage) || currpage < 2) currpage = 1;
            }


            //总页数 
            int totalpage = (int)Math.Ceiling((double.Parse(rowcount.ToString()) / double.Parse(perpage.ToString())));

            if (totalpage <= 0)
            {
                totalpage = currpage = 1;
            }
            if (currpage > totalpage) currpage = totalpage;

            // By this point totalpage is at least 1, so this branch covers a single page: both
            // links are inactive, and currpage is reset so that a requested page 3 still shows
            // "1/1".
            if (totalpage < 2)
            {
                if (totalpage <= 1) currpage = 1;
                pagestr.Append("<span class=\"prev\"><a class=\"nopage\" href=\"#\">上一页</a></span> " + currpage + "/" + totalpage + " <span class=\"next\"><a class=\"nopage\" href=\"#\">下一页</a></span>");
            }
            else
            {
                // On the last page only the previous link is active.
                if (totalpage > 1 && currpage == totalpage)
                {

                    string[] tmpStr3 = { "<span class=\"prev\"><a class=\"\" href=\"javascript:toURL('", PageName, "','", (currpage - 1).ToString(), "')\">上一页</a></span> ", currpage.ToString(), "/", totalpage.ToString(), " <span class=\"next\"><a class=\"nopage\" href=\"#\">下一页</a></span>" };
                    pagestr.Append(string.Concat(tmpStr3));



                }
                else if (totalpage > 1 && currpage == 1)
                {
                    // On page 1 only the next link is active, and it points to page 2.
                    string[] tmpStr3 = { "<span class=\"prev\"><a class=\"nopage\" href=\"#\">上一页</a></span> ", currpage.ToString(), "/", totalpage.ToString(), " <span class=\"next\"><a class=\"#\" href=\"javascript:toURL('", PageName, "','", (currpage + 1).ToString(), "')\">下一页</a></span>" };
                    pagestr.Append(string.Concat(tmpStr3));
                }
                else
                {

                    // Any other page, including one above the total, gets both links, which point
                    // to currpage - 1 and currpage + 1.
                    string[] tmpStr3 = { "<span class=\"prev\"><a class=\"\" href=\"javascript:toURL('", PageName, "','", (currpage - 1).ToString(), "')\">上一页</a></span> ", currpage.ToString(), "/", totalpage.ToString(), " <span class=\"next\"><a class=\"\" href=\"javascript:toURL('", PageName, "','", (currpage + 1).ToString(), "')\">下一页</a></span>" };
                    pagestr.Append(string.Concat(tmpStr3));
                }


            }

        }

        /// <summary>
        /// Returns an empty string for an absent parameter, and it needs HttpContext.Current, which
        /// is null outside a request.
        /// </summary>
        private string QueryString(string item)
        {
            string result = "";
            if (HttpContext.Current.Request.QueryString[item] != null)
            {
                result = HttpContext.Current.Request.QueryString[item];
            }
            return result;
        }

        StringBuilder pagestr;
        public override string ToString()
        {
            return pagestr.ToString();
        }
    }
}
