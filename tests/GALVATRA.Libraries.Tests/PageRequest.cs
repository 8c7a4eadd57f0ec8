using System.IO;
using System.Web;
using System.Web.Hosting;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>
    /// Inside the ASP.NET host (WebHost), gives the running code a current request for the site's
    /// Index.aspx, as a page calling the libraries has: "~/" paths map to the host's folder and the
    /// request's cookies can be read.
    /// </summary>
    public static class PageRequest
    {
        public static void Begin()
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Index.aspx", "", new StringWriter()));
        }

        public static void End()
        {
            HttpContext.Current = null;
        }
    }
}
