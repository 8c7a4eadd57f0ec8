/*
 * Maps one row of the model table to an object, with one typed property per column, through the
 * MySoft.Data Entity base class. The nested _ class holds a static Field descriptor for each
 * column, and every other member refers to columns only through those descriptors. Property
 * setters report each change to the base class before storing it. GetTable, GetFields and
 * GetValues describe the table and the current row to the base, and SetValues fills the fields
 * from a row reader. GetFields and GetValues must stay aligned by position, and mid is both the
 * identity field and the only primary key.
 */
using System;
using System.Data;
using MySoft.Data;
using MySoft.Data.SqlClient;
namespace GALVATRA.Model
{
    /// <summary>
    /// Table: model
    /// Primary Key: mid
    /// </summary>
    [Serializable]
    public class model: Entity
    {
        #region 字段名
        /// <summary>
        /// Static column descriptors, created once for the type and shared by every instance. The
        /// string passed to each Field must match the column name in the table exactly, because
        /// setters, GetFields and SetValues all address columns through these objects and never
        /// through literals.
        /// </summary>
        public class _
        {
            /// <summary>
            /// Descriptor for the whole column set of the type rather than for a single column.
            /// </summary>
            public static AllField All = new AllField<model>();
            public static Field mid = new Field<model>("mid");
            public static Field lng = new Field<model>("lng");
            public static Field modelname = new Field<model>("modelname");
            public static Field pagemax = new Field<model>("pagemax");
            public static Field pagesylte = new Field<model>("pagesylte");
            public static Field isclass = new Field<model>("isclass");
            public static Field lockin = new Field<model>("lockin");
            public static Field isbase = new Field<model>("isbase");
            public static Field istsn = new Field<model>("istsn");
            public static Field isalbum = new Field<model>("isalbum");
            public static Field isextid = new Field<model>("isextid");
            public static Field issid = new Field<model>("issid");
            public static Field isfgid = new Field<model>("isfgid");
            public static Field islinkdid = new Field<model>("islinkdid");
            public static Field isorder = new Field<model>("isorder");
            public static Field ismessage = new Field<model>("ismessage");
            public static Field ispurview = new Field<model>("ispurview");
            public static Field addtime = new Field<model>("addtime");
        }
        #endregion

        #region 变量
        /// <summary>
        /// Backing fields are protected and written directly by SetValues, so loading a row does
        /// not pass through the setters or OnPropertyValueChange. _mid is a plain int and stays 0
        /// until a row is read or the property is set.
        /// </summary>
        protected int _mid;
        protected string _lng;
        protected string _modelname;
        /// <summary>
        /// Nullable because the column allows NULL, which keeps a stored NULL apart from a stored
        /// 0. For example, pagemax null means no value was read or set, while 0 is a real value.
        /// The same holds for every int? flag below.
        /// </summary>
        protected int? _pagemax;
        protected int? _pagesylte;
        protected int? _isclass;
        protected int? _lockin;
        protected int? _isbase;
        protected int? _istsn;
        protected int? _isalbum;
        protected int? _isextid;
        protected int? _issid;
        protected int? _isfgid;
        protected int? _islinkdid;
        protected int? _isorder;
        protected int? _ismessage;
        protected int? _ispurview;
        /// <summary>
        /// Nothing in this class fills addtime automatically; it holds only what the caller sets or
        /// what a row supplies.
        /// </summary>
        protected DateTime? _addtime;

        #endregion

