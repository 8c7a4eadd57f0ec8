/*
 * Runs on every request at the start of the ASP.NET pipeline. When the site's close flag is "1",
 * it writes the configured closed notice and ends the request. Otherwise, if the request URL does
 * not contain the configured domain, it sets a 301 status with a Location header that points at
 * the same path on that domain.
 */
using System;
using System.Web;
using GALVATRA.Web;
using RALDENO.Common;

/// <summary>
/// 用httpmodule实现域名绑定
/// </summary>

namespace GALVATRA.Web
{
    public class GALVATRAHttpModule : IHttpModule
    {
        public void Init(System.Web.HttpApplication application)
        {
            application.BeginRequest += new EventHandler(Application_BeginRequest);
        }

        private void Application_BeginRequest(Object source, EventArgs e)
        {
            HttpApplication context = (HttpApplication)source;
            HttpContext httpContext = context.Context;
            // Configuration is read fresh on each request, so changing the close flag or the
            // domain takes effect at once.
            GALVATRAConfig cfg = new GALVATRAConfig();
            if (cfg.isclose() == "1")
            {
                httpContext.Response.Write(cfg.GetValName("close_content"));
                // Response.End stops the request here, so the domain check below does not run for
                // a closed site.
                httpContext.Response.End();
            }
            //判断域名是否一致
            if (!UrlOper.GetUrl().Contains(cfg.domain()))
            {
                // The comparison is a substring test: any URL containing the domain text passes
                // without a redirect.
                httpContext.Response.Status = "301 Moved Permanently";
                string rawurl = UrlOper.GetRawUrl().TrimStart('/');
                // The test ignores case, so "/Index.aspx" also sends the visitor to the bare
                // domain.
                if (rawurl.ToLower() == "index.aspx")
                {
                    httpContext.Response.AddHeader("Location", cfg.domain());
                }
                else
                {
                    // Example: a raw URL of "/about.aspx?id=2" becomes the configured domain
                    // followed by "about.aspx?id=2", because the leading slash is trimmed.
                    httpContext.Response.AddHeader("Location", cfg.domain() + UrlOper.GetRawUrl().TrimStart('/'));
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
