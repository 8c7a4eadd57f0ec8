/*
 * Maps one row of the model_att table to an object, with one typed property per column, on the
 * same MySoft.Data Entity pattern as model. Static Field descriptors in the nested _ class name
 * the columns. Setters pass the field, the old value and the new value to the base before storing.
 * GetFields and GetValues give the base the column list and the current values in matching order,
 * and SetValues copies the non-null columns from a row reader straight into the backing fields.
 * aid is both the identity field and the only primary key, and all other columns are nullable.
 */
using System;
using System.Data;
using MySoft.Data;
using MySoft.Data.SqlClient;
namespace GALVATRA.Model
{
    /// <summary>
    /// Table: model_att
    /// Primary Key: aid
    /// </summary>
    [Serializable]
    public class model_att: Entity
    {
        #region 字段名
        /// <summary>
        /// One static descriptor per column, shared by all instances. Each string must equal the
        /// database column name, since GetFields, SetValues and the setters identify columns only
        /// through these objects.
        /// </summary>
        public class _
        {
            public static AllField All = new AllField<model_att>();
            /// <summary>
            /// aid is the only column mapped to a non-nullable property; the other seventeen are
            /// nullable.
            /// </summary>
            public static Field aid = new Field<model_att>("aid");
            public static Field pid = new Field<model_att>("pid");
            /// <summary>
            /// mid shares its column name with the key of the model entity, but this class holds it
            /// as a plain nullable int and checks no link between the two tables.
            /// </summary>
            public static Field mid = new Field<model_att>("mid");
            public static Field typename = new Field<model_att>("typename");
            public static Field typeremark = new Field<model_att>("typeremark");
            public static Field attrname = new Field<model_att>("attrname");
            public static Field inputtype = new Field<model_att>("inputtype");
            public static Field attrvalue = new Field<model_att>("attrvalue");
            public static Field attrsize = new Field<model_att>("attrsize");
            public static Field attrrow = new Field<model_att>("attrrow");
            /// <summary>
            /// The column name attrlenther must be kept as spelled here, because it has to match
            /// the column in the table.
            /// </summary>
            public static Field attrlenther = new Field<model_att>("attrlenther");
            public static Field isvalidate = new Field<model_att>("isvalidate");
            public static Field validatetext = new Field<model_att>("validatetext");
            public static Field isclass = new Field<model_att>("isclass");
            public static Field issearch = new Field<model_att>("issearch");
            public static Field lockin = new Field<model_att>("lockin");
            public static Field islockin = new Field<model_att>("islockin");
            public static Field issys = new Field<model_att>("issys");
        }
        #endregion

        #region 变量
        /// <summary>
        /// The backing fields are protected and assigned directly by SetValues, so loading a row
        /// does not raise OnPropertyValueChange. _aid defaults to 0 until it is read or set.
        /// </summary>
        protected int _aid;
        protected int? _pid;
        protected int? _mid;
        protected string _typename;
        protected string _typeremark;
        protected string _attrname;
        protected string _inputtype;
        protected string _attrvalue;
        /// <summary>
        /// The size, row and length columns are nullable ints, so null means no value, which is
        /// different from 0.
        /// </summary>
        protected int? _attrsize;
        protected int? _attrrow;
        protected int? _attrlenther;
        protected int? _isvalidate;
        /// <summary>
        /// validatetext is a separate nullable string, and nothing in this class ties it to the
        /// isvalidate flag.
        /// </summary>
        protected string _validatetext;
        protected int? _isclass;
        protected int? _issearch;
        protected int? _lockin;
        protected int? _islockin;
        protected int? _issys;

        #endregion

