/*
 * Maps one row of the advert table. It holds pid and atid references, lng, a title, an image path
 * and link, adtype, a click count, an istime flag with start and end times, and when the row was
 * added. Setters report each change through OnPropertyValueChange before storing it. The overrides
 * give the base Entity the table name, the adid key, and matching column and value arrays.
 * SetValues copies each non-null column from a row reader. No code here checks the display period
 * or counts clicks; the fields only hold what is read or assigned.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
    [Serializable]
    public class advert : Entity
    {
        /// <summary>
        /// 广告表
        /// </summary>
        public class _
        {
            public _() { }
            public static AllField All = new AllField<advert>();
            public static Field adid = new Field<advert>("adid");
            public static Field pid = new Field<advert>("pid");
            /// <summary>
            /// atid has the same column name as advert_type's key. The two are linked only by
            /// matching values, because nothing here loads the advert_type row.
            /// </summary>
            public static Field atid = new Field<advert>("atid");
            public static Field lng = new Field<advert>("lng");
            public static Field title = new Field<advert>("title");
            public static Field filename = new Field<advert>("filename");
            public static Field url = new Field<advert>("url");
            public static Field adtype = new Field<advert>("adtype");
            /// <summary>
            /// click is an int? and starts as null. Code that increments it has to handle null,
            /// because in C# null + 1 stays null: a new advert whose click is never set would still
            /// be null after click = click + 1.
            /// </summary>
            public static Field click = new Field<advert>("click");
            /// <summary>
            /// istime, starttime and endtime are separate columns. No code here keeps endtime after
            /// starttime or clears the times when istime changes.
            /// </summary>
            public static Field istime = new Field<advert>("istime");
            public static Field starttime = new Field<advert>("starttime");
            public static Field endtime = new Field<advert>("endtime");
            public static Field addtime = new Field<advert>("addtime");
            public static Field isclass = new Field<advert>("isclass");
        }

        #region Private Variables
        /// <summary>
        /// _adid starts at 0 and the other fields start as null until a row or a setter fills them.
        /// </summary>
        protected int _adid;
        protected int? _pid;
        protected int? _atid;
        protected string _lng;
        protected string _title;
        protected string _filename;
        protected string _url;
        protected int? _adtype;
        protected int? _click;
        protected int? _istime;
        protected DateTime? _starttime;
        protected DateTime? _endtime;
        protected DateTime? _addtime;
        protected int? _isclass;
        #endregion

        #region Public Properties
        /// <summary>
        ///  ID  
        /// </summary>
        public int adid
        {
            get { return _adid; }
            // The change is reported while _adid still holds the old value, so the notification
            // gets both old and new.
            set { OnPropertyValueChange(_.adid, _adid, value); _adid = value; }
        }
        /// <summary>
        ///  栏目(0不限)  
        /// </summary>
        public int? pid
        {
            // pid is nullable, so a null pid and a pid of 0 are different values to this class and
            // to the change notification.
            get { return _pid; }
            set { OnPropertyValueChange(_.pid, _pid, value); _pid = value; }
        }
        /// <summary>
        ///  类型ID  
        /// </summary>
        public int? atid
        {
            get { return _atid; }
            set { OnPropertyValueChange(_.atid, _atid, value); _atid = value; }
        }
        /// <summary>
        ///  语言  
        /// </summary>
        public string lng
        {
            get { return _lng; }
            set { OnPropertyValueChange(_.lng, _lng, value); _lng = value; }
        }
        /// <summary>
        ///  标题  
        /// </summary>
        public string title
        {
            get { return _title; }
            set { OnPropertyValueChange(_.title, _title, value); _title = value; }
        }
        /// <summary>
        ///  显示图片路径  
        /// </summary>
        public string filename
        {
            get { return _filename; }
            set { OnPropertyValueChange(_.filename, _filename, value); _filename = value; }
        }
        /// <summary>
        ///  url  
        /// </summary>
        public string url
        {
            get { return _url; }
            set { OnPropertyValueChange(_.url, _url, value); _url = value; }
        }
        /// <summary>
        ///  类型  
        /// </summary>
        public int? adtype
        {
            get { return _adtype; }
            set { OnPropertyValueChange(_.adtype, _adtype, value); _adtype = value; }
        }
        /// <summary>
        ///  点击量  
        /// </summary>
        public int? click
        {
            get { return _click; }
            set { OnPropertyValueChange(_.click, _click, value); _click = value; }
        }
        /// <summary>
        ///  无限期 设置广告是否在某个时间内显示  
        /// </summary>
        public int? istime
        {
            get { return _istime; }
            set { OnPropertyValueChange(_.istime, _istime, value); _istime = value; }
        }
        /// <summary>
        ///  显示开始  
        /// </summary>
        public DateTime? starttime
        {
            get { return _starttime; }
            set { OnPropertyValueChange(_.starttime, _starttime, value); _starttime = value; }
        }
        /// <summary>
        ///  显示结束  
        /// </summary>
        public DateTime? endtime
        {
            get { return _endtime; }
            set { OnPropertyValueChange(_.endtime, _endtime, value); _endtime = value; }
        }
        /// <summary>
        ///  添加时间  
        /// </summary>
        public DateTime? addtime
        {
            get { return _addtime; }
            set { OnPropertyValueChange(_.addtime, _addtime, value); _addtime = value; }
        }
        /// <summary>
        ///  标志  
        /// </summary>
        public int? isclass
        {
            get { return _isclass; }
            set { OnPropertyValueChange(_.isclass, _isclass, value); _isclass = value; }
        }
        #endregion
        protected override Table GetTable()
        {
            // The table name for this type; it must match the database table.
            return new Table<advert>("advert");
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns true only for the same instance. Another advert with the same adid compares
        /// unequal, and null or an unrelated type returns false first.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!typeof(advert).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;

            return false;
        }

        /// <summary>
        /// adid is both the identity field and the only primary-key field.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.adid;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.adid };
        }

        protected override Field[] GetFields()
        {
            // The position of each column is fixed here. adid is at 0, click at 8 and isclass at
            // 13, and GetValues lists its fields at the same positions.
            return new Field[] { _.adid, _.pid, _.atid, _.lng, _.title, _.filename, _.url, _.adtype, _.click, _.istime, _.starttime, _.endtime, _.addtime, _.isclass };
        }

        protected override object[] GetValues()
        {
            // Boxed in GetFields order. Nullable fields without a value go in as null.
            return new object[] { _adid, _pid, _atid, _lng, _title, _filename, _url, _adtype, _click, _istime, _starttime, _endtime, _addtime, _isclass };
        }

        protected override void SetValues(IRowReader reader)
        {
            // A column is read only when the row value is non-null, so a null starttime or endtime
            // leaves the field as it was instead of resetting it.
            if (!reader.IsDBNull(_.adid)) _adid = reader.GetInt32(_.adid);
            if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
            if (!reader.IsDBNull(_.atid)) _atid = reader.GetInt32(_.atid);
            if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
            if (!reader.IsDBNull(_.title)) _title = reader.GetString(_.title);
            if (!reader.IsDBNull(_.filename)) _filename = reader.GetString(_.filename);
            if (!reader.IsDBNull(_.url)) _url = reader.GetString(_.url);
            if (!reader.IsDBNull(_.adtype)) _adtype = reader.GetInt32(_.adtype);
            if (!reader.IsDBNull(_.click)) _click = reader.GetInt32(_.click);
            if (!reader.IsDBNull(_.istime)) _istime = reader.GetInt32(_.istime);
            // The three time columns are read with GetDateTime; the others use GetInt32 or
            // GetString to match their field types.
            if (!reader.IsDBNull(_.starttime)) _starttime = reader.GetDateTime(_.starttime);
            if (!reader.IsDBNull(_.endtime)) _endtime = reader.GetDateTime(_.endtime);
            if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
            if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
        }
    }
}
