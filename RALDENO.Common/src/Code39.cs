/*
 * Code 39 barcode pictures: the text between the start and stop character *, black bars on white
 * with the text written below them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RALDENO.Common
{
    /// <summary>
    /// Callers set Height, Magnify and ViewFont on the instance, then call GetCodeImage.
    /// </summary>
    public class Code39
    {
        /// <summary>
        /// The only member. GetCodeImage draws the same way whatever value is passed.
        /// </summary>
        public enum Code39Model
        {
            /// <summary>基本 Code 39: 数字、大写字母和 - . 空格 $ / + %</summary>
            Code39
        }

        /// <summary>条码高度(像素)</summary>
        public int Height = 40;
        /// <summary>窄条宽度(像素), 宽条为三倍</summary>
        public int Magnify = 1;
        /// <summary>条码下方文字的字体</summary>
        public Font ViewFont;

        // 每个字符 9 个单元(条、空交替, 以条开始), 1 为宽单元
        private static readonly Dictionary<char, string> Patterns = new Dictionary<char, string>
        {
            { '0', "000110100" }, { '1', "100100001" }, { '2', "001100001" }, { '3', "101100000" },
            { '4', "000110001" }, { '5', "100110000" }, { '6', "001110000" }, { '7', "000100101" },
            { '8', "100100100" }, { '9', "001100100" }, { 'A', "100001001" }, { 'B', "001001001" },
            { 'C', "101001000" }, { 'D', "000011001" }, { 'E', "100011000" }, { 'F', "001011000" },
            { 'G', "000001101" }, { 'H', "100001100" }, { 'I', "001001100" }, { 'J', "000011100" },
            { 'K', "100000011" }, { 'L', "001000011" }, { 'M', "101000010" }, { 'N', "000010011" },
            { 'O', "100010010" }, { 'P', "001010010" }, { 'Q', "000000111" }, { 'R', "100000110" },
            { 'S', "001000110" }, { 'T', "000010110" }, { 'U', "110000001" }, { 'V', "011000001" },
            { 'W', "111000000" }, { 'X', "010010001" }, { 'Y', "110010000" }, { 'Z', "011010000" },
            { '-', "010000101" }, { '.', "110000100" }, { ' ', "011000100" }, { '$', "010101000" },
            { '/', "010100010" }, { '+', "010001010" }, { '%', "000101010" }, { '*', "010010100" }
        };

        /// <summary>
        /// 生成条码图片; showStar 为 true 时下方文字带起止符 *
        /// </summary>
        public Image GetCodeImage(string text, Code39Model model, bool showStar)
        {
            // Null is treated as empty, which still produces a valid start/stop-only barcode.
            // Upper-casing lets lowercase letters be encoded.
            text = (text ?? string.Empty).ToUpper();
            foreach (char c in text)
            {
                // '*' is rejected because it is reserved for the start and stop characters. The
                // whole text is checked before any bitmap is created, so an unencodable character
                // throws without leaving a partial image.
                if (c == '*' || !Patterns.ContainsKey(c))
                {
                    throw new ArgumentException("Code 39 不能编码字符: " + c);
                }
            }
            string code = "*" + text + "*";
            // A Magnify of zero or less is raised to 1, so no unit ends up with zero or negative
            // width.
            int narrow = Math.Max(1, Magnify);
            int wide = narrow * 3;
            // Starts with 10 narrow units for the two quiet zones, 5 on each side, matching the x
            // = narrow * 5 start below. Example at Magnify 1 for "A": "*A*" has three patterns,
            // each with three wide units, so 3 × (3×3 + 6 + 1) + 10 = 58 pixels.
            int width = narrow * 10;
            foreach (char c in code)
            {
                foreach (char u in Patterns[c])
                {
                    width += u == '1' ? wide : narrow;
                }
                // The one-unit gap after each character, including the last, must match the x +=
                // narrow in the drawing loop or the bars overrun the width.
                width += narrow;
            }
            // ViewFont must be set before this call. The extra 2 pixels leave one row above the
            // text, which is drawn at Height + 1, and one below it.
            int textHeight = (int)Math.Ceiling(ViewFont.GetHeight()) + 2;
            Bitmap image = new Bitmap(width, Height + textHeight);
            using (Graphics g = Graphics.FromImage(image))
            {
                // A new Bitmap starts transparent, so it is filled white to give the spaces
                // between bars a background.
                g.Clear(Color.White);
                int x = narrow * 5;
                foreach (char c in code)
                {
                    string pattern = Patterns[c];
                    for (int i = 0; i < pattern.Length; i++)
                    {
                        int w = pattern[i] == '1' ? wide : narrow;
                        // Even positions are bars and odd positions are spaces. Spaces only
                        // advance x, leaving the white background showing.
                        if (i % 2 == 0)
                        {
                            g.FillRectangle(Brushes.Black, x, 0, w, Height);
                        }
                        x += w;
                    }
                    x += narrow;
                }
                string caption = showStar ? code : text;
                SizeF size = g.MeasureString(caption, ViewFont);
                // Centred horizontally under the bars. A caption wider than the bitmap gets a
                // negative x and is clipped on both sides.
                g.DrawString(caption, ViewFont, Brushes.Black, (width - size.Width) / 2, Height + 1);
            }
            // The caller owns the returned Bitmap and is responsible for disposing it.
            return image;
        }
    }
}
