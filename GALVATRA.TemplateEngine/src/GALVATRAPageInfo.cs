/*
 * Builds the HTML of a numbered paging bar in the constructor and keeps it in pagestr, which
 * ToString returns. The current page is read from the request query string under PageName ("page"
 * unless given), and the total comes from count and perpage. Page links come from the base class's
 * GetPathUrl. In order, the bar holds an optional jump to page 1, a previous arrow, the earlier
 * pages, a window two pages either side of the current page, the later pages, an optional jump to
 * the last page, a page box that navigates on Enter, and a next link. Construction needs a live
 * HttpContext.Current.
 */
using System.Text;
using System.Web;
using System;

namespace GALVATRA.TemplateEngine
{
    public class GALVATRAPageInfo : PagingBase
    {
        public GALVATRAPageInfo(int count, int perpage, string pageurl, string _ac, string _at, int _cid, string _keyword, int _recommend, string _tagkey, string _Lngs, int _mid)
            : this(count, perpage, "page", pageurl, _ac, _at, _cid, _keyword, _recommend, _tagkey, _Lngs, _mid)
        { }


        public GALVATRAPageInfo(int count, int perpage, string pagename, string pageurl, string _ac, string _at, int _cid, string _keyword, int _recommend, string _tagkey, string _Lngs, int _mid)
            : base(pagename, pageurl, _ac, _at, _cid, _keyword, _recommend, _tagkey, _Lngs, _mid)
        {
            pagestr = new StringBuilder("<div class=\"pgs cl\"><div class=\"pg\">");
            //当前页数
            int currpage = 1;
            // An absent, empty or non-numeric parameter means page 1 and zero maps to 1. Any other
            // number is kept here and later limited to the range from 1 to the total.
            if (!string.IsNullOrEmpty(QueryString(PageName)))
                currpage = int.TryParse(QueryString(PageName), out currpage) && currpage != 0 ? currpage : 1;


            //总页数 
            int totalpage = (int)Math.Ceiling((double.Parse(count.ToString()) / double.Parse(perpage.ToString())));

            // With no rows the total is 0, so the bar is forced to show one page, and that page is
            // the current one.
            if (totalpage <= 0)
            {
                totalpage = currpage = 1;
            }
            currpage = Math.Max(1, Math.Min(currpage, totalpage));

            ////显示后页数
            int nextpage = 2;

            //其他内要处理的变量
            int i = 0, frontpage, backpage;
            // Example: on page 5 of 20 the window runs from 3 to 7. On page 1 it is clamped to
            // start at 1, and on page 19 it is clamped to end at 20.
            frontpage = currpage - nextpage;//开始显示页数
            backpage = currpage + nextpage; //结束显示页数
            if (frontpage < 1)
            {
                frontpage = 1;
            }
            if (backpage > totalpage)
            {
                backpage = totalpage;
            }

            //上一页管理

            if (totalpage > 10)
            {
                // The jump to page 1 appears only when there are more than 10 pages and the
                // current page is above 5.
                if (currpage - 4 > 1)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(1) + "\" class=\"last\">... 1</a>");
                }
            }

            // On page 1 the previous arrow is written without an href, so it is not a link.
            if (currpage == 1)
            {
                pagestr.Append("<a class=\"prev\">&nbsp;&nbsp;</a>");
            }
            else
            {
                pagestr.Append("<a class=\"prev\" href=\"" + GetPathUrl(currpage - 1) + "\">&nbsp;&nbsp;</a>");
            }
            //首页

            if ((frontpage - 2) > 2)
            {
                for (i = 1; i <= 2; i++)
                {

                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }
                for (i = Math.Max(totalpage - 6 + 1, 3); i < frontpage; i++)
                {

                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }
            }
            else
            {
                for (i = 1; i < frontpage; i++)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }
            }

            for (i = frontpage; i <= backpage; i++)
            {
                // The current page is shown in bold without a link, and the other pages in the
                // window are linked.
                pagestr.Append((currpage == i ? "<strong>" + i + "</strong>" : "<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>"));
            }

            if (totalpage - (2) - backpage + 1 > 2)
            {

                for (i = backpage + 1; i <= Math.Min(6, totalpage - 2); i++)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }

                for (i = totalpage - 1; i <= totalpage; i++)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }
            }
            else
            {

                // Example: on page 17 of 20, backpage is 19, so the test above gives 0 and only
                // page 20 is linked here.
                for (i = backpage + 1; i <= totalpage; i++)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(i) + "\">" + i + "</a>");
                }
            }

            if (totalpage > 10)
            {
                // The jump to the last page appears only when there are more than 10 pages and the
                // current page is at least 5 below the total.
                if (currpage + 4 < totalpage)
                {
                    pagestr.Append("<a href=\"" + GetPathUrl(totalpage) + "\" class=\"last\">... " + totalpage + "</a>");
                }
            }
            // Pressing Enter in the page box sends the browser to the GetPathUrl1 result with the
            // typed text appended.
            string onkeydown = "if(event.keyCode==13) {window.location='" + GetPathUrl1() + "'+this.value; doane(event);}";
            // The box starts with the current page number ({0}), and the page total ({1}) is
            // written twice, once as a tooltip and once as visible text.
            pagestr.AppendFormat("<label><input type=\"text\" name=\"custompage\" class=\"px\" size=\"2\" title=\"输入页码，按回车快速跳转\" value=\"{0}\" onkeydown=\"{2}\" /><span title=\"共 {1} 页\"> / {1} 页</span></label>", currpage, totalpage, onkeydown);


            // The next link has no href when there is only one page or when the current page is
            // the last one.
            if (totalpage < 2 || currpage == totalpage)
            {
                pagestr.Append("<a class=\"nxt\">下一页</a>");
            }
            else
            {
                string[] tmpStr ={ "<a class=\"nxt\" href=\"" + GetPathUrl(currpage + 1) + "\">下一页</a>" };
                pagestr.Append(string.Concat(tmpStr));
            }

            pagestr.Append("</div></div>");
        }

        /// <summary>
        /// Returns an empty string for an absent parameter, so callers need only one IsNullOrEmpty
        /// check. HttpContext.Current is null outside a request.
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

        /// <summary>
        /// Filled once by the constructor, so ToString returns the same markup on every call.
        /// </summary>
        StringBuilder pagestr;
        public override string ToString()
        {
            return pagestr.ToString();
        }
    }
}
