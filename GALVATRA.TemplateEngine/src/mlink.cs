/*
 * Carries two string values, forumsave and forumsearch, to page templates as plain get/set
 * properties. Both stay null until a caller sets them.
 */
namespace GALVATRA.TemplateEngine
{
    public   class mlink
    {
        private string _forumsave;
        private string _forumsearch;

        public string forumsave {
            get { return _forumsave; }
            set { _forumsave = value; }
        }


        public string forumsearch {
            get { return _forumsearch; }
            set { _forumsearch = value; }
        }
    }
}
