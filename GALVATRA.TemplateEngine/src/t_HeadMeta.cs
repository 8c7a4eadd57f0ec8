/*
 * Models the metadata of a page head. Description and keywords are stored as given, while title is
 * rebuilt on every read from the parts held in a TtitleEntity. The non-empty parts are joined in a
 * fixed order: content, then item name, then site name, with tsp placed only between parts that
 * are present.
 */
using System.Text;

namespace GALVATRA.TemplateEngine
{
    public class t_HeadMeta
    {
        public string description { get; set; }

        public string keywords { get; set; }

        public string title
        {
            get
            {
                return Ttitleentity.ToString();
            }
        }

        /// <summary>
        /// A public field that is created with the holder, so callers set the title parts on it
        /// directly and title is never null.
        /// </summary>
        public TtitleEntity Ttitleentity = new TtitleEntity();
    }

    public class TtitleEntity
    {
        /// <summary>
        /// The separator, placed only before the second and third parts; if it is null, string
        /// concatenation treats it as empty and the parts run together.
        /// </summary>
        public string tsp { get; set; }

        public string content { get; set; }

        public string itemname { get; set; }

        public string sitename { get; set; }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            if (!string.IsNullOrEmpty(content))
            {
                stb.Append(content);
            }

            if (!string.IsNullOrEmpty(itemname))
            {
                if (stb.Length > 0)
                {
                    // Example: with content "News", an empty itemname, sitename "Site" and tsp " -
                    // ", the result is "News - Site"; with only sitename set, it is just "Site".
                    stb.Append(tsp + itemname);
                }
                else
                {
                    stb.Append(itemname);
                }
            }

            if (!string.IsNullOrEmpty(sitename))
            {
                if (stb.Length > 0)
                {
                    stb.Append(tsp + sitename);
                }
                else
                {
                    stb.Append(sitename);
                }
            }
            return stb.ToString();
        }
    }
}
