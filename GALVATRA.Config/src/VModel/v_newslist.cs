/*
 * One article of the WAP news list that Common/WapNews.aspx returns as JSON.
 */
namespace GALVATRA.VModel
{
    public class v_newslist
    {
        public string link { get; set; }
        public string datetime { get; set; }
        public string name { get; set; }
    }
}
