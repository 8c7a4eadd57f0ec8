namespace GALVATRA.Model
{
    using System;
    using System.Runtime.InteropServices;
    using MySoft.Data;

    [Serializable]
    public class document : Entity
    {
        protected DateTime? _addtime;
        protected int? _aid;
        protected string _author;
        protected double? _bprice;
        protected int? _click;
        protected string _color;
        protected string _description;
        protected int _did;
        protected string _extid;
        protected string _filename;
        protected int? _filepage;
        protected string _filepath;
        protected int? _fgid;
        protected int? _isbase;
        protected int? _isclass;
        protected int? _ishtml;
        protected int? _islink;
        protected int? _ismess;
        protected int? _isorder;
        protected int? _istemplates;
        protected string _keywords;
        protected int? _ktid;
        protected string _lng;
        protected string _link;
        protected string _linkdid;
        protected string _longtitle;
        protected int? _mid;
        protected double? _oprice;
        protected int? _pid;
        protected string _pic;
        protected string _purview;
        protected string _recommend;
        protected int? _sid;
        protected string _source;
        protected string _summary;
        protected string _tags;
        protected string _template;
        protected int? _tid;
        protected string _title;
        protected string _tsn;
        protected DateTime? _uptime;

        protected override Field[] GetFields()
        {
            return new Field[] { 
                _.did, _.lng, _.pid, _.mid, _.aid, _.tid, _.extid, _.sid, _.fgid, _.linkdid, _.isclass, _.islink, _.ishtml, _.ismess, _.isorder, _.ktid, 
                _.purview, _.istemplates, _.isbase, _.recommend, _.tsn, _.title, _.longtitle, _.color, _.author, _.source, _.pic, _.tags, 
                _.keywords, _.description, _.summary, _.link, _.oprice, _.bprice, _.click, _.addtime, _.uptime, _.template, _.filename, _.filepath, 
                _.filepage
             };
        }

        protected override Field GetIdentityField()
        {
            return _.did;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.did };
        }

        protected override Table GetTable()
        {
            return new Table<document>("document");
        }

        protected override object[] GetValues()
        {
            return new object[] { 
                this._did, this._lng, this._pid, this._mid, this._aid, this._tid, this._extid, this._sid, this._fgid, this._linkdid, this._isclass, this._islink, this._ishtml, this._ismess, this._isorder, this._ktid, 
                this._purview, this._istemplates, this._isbase, this._recommend, this._tsn, this._title, this._longtitle, this._color, this._author, this._source, this._pic, this._tags, this._keywords, this._description, 
                this._summary, this._link, this._oprice, this._bprice, this._click, this._addtime, this._uptime, this._template, this._filename, this._filepath, this._filepage
             };
        }

        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.did))
            {
                this._did = reader.GetInt32(_.did);
            }
            if (!reader.IsDBNull(_.lng))
            {
                this._lng = reader.GetString(_.lng);
            }
            if (!reader.IsDBNull(_.pid))
            {
                this._pid = new int?(reader.GetInt32(_.pid));
            }
            if (!reader.IsDBNull(_.mid))
            {
                this._mid = new int?(reader.GetInt32(_.mid));
            }
            if (!reader.IsDBNull(_.aid))
            {
                this._aid = new int?(reader.GetInt32(_.aid));
            }
            if (!reader.IsDBNull(_.tid))
            {
                this._tid = new int?(reader.GetInt32(_.tid));
            }
            if (!reader.IsDBNull(_.extid))
            {
                this._extid = reader.GetString(_.extid);
            }
            if (!reader.IsDBNull(_.sid))
            {
                this._sid = new int?(reader.GetInt32(_.sid));
            }
            if (!reader.IsDBNull(_.fgid))
            {
                this._fgid = new int?(reader.GetInt32(_.fgid));
            }
            if (!reader.IsDBNull(_.linkdid))
            {
                this._linkdid = reader.GetString(_.linkdid);
            }
            if (!reader.IsDBNull(_.isclass))
            {
                this._isclass = new int?(reader.GetInt32(_.isclass));
            }
            if (!reader.IsDBNull(_.islink))
            {
                this._islink = new int?(reader.GetInt32(_.islink));
            }
            if (!reader.IsDBNull(_.ishtml))
            {
                this._ishtml = new int?(reader.GetInt32(_.ishtml));
            }
            if (!reader.IsDBNull(_.ismess))
            {
                this._ismess = new int?(reader.GetInt32(_.ismess));
            }
            if (!reader.IsDBNull(_.isorder))
            {
                this._isorder = new int?(reader.GetInt32(_.isorder));
            }
            if (!reader.IsDBNull(_.ktid))
            {
                this._ktid = new int?(reader.GetInt32(_.ktid));
            }
            if (!reader.IsDBNull(_.purview))
            {
                this._purview = reader.GetString(_.purview);
            }
            if (!reader.IsDBNull(_.istemplates))
            {
                this._istemplates = new int?(reader.GetInt32(_.istemplates));
            }
            if (!reader.IsDBNull(_.isbase))
            {
                this._isbase = new int?(reader.GetInt32(_.isbase));
            }
            if (!reader.IsDBNull(_.recommend))
            {
                this._recommend = reader.GetString(_.recommend);
            }
            if (!reader.IsDBNull(_.tsn))
            {
                this._tsn = reader.GetString(_.tsn);
            }
            if (!reader.IsDBNull(_.title))
            {
                this._title = reader.GetString(_.title);
            }
            if (!reader.IsDBNull(_.longtitle))
            {
                this._longtitle = reader.GetString(_.longtitle);
            }
            if (!reader.IsDBNull(_.color))
            {
                this._color = reader.GetString(_.color);
            }
            if (!reader.IsDBNull(_.author))
            {
                this._author = reader.GetString(_.author);
            }
            if (!reader.IsDBNull(_.source))
            {
                this._source = reader.GetString(_.source);
            }
            if (!reader.IsDBNull(_.pic))
            {
                this._pic = reader.GetString(_.pic);
            }
            if (!reader.IsDBNull(_.tags))
            {
                this._tags = reader.GetString(_.tags);
            }
            if (!reader.IsDBNull(_.keywords))
            {
                this._keywords = reader.GetString(_.keywords);
            }
            if (!reader.IsDBNull(_.description))
            {
                this._description = reader.GetString(_.description);
            }
            if (!reader.IsDBNull(_.summary))
            {
                this._summary = reader.GetString(_.summary);
            }
            if (!reader.IsDBNull(_.link))
            {
                this._link = reader.GetString(_.link);
            }
            if (!reader.IsDBNull(_.oprice))
            {
                this._oprice = new double?(reader.GetDouble(_.oprice));
            }
            if (!reader.IsDBNull(_.bprice))
            {
                this._bprice = new double?(reader.GetDouble(_.bprice));
            }
            if (!reader.IsDBNull(_.click))
            {
                this._click = new int?(reader.GetInt32(_.click));
            }
            if (!reader.IsDBNull(_.addtime))
            {
                this._addtime = new DateTime?(reader.GetDateTime(_.addtime));
            }
            if (!reader.IsDBNull(_.uptime))
            {
                this._uptime = new DateTime?(reader.GetDateTime(_.uptime));
            }
            if (!reader.IsDBNull(_.template))
            {
                this._template = reader.GetString(_.template);
            }
            if (!reader.IsDBNull(_.filename))
            {
                this._filename = reader.GetString(_.filename);
            }
            if (!reader.IsDBNull(_.filepath))
            {
                this._filepath = reader.GetString(_.filepath);
            }
            if (!reader.IsDBNull(_.filepage))
            {
                this._filepage = new int?(reader.GetInt32(_.filepage));
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!typeof(document).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }
            return (this == obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public DateTime? addtime
        {
            get
            {
                return this._addtime;
            }
            set
            {
                base.OnPropertyValueChange(_.addtime, this._addtime, value);
                this._addtime = value;
            }
        }

        public int? aid
        {
            get
            {
                return this._aid;
            }
            set
            {
                base.OnPropertyValueChange(_.aid, this._aid, value);
                this._aid = value;
            }
        }

        public string author
        {
            get
            {
                return this._author;
            }
            set
            {
                base.OnPropertyValueChange(_.author, this._author, value);
                this._author = value;
            }
        }

        public double? bprice
        {
            get
            {
                return this._bprice;
            }
            set
            {
                base.OnPropertyValueChange(_.bprice, this._bprice, value);
                this._bprice = value;
            }
        }

        public int? click
        {
            get
            {
                return this._click;
            }
            set
            {
                base.OnPropertyValueChange(_.click, this._click, value);
                this._click = value;
            }
        }

        public string color
        {
            get
            {
                return this._color;
            }
            set
            {
                base.OnPropertyValueChange(_.color, this._color, value);
                this._color = value;
            }
        }

        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                base.OnPropertyValueChange(_.description, this._description, value);
                this._description = value;
            }
        }

        public int did
        {
            get
            {
                return this._did;
            }
            set
            {
                base.OnPropertyValueChange(_.did, this._did, value);
                this._did = value;
            }
        }

        public string extid
        {
            get
            {
                return this._extid;
            }
            set
            {
                base.OnPropertyValueChange(_.extid, this._extid, value);
                this._extid = value;
            }
        }

        public int? fgid
        {
            get
            {
                return this._fgid;
            }
            set
            {
                base.OnPropertyValueChange(_.fgid, this._fgid, value);
                this._fgid = value;
            }
        }

        public string filename
        {
            get
            {
                return this._filename;
            }
            set
            {
                base.OnPropertyValueChange(_.filename, this._filename, value);
                this._filename = value;
            }
        }

        public int? filepage
        {
            get
            {
                return this._filepage;
            }
            set
            {
                base.OnPropertyValueChange(_.filepage, this._filepage, value);
                this._filepage = value;
            }
        }

        public string filepath
        {
            get
            {
                return this._filepath;
            }
            set
            {
                base.OnPropertyValueChange(_.filepath, this._filepath, value);
                this._filepath = value;
            }
        }

        public int? isbase
        {
            get
            {
                return this._isbase;
            }
            set
            {
                base.OnPropertyValueChange(_.isbase, this._isbase, value);
                this._isbase = value;
            }
        }

        public int? isclass
        {
            get
            {
                return this._isclass;
            }
            set
            {
                base.OnPropertyValueChange(_.isclass, this._isclass, value);
                this._isclass = value;
            }
        }

        public int? ishtml
        {
            get
            {
                return this._ishtml;
            }
            set
            {
                base.OnPropertyValueChange(_.ishtml, this._ishtml, value);
                this._ishtml = value;
            }
        }

        public int? islink
        {
            get
            {
                return this._islink;
            }
            set
            {
                base.OnPropertyValueChange(_.islink, this._islink, value);
                this._islink = value;
            }
        }

        public int? ismess
        {
            get
            {
                return this._ismess;
            }
            set
            {
                base.OnPropertyValueChange(_.ismess, this._ismess, value);
                this._ismess = value;
            }
        }

        public int? isorder
        {
            get
            {
                return this._isorder;
            }
            set
            {
                base.OnPropertyValueChange(_.isorder, this._isorder, value);
                this._isorder = value;
            }
        }

        public int? istemplates
        {
            get
            {
                return this._istemplates;
            }
            set
            {
                base.OnPropertyValueChange(_.istemplates, this._istemplates, value);
                this._istemplates = value;
            }
        }

        public string keywords
        {
            get
            {
                return this._keywords;
            }
            set
            {
                base.OnPropertyValueChange(_.keywords, this._keywords, value);
                this._keywords = value;
            }
        }

        public int? ktid
        {
            get
            {
                return this._ktid;
            }
            set
            {
                base.OnPropertyValueChange(_.ktid, this._ktid, value);
                this._ktid = value;
            }
        }

        public string lng
        {
            get
            {
                return this._lng;
            }
            set
            {
                base.OnPropertyValueChange(_.lng, this._lng, value);
                this._lng = value;
            }
        }

        public string link
        {
            get
            {
                return this._link;
            }
            set
            {
                base.OnPropertyValueChange(_.link, this._link, value);
                this._link = value;
            }
        }

        public string linkdid
        {
            get
            {
                return this._linkdid;
            }
            set
            {
                base.OnPropertyValueChange(_.linkdid, this._linkdid, value);
                this._linkdid = value;
            }
        }

        public string longtitle
        {
            get
            {
                return this._longtitle;
            }
            set
            {
                base.OnPropertyValueChange(_.longtitle, this._longtitle, value);
                this._longtitle = value;
            }
        }

        public int? mid
        {
            get
            {
                return this._mid;
            }
            set
            {
                base.OnPropertyValueChange(_.mid, this._mid, value);
                this._mid = value;
            }
        }

        public double? oprice
        {
            get
            {
                return this._oprice;
            }
            set
            {
                base.OnPropertyValueChange(_.oprice, this._oprice, value);
                this._oprice = value;
            }
        }

        public string pic
        {
            get
            {
                return this._pic;
            }
            set
            {
                base.OnPropertyValueChange(_.pic, this._pic, value);
                this._pic = value;
            }
        }

        public int? pid
        {
            get
            {
                return this._pid;
            }
            set
            {
                base.OnPropertyValueChange(_.pid, this._pid, value);
                this._pid = value;
            }
        }

        public string purview
        {
            get
            {
                return this._purview;
            }
            set
            {
                base.OnPropertyValueChange(_.purview, this._purview, value);
                this._purview = value;
            }
        }

        public string recommend
        {
            get
            {
                return this._recommend;
            }
            set
            {
                base.OnPropertyValueChange(_.recommend, this._recommend, value);
                this._recommend = value;
            }
        }

        public int? sid
        {
            get
            {
                return this._sid;
            }
            set
            {
                base.OnPropertyValueChange(_.sid, this._sid, value);
                this._sid = value;
            }
        }

        public string source
        {
            get
            {
                return this._source;
            }
            set
            {
                base.OnPropertyValueChange(_.source, this._source, value);
                this._source = value;
            }
        }

        public string summary
        {
            get
            {
                return this._summary;
            }
            set
            {
                base.OnPropertyValueChange(_.summary, this._summary, value);
                this._summary = value;
            }
        }

        public string tags
        {
            get
            {
                return this._tags;
            }
            set
            {
                base.OnPropertyValueChange(_.tags, this._tags, value);
                this._tags = value;
            }
        }

        public string template
        {
            get
            {
                return this._template;
            }
            set
            {
                base.OnPropertyValueChange(_.template, this._template, value);
                this._template = value;
            }
        }

        public int? tid
        {
            get
            {
                return this._tid;
            }
            set
            {
                base.OnPropertyValueChange(_.tid, this._tid, value);
                this._tid = value;
            }
        }

        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                base.OnPropertyValueChange(_.title, this._title, value);
                this._title = value;
            }
        }

        public string tsn
        {
            get
            {
                return this._tsn;
            }
            set
            {
                base.OnPropertyValueChange(_.tsn, this._tsn, value);
                this._tsn = value;
            }
        }

        public DateTime? uptime
        {
            get
            {
                return this._uptime;
            }
            set
            {
                base.OnPropertyValueChange(_.uptime, this._uptime, value);
                this._uptime = value;
            }
        }

        public class _
        {
            public static AllField All = new AllField<document>();
            public static Field addtime = new Field<document>("addtime");
            public static Field aid = new Field<document>("aid");
            public static Field author = new Field<document>("author");
            public static Field bprice = new Field<document>("bprice");
            public static Field click = new Field<document>("click");
            public static Field color = new Field<document>("color");
            public static Field description = new Field<document>("description");
            public static Field did = new Field<document>("did");
            public static Field extid = new Field<document>("extid");
            public static Field filename = new Field<document>("filename");
            public static Field filepage = new Field<document>("filepage");
            public static Field filepath = new Field<document>("filepath");
            public static Field fgid = new Field<document>("fgid");
            public static Field isbase = new Field<document>("isbase");
            public static Field isclass = new Field<document>("isclass");
            public static Field ishtml = new Field<document>("ishtml");
            public static Field islink = new Field<document>("islink");
            public static Field ismess = new Field<document>("ismess");
            public static Field isorder = new Field<document>("isorder");
            public static Field istemplates = new Field<document>("istemplates");
            public static Field keywords = new Field<document>("keywords");
            public static Field ktid = new Field<document>("ktid");
            public static Field lng = new Field<document>("lng");
            public static Field link = new Field<document>("link");
            public static Field linkdid = new Field<document>("linkdid");
            public static Field longtitle = new Field<document>("longtitle");
            public static Field mid = new Field<document>("mid");
            public static Field oprice = new Field<document>("oprice");
            public static Field pic = new Field<document>("pic");
            public static Field pid = new Field<document>("pid");
            public static Field purview = new Field<document>("purview");
            public static Field recommend = new Field<document>("recommend");
            public static Field sid = new Field<document>("sid");
            public static Field source = new Field<document>("source");
            public static Field summary = new Field<document>("summary");
            public static Field tags = new Field<document>("tags");
            public static Field template = new Field<document>("template");
            public static Field tid = new Field<document>("tid");
            public static Field title = new Field<document>("title");
            public static Field tsn = new Field<document>("tsn");
            public static Field uptime = new Field<document>("uptime");
        }
    }
}