        #region 属性
        /// <summary>
        /// Database column: [aid], Allow null: [False]
        /// </summary>		
        public int aid
        {
            get
            { return _aid; }
            set
            {
                // The old value is read from _aid for the base call before the field is
                // overwritten; swapping these two lines would pass the new value as the old one.
                base.OnPropertyValueChange(_.aid, _aid, value);
                _aid = value;
            }
        }
        /// <summary>
        /// Database column: [pid], Allow null: [True]
        /// </summary>		
        public int? pid
        {
            get
            { return _pid; }
            set
            {
                base.OnPropertyValueChange(_.pid, _pid, value);
                _pid = value;
            }
        }
        /// <summary>
        /// Database column: [mid], Allow null: [True]
        /// </summary>		
        public int? mid
        {
            get
            { return _mid; }
            set
            {
                base.OnPropertyValueChange(_.mid, _mid, value);
                _mid = value;
            }
        }
        /// <summary>
        /// Database column: [typename], Allow null: [True]
        /// </summary>		
        public string typename
        {
            get
            { return _typename; }
            set
            {
                base.OnPropertyValueChange(_.typename, _typename, value);
                _typename = value;
            }
        }
        /// <summary>
        /// Database column: [typeremark], Allow null: [True]
        /// </summary>		
        public string typeremark
        {
            get
            { return _typeremark; }
            set
            {
                base.OnPropertyValueChange(_.typeremark, _typeremark, value);
                _typeremark = value;
            }
        }
        /// <summary>
        /// Database column: [attrname], Allow null: [True]
        /// </summary>		
        public string attrname
        {
            get
            { return _attrname; }
            set
            {
                base.OnPropertyValueChange(_.attrname, _attrname, value);
                _attrname = value;
            }
        }
        /// <summary>
        /// Database column: [inputtype], Allow null: [True]
        /// </summary>		
        public string inputtype
        {
            get
            { return _inputtype; }
            set
            {
                base.OnPropertyValueChange(_.inputtype, _inputtype, value);
                _inputtype = value;
            }
        }
        /// <summary>
        /// Database column: [attrvalue], Allow null: [True]
        /// </summary>		
        public string attrvalue
        {
            get
            { return _attrvalue; }
            set
            {
                base.OnPropertyValueChange(_.attrvalue, _attrvalue, value);
                _attrvalue = value;
            }
        }
        /// <summary>
        /// Database column: [attrsize], Allow null: [True]
        /// </summary>		
        public int? attrsize
        {
            get
            { return _attrsize; }
            set
            {
                base.OnPropertyValueChange(_.attrsize, _attrsize, value);
                _attrsize = value;
            }
        }
        /// <summary>
        /// Database column: [attrrow], Allow null: [True]
        /// </summary>		
        public int? attrrow
        {
            get
            { return _attrrow; }
            set
            {
                base.OnPropertyValueChange(_.attrrow, _attrrow, value);
                _attrrow = value;
            }
        }
        /// <summary>
        /// Database column: [attrlenther], Allow null: [True]
        /// </summary>		
        public int? attrlenther
        {
            get
            { return _attrlenther; }
            set
            {
                base.OnPropertyValueChange(_.attrlenther, _attrlenther, value);
                _attrlenther = value;
            }
        }
        /// <summary>
        /// Database column: [isvalidate], Allow null: [True]
        /// </summary>		
        public int? isvalidate
        {
            get
            { return _isvalidate; }
            set
            {
                base.OnPropertyValueChange(_.isvalidate, _isvalidate, value);
                _isvalidate = value;
            }
        }
        /// <summary>
        /// Database column: [validatetext], Allow null: [True]
        /// </summary>		
        public string validatetext
        {
            get
            { return _validatetext; }
            set
            {
                base.OnPropertyValueChange(_.validatetext, _validatetext, value);
                _validatetext = value;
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
        /// Database column: [issearch], Allow null: [True]
        /// </summary>		
        public int? issearch
        {
            get
            { return _issearch; }
            set
            {
                base.OnPropertyValueChange(_.issearch, _issearch, value);
                _issearch = value;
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
        /// Database column: [islockin], Allow null: [True]
        /// </summary>		
        public int? islockin
        {
            get
            { return _islockin; }
            set
            {
                base.OnPropertyValueChange(_.islockin, _islockin, value);
                _islockin = value;
            }
        }
        /// <summary>
        /// Database column: [issys], Allow null: [True]
        /// </summary>		
        public int? issys
        {
            get
            { return _issys; }
            set
            {
                base.OnPropertyValueChange(_.issys, _issys, value);
                _issys = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The physical table name; it must match the table in the database.
        /// </summary>
        protected override Table GetTable()
        {
            return new Table<model_att>("model_att");
        }

        /// <summary>
        /// aid is the identity column and is also the sole key returned below.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.aid;
        }

        /// <summary>
        /// A single-column key, so updates and deletes target a row by aid alone.
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.aid };
        }

        /// <summary>
        /// Column list for the base class, in a fixed order of 18 entries that GetValues must
        /// repeat exactly.
        /// </summary>
        protected override Field[] GetFields()
        {
            return new Field[] {
                _.aid, _.pid, _.mid, _.typename, _.typeremark, _.attrname,
                _.inputtype, _.attrvalue, _.attrsize, _.attrrow, _.attrlenther, _.isvalidate,
                _.validatetext, _.isclass, _.issearch, _.lockin, _.islockin, _.issys };
        }

        /// <summary>
        /// Paired by index with GetFields: position 1 is _pid for _.pid, and position 12 is
        /// _validatetext for _.validatetext. Reordering either array without the other would send
        /// values to the wrong columns.
        /// </summary>
        protected override object[] GetValues()
        {
            return new object[] {
                _aid, _pid, _mid, _typename, _typeremark, _attrname,
                _inputtype, _attrvalue, _attrsize, _attrrow, _attrlenther, _isvalidate,
                _validatetext, _isclass, _issearch, _lockin, _islockin, _issys };
        }

        /// <summary>
        /// Each column is copied only when it is not DBNull, so a NULL leaves the field as it was.
        /// On a new instance that means 0 for aid and null for the others; on a reused instance it
        /// keeps values from earlier.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            // Even the non-nullable aid is guarded, so a NULL here leaves _aid at 0 on a fresh
            // instance instead of throwing.
            if (!reader.IsDBNull(_.aid))
                _aid = reader.GetInt32(_.aid);
            if (!reader.IsDBNull(_.pid))
                _pid = reader.GetInt32(_.pid);
            if (!reader.IsDBNull(_.mid))
                _mid = reader.GetInt32(_.mid);
            // String columns are read with GetString, and int columns with GetInt32; each getter
            // must match the stored type.
            if (!reader.IsDBNull(_.typename))
                _typename = reader.GetString(_.typename);
            if (!reader.IsDBNull(_.typeremark))
                _typeremark = reader.GetString(_.typeremark);
            if (!reader.IsDBNull(_.attrname))
                _attrname = reader.GetString(_.attrname);
            if (!reader.IsDBNull(_.inputtype))
                _inputtype = reader.GetString(_.inputtype);
            if (!reader.IsDBNull(_.attrvalue))
                _attrvalue = reader.GetString(_.attrvalue);
            if (!reader.IsDBNull(_.attrsize))
                _attrsize = reader.GetInt32(_.attrsize);
            if (!reader.IsDBNull(_.attrrow))
                _attrrow = reader.GetInt32(_.attrrow);
            if (!reader.IsDBNull(_.attrlenther))
                _attrlenther = reader.GetInt32(_.attrlenther);
            if (!reader.IsDBNull(_.isvalidate))
                _isvalidate = reader.GetInt32(_.isvalidate);
            if (!reader.IsDBNull(_.validatetext))
                _validatetext = reader.GetString(_.validatetext);
            if (!reader.IsDBNull(_.isclass))
                _isclass = reader.GetInt32(_.isclass);
            if (!reader.IsDBNull(_.issearch))
                _issearch = reader.GetInt32(_.issearch);
            if (!reader.IsDBNull(_.lockin))
                _lockin = reader.GetInt32(_.lockin);
            if (!reader.IsDBNull(_.islockin))
                _islockin = reader.GetInt32(_.islockin);
            // This is the last column read, and issys is also last in both GetFields and
            // GetValues.
            if (!reader.IsDBNull(_.issys))
                _issys = reader.GetInt32(_.issys);
        }

        /// <summary>
        /// Overridden together with Equals and delegates to the base.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality is by reference: null and foreign types return false, and otherwise only the
        /// same instance is equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // model_att or any subclass gets past this check.
            if (!typeof(model_att).IsAssignableFrom(obj.GetType())) return false;
            // Two instances with the same aid that are not the same object compare unequal.
            return (object)this == obj;
        }
        #endregion
    }
}
