/*
 * Maps one row of the form_attr table to a serializable Entity subclass with fifteen columns: a
 * non-nullable faid key, eight nullable integers and six strings. Every setter reports the column
 * descriptor, the old value and the new value to OnPropertyValueChange before storing the new
 * value in its protected backing field. The overrides in the Method region tell the base class
 * which table, key and columns to use and supply the current values in the same column order.
 * SetValues loads a row straight into the backing fields, skipping NULL columns, and the nested _
 * class holds the static column descriptors every step refers to.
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
    /// GALVATRA.Model.form_attr
    /// <summary>
    [Serializable()]
    public class form_attr : Entity
    {
        #region Model

        /// <summary>
        /// Non-nullable identity value, 0 on a new instance until a row or caller sets it.
        /// </summary>
        protected int _faid;
        /// <summary>
        /// Nullable, so a row with NULL here leaves null in place rather than the 0 a non-nullable
        /// int would show.
        /// </summary>
        protected int? _fgid;
        protected int? _pid;
        /// <summary>
        /// typename, typeremark, attrname, inputtype, attrvalue and validatetext are all string
        /// columns filled with GetString in SetValues.
        /// </summary>
        protected string _typename;
        protected string _typeremark;
        protected string _attrname;
        protected string _inputtype;
        protected string _attrvalue;
        protected string _validatetext;
        /// <summary>
        /// attrsize, attrrow, attrlenther, isclass, isvalidate and isline are all nullable ints
        /// read with GetInt32, so the is-prefixed columns can hold any integer, not only 0 and 1.
        /// </summary>
        protected int? _attrsize;
        protected int? _attrrow;
        protected int? _attrlenther;
        protected int? _isclass;
        protected int? _isvalidate;
        protected int? _isline;

        public int faid
        {
            set
            {
                // Reporting first lets the hook see the value still in _faid; the field is
                // overwritten only afterwards.
                OnPropertyValueChange(_.faid, _faid, value);
                this._faid = value;
            }
            get
            {
                return _faid;
            }
        }

        public int? fgid
        {
            set
            {
                // On a new instance the first assignment, say 5, is reported with null as the old
                // value and 5 as the new.
                OnPropertyValueChange(_.fgid, _fgid, value);
                this._fgid = value;
            }
            get
            {
                return _fgid;
            }
        }

        public int? pid
        {
            set
            {
                OnPropertyValueChange(_.pid, _pid, value);
                this._pid = value;
            }
            get
            {
                return _pid;
            }
        }

        public string typename
        {
            set
            {
                OnPropertyValueChange(_.typename, _typename, value);
                this._typename = value;
            }
            get
            {
                return _typename;
            }
        }

        public string typeremark
        {
            set
            {
                OnPropertyValueChange(_.typeremark, _typeremark, value);
                this._typeremark = value;
            }
            get
            {
                return _typeremark;
            }
        }

        public string attrname
        {
            set
            {
                OnPropertyValueChange(_.attrname, _attrname, value);
                this._attrname = value;
            }
            get
            {
                return _attrname;
            }
        }

        public string inputtype
        {
            set
            {
                // Stored as plain text; nothing here limits inputtype to a fixed set of values.
                OnPropertyValueChange(_.inputtype, _inputtype, value);
                this._inputtype = value;
            }
            get
            {
                return _inputtype;
            }
        }

        public string attrvalue
        {
            set
            {
                OnPropertyValueChange(_.attrvalue, _attrvalue, value);
                this._attrvalue = value;
            }
            get
            {
                return _attrvalue;
            }
        }

        public string validatetext
        {
            set
            {
                OnPropertyValueChange(_.validatetext, _validatetext, value);
                this._validatetext = value;
            }
            get
            {
                return _validatetext;
            }
        }

        public int? attrsize
        {
            set
            {
                OnPropertyValueChange(_.attrsize, _attrsize, value);
                this._attrsize = value;
            }
            get
            {
                return _attrsize;
            }
        }

        public int? attrrow
        {
            set
            {
                OnPropertyValueChange(_.attrrow, _attrrow, value);
                this._attrrow = value;
            }
            get
            {
                return _attrrow;
            }
        }

        public int? attrlenther
        {
            set
            {
                OnPropertyValueChange(_.attrlenther, _attrlenther, value);
                // Like every setter, this one reports even when the new value equals the stored
                // one, since there is no comparison before the hook.
                this._attrlenther = value;
            }
            get
            {
                return _attrlenther;
            }
        }

        public int? isclass
        {
            set
            {
                OnPropertyValueChange(_.isclass, _isclass, value);
                this._isclass = value;
            }
            get
            {
                return _isclass;
            }
        }

        public int? isvalidate
        {
            set
            {
                OnPropertyValueChange(_.isvalidate, _isvalidate, value);
                this._isvalidate = value;
            }
            get
            {
                return _isvalidate;
            }
        }

        public int? isline
        {
            set
            {
                OnPropertyValueChange(_.isline, _isline, value);
                // Assigning null to isline is reported and then clears the field, the same as for
                // any nullable column.
                this._isline = value;
            }
            get
            {
                return _isline;
            }
        }
        #endregion Model

        #region Method

        /// <summary>
        /// 对象对应的表
        /// </summary>
        protected override Table GetTable()
        {
            // Table name is the literal "form_attr", matching the class name only by text.
            return new Table<form_attr>("form_attr");
        }

        /// <summary>
        /// 对象对应的主键字段
        /// </summary>
        protected override Field GetIdentityField()
        {
            // faid serves as the identity field and again as the sole entry of the primary-key
            // array below.
            return form_attr._.faid;
        }

        /// <summary>
        /// 主键字段集合
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            // A one-element array, so the key is faid alone and fgid or pid play no part in it.
            return new Field[] { form_attr._.faid };
        }

        /// <summary>
        /// 对象所有字段
        /// </summary>
        protected override Field[] GetFields()
        {
            // Fifteen descriptors whose order GetValues repeats value for value; a column added to
            // one list must be added at the same index in the other, in SetValues and in _.
            return new Field[] 
            {
				form_attr._.faid, 
				form_attr._.fgid, 
				form_attr._.pid, 
				form_attr._.typename, 
				form_attr._.typeremark, 
				form_attr._.attrname, 
				form_attr._.inputtype, 
				form_attr._.attrvalue, 
				form_attr._.validatetext, 
				form_attr._.attrsize, 
				form_attr._.attrrow, 
				form_attr._.attrlenther, 
				form_attr._.isclass, 
				form_attr._.isvalidate, 
				form_attr._.isline
            };
        }

        /// <summary>
        /// 对象值集合
        /// </summary>
        protected override object[] GetValues()
        {
            // Built from backing fields, so no change hook runs; null nullable fields box to null
            // in the array.
            return new object[] 
            {
				_faid, 
				_fgid, 
				_pid, 
				_typename, 
				_typeremark, 
				_attrname, 
				_inputtype, 
				_attrvalue, 
				_validatetext, 
				_attrsize, 
				_attrrow, 
				_attrlenther, 
				_isclass, 
				_isvalidate, 
				_isline
            };
        }

        /// <summary>
        /// 设置对象值
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            // Each column is read only when it is not DBNull; a NULL column leaves its field as
            // before, for example attrsize stays null on a new instance.
            if (!reader.IsDBNull(form_attr._.faid))
                this._faid = reader.GetInt32(form_attr._.faid);
            if (!reader.IsDBNull(form_attr._.fgid))
                this._fgid = reader.GetInt32(form_attr._.fgid);
            if (!reader.IsDBNull(form_attr._.pid))
                this._pid = reader.GetInt32(form_attr._.pid);
            // String columns use GetString and integer columns GetInt32, matching the declared
            // field types.
            if (!reader.IsDBNull(form_attr._.typename))
                this._typename = reader.GetString(form_attr._.typename);
            if (!reader.IsDBNull(form_attr._.typeremark))
                this._typeremark = reader.GetString(form_attr._.typeremark);
            if (!reader.IsDBNull(form_attr._.attrname))
                this._attrname = reader.GetString(form_attr._.attrname);
            if (!reader.IsDBNull(form_attr._.inputtype))
                this._inputtype = reader.GetString(form_attr._.inputtype);
            if (!reader.IsDBNull(form_attr._.attrvalue))
                this._attrvalue = reader.GetString(form_attr._.attrvalue);
            if (!reader.IsDBNull(form_attr._.validatetext))
                this._validatetext = reader.GetString(form_attr._.validatetext);
            if (!reader.IsDBNull(form_attr._.attrsize))
                this._attrsize = reader.GetInt32(form_attr._.attrsize);
            if (!reader.IsDBNull(form_attr._.attrrow))
                this._attrrow = reader.GetInt32(form_attr._.attrrow);
            if (!reader.IsDBNull(form_attr._.attrlenther))
                this._attrlenther = reader.GetInt32(form_attr._.attrlenther);
            if (!reader.IsDBNull(form_attr._.isclass))
                this._isclass = reader.GetInt32(form_attr._.isclass);
            if (!reader.IsDBNull(form_attr._.isvalidate))
                this._isvalidate = reader.GetInt32(form_attr._.isvalidate);
            // Last column read; SetValues assigns fields directly, so a loaded row triggers no
            // OnPropertyValueChange calls.
            if (!reader.IsDBNull(form_attr._.isline))
                this._isline = reader.GetInt32(form_attr._.isline);
        }

        #endregion Method

        #region Equals and HashCode Override

        /// <summary>
        /// Keeps Entity's hash code as is.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Objects of another type fail here; instances of form_attr or a subclass go on to the
            // reference check.
            if (!typeof(form_attr).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;
            // Reached by any other form_attr instance, so even one loaded from the same row with
            // the same faid is not equal.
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
            public static AllField All = new AllField<form_attr>();

            /// <summary>
            /// faid
            /// </summary>
            public static Field faid = new Field<form_attr>("faid");

            /// <summary>
            /// fgid
            /// </summary>
            public static Field fgid = new Field<form_attr>("fgid");

            /// <summary>
            /// pid
            /// </summary>
            public static Field pid = new Field<form_attr>("pid");

            /// <summary>
            /// typename
            /// </summary>
            public static Field typename = new Field<form_attr>("typename");

            /// <summary>
            /// typeremark
            /// </summary>
            public static Field typeremark = new Field<form_attr>("typeremark");

            /// <summary>
            /// attrname
            /// </summary>
            public static Field attrname = new Field<form_attr>("attrname");

            /// <summary>
            /// inputtype
            /// </summary>
            public static Field inputtype = new Field<form_attr>("inputtype");

            /// <summary>
            /// attrvalue
            /// </summary>
            public static Field attrvalue = new Field<form_attr>("attrvalue");

            /// <summary>
            /// validatetext
            /// </summary>
            public static Field validatetext = new Field<form_attr>("validatetext");

            /// <summary>
            /// attrsize
            /// </summary>
            public static Field attrsize = new Field<form_attr>("attrsize");

            /// <summary>
            /// attrrow
            /// </summary>
            public static Field attrrow = new Field<form_attr>("attrrow");

            /// <summary>
            /// attrlenther
            /// </summary>
            public static Field attrlenther = new Field<form_attr>("attrlenther");

            /// <summary>
            /// isclass
            /// </summary>
            public static Field isclass = new Field<form_attr>("isclass");

            /// <summary>
            /// isvalidate
            /// </summary>
            public static Field isvalidate = new Field<form_attr>("isvalidate");

            /// <summary>
            /// isline
            /// </summary>
            public static Field isline = new Field<form_attr>("isline");
        }

        #endregion Attributes
    }
}
