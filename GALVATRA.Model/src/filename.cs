/*
 * Maps one row of the filename table to a serializable Entity subclass with ten columns. Each
 * property setter passes the column descriptor, the value still stored and the incoming value to
 * OnPropertyValueChange, and only then stores the new value. The Method region gives the base
 * class the table, the fiid key, a column list and a value list kept in the same order, while
 * SetValues fills the backing fields straight from a row reader. The static descriptors in the
 * nested _ class are the column handles all of these share, so each column is named once and used
 * everywhere.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using MySoft.Data;
using MySoft.Data.SqlClient;

namespace GALVATRA.Model
{
    /// <summary>
    /// GALVATRA.Model.filename
    /// <summary>
    [Serializable()]
    public class filename : Entity
    {
        #region Model

        /// <summary>
        /// The only non-nullable column, so a new instance holds 0 here until a row or a caller
        /// sets it; every other field is a reference or nullable type and starts as null.
        /// </summary>
        protected int _fiid;
        protected string _username;
        protected string _filetitle;
        /// <summary>
        /// Upper-case backing field for the FILENAME column; its descriptor in _ is the only one
        /// built with a second name argument, "filename".
        /// </summary>
        protected string _FILENAME;
        protected string _filetype;
        protected string _filepath;
        protected DateTime? _addtime;
        protected int? _iswidth;
        protected int? _downclick;
        protected double? _filesize;

        public int fiid
        {
            set
            {
                // The hook runs before the assignment so it still sees the previous value in
                // _fiid; with the two lines swapped it would receive the new value as both old and
                // new.
                OnPropertyValueChange(_.fiid, _fiid, value);
                this._fiid = value;
            }
            get
            {
                return _fiid;
            }
        }

        public string username
        {
            set
            {
                OnPropertyValueChange(_.username, _username, value);
                this._username = value;
            }
            get
            {
                return _username;
            }
        }

        public string filetitle
        {
            set
            {
                OnPropertyValueChange(_.filetitle, _filetitle, value);
                this._filetitle = value;
            }
            get
            {
                return _filetitle;
            }
        }

        public string FILENAME
        {
            set
            {
                OnPropertyValueChange(_.FILENAME, _FILENAME, value);
                this._FILENAME = value;
            }
            get
            {
                return _FILENAME;
            }
        }

        public string filetype
        {
            set
            {
                OnPropertyValueChange(_.filetype, _filetype, value);
                this._filetype = value;
            }
            get
            {
                return _filetype;
            }
        }

        public string filepath
        {
            set
            {
                OnPropertyValueChange(_.filepath, _filepath, value);
                this._filepath = value;
            }
            get
            {
                return _filepath;
            }
        }

        public DateTime? addtime
        {
            set
            {
                OnPropertyValueChange(_.addtime, _addtime, value);
                this._addtime = value;
            }
            get
            {
                return _addtime;
            }
        }

        public int? iswidth
        {
            set
            {
                OnPropertyValueChange(_.iswidth, _iswidth, value);
                this._iswidth = value;
            }
            get
            {
                return _iswidth;
            }
        }

        public int? downclick
        {
            set
            {
                // No equality check comes first, so assigning the value already held still calls
                // OnPropertyValueChange.
                OnPropertyValueChange(_.downclick, _downclick, value);
                this._downclick = value;
            }
            get
            {
                return _downclick;
            }
        }

        public double? filesize
        {
            set
            {
                // Assigning null is reported to the hook like any other value and then clears the
                // stored size.
                OnPropertyValueChange(_.filesize, _filesize, value);
                this._filesize = value;
            }
            get
            {
                return _filesize;
            }
        }
        #endregion Model

        #region Method

        /// <summary>
        /// 对象对应的表
        /// </summary>
        protected override Table GetTable()
        {
            // The table name is the literal "filename", so renaming the class leaves the mapped
            // table unchanged.
            return new Table<filename>("filename");
        }

        /// <summary>
        /// 对象对应的主键字段
        /// </summary>
        protected override Field GetIdentityField()
        {
            // fiid is both the identity field and the single primary-key field below, so one
            // integer addresses a row.
            return filename._.fiid;
        }

        /// <summary>
        /// 主键字段集合
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { filename._.fiid };
        }

        /// <summary>
        /// 对象所有字段
        /// </summary>
        protected override Field[] GetFields()
        {
            // Entry i here and entry i in GetValues describe the same column, so a new column must
            // go in at the same position in both lists, in SetValues and in _.
            return new Field[] 
            {
				filename._.fiid, 
				filename._.username, 
				filename._.filetitle, 
				filename._.FILENAME, 
				filename._.filetype, 
				filename._.filepath, 
				filename._.addtime, 
				filename._.iswidth, 
				filename._.downclick, 
				filename._.filesize
            };
        }

        /// <summary>
        /// 对象值集合
        /// </summary>
        protected override object[] GetValues()
        {
            // Reads the backing fields, not the properties, so collecting values fires no change
            // hook; an empty nullable field boxes to null.
            return new object[] 
            {
				_fiid, 
				_username, 
				_filetitle, 
				_FILENAME, 
				_filetype, 
				_filepath, 
				_addtime, 
				_iswidth, 
				_downclick, 
				_filesize
            };
        }

        /// <summary>
        /// 设置对象值
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            // A column is copied only when it is not DBNull, so a NULL leaves the field as it was:
            // on a new instance a row with downclick NULL keeps _downclick null, and fiid would
            // stay 0.
            if (!reader.IsDBNull(filename._.fiid))
                this._fiid = reader.GetInt32(filename._.fiid);
            // Assigns backing fields directly, so loading a row reports no property changes.
            if (!reader.IsDBNull(filename._.username))
                this._username = reader.GetString(filename._.username);
            if (!reader.IsDBNull(filename._.filetitle))
                this._filetitle = reader.GetString(filename._.filetitle);
            if (!reader.IsDBNull(filename._.FILENAME))
                this._FILENAME = reader.GetString(filename._.FILENAME);
            if (!reader.IsDBNull(filename._.filetype))
                this._filetype = reader.GetString(filename._.filetype);
            if (!reader.IsDBNull(filename._.filepath))
                this._filepath = reader.GetString(filename._.filepath);
            if (!reader.IsDBNull(filename._.addtime))
                this._addtime = reader.GetDateTime(filename._.addtime);
            if (!reader.IsDBNull(filename._.iswidth))
                this._iswidth = reader.GetInt32(filename._.iswidth);
            if (!reader.IsDBNull(filename._.downclick))
                this._downclick = reader.GetInt32(filename._.downclick);
            // filesize is the only column read with GetDouble; all the numeric columns before it
            // use GetInt32.
            if (!reader.IsDBNull(filename._.filesize))
                this._filesize = reader.GetDouble(filename._.filesize);
        }

        #endregion Method

        #region Equals and HashCode Override

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Any filename or subclass instance passes this type check, but only the same
            // reference returns true below, so two instances loaded from the same row with equal
            // fiid compare unequal.
            if (!typeof(filename).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;
            return false;

        }
        #endregion Equals and HashCode Override

        #region Attributes

        /// <summary>
        /// 字段信息
        /// </summary>
        public class _
            {
            /// <summary>
            /// 全部字段
            /// </summary>
            public static AllField All = new AllField<filename>();

            /// <summary>
            /// fiid
            /// </summary>
            public static Field fiid = new Field<filename>("fiid");

            /// <summary>
            /// username
            /// </summary>
            public static Field username = new Field<filename>("username");

            /// <summary>
            /// filetitle
            /// </summary>
            public static Field filetitle = new Field<filename>("filetitle");

            /// <summary>
            /// FILENAME
            /// </summary>
            public static Field FILENAME = new Field<filename>("FILENAME", "filename");

            /// <summary>
            /// filetype
            /// </summary>
            public static Field filetype = new Field<filename>("filetype");

            /// <summary>
            /// filepath
            /// </summary>
            public static Field filepath = new Field<filename>("filepath");

            /// <summary>
            /// addtime
            /// </summary>
            public static Field addtime = new Field<filename>("addtime");

            /// <summary>
            /// iswidth
            /// </summary>
            public static Field iswidth = new Field<filename>("iswidth");

            /// <summary>
            /// downclick
            /// </summary>
            public static Field downclick = new Field<filename>("downclick");

            /// <summary>
            /// filesize
            /// </summary>
            public static Field filesize = new Field<filename>("filesize");
        }

        #endregion Attributes
    }
}
