/*
 * Provides helper methods that page templates call for byte-length truncation, trimming, date
 * formatting, HTML stripping and conversion, and cached image thumbnails. The methods are mostly
 * independent, with a few internal calls: BytLen uses Trim, the three-argument LeftByt uses BytLen
 * and the two-argument LeftByt, LeftBytNoHtml runs RemoveHtml first, and DelHtml uses DelFirst and
 * DelLast. CacheImg is the only method with side effects. It reads default colors from the site
 * config through the Cms field and writes resized copies under the install directory's Cache/Pic
 * folder. When a file with the computed name already exists, it reuses that file instead of
 * building a new one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RALDENO.Common;
using GALVATRA.Config;
using System.IO;
namespace GALVATRA.NVelocityTemplateEngine
{
    //公共模板方法（如：生成分页参数、当前栏目名、图片等功能/继承该类可以调用基类的方法）
    public class MyClass
    {
        //使用默认配置
        public GALVATRA.Web.GALVATRAConfig Cms = new GALVATRA.Web.GALVATRAConfig();


        /// <summary>
        /// Shared by every instance and used only by ClearBR; it matches the two-character CR LF
        /// pair, so a lone CR or LF is left alone.
        /// </summary>
        private static System.Text.RegularExpressions.Regex RegexBr = new System.Text.RegularExpressions.Regex("(\\r\\n)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        //截取长度,中文两个字节
        public int BytLen(string str1)
        {
            // Counts bytes in the machine's ANSI code page after trimming, so the result depends
            // on the server's locale and can differ from the per-character weighting LeftByt uses;
            // null gives 0 through Trim.
            return System.Text.Encoding.Default.GetBytes(Trim(str1)).Length;
        }
        //按字节长度截取一个字符串
        public string LeftByt(string str, int len)
        {
            // Returns empty for null, empty or non-positive length; otherwise returns the longest
            // prefix whose weighted length fits within len.
            if (str == null || str.Length == 0 || len <= 0)
                return string.Empty;
            else
            {
                // l is the running weighted length and s the number of characters already
                // accepted, which is also the cut index.
                int l = 0;
                int s = 0;
                char[] chars = str.ToCharArray();
                foreach (char c in chars)
                {
                    // Any char above 127 counts as two and ASCII as one, whatever the encoding.
                    if (c > 127)
                        l += 2;
                    else
                        l++;
                    // Cuts before the character that overflows, so a two-unit char is never half
                    // kept. Example: "ab中c" with len 3 gives a=1, b=2, 中=4 > 3, so the result is
                    // "ab".
                    if (l > len)
                    {
                        str = str.Substring(0, s);
                        return str;
                    }
                    s++;
                }
                return str;
            }
        }
        //按字节长度截取一个字符串
        public string LeftBytNoHtml(string str, int len)
        {
            if (str == null || str.Length == 0 || len <= 0)
                return string.Empty;
            else
            {
                // Tags are removed before counting so markup does not use up the length budget;
                // the loop below works the same way as in LeftByt.
                str = RemoveHtml(str);
                int l = 0;
                int s = 0;
                char[] chars = str.ToCharArray();
                foreach (char c in chars)
                {
                    if (c > 127)
                        l += 2;
                    else
                        l++;
                    if (l > len)
                    {
                        str = str.Substring(0, s);
                        return str;
                    }
                    s++;
                }
                return str;
            }
        }
        //按字节长度截取一个字符串 多出给指定的字符串
        public string LeftByt(string str, int intlen, string strSuffix)
        {
            // The test uses BytLen (trimmed, ANSI bytes) while the cut uses LeftByt's
            // per-character weighting, so strSuffix is added only when the first measure exceeds
            // intlen.
            if (BytLen(str) > intlen)
            {
                return LeftByt(str, intlen) + strSuffix;
            }
            return str;
        }
        //去空格
        public string Trim(object value)
        {
            // Handles any value through its ToString; calls with a string argument bind to the
            // string overload below instead.
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Trim();
        }

        //去空格
        public string Trim(string s)
        {
            // Null becomes empty so callers always get a non-null string.
            s = (s ?? string.Empty);
            return s.Trim();
        }
        //取缓存图片
        public string CacheImg(string pic, string strZoom)
        {
            // picfile is the physical path of the source image; pic stays a site path and is what
            // the method returns.
            string picfile = UrlOper.GetMapPath(pic);
            // The cache folder is created on every call, even when the source image is missing.
            string webup = UrlOper.GetMapPath(BaseConfigs.InstallDir + "Cache/Pic/");
            if (!FileSystemObject.IsExist(webup, FsoMethod.Folder))
            {
                FileSystemObject.Create(webup, FsoMethod.Folder);
            }
            // If the source file is missing, nothing is built and pic is returned unchanged.
            if (FileSystemObject.IsExist(picfile, FsoMethod.File))
            {
                // strZoom is "width|height|bgcolor|bordercolor"; both sizes positive gives a
                // fixed-size thumbnail, both zero gives the original, and any other combination
                // such as one zero goes to the proportional branch.
                string[] imgsize = StringArray.SplitString(strZoom, "|");
                int imgwidth = TypeCon.StrToInt(imgsize[0]);
                int imgheight = TypeCon.StrToInt(imgsize[1]);
                //宽或高等于0，则按原图显示
                if (imgwidth > 0 && imgheight > 0)
                {
                    //图片等比缩放后需要裁切

                    //缩小裁剪图片
                    string ThumbFile = BaseConfigs.InstallDir + "Cache/Pic/" + imgwidth + "_" + imgheight + "_" + DESEncrypt.Encrypt(picfile, 1) + "." + Utils.GetFileExtName(picfile);
                    // The name combines the requested size with the DESEncrypt.Encrypt result for
                    // the source path, so this existence test lets later calls with the same
                    // source and size reuse the file.
                    if (!FileSystemObject.IsExist(UrlOper.GetMapPath(ThumbFile), FsoMethod.File))
                    {
                        string bgcolor = imgsize.Length > 2 ? imgsize[2] : string.Empty;
                        // An empty third field falls back to the img_bgcolor setting from the site
                        // config.
                        if (ExpandUtility.StrIsNullOrEmpty(bgcolor))
                        {
                            bgcolor = Cms.GetValName("img_bgcolor");
                        }
                        if (!System.Text.RegularExpressions.Regex.Match(bgcolor, "^#[a-zA-Z0-9]{3,6}$").Success)
                        {
                            bgcolor = "#ffffff";
                        }
                        string bordcolor = "#ffffff";
                        // The border color starts as white and is replaced by the fourth field
                        // only when that field is non-empty.
                        if (imgsize.Length > 3 && !ExpandUtility.StrIsNullOrEmpty(imgsize[3]))
                        {
                            bordcolor = imgsize[3];
                        }
                        if (ExpandUtility.StrIsNullOrEmpty(bordcolor))
                        {
                            bordcolor = Cms.GetValName("img_bordcolor");
                        }
                        if (!System.Text.RegularExpressions.Regex.Match(bordcolor, "^#[a-zA-Z0-9]{3,6}$").Success)
                        {
                            bordcolor = "#ffffff";
                        }
                        // Builds the thumbnail at exactly the requested size in Cut mode and
                        // writes it to the mapped cache path.
                        Thumbnail.MakeSquareImage(picfile, imgwidth, imgheight, bordcolor, bgcolor, Thumbnail.PositionMode.Cut, UrlOper.GetMapPath(ThumbFile));
                    }
                    // The returned value is the cache path under the install directory, not the
                    // physical path.
                    pic = ThumbFile;
                }
                else if (imgwidth == 0 && imgheight == 0)
                {
                    // Both zero means no resize: the original path is returned and no cache file
                    // is made.
                    return pic;
                }
                else//等比缩放
                {
                    System.Drawing.Image oImage = System.Drawing.Image.FromFile(picfile);
                    // The image is opened only to read its aspect ratio. Example: an 800x600 image
                    // gives 1.333..., so "200|0" yields width 200 and height 200 / 1.333..., about
                    // 150.
                    decimal oImages = TypeCon.CDecimal(oImage.Width) / TypeCon.CDecimal(oImage.Height);
                    oImage.Dispose();
                    decimal zoomwidth;
                    decimal zoomheight;
                    if (imgwidth == 0)
                    {
                        // Only a height given: width = ratio × height, so "0|150" on 800x600 gives
                        // 200.
                        zoomwidth = oImages * imgheight;
                    }
                    else
                    {
                        zoomwidth = imgwidth;
                    }
                    if (imgheight == 0)
                    {
                        zoomheight = imgwidth / oImages;
                    }
                    else
                    {
                        zoomheight = imgheight;
                    }
                    //缩小裁剪图片
                    string ThumbFile = BaseConfigs.InstallDir + "Cache/Pic/" + zoomwidth + "_" + zoomheight + "_" + DESEncrypt.Encrypt(picfile, 1) + "." + Utils.GetFileExtName(picfile);
                    // The name uses the decimal sizes as computed, so a derived size can carry
                    // decimal places in the file name, while the image size below is truncated to
                    // int.
                    if (!FileSystemObject.IsExist(UrlOper.GetMapPath(ThumbFile), FsoMethod.File))
                    {
                        string bgcolor = imgsize.Length > 2 ? imgsize[2] : string.Empty;
                        if (ExpandUtility.StrIsNullOrEmpty(bgcolor))
                        {
                            bgcolor = Cms.GetValName("img_bgcolor");
                        }
                        if (!System.Text.RegularExpressions.Regex.Match(bgcolor, "^#[a-zA-Z0-9]{3,6}$").Success)
                        {
                            bgcolor = "#ffffff";
                        }
                        string bordcolor = "#ffffff";
                        // In this branch the fourth field is read only when strZoom has exactly
                        // four parts; otherwise the border stays white.
                        if (imgsize.Length == 4)
                        {
                            if (!ExpandUtility.StrIsNullOrEmpty(imgsize[3]))
                            {
                                bordcolor = imgsize[3];
                            }
                            if (ExpandUtility.StrIsNullOrEmpty(bordcolor))
                            {
                                bordcolor = Cms.GetValName("img_bordcolor");
                            }
                            if (!System.Text.RegularExpressions.Regex.Match(bordcolor, "^#[a-zA-Z0-9]{3,6}$").Success)
                            {
                                bordcolor = "#ffffff";
                            }
                        }
                        // The (int) cast truncates toward zero, so a derived 149.99 gives 149
                        // pixels.
                        Thumbnail.MakeSquareImage(picfile, (int)zoomwidth, (int)(zoomheight), bordcolor, bgcolor, Thumbnail.PositionMode.Cut, UrlOper.GetMapPath(ThumbFile));
                    }
                    pic = ThumbFile;
                }
            }
            //返回新的图片路径地址
            return pic;
        }


        //获取系统日期及时间 0年月日 1年月日时分秒 2年/月/日 ... 12年.月.日
        public string GetNow(int dateMode)
        {
            // Uses the server's local clock, not UTC.
            return FormatDate(DateTime.Now, dateMode);
        }
        //把时间转换成你想要的格式
        public string FormatDate(DateTime dateTime,int dateMode)
        {
            if (string.IsNullOrEmpty(dateTime.ToString())) return "" ;
            // Modes 0 to 13 each pick a fixed pattern; any other number falls through to
            // DateTime.ToString() in the current culture's default format.
            switch (dateMode)
            {
              case 0:
                return dateTime.ToString("yyyy-MM-dd");
              case 1:
                return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
              case 2:
                return dateTime.ToString("yyyy/MM/dd");
              case 3:
                return dateTime.ToString("yyyy年MM月dd日");
              case 4:
                return dateTime.ToString("MM-dd");
              case 5:
                return dateTime.ToString("MM/dd");
              case 6:
                return dateTime.ToString("MM月dd日");
              case 7:
                return dateTime.ToString("yyyy-MM");
              case 8:
                return dateTime.ToString("yyyy/MM");
              case 9:
                return dateTime.ToString("yyyy年MM月");
              case 10:
                return dateTime.ToString("HH:mm:ss");
              case 11:
                return dateTime.ToString("yyyy-MM-dd HH:mm");
              case 12:
                // Builds the text from the numeric parts without zero padding, so month 3 day 5
                // ends in ".3.5" rather than ".03.05".
                return dateTime.Year+ "." + dateTime.Month + "." + dateTime.Day;
              case 13:
                return dateTime.ToString("yyyy年MM月dd日 HH:mm:ss");
            }
            return dateTime.ToString();
        }
        //清除段落符
        public string ClearBR(string str)
        {
            System.Text.RegularExpressions.Match matchs = null;
            matchs = RegexBr.Match(str);
            // Each match is always CR LF, so the first Replace already removes every pair; later
            // matches come from the original string and repeat the same replace.
            while (matchs.Success)
            {
                str = str.Replace(matchs.Groups[0].ToString(), "");
                matchs = matchs.NextMatch();
            }
            return str;
        }
        //清除html
        public string RemoveHtml(string content)
        {
            // Removes every span from "<" to the next ">" and keeps the text between tags; a "<"
            // with no closing ">" stays. Example: "<b>Hi</b>" gives "Hi".
            return System.Text.RegularExpressions.Regex.Replace(content, "<[^>]*>", string.Empty,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// The steps run in order. Script blocks go first so their code is not left as text, then
        /// tags and comment markers go, then entities are decoded. Finally any "&lt;" or "&gt;"
        /// still present, including ones just decoded from &amp;lt; and &amp;gt;, is turned back
        /// into an entity, so the output holds no raw angle brackets.
        /// </summary>
        public string NoHTML(string Htmlstring)
        {
            //删除脚本   
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"<script[^>]*?>.*?</script>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            //删除HTML   
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"<(.[^>]*)>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"-->", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"<!--.*", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(quot|#34);", "\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&ldquo;", "“", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&rdquo;", "”", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(amp|#38);", "&", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(lt|#60);", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(gt|#62);", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // A non-breaking space becomes three ordinary spaces.
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(nbsp|#160);", "   ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(iexcl|#161);", "\xa1", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(cent|#162);", "\xa2", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(pound|#163);", "\xa3", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&(copy|#169);", "\xa9", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Runs after the specific numeric entities above, so any other &#N; entity is dropped
            // rather than decoded.
            Htmlstring = System.Text.RegularExpressions.Regex.Replace(Htmlstring, @"&#(\d+);", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            //替换掉HTML标签后留下的关于HTML的文字
            Htmlstring = Htmlstring.Replace("<", "&lt;");
            Htmlstring = Htmlstring.Replace(">", "&gt;");

            return Htmlstring;
        }
        //清除<p> 和 </p>
        public static string DelHtml(string Strings)
        {
            // Removes only one leading "<p>" and one trailing "</p>", matched case-sensitively;
            // null or empty gives empty. Example: "<p>a</p><p>b</p>" gives "a</p><p>b".
            Strings = DelFirst(Strings, "<p>");
            Strings = DelLast(Strings, "</p>");
            return Strings;
        }
        //去掉字符串前面的字符
        public static string DelFirst(string Strings, string Str)
        {
            if (ExpandUtility.StrIsNullOrEmpty(Strings)) return string.Empty;
            if (Strings.Length == 0)
                throw (new Exception("原始字符串长度为零"));
            if (Strings.StartsWith(Str))
                return Strings.Substring(Str.Length, Strings.Length - Str.Length);
            else
                return Strings;
        }
        //去掉字符串后面的字符
        public static string DelLast(string Strings, string Str)
        {
            if (ExpandUtility.StrIsNullOrEmpty(Strings)) return string.Empty;
            if (Strings.Length == 0)
                throw (new Exception("原始字符串长度为零"));
            if (Strings.EndsWith(Str))
                return Strings.Substring(0, Strings.Length - Str.Length);
            else
                return Strings;
        }
        //转到HTML时用到此方法    把单个回车转为<br />换行，两个\t回车替换为&nbsp;&nbsp;&nbsp;&nbsp;  两个空格替换为&nbsp;&nbsp;
        public string ToHTML(string Text)
        {
            // CR LF is replaced first so a Windows line break becomes one paragraph break instead
            // of two; a lone CR then also breaks a paragraph and a lone LF becomes "<br />".
            // Example: "a\r\nb\nc" gives "<p>a</p><p>b<br />c</p>".
            string text = System.Text.RegularExpressions.Regex.Replace(Text, "\r\n", "</p><p>");
            text = System.Text.RegularExpressions.Regex.Replace(text, "\r", "</p><p>");
            text = System.Text.RegularExpressions.Regex.Replace(text, "\n", "<br />");
            text = System.Text.RegularExpressions.Regex.Replace(text, "\t", "&nbsp; &nbsp; ");
            // Pairs of spaces are replaced left to right, so four spaces give "&nbsp; &nbsp; " and
            // an odd one stays a plain space.
            text = System.Text.RegularExpressions.Regex.Replace(text, "  ", "&nbsp; ");
            return "<p>" + text + "</p>";
        }
        //和TextToHTML方法配对，用于把带HTML标签的文本转化为正常文本
        public string HTMLToText(string Text)
        {
            // Only the exact form "<br/>" that TextToHTML writes becomes LF again; the "<br />"
            // from ToHTML and all other tags stay.
            if (PageValidator.IsNull(Text))
                return string.Empty;
            else
                return System.Text.RegularExpressions.Regex.Replace(Text, "<br/>", "\n");
            //替换所有的<br/>为\n
        }
        //把单个回车转为<br />换行，两个\t回车替换为&nbsp;&nbsp;&nbsp;&nbsp;  两个空格替换为&nbsp;&nbsp;
        public string TextToHTML(string Text)
        {
            if (PageValidator.IsNull(Text))
                return string.Empty;
            else
            {
                // A CR LF pair keeps its CR and only the LF becomes "<br/>"; the space rules match
                // ToHTML, but no paragraph tags are added.
                string text = System.Text.RegularExpressions.Regex.Replace(Text, "\n", "<br/>");
                text = System.Text.RegularExpressions.Regex.Replace(text, "\t", "&nbsp; &nbsp; ");
                return System.Text.RegularExpressions.Regex.Replace(text, "  ", "&nbsp; ");
            }
        }
        #region "去所有HTML标签"
        public string ToText(string HTML)
        {
            string StrContent = HTML;
            // The script, style, select and link patterns remove each element with all its
            // content, so link text is lost too; (\w|\W)*? matches any character including line
            // breaks and stops at the first closing tag.
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, @"(?m)<script[^>]*>(\w|\W)*?</script[^>]*>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, @"(?m)<style[^>]*>(\w|\W)*?</style[^>]*>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, @"(?m)<select[^>]*>(\w|\W)*?</select[^>]*>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, @"(?m)<a[^>]*>(\w|\W)*?</a[^>]*>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            // Removes the remaining tags and &nbsp; entities while keeping the text inside them.
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, "(<[^>]+?>)|&nbsp;", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            // Removes all whitespace, not just extra spaces, so words run together. Example:
            // "<p>Hi <a href=x>link</a> there</p>" gives "Hithere".
            StrContent = System.Text.RegularExpressions.Regex.Replace(StrContent, @"(\s)+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            return StrContent;
        }
        #endregion

    }
}
