/*
 * Serves a four-character verification image as a GIF. ProcessRequest answers only requests that
 * carry a referrer and redirects the others to an error page. GenerateCheckCode draws the
 * characters from a cryptographic random source and stores their lowercase form, DES-encrypted, in
 * the session. CreateImageCode then draws them with random fonts, colours and positions and one
 * shared rotation, tuned through ConfigUtil values.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

using GALVATRA.Config;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.Common
{
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    public class ybbwebrandomcode_web : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // text/html is only the starting type: CreateImageCode clears the content and switches
            // to image/gif when it sends the image.
            context.Response.ContentType = "text/html";
            if (context.Request.UrlReferrer != null)
            {
                string str = GenerateCheckCode(context);
                CreateImageCode(str);
            }
            else
            {
                context.Response.Redirect("/error/webnoinfo.htm");
                context.Response.End();
            }
        }
        //创建验证码
        private string GenerateCheckCode(HttpContext context)
        {
            string checkCode = String.Empty;
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    random.GetBytes(buffer);
                    // The mask clears the sign bit, so n is never negative and the remainders
                    // below stay within the digit and letter ranges.
                    int n = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
                    // Even n gives a digit and odd n a letter: n = 24 gives 24 / 2 % 10 = 2, so
                    // '2', and n = 7 gives 7 / 2 % 26 = 3, so 'D'.
                    if (n % 2 == 0)
                    {
                        checkCode += (char)('0' + (char)(n / 2 % 10));
                    }
                    else
                    {
                        checkCode += (char)('A' + (char)(n / 2 % 26));
                    }
                }
            }
            // The lowercase form is stored, so a code "D2" is kept as "d2" before encryption,
            // while the image shows the original case.
            context.Session[BaseConfigs.SessionKey("validate_code")] = DESEncrypt.Encrypt(checkCode.ToLower(), 0);
            return checkCode;
        }

        //创建验证码图片
        private void CreateImageCode(string textCode)
        {
            int blur = ExpandUtility.ToInt(ConfigUtil.GetConfig("codezdo"));
            // 15 pixels per character, so four characters give a 60 by 20 image.
            int intWidth = textCode.Length * 15;
            Bitmap image = new Bitmap(intWidth, 20);//创建图片背景 
            Graphics graph = Graphics.FromImage(image);
            graph.Clear(Color.White);//清除画面，填充背景 
            Random rand = new Random();
            //画图片的背景干扰线 
            Pen pen = new Pen(Color.YellowGreen, 0);
            for (int i = 0; i < 50; i++)
            {
                int x = rand.Next(0, image.Width);
                int y = rand.Next(0, image.Height);
                graph.DrawRectangle(pen, x, y, 1, 1);
            }
            pen.Dispose();
            //验证码旋转，防止机器识别    
            char[] chars = textCode.ToCharArray();//拆散字符串成单字符数组 

            //文字距中 
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            //定义颜色 
            Color[] c = { Color.Red, Color.DarkBlue, Color.Orange, Color.Brown, Color.DarkCyan, Color.Purple };
            //定义字体
            string[] font = { "Verdana", "Microsoft Sans Serif", "Comic Sans MS", "Arial", "宋体" };
            Font f1 = null;
            Brush b = null;
            Point dot = new Point(rand.Next(7, 11), rand.Next(7, 11));
            float angle = 0.0f;
            // One angle, from 0 to blur - 1 degrees, serves the whole image; a value of 0 or less
            // keeps the text unrotated and never passes a negative bound to Random.Next.
            if (blur > 0)
            {
                angle = rand.Next(0, blur);
            }
            int cindex = 0, findex = 0;

            //验证码绘制在图片上 
            int fSizeMin = ExpandUtility.ToInt(ConfigUtil.GetConfig("codexdo"));
            int fSizeMax = ExpandUtility.ToInt(ConfigUtil.GetConfig("codeydo"));
            int xpost = 0;
            // Random.Next(min, max) throws when min exceeds max, so the upper bound is raised to
            // match; equal bounds always return min. These values only set each character's
            // vertical draw position, while the font size stays 16.
            if (fSizeMin > fSizeMax)
            {
                fSizeMax = fSizeMin;
            }

            for (int i = 0; i < chars.Length; i++)
            {
                // cindex picks one of the six colours and findex one of the five font names.
                cindex = rand.Next(c.Length);
                findex = rand.Next(5);
                //创建验证码绘制格式 
                f1 = new Font(font[findex], 16, FontStyle.Bold);//字体样式(参数2为字体大小) 
                b = new SolidBrush(c[cindex]);//笔刷，为字体着色
                // When codebgpoint is "1", a regular-weight YellowGreen copy of the character is
                // drawn at (15, 15) in the current coordinates before the coloured one.
                if (ConfigUtil.GetConfig("codebgpoint") == "1")
                {
                    using (Font bgFont = new Font(font[findex], 16, FontStyle.Regular))
                    using (Brush bgBrush = new SolidBrush(Color.YellowGreen))
                    {
                        graph.DrawString(chars[i].ToString(), bgFont, bgBrush, 15, 15, format);
                    }
                }
                // The translations accumulate across iterations: each character adds dot.X and
                // then 2 to the x origin, while +dot.Y and -dot.Y cancel. With dot.X = 8 and xpost
                // always 0, the characters are centred at x = 8, 18, 28 and 38. Rotating by angle
                // and back by -angle leaves only the drawn character rotated.
                graph.TranslateTransform(dot.X, dot.Y);
                graph.RotateTransform(angle);
                graph.DrawString(chars[i].ToString(), f1, b, xpost, rand.Next(fSizeMin, fSizeMax), format);
                graph.RotateTransform(-angle);
                graph.TranslateTransform(2, -dot.Y);
                f1.Dispose();
                b.Dispose();
            }

            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Gif);//保存为GIF格式 
            HttpContext.Current.Response.ClearContent();
            HttpContext.Current.Response.ContentType = "image/gif";
            HttpContext.Current.Response.BinaryWrite(ms.ToArray());
            graph.Dispose();
            image.Dispose();
            format.Dispose();
            ms.Dispose();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