        #region 属性
        /// <summary>
        /// Database column: [mid], Allow null: [False]
        /// </summary>		
        public int mid
        {
            get
            { return _mid; }
            set
            {
                // The base call comes before the assignment because it reads _mid for the old
                // value; assigning first would hand the new value in as both old and new. Every
                // setter in the class follows this order.
                base.OnPropertyValueChange(_.mid, _mid, value);
                _mid = value;
            }
        }
        /// <summary>
        /// Database column: [lng], Allow null: [False]
        /// </summary>		
        public string lng
        {
            get
            { return _lng; }
            set
            {
                base.OnPropertyValueChange(_.lng, _lng, value);
                _lng = value;
            }
        }
        /// <summary>
        /// Database column: [modelname], Allow null: [True]
        /// </summary>		
        public string modelname
        {
            get
            { return _modelname; }
            set
            {
                base.OnPropertyValueChange(_.modelname, _modelname, value);
                _modelname = value;
            }
        }
        /// <summary>
        /// Database column: [pagemax], Allow null: [True]
        /// </summary>		
        public int? pagemax
        {
            get
            { return _pagemax; }
            set
            {
                base.OnPropertyValueChange(_.pagemax, _pagemax, value);
                _pagemax = value;
            }
        }
        /// <summary>
        /// Database column: [pagesylte], Allow null: [True]
        /// </summary>		
        public int? pagesylte
        {
            get
            { return _pagesylte; }
            set
            {
                base.OnPropertyValueChange(_.pagesylte, _pagesylte, value);
                _pagesylte = value;
            }
        }
        /// <summary>
        /// Database column: [isclass], Allow null: [True]
        /// </summary>		
        public int? isclass
        {
            get
            { return _isclass; }
            set
            {
                base.OnPropertyValueChange(_.isclass, _isclass, value);
                _isclass = value;
            }
        }
        /// <summary>
        /// Database column: [lockin], Allow null: [True]
        /// </summary>		
        public int? lockin
        {
            get
            { return _lockin; }
            set
            {
                base.OnPropertyValueChange(_.lockin, _lockin, value);
                _lockin = value;
            }
        }
        /// <summary>
        /// Database column: [isbase], Allow null: [True]
        /// </summary>		
        public int? isbase
        {
            get
            { return _isbase; }
            set
            {
                base.OnPropertyValueChange(_.isbase, _isbase, value);
                _isbase = value;
            }
        }
        /// <summary>
        /// Database column: [istsn], Allow null: [True]
        /// </summary>		
        public int? istsn
        {
            get
            { return _istsn; }
            set
            {
                base.OnPropertyValueChange(_.istsn, _istsn, value);
                _istsn = value;
            }
        }
        /// <summary>
        /// Database column: [isalbum], Allow null: [True]
        /// </summary>		
        public int? isalbum
        {
            get
            { return _isalbum; }
            set
            {
                base.OnPropertyValueChange(_.isalbum, _isalbum, value);
                _isalbum = value;
            }
        }
        /// <summary>
        /// Database column: [isextid], Allow null: [True]
        /// </summary>		
        public int? isextid
        {
            get
            { return _isextid; }
            set
            {
                base.OnPropertyValueChange(_.isextid, _isextid, value);
                _isextid = value;
            }
        }
        /// <summary>
        /// Database column: [issid], Allow null: [True]
        /// </summary>		
        public int? issid
        {
            get
            { return _issid; }
            set
            {
                base.OnPropertyValueChange(_.issid, _issid, value);
                _issid = value;
            }
        }
        /// <summary>
        /// Database column: [isfgid], Allow null: [True]
        /// </summary>		
        public int? isfgid
        {
            get
            { return _isfgid; }
            set
            {
                base.OnPropertyValueChange(_.isfgid, _isfgid, value);
                _isfgid = value;
            }
        }
        /// <summary>
        /// Database column: [islinkdid], Allow null: [True]
        /// </summary>		
        public int? islinkdid
        {
            get
            { return _islinkdid; }
            set
            {
                base.OnPropertyValueChange(_.islinkdid, _islinkdid, value);
                _islinkdid = value;
            }
        }
        /// <summary>
        /// Database column: [isorder], Allow null: [True]
        /// </summary>		
        public int? isorder
        {
            get
            { return _isorder; }
            set
            {
                base.OnPropertyValueChange(_.isorder, _isorder, value);
                _isorder = value;
            }
        }
        /// <summary>
        /// Database column: [ismessage], Allow null: [True]
        /// </summary>		
        public int? ismessage
        {
            get
            { return _ismessage; }
            set
            {
                base.OnPropertyValueChange(_.ismessage, _ismessage, value);
                _ismessage = value;
            }
        }
        /// <summary>
        /// Database column: [ispurview], Allow null: [True]
        /// </summary>		
        public int? ispurview
        {
            get
            { return _ispurview; }
            set
            {
                base.OnPropertyValueChange(_.ispurview, _ispurview, value);
                _ispurview = value;
            }
        }
        /// <summary>
        /// Database column: [addtime], Allow null: [True]
        /// </summary>		
        public DateTime? addtime
        {
            get
            { return _addtime; }
            set
            {
                base.OnPropertyValueChange(_.addtime, _addtime, value);
                _addtime = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The string is the physical table name used for this entity and must match the database.
        /// </summary>
        protected override Table GetTable()
        {
            return new Table<model>("model");
        }

        /// <summary>
        /// mid is reported as the identity column, the same column that GetPrimaryKeyFields returns
        /// as the key.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.mid;
        }

        /// <summary>
        /// The key is a single column, so a row is located by mid alone.
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.mid };
        }

