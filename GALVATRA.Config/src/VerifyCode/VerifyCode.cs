/*
 * Captcha generator. CreateVerifyCode makes a random code; DrawImage makes one, keeps it in the
 * session the way Common/ybbwebrandomcode_web.ashx does (so GALVATRAPage.CheckValidateCode checks
 * it) and writes it to the response as a GIF drawn with System.Drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using GALVATRA.Config;
using RALDENO.Common;

namespace GALVATRA.VerifyCode
{
    /// <summary>
    /// Makes captcha codes and images. CreateVerifyCode builds a code from cryptographic random
    /// bytes, taking characters from the digits or from EnglishOrNumChars. DrawImage makes a code,
    /// stores it encrypted in the session, and then writes the GIF that CreateImage draws at the
    /// size FontSize sets. DrawImage needs a current request that has a session.
    /// </summary>
    public class VerifyCode
    {
        /// <summary>
        /// 英文与数字验证码所用字符
        /// </summary>
        public string EnglishOrNumChars { get; set; } = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 字体大小(像素)
        /// </summary>
        public int FontSize { get; set; } = 12;

        /// <summary>
        /// The palette for the interference lines and the characters, with a colour picked at
        /// random for each item.
        /// </summary>
        private static readonly Color[] colors = { Color.Red, Color.DarkBlue, Color.Orange, Color.Brown, Color.DarkCyan, Color.Purple, Color.Navy };

        /// <summary>
        /// 生成验证码
        /// </summary>
        /// <param name="codeLen">长度</param>
        /// <param name="codeType">0: 数字; 其它: EnglishOrNumChars 中的字符</param>
        public string CreateVerifyCode(int codeLen, int codeType)
        {
            string chars = codeType == 0 ? "0123456789" : EnglishOrNumChars;
            // A codeLen of 0 gives an empty string, and a negative one throws here.
            byte[] buffer = new byte[codeLen];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(buffer);
            }
            char[] code = new char[codeLen];
            for (int i = 0; i < codeLen; i++)
            {
                // Each random byte (0 to 255) is reduced modulo the set size. For example, byte 37
                // with the digit set gives index 7, which is "7", and byte 200 with the
                // 36-character default gives index 20, which is "K".
                code[i] = chars[buffer[i] % chars.Length];
            }
            return new string(code);
        }

        /// <summary>
        /// 生成验证码, 存入 Session 并输出 GIF 图片
        /// </summary>
        /// <param name="codeType">0: 数字; 其它: EnglishOrNumChars 中的字符</param>
        /// <param name="codeLen">长度</param>
        /// <param name="lineCount">干扰线条数</param>
        public void DrawImage(int codeType, int codeLen, int lineCount)
        {
            string code = CreateVerifyCode(codeLen, codeType);
            HttpContext context = HttpContext.Current;
            // The lowercased code is stored encrypted under the site's session key, while the
            // image draws the code as generated.
            context.Session[BaseConfigs.SessionKey("validate_code")] = DESEncrypt.Encrypt(code.ToLower(), 0);
            using (Bitmap image = CreateImage(code, lineCount))
            using (MemoryStream ms = new MemoryStream())
            {
                // The whole image is encoded before the response is touched.
                image.Save(ms, ImageFormat.Gif);
                // This discards any body already buffered, so the response carries only the GIF
                // bytes.
                context.Response.ClearContent();
                context.Response.ContentType = "image/gif";
                context.Response.BinaryWrite(ms.ToArray());
            }
        }

        private Bitmap CreateImage(string code, int lineCount)
        {
            int charWidth = FontSize + 4;
            // With FontSize 12, each character gets 16 pixels, so a 4-character code gives a 72×28
            // image.
            Bitmap image = new Bitmap(code.Length * charWidth + 8, FontSize * 2 + 4);
            Random rand = new Random();
            using (Graphics graph = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, FontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Pen noise = new Pen(Color.LightGray, 0))
            {
                graph.Clear(Color.White);
                // This draws one noise dot per 20 pixels, so the 72×28 image gets 100 dots.
                for (int i = 0; i < image.Width * image.Height / 20; i++)
                {
                    graph.DrawRectangle(noise, rand.Next(image.Width), rand.Next(image.Height), 1, 1);
                }
                for (int i = 0; i < lineCount; i++)
                {
                    using (Pen pen = new Pen(colors[rand.Next(colors.Length)], 1))
                    {
                        graph.DrawLine(pen, rand.Next(image.Width), rand.Next(image.Height), rand.Next(image.Width), rand.Next(image.Height));
                    }
                }
                for (int i = 0; i < code.Length; i++)
                {
                    using (Brush brush = new SolidBrush(colors[rand.Next(colors.Length)]))
                    {
                        // Each character is jittered 0 to 2 pixels right of its slot and drawn 2
                        // to 8 pixels down when FontSize is 12.
                        graph.DrawString(code[i].ToString(), font, brush, 4 + i * charWidth + rand.Next(3), rand.Next(2, FontSize / 2 + 3));
                    }
                }
                graph.DrawRectangle(Pens.Silver, 0, 0, image.Width - 1, image.Height - 1);
            }
            // The caller owns the bitmap, and DrawImage disposes it through its using block.
            return image;
        }
    }
}
