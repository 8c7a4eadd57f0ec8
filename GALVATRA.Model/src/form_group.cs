/*
 * Maps one row of the form_group table to a serializable Entity subclass with eighteen columns: a
 * non-nullable fgid key, nine string columns, one nullable DateTime and seven nullable integers.
 * Every property setter reports the column descriptor, the stored value and the incoming value to
 * OnPropertyValueChange before overwriting its protected backing field. The Method overrides name
 * the table, mark fgid as both identity and only primary key, and return the column list and the
 * value list in one shared order. SetValues copies a row straight into the backing fields and
 * skips NULL columns, while the nested _ class supplies the static descriptors every step refers
 * to.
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
    /// GALVATRA.Model.form_group
    /// <summary>
    [Serializable()]
    public class form_group : Entity
    {
        #region Model

        /// <summary>
        /// The only non-nullable column; a new instance holds 0 here until a row or a caller sets
        /// it.
        /// </summary>
        protected int _fgid;
        protected int? _pid;
        /// <summary>
        /// lng is a plain string column, read with GetString and not checked or limited here.
        /// </summary>
        protected string _lng;
        protected string _formgroupname;
        protected string _formcode;
        protected string _content;
        protected string _successtext;
        protected string _template;
        protected string _emailatt;
        /// <summary>
        /// The one date column, nullable and read with GetDateTime.
        /// </summary>
        protected DateTime? _addtime;
        /// <summary>
        /// isclass, ismenu, isseccode and ismail are nullable ints read with GetInt32, so they hold
        /// any integer or null, not a bool.
        /// </summary>
        protected int? _isclass;
        protected int? _ismenu;
        protected int? _isseccode;
        protected int? _ismail;
        /// <summary>
        /// mailcode and putmail are plain strings; this class does not check their format.
        /// </summary>
        protected string _mailcode;
        protected string _putmail;
        /// <summary>
        /// Despite ending in "time", inputtime is a nullable int read with GetInt32, not a DateTime
        /// like addtime.
        /// </summary>
        protected int? _inputtime;
        /// <summary>
        /// purview is a plain string column, the last in every column list here.
        /// </summary>
        protected string _purview;

        public int fgid
        {
            set
            {
                // The hook is called while _fgid still holds the previous value; the assignment
                // that follows replaces it.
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

        public string lng
        {
            set
            {
                OnPropertyValueChange(_.lng, _lng, value);
                this._lng = value;
            }
            get
            {
                return _lng;
            }
        }

        public string formgroupname
        {
            set
            {
                // No comparison precedes the hook, so setting formgroupname to the value it
                // already has is still reported.
                OnPropertyValueChange(_.formgroupname, _formgroupname, value);
                this._formgroupname = value;
            }
            get
            {
                return _formgroupname;
            }
        }

        public string formcode
        {
            set
            {
                OnPropertyValueChange(_.formcode, _formcode, value);
                this._formcode = value;
            }
            get
            {
                return _formcode;
            }
        }

        public string content
        {
            set
            {
                OnPropertyValueChange(_.content, _content, value);
                this._content = value;
            }
            get
            {
                return _content;
            }
        }

        public string successtext
        {
            set
            {
                OnPropertyValueChange(_.successtext, _successtext, value);
                this._successtext = value;
            }
            get
            {
                return _successtext;
            }
        }

        public string template
        {
            set
            {
                OnPropertyValueChange(_.template, _template, value);
                this._template = value;
            }
            get
            {
                return _template;
            }
        }

        public string emailatt
        {
            set
            {
                OnPropertyValueChange(_.emailatt, _emailatt, value);
                this._emailatt = value;
            }
            get
            {
                return _emailatt;
            }
        }

        public DateTime? addtime
        {
            set
            {
                // On a new instance the first assignment reports null as the old value and the
                // given DateTime as the new one.
                OnPropertyValueChange(_.addtime, _addtime, value);
                this._addtime = value;
            }
            get
            {
                return _addtime;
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

        public int? ismenu
        {
            set
            {
                OnPropertyValueChange(_.ismenu, _ismenu, value);
                this._ismenu = value;
            }
            get
            {
                return _ismenu;
            }
        }

        public int? isseccode
        {
            set
            {
                OnPropertyValueChange(_.isseccode, _isseccode, value);
                this._isseccode = value;
            }
            get
            {
                return _isseccode;
            }
        }

        public int? ismail
        {
            set
            {
                // Assigning null here is reported and then stored, leaving ismail empty.
                OnPropertyValueChange(_.ismail, _ismail, value);
                this._ismail = value;
            }
            get
            {
                return _ismail;
            }
        }

        public string mailcode
        {
            set
            {
                OnPropertyValueChange(_.mailcode, _mailcode, value);
                this._mailcode = value;
            }
            get
            {
                return _mailcode;
            }
        }

        public string putmail
        {
            set
            {
                OnPropertyValueChange(_.putmail, _putmail, value);
                this._putmail = value;
            }
            get
            {
                return _putmail;
            }
        }

        public int? inputtime
        {
            set
            {
                // Takes an int? value; assigning a date requires a conversion the caller must
                // make.
                OnPropertyValueChange(_.inputtime, _inputtime, value);
                this._inputtime = value;
            }
            get
            {
                return _inputtime;
            }
        }

        public string purview
        {
            set
            {
                // Last setter, following the same report-then-store order as all the others.
                OnPropertyValueChange(_.purview, _purview, value);
                this._purview = value;
            }
            get
            {
                return _purview;
            }
        }
        #endregion Model

        #region Method

        /// <summary>
        /// 对象对应的表
        /// </summary>
        protected override Table GetTable()
        {
            // Table name is the literal "form_group"; it is tied to the class only by this string.
            return new Table<form_group>("form_group");
        }

        /// <summary>
        /// 对象对应的主键字段
        /// </summary>
        protected override Field GetIdentityField()
        {
            // fgid is the identity field and also the one primary-key field below, so a row is
            // addressed by this integer alone.
            return form_group._.fgid;
        }

        /// <summary>
        /// 主键字段集合
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            // A one-element key array, so pid, lng and the other columns are never part of the
            // key.
            return new Field[] { form_group._.fgid };
        }

        /// <summary>
        /// 对象所有字段
        /// </summary>
        protected override Field[] GetFields()
        {
            // Eighteen descriptors whose order GetValues mirrors exactly; adding a column means
            // adding it at the same index in both lists, in SetValues and in _.
            return new Field[] 
            {
				form_group._.fgid, 
				form_group._.pid, 
				form_group._.lng, 
				form_group._.formgroupname, 
				form_group._.formcode, 
				form_group._.content, 
				form_group._.successtext, 
				form_group._.template, 
				form_group._.emailatt, 
				form_group._.addtime, 
				form_group._.isclass, 
				form_group._.ismenu, 
				form_group._.isseccode, 
				form_group._.ismail, 
				form_group._.mailcode, 
				form_group._.putmail, 
				form_group._.inputtime, 
				form_group._.purview
            };
        }

        /// <summary>
        /// 对象值集合
        /// </summary>
        protected override object[] GetValues()
        {
            // Collected from backing fields, so no change hook fires; an empty nullable field
            // boxes to null.
            return new object[] 
            {
				_fgid, 
				_pid, 
				_lng, 
				_formgroupname, 
				_formcode, 
				_content, 
				_successtext, 
				_template, 
				_emailatt, 
				_addtime, 
				_isclass, 
				_ismenu, 
				_isseccode, 
				_ismail, 
				_mailcode, 
				_putmail, 
				_inputtime, 
				_purview
            };
        }

        /// <summary>
        /// 设置对象值
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            // A column is copied only when not DBNull, so a NULL keeps the field's earlier value:
            // on a new instance fgid stays 0 and pid stays null.
            if (!reader.IsDBNull(form_group._.fgid))
                this._fgid = reader.GetInt32(form_group._.fgid);
            if (!reader.IsDBNull(form_group._.pid))
                this._pid = reader.GetInt32(form_group._.pid);
            if (!reader.IsDBNull(form_group._.lng))
                this._lng = reader.GetString(form_group._.lng);
            if (!reader.IsDBNull(form_group._.formgroupname))
                this._formgroupname = reader.GetString(form_group._.formgroupname);
            // String columns use GetString, integer columns GetInt32, matching each field's
            // declared type.
            if (!reader.IsDBNull(form_group._.formcode))
                this._formcode = reader.GetString(form_group._.formcode);
            if (!reader.IsDBNull(form_group._.content))
                this._content = reader.GetString(form_group._.content);
            if (!reader.IsDBNull(form_group._.successtext))
                this._successtext = reader.GetString(form_group._.successtext);
            if (!reader.IsDBNull(form_group._.template))
                this._template = reader.GetString(form_group._.template);
            if (!reader.IsDBNull(form_group._.emailatt))
                this._emailatt = reader.GetString(form_group._.emailatt);
            // addtime is the only column read with GetDateTime.
            if (!reader.IsDBNull(form_group._.addtime))
                this._addtime = reader.GetDateTime(form_group._.addtime);
            if (!reader.IsDBNull(form_group._.isclass))
                this._isclass = reader.GetInt32(form_group._.isclass);
            if (!reader.IsDBNull(form_group._.ismenu))
                this._ismenu = reader.GetInt32(form_group._.ismenu);
            if (!reader.IsDBNull(form_group._.isseccode))
                this._isseccode = reader.GetInt32(form_group._.isseccode);
            if (!reader.IsDBNull(form_group._.ismail))
                this._ismail = reader.GetInt32(form_group._.ismail);
            if (!reader.IsDBNull(form_group._.mailcode))
                this._mailcode = reader.GetString(form_group._.mailcode);
            if (!reader.IsDBNull(form_group._.putmail))
                this._putmail = reader.GetString(form_group._.putmail);
            // inputtime is read as an integer, so the column must hold a number for GetInt32 to
            // fill it.
            if (!reader.IsDBNull(form_group._.inputtime))
                this._inputtime = reader.GetInt32(form_group._.inputtime);
            // Final column; loading assigns fields directly, so a freshly loaded row reports no
            // property changes.
            if (!reader.IsDBNull(form_group._.purview))
                this._purview = reader.GetString(form_group._.purview);
        }

        #endregion Method

        #region Equals and HashCode Override

        /// <summary>
        /// Keeps Entity's hash code unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // A non-form_group object returns false here; form_group and subclass instances go on
            // to the reference check.
            if (!typeof(form_group).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;
            // Reached by any distinct instance, so two objects with the same fgid never compare
            // equal.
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
            public static AllField All = new AllField<form_group>();

            /// <summary>
            /// fgid
            /// </summary>
            public static Field fgid = new Field<form_group>("fgid");

            /// <summary>
            /// pid
            /// </summary>
            public static Field pid = new Field<form_group>("pid");

            /// <summary>
            /// lng
            /// </summary>
            public static Field lng = new Field<form_group>("lng");

            /// <summary>
            /// formgroupname
            /// </summary>
            public static Field formgroupname = new Field<form_group>("formgroupname");

            /// <summary>
            /// formcode
            /// </summary>
            public static Field formcode = new Field<form_group>("formcode");

            /// <summary>
            /// content
            /// </summary>
            public static Field content = new Field<form_group>("content");

            /// <summary>
            /// successtext
            /// </summary>
            public static Field successtext = new Field<form_group>("successtext");

            /// <summary>
            /// template
            /// </summary>
            public static Field template = new Field<form_group>("template");

            /// <summary>
            /// emailatt
            /// </summary>
            public static Field emailatt = new Field<form_group>("emailatt");

            /// <summary>
            /// addtime
            /// </summary>
            public static Field addtime = new Field<form_group>("addtime");

            /// <summary>
            /// isclass
            /// </summary>
            public static Field isclass = new Field<form_group>("isclass");

            /// <summary>
            /// ismenu
            /// </summary>
            public static Field ismenu = new Field<form_group>("ismenu");

            /// <summary>
            /// isseccode
            /// </summary>
            public static Field isseccode = new Field<form_group>("isseccode");

            /// <summary>
            /// ismail
            /// </summary>
            public static Field ismail = new Field<form_group>("ismail");

            /// <summary>
            /// mailcode
            /// </summary>
            public static Field mailcode = new Field<form_group>("mailcode");

            /// <summary>
            /// putmail
            /// </summary>
            public static Field putmail = new Field<form_group>("putmail");

            /// <summary>
            /// inputtime
            /// </summary>
            public static Field inputtime = new Field<form_group>("inputtime");

            /// <summary>
            /// purview
            /// </summary>
            public static Field purview = new Field<form_group>("purview");
        }

        #endregion Attributes
    }
}
