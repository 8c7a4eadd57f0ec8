/*
 * Renders the text query value as a Code39 barcode and returns it as a JPEG image, after sending
 * headers that stop browsers from caching it. The image is built in memory, copied to the response
 * as bytes, and then the stream, image and font are disposed.
 */
namespace IXROTRO.AdminSoft
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using GALVATRA.Pager;
    using GALVATRA.Web;
    using RALDENO.Common;

    public class Barcode : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            base.Response.Expires = 0;
            base.Response.Buffer = true;
            base.Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1.0);
            base.Response.AddHeader("pragma", "no-cache");
            base.Response.CacheControl = "no-cache";
            string text = GALVATRAPage.GetString("text");
            if (!this.Page.IsPostBack)
            {
                Code39 code = new Code39();
                // Fixed rendering settings: a height of 50 with magnify 1, and a 16-point font for
                // the visible text.
                code.Height = 50;
                code.Magnify = 1;
                code.ViewFont = new Font("宋体", 16f);
                System.Drawing.Image codeImage = code.GetCodeImage(text, Code39.Code39Model.Code39, false);
                MemoryStream stream = new MemoryStream();
                codeImage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                base.Response.ContentType = "image/jpeg";
                // Clears anything already buffered so the body holds only the JPEG bytes.
                base.Response.Clear();
                base.Response.BufferOutput = true;
                base.Response.BinaryWrite(stream.ToArray());
                base.Response.Flush();
                // Disposal follows the flush, since the bytes were already copied out by ToArray.
                stream.Dispose();
                codeImage.Dispose();
                code.ViewFont.Dispose();
            }
        }
    }
}
