/*
 * Declares the sort orders an article pager can be asked for.
 */
using System.Web;
using GALVATRA.Web;

namespace GALVATRA.TemplateEngine
{
    /// <summary>
    /// 获得文章分页所需的Order
    /// </summary>
    public enum get_ArticlePagerOrder
    {
        /// <summary>
        /// Members take values 0 to 4 in this order, so reordering renumbers them.
        /// </summary>
        pidasc,
        piddesc,
        clickdesc,
        clickasc,
        DateTimeDesc,
    }
}
