/*
 * Image work with System.Drawing: fixed-size thumbnails on a background (Center fits the whole
 * picture, Cut fills the box and crops the overflow), proportional thumbnails, and text or image
 * watermarks. The output format follows the target file's extension (jpg, png, gif, bmp; others
 * as JPEG). Watermark positions are 1 to 9 in reading order (1 top left, 5 centre, 9 bottom right;
 * anything else is bottom right). Watermark transparency is an opacity in percent; 0 or a value
 * above 100 (an unset setting) draws it fully opaque.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace RALDENO.Common
{
    public static class Thumbnail
    {
        public enum PositionMode
        {
            Center,
            Cut
        }

        /// <summary>
        /// 生成 width x height 的缩略图: 背景色 bgcolor, 边框色 bordercolor (1 像素)
        /// </summary>
        public static void MakeSquareImage(string sourceFile, int width, int height, string bordercolor, string bgcolor, PositionMode mode, string targetFile)
        {
            using (Image source = LoadImage(sourceFile))
            using (Bitmap canvas = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                SetQuality(g);
                g.Clear(ParseColor(bgcolor, Color.White));
                double scaleX = (double)canvas.Width / source.Width;
                double scaleY = (double)canvas.Height / source.Height;
                double scale = mode == PositionMode.Cut ? Math.Max(scaleX, scaleY) : Math.Min(Math.Min(scaleX, scaleY), 1.0);
                int w = Math.Max(1, (int)Math.Round(source.Width * scale));
                int h = Math.Max(1, (int)Math.Round(source.Height * scale));
                g.DrawImage(source, new Rectangle((canvas.Width - w) / 2, (canvas.Height - h) / 2, w, h));
                using (Pen pen = new Pen(ParseColor(bordercolor, Color.White)))
                {
                    g.DrawRectangle(pen, 0, 0, canvas.Width - 1, canvas.Height - 1);
                }
                Save(canvas, targetFile);
            }
        }

        /// <summary>
        /// 等比缩放到 width x height 以内; 只给一边 (另一边为 0) 时按该边缩放, 都为 0 时保持原尺寸
        /// </summary>
        public static void MakeThumbnailImage(string sourceFile, string targetFile, int width, int height)
        {
            using (Image source = LoadImage(sourceFile))
            {
                double scale = 1.0;
                if (width > 0 && height > 0)
                {
                    scale = Math.Min((double)width / source.Width, (double)height / source.Height);
                }
                else if (width > 0)
                {
                    scale = (double)width / source.Width;
                }
                else if (height > 0)
                {
                    scale = (double)height / source.Height;
                }
                int w = Math.Max(1, (int)Math.Round(source.Width * scale));
                int h = Math.Max(1, (int)Math.Round(source.Height * scale));
                using (Bitmap canvas = new Bitmap(w, h, PixelFormat.Format32bppArgb))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    SetQuality(g);
                    g.Clear(Color.Transparent);
                    g.DrawImage(source, new Rectangle(0, 0, w, h));
                    Save(canvas, targetFile);
                }
            }
        }

        /// <summary>
        /// 文字水印, 结果写入 targetFile
        /// </summary>
        public static void TextWatermark(string sourceFile, string text, string fontName, int fontSize, string color, int transparency, int position, string targetFile)
        {
            using (Bitmap canvas = LoadImage(sourceFile))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                SetQuality(g);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                if (!string.IsNullOrEmpty(text))
                {
                    using (Font font = new Font(string.IsNullOrEmpty(fontName) ? "Verdana" : fontName, fontSize > 0 ? fontSize : 12, FontStyle.Regular, GraphicsUnit.Pixel))
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(Alpha(transparency), ParseColor(color, Color.White))))
                    {
                        SizeF size = g.MeasureString(text, font);
                        Point p = Place(canvas.Size, Size.Ceiling(size), position);
                        g.DrawString(text, font, brush, p.X, p.Y);
                    }
                }
                Save(canvas, targetFile);
            }
        }

        /// <summary>
        /// 图片水印, 结果写入 targetFile; 水印图不存在或比原图大时原样保存
        /// </summary>
        public static void ImageWatermark(string sourceFile, string watermarkFile, int transparency, int position, string targetFile)
        {
            using (Bitmap canvas = LoadImage(sourceFile))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                SetQuality(g);
                if (File.Exists(watermarkFile))
                {
                    using (Image mark = LoadImage(watermarkFile))
                    {
                        if (mark.Width <= canvas.Width && mark.Height <= canvas.Height)
                        {
                            ColorMatrix matrix = new ColorMatrix();
                            matrix.Matrix33 = Alpha(transparency) / 255f;
                            using (ImageAttributes attributes = new ImageAttributes())
                            {
                                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                                Point p = Place(canvas.Size, mark.Size, position);
                                g.DrawImage(mark, new Rectangle(p.X, p.Y, mark.Width, mark.Height), 0, 0, mark.Width, mark.Height, GraphicsUnit.Pixel, attributes);
                            }
                        }
                    }
                }
                Save(canvas, targetFile);
            }
        }

        // Reads the file into memory so that the source file is not kept locked. The copy is 32-bit
        // ARGB, so Graphics can draw on it even when the file is an indexed (e.g. GIF) image.
        private static Bitmap LoadImage(string file)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
            using (Image image = Image.FromStream(ms))
            {
                return new Bitmap(image);
            }
        }

        private static void SetQuality(Graphics g)
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
        }

        private static int Alpha(int transparency)
        {
            if (transparency <= 0 || transparency > 100)
            {
                return 255;
            }
            return transparency * 255 / 100;
        }

        private static Color ParseColor(string color, Color defaultColor)
        {
            if (string.IsNullOrEmpty(color))
            {
                return defaultColor;
            }
            try
            {
                return ColorTranslator.FromHtml(color.Trim());
            }
            catch (Exception)
            {
                return defaultColor;
            }
        }

        private static Point Place(Size canvas, Size item, int position)
        {
            const int margin = 10;
            if (position < 1 || position > 9)
            {
                position = 9;
            }
            int col = (position - 1) % 3;
            int row = (position - 1) / 3;
            int x = col == 0 ? margin : (col == 1 ? (canvas.Width - item.Width) / 2 : canvas.Width - item.Width - margin);
            int y = row == 0 ? margin : (row == 1 ? (canvas.Height - item.Height) / 2 : canvas.Height - item.Height - margin);
            return new Point(Math.Max(0, x), Math.Max(0, y));
        }

        private static void Save(Image image, string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            switch (Utils.GetFileExtName(file))
            {
                case "png":
                    image.Save(file, ImageFormat.Png);
                    break;
                case "gif":
                    image.Save(file, ImageFormat.Gif);
                    break;
                case "bmp":
                    image.Save(file, ImageFormat.Bmp);
                    break;
                default:
                    ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                        image.Save(file, jpeg, parameters);
                    }
                    break;
            }
        }
    }
}
