/*
 * Holds one record of list and category settings for page templates as plain get/set properties
 * with no checks or logic of their own. Ids and the is* flags are ints and the rest are strings.
 * Nothing is computed from another field, so every value is exactly what a caller last set.
 */
namespace GALVATRA.TemplateEngine
{
    public   class m_typelist
    {
        /// <summary>
        /// Integer backing fields start at 0 and string fields at null until a caller assigns them,
        /// so a template reading an unset record sees 0 or null rather than an error.
        /// </summary>
        private int _tid;
        private int _pid;
        private int _mid;
        private int _topid;
        private int _upid;
        private int _exmid;
        private int _linkid;
        private int _gotoid;
        /// <summary>
        /// lng is a free-form string; no format or allowed set of values is enforced here.
        /// </summary>
        private string _lng;
        private string _typename;
        private string _othertypename;
        private string _content;
        private string _keywords;
        private string _description;
        private string _typepic;
        private string _dirname;
        private string _purview;
        /// <summary>
        /// The is* and iswap values are stored as int, not bool, so any integer is kept as given
        /// and no value is rejected.
        /// </summary>
        private int _ismenu;
        private int _isaccessory;
        private int _isclass;
        private int _ispart;
        private int _styleid;
        private int _pageclass;
        /// <summary>
        /// The template and naming-style fields hold names as strings only; nothing here checks
        /// that a named template or style exists.
        /// </summary>
        private string _indextemplates;
        private string _template;
        private string _readtemplate;
        private string _filenamestyle;
        private string _readnamestyle;
        /// <summary>
        /// typeurl, dirpath and url are independent values: setting one never changes the others.
        /// </summary>
        private string _typeurl;
        private string _dirpath;
        private int _iswap;
        private string _url;

        /// <summary>
        /// Every property is a direct pass-through to its backing field, so reads and writes have
        /// no side effects and accept any value, including null strings and negative numbers.
        /// </summary>
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        public int pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public int mid
        {
            get { return _mid; }
            set { _mid = value; }
        }

        public int topid
        {
            get { return _topid; }
            set { _topid = value; }
        }

        public int upid
        {
            get { return _upid; }
            set { _upid = value; }
        }

        public int exmid
        {
            get { return _exmid; }
            set { _exmid = value; }
        }

        public int linkid
        {
            get { return _linkid; }
            set { _linkid = value; }
        }

        public int gotoid
        {
            get { return _gotoid; }
            set { _gotoid = value; }
        }

        public string lng
        {
            get { return _lng; }
            set { _lng = value; }
        }

        public string typename
        {
            get { return _typename; }
            set { _typename = value; }
        }

        public string othertypename
        {
            get { return _othertypename; }
            set { _othertypename = value; }
        }

        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string typepic
        {
            get { return _typepic; }
            set { _typepic = value; }
        }

        public string dirname
        {
            get { return _dirname; }
            set { _dirname = value; }
        }

        public string purview
        {
            get { return _purview; }
            set { _purview = value; }
        }

        public int ismenu
        {
            get { return _ismenu; }
            set { _ismenu = value; }
        }

        public int isaccessory
        {
            get { return _isaccessory; }
            set { _isaccessory = value; }
        }

        public int isclass
        {
            get { return _isclass; }
            set { _isclass = value; }
        }

        public int ispart
        {
            get { return _ispart; }
            set { _ispart = value; }
        }

        public int styleid
        {
            get { return _styleid; }
            set { _styleid = value; }
        }

        public int pageclass
        {
            get { return _pageclass; }
            set { _pageclass = value; }
        }

        public string indextemplates
        {
            get { return _indextemplates; }
            set { _indextemplates = value; }
        }

        public string template
        {
            get { return _template; }
            set { _template = value; }
        }

        public string readtemplate
        {
            get { return _readtemplate; }
            set { _readtemplate = value; }
        }

        public string filenamestyle
        {
            get { return _filenamestyle; }
            set { _filenamestyle = value; }
        }

        public string readnamestyle
        {
            get { return _readnamestyle; }
            set { _readnamestyle = value; }
        }

        public string typeurl
        {
            get { return _typeurl; }
            set { _typeurl = value; }
        }

        public string dirpath
        {
            get { return _dirpath; }
            set { _dirpath = value; }
        }

        public int iswap
        {
            get { return _iswap; }
            set { _iswap = value; }
        }

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
