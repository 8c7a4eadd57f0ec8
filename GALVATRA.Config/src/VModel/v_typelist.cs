/*
 * One row of the category tree as GALVATRATypeList.GetList (GALVATRA.Web) and typelistBIZ.GetList
 * (GALVATRA.BLL) flatten it for navigation and drop-down lists: level holds the drawn tree prefix, glink the link.
 */
namespace GALVATRA.VModel
{
    public class v_typelist
    {
        public int tid { get; set; }
        public int pid { get; set; }
        public int mid { get; set; }
        public int styleid { get; set; }
        public int topid { get; set; }
        public string typename { get; set; }
        public string dirpath { get; set; }
        public string level { get; set; }
        public string glink { get; set; }
        public string stylename { get; set; }
        public string lng { get; set; }
    }
}