        /// <summary>
        /// The order here defines the column order the base class sees. It must list the same
        /// columns in the same order as GetValues, with 18 entries in each.
        /// </summary>
        protected override Field[] GetFields()
        {
            return new Field[] {
                _.mid, _.lng, _.modelname, _.pagemax, _.pagesylte, _.isclass,
                _.lockin, _.isbase, _.istsn, _.isalbum, _.isextid, _.issid,
                _.isfgid, _.islinkdid, _.isorder, _.ismessage, _.ispurview, _.addtime };
        }

        /// <summary>
        /// Values line up with GetFields index by index: index 0 is _mid for _.mid, index 17 is
        /// _addtime for _.addtime. A column added to one array must go at the same position in the
        /// other, or values would be written to the wrong columns.
        /// </summary>
        protected override object[] GetValues()
        {
            return new object[] {
                _mid, _lng, _modelname, _pagemax, _pagesylte, _isclass,
                _lockin, _isbase, _istsn, _isalbum, _isextid, _issid,
                _isfgid, _islinkdid, _isorder, _ismessage, _ispurview, _addtime };
        }

        /// <summary>
        /// Each column is read only when it is not DBNull. A NULL column therefore leaves its field
        /// at its previous value instead of clearing it. Loading into a fresh instance gives 0 for
        /// mid and null for the rest, but reusing an instance keeps old values where the row has
        /// NULL.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            // The typed getters must match the column types: GetInt32 for int columns, GetString
            // for text, GetDateTime for addtime. A mismatch would fail at read time.
            if (!reader.IsDBNull(_.mid))
                _mid = reader.GetInt32(_.mid);
            if (!reader.IsDBNull(_.lng))
                _lng = reader.GetString(_.lng);
            if (!reader.IsDBNull(_.modelname))
                _modelname = reader.GetString(_.modelname);
            if (!reader.IsDBNull(_.pagemax))
                _pagemax = reader.GetInt32(_.pagemax);
            if (!reader.IsDBNull(_.pagesylte))
                _pagesylte = reader.GetInt32(_.pagesylte);
            if (!reader.IsDBNull(_.isclass))
                _isclass = reader.GetInt32(_.isclass);
            if (!reader.IsDBNull(_.lockin))
                _lockin = reader.GetInt32(_.lockin);
            if (!reader.IsDBNull(_.isbase))
                _isbase = reader.GetInt32(_.isbase);
            if (!reader.IsDBNull(_.istsn))
                _istsn = reader.GetInt32(_.istsn);
            if (!reader.IsDBNull(_.isalbum))
                _isalbum = reader.GetInt32(_.isalbum);
            if (!reader.IsDBNull(_.isextid))
                _isextid = reader.GetInt32(_.isextid);
            if (!reader.IsDBNull(_.issid))
                _issid = reader.GetInt32(_.issid);
            if (!reader.IsDBNull(_.isfgid))
                _isfgid = reader.GetInt32(_.isfgid);
            if (!reader.IsDBNull(_.islinkdid))
                _islinkdid = reader.GetInt32(_.islinkdid);
            if (!reader.IsDBNull(_.isorder))
                _isorder = reader.GetInt32(_.isorder);
            if (!reader.IsDBNull(_.ismessage))
                _ismessage = reader.GetInt32(_.ismessage);
            if (!reader.IsDBNull(_.ispurview))
                _ispurview = reader.GetInt32(_.ispurview);
            // Only the addtime column is read as a date; every other non-string column here is
            // read as an int.
            if (!reader.IsDBNull(_.addtime))
                _addtime = reader.GetDateTime(_.addtime);
        }

        /// <summary>
        /// Overridden together with Equals and simply delegates to the base implementation.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality is by reference only: the type check filters out other types, and the last line
        /// compares the references themselves.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // IsAssignableFrom accepts model and any subclass, so a derived instance passes this
            // check and reaches the reference comparison.
            if (!typeof(model).IsAssignableFrom(obj.GetType())) return false;
            // Two separate instances loaded from the same row, with equal mid values, still
            // compare unequal here because only the reference is compared.
            return (object)this == obj;
        }
        #endregion
    }
}
