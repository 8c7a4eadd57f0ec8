/*
 * Sends a verification image drawn by GALVATRA.VerifyCode from digits and uppercase letters at
 * font size 12.
 */
using System;
using System.Web;
using GALVATRA.VerifyCode;

namespace IXROTRO.Common
{
    public class VerifyCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //防止客户端从其缓存中加载该页面
            Response.Expires = 0;
            Response.Buffer = true;
            // Expires 0, an absolute expiry one second in the past, and the no-cache headers
            // together keep browsers and proxies from reusing an old image.
            Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1);
            Response.AddHeader("pragma", "no-cache");
            Response.CacheControl = "no-cache";
            if (!Page.IsPostBack)
            {
                GALVATRA.VerifyCode.VerifyCode code = new GALVATRA.VerifyCode.VerifyCode();
                code.EnglishOrNumChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                code.FontSize = 12;
                code.DrawImage(2, 4, 0);
            }
        }
    }
}
