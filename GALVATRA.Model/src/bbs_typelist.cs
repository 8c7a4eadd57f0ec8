/*
 * Maps forum category rows of the bbs_typelist table to objects for the MySoft.Data entity base
 * class. Each property setter reports the old and new value to OnPropertyValueChange before
 * storing it, so the base class can track changed columns. The nested _ class supplies the shared
 * Field descriptors that the setters, the metadata methods and SetValues all name. GetFields and
 * GetValues return parallel arrays that pair each column with its current value by position, and
 * SetValues fills the backing fields from a query row. Equality is by reference only.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// 论坛分类信息实体类
	/// </summary>
	[Serializable]
	public class bbs_typelist : Entity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public bbs_typelist()
		{}
		#region Model
		/// <summary>
		/// Backing fields are protected and written directly by SetValues, which bypasses
		/// OnPropertyValueChange, so loading a row is not reported as a change; only assignments
		/// through the properties are.
		/// </summary>
		protected int _btid;
		protected int? _pid;
		protected string _lng;
		protected string _typename;
		protected string _content;
		protected string _purview;
		protected int? _ispage;
		protected int? _isclass;
		protected DateTime? _addtime;
		protected int? _pagemax;
		protected int? _listmax;
		protected int? _isaddclass;
		protected int? _ismail;
		protected string _putmail;
		protected string _mailcode;
		protected int? _ismenu;
		protected int? _isseccode;
		protected int? _inputtime;
		protected int? _iswap;
		/// <summary>
		/// btid is the only non-nullable field, so an unset btid, or one skipped because its column
		/// was NULL, reads as 0 rather than null.
		/// </summary>
		public int btid
		{
			// The change is reported before the assignment so the call still receives the previous
			// value in _btid; swapping the two statements would pass the new value as both old and
			// new. Every property below follows the same pattern.
			set{ OnPropertyValueChange(_.btid,_btid,value);this._btid=value;}
			get{return _btid;}
		}
		public int? pid
		{
			set{ OnPropertyValueChange(_.pid,_pid,value);this._pid=value;}
			get{return _pid;}
		}
		public string lng
		{
			set{ OnPropertyValueChange(_.lng,_lng,value);this._lng=value;}
			get{return _lng;}
		}
		public string typename
		{
			set{ OnPropertyValueChange(_.typename,_typename,value);this._typename=value;}
			get{return _typename;}
		}
		public string content
		{
			set{ OnPropertyValueChange(_.content,_content,value);this._content=value;}
			get{return _content;}
		}
		public string purview
		{
			set{ OnPropertyValueChange(_.purview,_purview,value);this._purview=value;}
			get{return _purview;}
		}
		public int? ispage
		{
			set{ OnPropertyValueChange(_.ispage,_ispage,value);this._ispage=value;}
			get{return _ispage;}
		}
		public int? isclass
		{
			set{ OnPropertyValueChange(_.isclass,_isclass,value);this._isclass=value;}
			get{return _isclass;}
		}
		public DateTime? addtime
		{
			set{ OnPropertyValueChange(_.addtime,_addtime,value);this._addtime=value;}
			get{return _addtime;}
		}
		public int? pagemax
		{
			set{ OnPropertyValueChange(_.pagemax,_pagemax,value);this._pagemax=value;}
			get{return _pagemax;}
		}
		public int? listmax
		{
			set{ OnPropertyValueChange(_.listmax,_listmax,value);this._listmax=value;}
			get{return _listmax;}
		}
		public int? isaddclass
		{
			set{ OnPropertyValueChange(_.isaddclass,_isaddclass,value);this._isaddclass=value;}
			get{return _isaddclass;}
		}
		public int? ismail
		{
			set{ OnPropertyValueChange(_.ismail,_ismail,value);this._ismail=value;}
			get{return _ismail;}
		}
		public string putmail
		{
			set{ OnPropertyValueChange(_.putmail,_putmail,value);this._putmail=value;}
			get{return _putmail;}
		}
		public string mailcode
		{
			set{ OnPropertyValueChange(_.mailcode,_mailcode,value);this._mailcode=value;}
			get{return _mailcode;}
		}
		public int? ismenu
		{
			set{ OnPropertyValueChange(_.ismenu,_ismenu,value);this._ismenu=value;}
			get{return _ismenu;}
		}
		public int? isseccode
		{
			set{ OnPropertyValueChange(_.isseccode,_isseccode,value);this._isseccode=value;}
			get{return _isseccode;}
		}
		public int? inputtime
		{
			set{ OnPropertyValueChange(_.inputtime,_inputtime,value);this._inputtime=value;}
			get{return _inputtime;}
		}
		public int? iswap
		{
			set{ OnPropertyValueChange(_.iswap,_iswap,value);this._iswap=value;}
			get{return _iswap;}
		}
		#endregion

		#region Method
		protected override Table GetTable()
		{
			return new Table<bbs_typelist>("bbs_typelist");
		}
		/// <summary>
		/// btid serves as the identity field and, in GetPrimaryKeyFields, as the only primary-key
		/// field.
		/// </summary>
		protected override Field GetIdentityField()
		{
		  return _.btid;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.btid};
		}
		/// <summary>
		/// Order here must match GetValues element by element: position 3 is typename in both. A
		/// new column must go at the same position in both arrays, or every later value lines up
		/// with the wrong column.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				_.btid,
				_.pid,
				_.lng,
				_.typename,
				_.content,
				_.purview,
				_.ispage,
				_.isclass,
				_.addtime,
				_.pagemax,
				_.listmax,
				_.isaddclass,
				_.ismail,
				_.putmail,
				_.mailcode,
				_.ismenu,
				_.isseccode,
				_.inputtime,
				_.iswap};
		}
		/// <summary>
		/// Holds the current backing-field values boxed; a nullable field with no value appears as
		/// a null entry.
		/// </summary>
		protected override object[] GetValues()
		{
			return new object[]{
				_btid,
				_pid,
				_lng,
				_typename,
				_content,
				_purview,
				_ispage,
				_isclass,
				_addtime,
				_pagemax,
				_listmax,
				_isaddclass,
				_ismail,
				_putmail,
				_mailcode,
				_ismenu,
				_isseccode,
				_inputtime,
				_iswap};
		}
		/// <summary>
		/// Each column is read only when it is not DBNull, and a NULL column leaves the field as it
		/// was. On a fresh object pid stays null and btid stays 0, but on a reused object a NULL
		/// column keeps the previous row's value.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.btid)) _btid = reader.GetInt32(_.btid);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.typename)) _typename = reader.GetString(_.typename);
			if (!reader.IsDBNull(_.content)) _content = reader.GetString(_.content);
			if (!reader.IsDBNull(_.purview)) _purview = reader.GetString(_.purview);
			if (!reader.IsDBNull(_.ispage)) _ispage = reader.GetInt32(_.ispage);
			if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.pagemax)) _pagemax = reader.GetInt32(_.pagemax);
			if (!reader.IsDBNull(_.listmax)) _listmax = reader.GetInt32(_.listmax);
			if (!reader.IsDBNull(_.isaddclass)) _isaddclass = reader.GetInt32(_.isaddclass);
			if (!reader.IsDBNull(_.ismail)) _ismail = reader.GetInt32(_.ismail);
			if (!reader.IsDBNull(_.putmail)) _putmail = reader.GetString(_.putmail);
			if (!reader.IsDBNull(_.mailcode)) _mailcode = reader.GetString(_.mailcode);
			if (!reader.IsDBNull(_.ismenu)) _ismenu = reader.GetInt32(_.ismenu);
			if (!reader.IsDBNull(_.isseccode)) _isseccode = reader.GetInt32(_.isseccode);
			if (!reader.IsDBNull(_.inputtime)) _inputtime = reader.GetInt32(_.inputtime);
			if (!reader.IsDBNull(_.iswap)) _iswap = reader.GetInt32(_.iswap);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        /// <summary>
        /// Returns true only when obj is this very instance, so two objects loaded from the same
        /// row with equal btid compare unequal. The type check admits subclasses, but the reference
        /// test decides anyway; null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && typeof(bbs_typelist).IsAssignableFrom(obj.GetType()))
            {
                if (object.ReferenceEquals(this, obj))
                    return true;

                else
                    return false;
            }

            return false;
        }

		#endregion

		#region Model

		/// <summary>
		/// Static column descriptors shared by all instances. Each string must match a column name
		/// in bbs_typelist, and All is an AllField for this entity type.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<bbs_typelist>();
			public static Field btid = new Field<bbs_typelist>("btid");
			public static Field pid = new Field<bbs_typelist>("pid");
			public static Field lng = new Field<bbs_typelist>("lng");
			public static Field typename = new Field<bbs_typelist>("typename");
			public static Field content = new Field<bbs_typelist>("content");
			public static Field purview = new Field<bbs_typelist>("purview");
			public static Field ispage = new Field<bbs_typelist>("ispage");
			public static Field isclass = new Field<bbs_typelist>("isclass");
			public static Field addtime = new Field<bbs_typelist>("addtime");
			public static Field pagemax = new Field<bbs_typelist>("pagemax");
			public static Field listmax = new Field<bbs_typelist>("listmax");
			public static Field isaddclass = new Field<bbs_typelist>("isaddclass");
			public static Field ismail = new Field<bbs_typelist>("ismail");
			public static Field putmail = new Field<bbs_typelist>("putmail");
			public static Field mailcode = new Field<bbs_typelist>("mailcode");
			public static Field ismenu = new Field<bbs_typelist>("ismenu");
			public static Field isseccode = new Field<bbs_typelist>("isseccode");
			public static Field inputtime = new Field<bbs_typelist>("inputtime");
			public static Field iswap = new Field<bbs_typelist>("iswap");
		}
		#endregion
	}
}
