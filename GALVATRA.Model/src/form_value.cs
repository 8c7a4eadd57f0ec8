/*
 * Maps one row of the form_value table to an Entity object with ten columns, keyed by the integer
 * fvid. Each property setter reports the old and new value to the base class before storing it.
 * SetValues fills the backing fields straight from a row reader when a row is loaded. The
 * overrides in the Method region tell the base class which table, key, columns and current values
 * to use, and they name each column through the shared Field objects held in the nested class _.
 */
using System;
using System.Text;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	[Serializable]
	public class form_value : Entity
	{
		#region Model
		/// <summary>
		/// The key is the only non-nullable column, so a new instance holds 0 here until a row is
		/// loaded or fvid is set; the other fields start as null.
		/// </summary>
		protected int _fvid;
		protected int? _fgid;
		protected int? _did;
		protected int? _userid;
		protected DateTime? _addtime;
		protected DateTime? _retime;
		protected string _ipadd;
		protected int? _isreply;
		protected string _username;
		protected string _recontent;

		public int fvid
		{
			get { return _fvid; }
			set
			{
				// The change is reported before the field is written, so the base class receives
				// the previous value as the old one; writing the field first would lose it. Every
				// setter below keeps this order.
				OnPropertyValueChange(_.fvid, _fvid, value);
				this._fvid = value;
			}
		}
		public int? fgid
		{
			get { return _fgid; }
			set
			{
				OnPropertyValueChange(_.fgid, _fgid, value);
				this._fgid = value;
			}
		}
		public int? did
		{
			get { return _did; }
			set
			{
				OnPropertyValueChange(_.did, _did, value);
				this._did = value;
			}
		}
		public int? userid
		{
			get { return _userid; }
			set
			{
				OnPropertyValueChange(_.userid, _userid, value);
				this._userid = value;
			}
		}
		public DateTime? addtime
		{
			get { return _addtime; }
			set
			{
				OnPropertyValueChange(_.addtime, _addtime, value);
				this._addtime = value;
			}
		}
		public DateTime? retime
		{
			get { return _retime; }
			set
			{
				OnPropertyValueChange(_.retime, _retime, value);
				this._retime = value;
			}
		}
		public string ipadd
		{
			get { return _ipadd; }
			set
			{
				OnPropertyValueChange(_.ipadd, _ipadd, value);
				this._ipadd = value;
			}
		}
		public int? isreply
		{
			get { return _isreply; }
			set
			{
				OnPropertyValueChange(_.isreply, _isreply, value);
				this._isreply = value;
			}
		}
		public string username
		{
			get { return _username; }
			set
			{
				OnPropertyValueChange(_.username, _username, value);
				this._username = value;
			}
		}
		public string recontent
		{
			get { return _recontent; }
			set
			{
				OnPropertyValueChange(_.recontent, _recontent, value);
				this._recontent = value;
			}
		}
		#endregion Model

		#region Method
		protected override Table GetTable()
		{
			return new Table<form_value>("form_value");
		}
		/// <summary>
		/// fvid is both the identity field and the sole primary key column, so that one integer
		/// alone identifies a row.
		/// </summary>
		protected override Field GetIdentityField()
		{
			return form_value._.fvid;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { form_value._.fvid };
		}
		/// <summary>
		/// GetFields and GetValues are parallel lists: entry i of one belongs with entry i of the
		/// other, so a new column needs a matching slot at the same index in both.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				form_value._.fvid, 
				form_value._.fgid, 
				form_value._.did, 
				form_value._.userid, 
				form_value._.addtime, 
				form_value._.retime, 
				form_value._.ipadd, 
				form_value._.isreply, 
				form_value._.username, 
				form_value._.recontent};
		}
		protected override object[] GetValues()
		{
			return new object[]{
				this._fvid, 
				this._fgid, 
				this._did, 
				this._userid, 
				this._addtime, 
				this._retime, 
				this._ipadd, 
				this._isreply, 
				this._username, 
				this._recontent};
		}
		/// <summary>
		/// Writes the backing fields directly, so loading a row bypasses the setters and is not
		/// reported as a change. A DBNull column is skipped and keeps the field's current value;
		/// for example, a NULL retime leaves _retime null on a fresh instance.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.fvid)) _fvid = reader.GetInt32(_.fvid);
			if (!reader.IsDBNull(_.fgid)) _fgid = reader.GetInt32(_.fgid);
			if (!reader.IsDBNull(_.did)) _did = reader.GetInt32(_.did);
			if (!reader.IsDBNull(_.userid)) _userid = reader.GetInt32(_.userid);
			if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.retime)) _retime = reader.GetDateTime(_.retime);
			if (!reader.IsDBNull(_.ipadd)) _ipadd = reader.GetString(_.ipadd);
			if (!reader.IsDBNull(_.isreply)) _isreply = reader.GetInt32(_.isreply);
			if (!reader.IsDBNull(_.username)) _username = reader.GetString(_.username);
			if (!reader.IsDBNull(_.recontent)) _recontent = reader.GetString(_.recontent);
		}
        /// <summary>
        /// Returns the base class hash rather than one built from the columns here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Equality is by reference only: two form_value objects holding the same fvid still
        /// compare unequal unless they are the same instance.
        /// </summary>
        public override bool Equals(object obj)
        {
			if (obj == null) return false;
			if (typeof(form_value).IsAssignableFrom(obj.GetType()) == false) return false;
			if ((object)this == obj) return true;

			return false;
		}
		#endregion Method

		#region _Field
		/// <summary>
		/// _Field
		/// </summary>
		public class _
		{
			/// <summary>
			/// *
			/// </summary>
			public static AllField All = new AllField<form_value>();
            /// <summary>
            /// fvid
            /// </summary>
            public static Field fvid = new Field<form_value>("fvid");
            /// <summary>
            /// fgid
            /// </summary>
            public static Field fgid = new Field<form_value>("fgid");
            /// <summary>
            /// did
            /// </summary>
            public static Field did = new Field<form_value>("did");
            /// <summary>
            /// userid
            /// </summary>
            public static Field userid = new Field<form_value>("userid");
            /// <summary>
            /// addtime
            /// </summary>
            public static Field addtime = new Field<form_value>("addtime");
            /// <summary>
            /// retime
            /// </summary>
            public static Field retime = new Field<form_value>("retime");
            /// <summary>
            /// ipadd
            /// </summary>
            public static Field ipadd = new Field<form_value>("ipadd");
            /// <summary>
            /// isreply
            /// </summary>
            public static Field isreply = new Field<form_value>("isreply");
            /// <summary>
            /// username
            /// </summary>
            public static Field username = new Field<form_value>("username");
            /// <summary>
            /// recontent
            /// </summary>
            public static Field recontent = new Field<form_value>("recontent");
		}
		#endregion
	}
}
