/*
 * Redirects to a URL passed as the first query-string value, but only within this site's host.
 */
using System;
using System.Web;
using System.Web.UI;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.TemplateEngine;

namespace IXROTRO.Common
{
    public class Jump : System.Web.UI.Page
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            if (Page.IsPostBack) { return; }
            string url = Server.UrlDecode(Request.QueryString[0]);//得到要跳转的url
            Uri target;
            // The value is resolved against the current request URL, so a relative path such as
            // /news/1.html stays on this host; an absolute URL to another host, or one that cannot
            // be parsed, becomes the site root ~/.
            if (!Uri.TryCreate(Request.Url, url, out target) || target.Host != Request.Url.Host) { url = "~/"; }//只跳转本站地址
            Response.Write(Server.HtmlEncode(url));
            Response.Redirect(url);
        }
    }
}
