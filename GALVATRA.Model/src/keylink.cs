/*
 * Maps one row of the keylink table to an Entity object with twelve columns, keyed by the integer
 * kid; lng, keywordname and linkurl are strings and the rest are nullable integers. Property
 * setters hand each change to the base class along with its old value. SetValues copies a loaded
 * row into the backing fields. The overrides in the Method region give the base class the table
 * name, the key, and the column and value lists it reads and writes, all named through one shared
 * Field per column in the nested class _.
 */
using System;
using System.Text;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// All state lives in the protected backing fields below, which a subclass can also write
	/// directly without going through change tracking.
	/// </summary>
	[Serializable]
	public class keylink : Entity
	{
		#region Model
		/// <summary>
		/// _kid is a plain int, so it reads 0 until set or loaded; every other column can be null,
		/// meaning it was never set and no non-null value was read for it.
		/// </summary>
		protected int _kid;
		protected string _lng;
		protected int? _pid;
		protected int? _mid;
		protected int? _tid;
		protected int? _hit;
		protected string _keywordname;
		protected string _linkurl;
		protected int? _islink;
		protected int? _istop;
		protected int? _isclass;
		protected int? _isreplace;

		public int kid
		{
			get { return _kid; }
			set
			{
				// The old value is passed while _kid still holds it; assigning first would make
				// the reported old and new values equal.
				OnPropertyValueChange(_.kid, _kid, value);
				this._kid = value;
			}
		}
		public string lng
		{
			get { return _lng; }
			set
			{
				// Same report-then-assign order; for string columns both the old and the new value
				// may be null.
				OnPropertyValueChange(_.lng, _lng, value);
				this._lng = value;
			}
		}
		public int? pid
		{
			get { return _pid; }
			set
			{
				OnPropertyValueChange(_.pid, _pid, value);
				this._pid = value;
			}
		}
		public int? mid
		{
			get { return _mid; }
			set
			{
				OnPropertyValueChange(_.mid, _mid, value);
				this._mid = value;
			}
		}
		public int? tid
		{
			get { return _tid; }
			set
			{
				OnPropertyValueChange(_.tid, _tid, value);
				this._tid = value;
			}
		}
		public int? hit
		{
			get { return _hit; }
			set
			{
				OnPropertyValueChange(_.hit, _hit, value);
				this._hit = value;
			}
		}
		public string keywordname
		{
			get { return _keywordname; }
			set
			{
				OnPropertyValueChange(_.keywordname, _keywordname, value);
				this._keywordname = value;
			}
		}
		public string linkurl
		{
			get { return _linkurl; }
			set
			{
				OnPropertyValueChange(_.linkurl, _linkurl, value);
				this._linkurl = value;
			}
		}
		public int? islink
		{
			get { return _islink; }
			set
			{
				OnPropertyValueChange(_.islink, _islink, value);
				this._islink = value;
			}
		}
		public int? istop
		{
			get { return _istop; }
			set
			{
				OnPropertyValueChange(_.istop, _istop, value);
				this._istop = value;
			}
		}
		public int? isclass
		{
			get { return _isclass; }
			set
			{
				OnPropertyValueChange(_.isclass, _isclass, value);
				this._isclass = value;
			}
		}
		public int? isreplace
		{
			get { return _isreplace; }
			set
			{
				OnPropertyValueChange(_.isreplace, _isreplace, value);
				this._isreplace = value;
			}
		}
		#endregion Model

		#region Method
		protected override Table GetTable()
		{
			return new Table<keylink>("keylink");
		}
		protected override Field GetIdentityField()
		{
			return keylink._.kid;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			// kid is the single primary key and also the identity field, so kid alone identifies a
			// row.
			return new Field[] { keylink._.kid };
		}
		protected override Field[] GetFields()
		{
			return new Field[]{
				keylink._.kid, 
				keylink._.lng, 
				keylink._.pid, 
				keylink._.mid, 
				keylink._.tid, 
				keylink._.hit, 
				keylink._.keywordname, 
				keylink._.linkurl, 
				keylink._.islink, 
				keylink._.istop, 
				keylink._.isclass, 
				keylink._.isreplace};
		}
		/// <summary>
		/// Must list values in exactly the order GetFields lists columns; moving or inserting an
		/// entry in only one of the two methods would pair values with the wrong columns.
		/// </summary>
		protected override object[] GetValues()
		{
			return new object[]{
				this._kid, 
				this._lng, 
				this._pid, 
				this._mid, 
				this._tid, 
				this._hit, 
				this._keywordname, 
				this._linkurl, 
				this._islink, 
				this._istop, 
				this._isclass, 
				this._isreplace};
		}
		/// <summary>
		/// Loads without going through the setters, so a freshly read row does not count as
		/// changed. Each column is first checked for DBNull; a NULL linkurl, for example, is
		/// skipped and _linkurl keeps its prior value, which is null on a new object.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.kid)) _kid = reader.GetInt32(_.kid);
			if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.mid)) _mid = reader.GetInt32(_.mid);
			if (!reader.IsDBNull(_.tid)) _tid = reader.GetInt32(_.tid);
			if (!reader.IsDBNull(_.hit)) _hit = reader.GetInt32(_.hit);
			if (!reader.IsDBNull(_.keywordname)) _keywordname = reader.GetString(_.keywordname);
			if (!reader.IsDBNull(_.linkurl)) _linkurl = reader.GetString(_.linkurl);
			if (!reader.IsDBNull(_.islink)) _islink = reader.GetInt32(_.islink);
			if (!reader.IsDBNull(_.istop)) _istop = reader.GetInt32(_.istop);
			if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.isreplace)) _isreplace = reader.GetInt32(_.isreplace);
		}
        /// <summary>
        /// Returns the base class hash; no column values are mixed in here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// True only for the very same object; separate keylink instances with equal kid and equal
        /// columns are unequal, and objects of other types are rejected first.
        /// </summary>
        public override bool Equals(object obj)
        {
			if (obj == null) return false;
			if (typeof(keylink).IsAssignableFrom(obj.GetType()) == false) return false;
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
			public static AllField All = new AllField<keylink>();
            /// <summary>
            /// kid
            /// </summary>
            public static Field kid = new Field<keylink>("kid");
            /// <summary>
            /// lng
            /// </summary>
            public static Field lng = new Field<keylink>("lng");
            /// <summary>
            /// pid
            /// </summary>
            public static Field pid = new Field<keylink>("pid");
            /// <summary>
            /// mid
            /// </summary>
            public static Field mid = new Field<keylink>("mid");
            /// <summary>
            /// tid
            /// </summary>
            public static Field tid = new Field<keylink>("tid");
            /// <summary>
            /// hit
            /// </summary>
            public static Field hit = new Field<keylink>("hit");
            /// <summary>
            /// keywordname
            /// </summary>
            public static Field keywordname = new Field<keylink>("keywordname");
            /// <summary>
            /// linkurl
            /// </summary>
            public static Field linkurl = new Field<keylink>("linkurl");
            /// <summary>
            /// islink
            /// </summary>
            public static Field islink = new Field<keylink>("islink");
            /// <summary>
            /// istop
            /// </summary>
            public static Field istop = new Field<keylink>("istop");
            /// <summary>
            /// isclass
            /// </summary>
            public static Field isclass = new Field<keylink>("isclass");
            /// <summary>
            /// isreplace
            /// </summary>
            public static Field isreplace = new Field<keylink>("isreplace");
		}
		#endregion
	}
}
