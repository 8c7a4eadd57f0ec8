/*
 * Draws a 70 by 20 GIF verification image. Page_Load scatters 40 one-pixel dots in ChaosColor on a
 * white background, then draws the text from CreateCheckCodeString in bold navy Verdana.
 * CreateCheckCodeString gets the code from GALVATRA.VerifyCode and keeps only a DES-encrypted form
 * in Session["Code"]. IRequiresSessionState gives the page write access to that session.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using BasePage = GALVATRA.Pager.GALVATRAPage;

namespace IXROTRO.Common
{
    public class Code : System.Web.UI.Page, IRequiresSessionState
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            // SetNoStore keeps caches from storing the image, so each request draws a new code.
            Response.Cache.SetNoStore();
            int width = 70;
            int height = 20;

            using (Font font = new Font("Verdana", 12, FontStyle.Bold))
            using (Brush brush = new SolidBrush(System.Drawing.Color.Navy))
            using (Pen pen = new Pen(Color.FromArgb(255, 100, 100), 0f))
            using (Pen linepen = new Pen(Color.FromArgb(255, 100, 100), 0f))
            using (Bitmap pic = new Bitmap(width, height))
            using (Graphics grp = Graphics.FromImage(pic))
            {
                grp.Clear(System.Drawing.ColorTranslator.FromHtml("#FFFFFF"));
                RectangleF rect = new RectangleF(5, 0, width, height);
                Random rand = new Random();
                using (Pen p1 = new Pen(ChaosColor, 0f))
                {
                    int randomLineCount = 40;
                    // Each pass draws a 1 by 1 rectangle at a random point, with x in 0..69 and y
                    // in 0..19, because Random.Next(n) stays below n.
                    for (int i = 0; i < randomLineCount; i++)
                    {
                        int x = rand.Next(width);
                        int y = rand.Next(height);
                        grp.DrawRectangle(p1, x, y, 1, 1);
                    }
                }
                string str = CreateCheckCodeString();

                grp.DrawString(str, font, brush, rect);

                pic.Save(Response.OutputStream, ImageFormat.Gif);
            }
        }

        /// <summary>
        /// Colour of the noise dots; it stays LightGray unless ChaosColor is set before Page_Load
        /// draws.
        /// </summary>
        private Color chaosColor = Color.LightGray;

        public Color ChaosColor
        {
            get { return chaosColor; }
            set { chaosColor = value; }
        }

        private string CreateCheckCodeString()
        {
            //验证码字符串
            GALVATRA.VerifyCode.VerifyCode vcode = new GALVATRA.VerifyCode.VerifyCode();
            string code = vcode.CreateVerifyCode(4, 0);
            Session["Code"] = RALDENO.Common.DESEncrypt.Encrypt(code, 0);//验证码加密写入session
            return code;
        }
    }
}
