/*
 * Maps one row of the SecurityCenter table to an object with seven typed properties, on the same
 * MySoft.Data Entity pattern as the other entities. Setters report each change to the base before
 * storing. GetFields and GetValues give the columns and values in matching order, and SetValues
 * fills the backing fields from a row reader. ID is the identity field and the only key.
 */
using System;
using System.Data;
using MySoft.Data;
using MySoft.Data.SqlClient;
namespace GALVATRA.Model
{
    /// <summary>
    /// Table: SecurityCenter
    /// Primary Key: ID
    /// </summary>
    [Serializable]
    public class SecurityCenter : Entity
    {
        #region 字段名
        /// <summary>
        /// Static column descriptors; each string must match the column name, including its
        /// capitalisation as written here.
        /// </summary>
        public class _
        {
            public static AllField All = new AllField<SecurityCenter>();
            public static Field ID = new Field<SecurityCenter>("ID");
            public static Field FilePath = new Field<SecurityCenter>("FilePath");
            public static Field Remark = new Field<SecurityCenter>("Remark");
            /// <summary>
            /// The column is named UpDateTime, and the property and field use the same spelling.
            /// </summary>
            public static Field UpDateTime = new Field<SecurityCenter>("UpDateTime");
            public static Field Type = new Field<SecurityCenter>("Type");
            public static Field UserName = new Field<SecurityCenter>("UserName");
            public static Field IP = new Field<SecurityCenter>("IP");
        }
        #endregion

        #region 变量
        protected int _ID;
        protected string _FilePath;
        protected string _Remark;
        /// <summary>
        /// Nullable, so a record with no timestamp reads back as null and not as a default date.
        /// Nothing here sets it automatically.
        /// </summary>
        protected DateTime? _UpDateTime;
        protected int? _Type;
        protected string _UserName;
        protected string _IP;
        #endregion

        #region 属性
        /// <summary>
        /// Database column: [ID], Allow null: [False]
        /// </summary>		
        public int ID
        {
            get
            { return _ID; }
            set
            {
                // The base call reads _ID for the old value, so it must come before the
                // assignment.
                base.OnPropertyValueChange(_.ID, _ID, value);
                _ID = value;
            }
        }
        /// <summary>
        /// Database column: [FilePath], Allow null: [True]
        /// </summary>		
        public string FilePath
        {
            get
            { return _FilePath; }
            set
            {
                base.OnPropertyValueChange(_.FilePath, _FilePath, value);
                _FilePath = value;
            }
        }
        /// <summary>
        /// Database column: [Remark], Allow null: [True]
        /// </summary>		
        public string Remark
        {
            get
            { return _Remark; }
            set
            {
                base.OnPropertyValueChange(_.Remark, _Remark, value);
                _Remark = value;
            }
        }
        /// <summary>
        /// Database column: [UpDateTime], Allow null: [True]
        /// </summary>		
        public DateTime? UpDateTime
        {
            get
            { return _UpDateTime; }
            set
            {
                base.OnPropertyValueChange(_.UpDateTime, _UpDateTime, value);
                _UpDateTime = value;
            }
        }
        /// <summary>
        /// Database column: [Type], Allow null: [True]
        /// </summary>		
        public int? Type
        {
            get
            { return _Type; }
            set
            {
                base.OnPropertyValueChange(_.Type, _Type, value);
                _Type = value;
            }
        }
        /// <summary>
        /// Database column: [UserName], Allow null: [True]
        /// </summary>		
        public string UserName
        {
            get
            { return _UserName; }
            set
            {
                base.OnPropertyValueChange(_.UserName, _UserName, value);
                _UserName = value;
            }
        }
        /// <summary>
        /// Database column: [IP], Allow null: [True]
        /// </summary>		
        public string IP
        {
            get
            { return _IP; }
            set
            {
                base.OnPropertyValueChange(_.IP, _IP, value);
                _IP = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The physical table name used for this entity.
        /// </summary>
        protected override Table GetTable()
        {
            return new Table<SecurityCenter>("SecurityCenter");
        }

        protected override Field GetIdentityField()
        {
            return _.ID;
        }

        /// <summary>
        /// A single-column key, so a record is found by ID alone.
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.ID };
        }

        protected override Field[] GetFields()
        {
            return new Field[] {
                _.ID, _.FilePath, _.Remark, _.UpDateTime, _.Type, _.UserName, _.IP };
        }

        /// <summary>
        /// Must match GetFields position by position: index 3 is _UpDateTime for _.UpDateTime, and
        /// index 6 is _IP for _.IP.
        /// </summary>
        protected override object[] GetValues()
        {
            return new object[] {
                _ID, _FilePath, _Remark, _UpDateTime, _Type, _UserName, _IP };
        }

        /// <summary>
        /// A NULL column is skipped, leaving the field unchanged rather than cleared, so a reused
        /// instance can keep values from an earlier row.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.ID))
                _ID = reader.GetInt32(_.ID);
            if (!reader.IsDBNull(_.FilePath))
                _FilePath = reader.GetString(_.FilePath);
            if (!reader.IsDBNull(_.Remark))
                _Remark = reader.GetString(_.Remark);
            // UpDateTime is the only column read as a date; Type is read as an int and the rest as
            // strings.
            if (!reader.IsDBNull(_.UpDateTime))
                _UpDateTime = reader.GetDateTime(_.UpDateTime);
            if (!reader.IsDBNull(_.Type))
                _Type = reader.GetInt32(_.Type);
            if (!reader.IsDBNull(_.UserName))
                _UserName = reader.GetString(_.UserName);
            if (!reader.IsDBNull(_.IP))
                _IP = reader.GetString(_.IP);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality is by reference only, for SecurityCenter or its subclasses.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!typeof(SecurityCenter).IsAssignableFrom(obj.GetType())) return false;
            // Two objects carrying the same ID are still unequal unless they are the same
            // instance.
            return (object)this == obj;
        }
        #endregion
    }
}
