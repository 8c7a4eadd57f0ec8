/*
 * Stores sharing details in a cookie. With method=submit1 it copies productName, newsName and
 * shareUrl from the query string into one multi-value cookie named by
 * BaseConfigs.CookieKey("Share"), then hands it to CookieHelper.AddCookie. Any other method does
 * nothing.
 */
using System;
using System.Xml.XPath;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using GALVATRA.Config;
using GALVATRA.Model;
using GALVATRA.Caches;

namespace IXROTRO.Common
{
    public class Share : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack) { return; }
            string method = RALDENO.Common.UrlOper.GetQueryString("method");
            switch (method.ToLower())
            {
                case "submit1":
                    {
                        string productName = RALDENO.Common.UrlOper.GetQueryString("productName");
                        string newsName = RALDENO.Common.UrlOper.GetQueryString("newsName");
                        string shareUrl = RALDENO.Common.UrlOper.GetQueryString("shareUrl");
                        // The three values share one cookie as separate keys, so they are stored
                        // and sent together.
                        HttpCookie cookie = new HttpCookie(BaseConfigs.CookieKey("Share"));
                        cookie.Values.Add("productName", productName);
                        cookie.Values.Add("newsName", newsName);
                        cookie.Values.Add("shareUrl", shareUrl);
                        CookieHelper.AddCookie(cookie);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
