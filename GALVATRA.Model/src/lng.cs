/*
 * Maps one row of the lng table to an Entity with fifteen columns, keyed by the integer id; eight
 * columns are strings and six are nullable integers. Setters report every change to the base class
 * before storing it. SetValues copies a loaded row into the backing fields. The Method overrides
 * supply the table name, the key, and the parallel column and value lists, with every column named
 * through a shared Field object in the nested class _.
 */
using System;
using System.Text;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	[Serializable]
	public class lng : Entity
	{
		#region Model
		/// <summary>
		/// _id is the only non-nullable column and reads 0 until set or loaded; all the others
		/// start as null.
		/// </summary>
		protected int _id;
		protected int? _pid;
		/// <summary>
		/// Spelled in capitals because C# forbids a member of class lng from being named lng; its
		/// Field object in _ is built with both spellings, LNG and lng.
		/// </summary>
		protected string _LNG;
		protected string _lngtitle;
		protected string _url;
		protected int? _lockin;
		protected int? _iswap;
		protected int? _isopen;
		protected int? _isuptype;
		protected int? _ispack;
		protected string _packname;
		protected string _sitename;
		protected string _keyword;
		protected string _description;
		protected string _copyright;

		public int id
		{
			get { return _id; }
			set
			{
				// The old value goes to the base class before _id is overwritten; reversing these
				// lines would report the new value as both old and new. All the setters below
				// repeat this order.
				OnPropertyValueChange(_.id, _id, value);
				this._id = value;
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
		public string LNG
		{
			get { return _LNG; }
			set
			{
				// Tracked under _.LNG, the same Field object that GetFields and SetValues use for
				// this column.
				OnPropertyValueChange(_.LNG, _LNG, value);
				this._LNG = value;
			}
		}
		public string lngtitle
		{
			get { return _lngtitle; }
			set
			{
				OnPropertyValueChange(_.lngtitle, _lngtitle, value);
				this._lngtitle = value;
			}
		}
		public string url
		{
			get { return _url; }
			set
			{
				OnPropertyValueChange(_.url, _url, value);
				this._url = value;
			}
		}
		public int? lockin
		{
			get { return _lockin; }
			set
			{
				OnPropertyValueChange(_.lockin, _lockin, value);
				this._lockin = value;
			}
		}
		public int? iswap
		{
			get { return _iswap; }
			set
			{
				OnPropertyValueChange(_.iswap, _iswap, value);
				this._iswap = value;
			}
		}
		public int? isopen
		{
			get { return _isopen; }
			set
			{
				OnPropertyValueChange(_.isopen, _isopen, value);
				this._isopen = value;
			}
		}
		public int? isuptype
		{
			get { return _isuptype; }
			set
			{
				OnPropertyValueChange(_.isuptype, _isuptype, value);
				this._isuptype = value;
			}
		}
		public int? ispack
		{
			get { return _ispack; }
			set
			{
				OnPropertyValueChange(_.ispack, _ispack, value);
				this._ispack = value;
			}
		}
		public string packname
		{
			get { return _packname; }
			set
			{
				OnPropertyValueChange(_.packname, _packname, value);
				this._packname = value;
			}
		}
		public string sitename
		{
			get { return _sitename; }
			set
			{
				OnPropertyValueChange(_.sitename, _sitename, value);
				this._sitename = value;
			}
		}
		public string keyword
		{
			get { return _keyword; }
			set
			{
				OnPropertyValueChange(_.keyword, _keyword, value);
				this._keyword = value;
			}
		}
		public string description
		{
			get { return _description; }
			set
			{
				OnPropertyValueChange(_.description, _description, value);
				this._description = value;
			}
		}
		public string copyright
		{
			get { return _copyright; }
			set
			{
				OnPropertyValueChange(_.copyright, _copyright, value);
				this._copyright = value;
			}
		}
		#endregion Model

		#region Method
		protected override Table GetTable()
		{
			return new Table<lng>("lng");
		}
		/// <summary>
		/// id is the identity field and also the only primary key column.
		/// </summary>
		protected override Field GetIdentityField()
		{
			return lng._.id;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { lng._.id };
		}
		/// <summary>
		/// The fifteen entries here match the fifteen values in GetValues position for position.
		/// Adding a column needs an entry at the same index in both lists, plus a SetValues line
		/// and a Field in _.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				lng._.id, 
				lng._.pid, 
				lng._.LNG, 
				lng._.lngtitle, 
				lng._.url, 
				lng._.lockin, 
				lng._.iswap, 
				lng._.isopen, 
				lng._.isuptype, 
				lng._.ispack, 
				lng._.packname, 
				lng._.sitename, 
				lng._.keyword, 
				lng._.description, 
				lng._.copyright};
		}
		/// <summary>
		/// Returns the raw backing fields, so a nullable column that was never set yields a null
		/// entry, while _id always yields a boxed integer.
		/// </summary>
		protected override object[] GetValues()
		{
			return new object[]{
				this._id, 
				this._pid, 
				this._LNG, 
				this._lngtitle, 
				this._url, 
				this._lockin, 
				this._iswap, 
				this._isopen, 
				this._isuptype, 
				this._ispack, 
				this._packname, 
				this._sitename, 
				this._keyword, 
				this._description, 
				this._copyright};
		}
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.LNG)) _LNG = reader.GetString(_.LNG);
			if (!reader.IsDBNull(_.lngtitle)) _lngtitle = reader.GetString(_.lngtitle);
			if (!reader.IsDBNull(_.url)) _url = reader.GetString(_.url);
			if (!reader.IsDBNull(_.lockin)) _lockin = reader.GetInt32(_.lockin);
			if (!reader.IsDBNull(_.iswap)) _iswap = reader.GetInt32(_.iswap);
			if (!reader.IsDBNull(_.isopen)) _isopen = reader.GetInt32(_.isopen);
			if (!reader.IsDBNull(_.isuptype)) _isuptype = reader.GetInt32(_.isuptype);
			if (!reader.IsDBNull(_.ispack)) _ispack = reader.GetInt32(_.ispack);
			if (!reader.IsDBNull(_.packname)) _packname = reader.GetString(_.packname);
			if (!reader.IsDBNull(_.sitename)) _sitename = reader.GetString(_.sitename);
			if (!reader.IsDBNull(_.keyword)) _keyword = reader.GetString(_.keyword);
			if (!reader.IsDBNull(_.description)) _description = reader.GetString(_.description);
			if (!reader.IsDBNull(_.copyright)) _copyright = reader.GetString(_.copyright);
		}
        /// <summary>
        /// Returns the base class hash without combining any column here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Reference equality only: a second lng instance read from the same row, with the same id,
        /// is not equal to this one.
        /// </summary>
        public override bool Equals(object obj)
        {
			if (obj == null) return false;
			if (typeof(lng).IsAssignableFrom(obj.GetType()) == false) return false;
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
			public static AllField All = new AllField<lng>();
            /// <summary>
            /// id
            /// </summary>
            public static Field id = new Field<lng>("id");
            /// <summary>
            /// pid
            /// </summary>
            public static Field pid = new Field<lng>("pid");
            /// <summary>
            /// LNG
            /// </summary>
            public static Field LNG = new Field<lng>("LNG", "lng");
            /// <summary>
            /// lngtitle
            /// </summary>
            public static Field lngtitle = new Field<lng>("lngtitle");
            /// <summary>
            /// url
            /// </summary>
            public static Field url = new Field<lng>("url");
            /// <summary>
            /// lockin
            /// </summary>
            public static Field lockin = new Field<lng>("lockin");
            /// <summary>
            /// iswap
            /// </summary>
            public static Field iswap = new Field<lng>("iswap");
            /// <summary>
            /// isopen
            /// </summary>
            public static Field isopen = new Field<lng>("isopen");
            /// <summary>
            /// isuptype
            /// </summary>
            public static Field isuptype = new Field<lng>("isuptype");
            /// <summary>
            /// ispack
            /// </summary>
            public static Field ispack = new Field<lng>("ispack");
            /// <summary>
            /// packname
            /// </summary>
            public static Field packname = new Field<lng>("packname");
            /// <summary>
            /// sitename
            /// </summary>
            public static Field sitename = new Field<lng>("sitename");
            /// <summary>
            /// keyword
            /// </summary>
            public static Field keyword = new Field<lng>("keyword");
            /// <summary>
            /// description
            /// </summary>
            public static Field description = new Field<lng>("description");
            /// <summary>
            /// copyright
            /// </summary>
            public static Field copyright = new Field<lng>("copyright");
		}
		#endregion
	}
}
