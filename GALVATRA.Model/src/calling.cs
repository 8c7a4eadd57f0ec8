/*
 * Maps member title rows of the calling table to objects. Setters report old and new values to
 * OnPropertyValueChange, and the nested _ class provides the column descriptors. GetFields and
 * GetValues are parallel arrays, SetValues copies non-NULL columns from a row, and equality is by
 * reference.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// 会员称号信息实体类
	/// </summary>
	[Serializable]
	public class calling : Entity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public calling()
		{}
		#region Model
		/// <summary>
		/// cid is non-nullable and reads 0 until it is set or read from a row; all other fields
		/// default to null.
		/// </summary>
		protected int _cid;
		protected int? _pid;
		protected string _lng;
		protected int? _type;
		protected int? _style;
		protected string _name;
		protected string _code;
		protected DateTime? _addtime;
		protected int? _isclass;
		public int cid
		{
			// Reporting before assigning lets OnPropertyValueChange receive the old _cid; every
			// setter here does the same.
			set{ OnPropertyValueChange(_.cid,_cid,value);this._cid=value;}
			get{return _cid;}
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
		public int? type
		{
			set{ OnPropertyValueChange(_.type,_type,value);this._type=value;}
			get{return _type;}
		}
		public int? style
		{
			set{ OnPropertyValueChange(_.style,_style,value);this._style=value;}
			get{return _style;}
		}
		public string name
		{
			set{ OnPropertyValueChange(_.name,_name,value);this._name=value;}
			get{return _name;}
		}
		public string code
		{
			set{ OnPropertyValueChange(_.code,_code,value);this._code=value;}
			get{return _code;}
		}
		public DateTime? addtime
		{
			set{ OnPropertyValueChange(_.addtime,_addtime,value);this._addtime=value;}
			get{return _addtime;}
		}
		public int? isclass
		{
			set{ OnPropertyValueChange(_.isclass,_isclass,value);this._isclass=value;}
			get{return _isclass;}
		}
		#endregion

		#region Method
		protected override Table GetTable()
		{
			return new Table<calling>("calling");
		}
		/// <summary>
		/// cid is both the identity field and the sole primary-key field.
		/// </summary>
		protected override Field GetIdentityField()
		{
		  return _.cid;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.cid};
		}
		/// <summary>
		/// Keep this list and GetValues in the same order: index 3 is type and _type in both, and
		/// index 8 is isclass and _isclass.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				_.cid,
				_.pid,
				_.lng,
				_.type,
				_.style,
				_.name,
				_.code,
				_.addtime,
				_.isclass};
		}
		protected override object[] GetValues()
		{
			return new object[]{
				_cid,
				_pid,
				_lng,
				_type,
				_style,
				_name,
				_code,
				_addtime,
				_isclass};
		}
		/// <summary>
		/// NULL columns are skipped, not cleared. Reading a row with a NULL name into an object
		/// that already holds a name keeps the old name. Writes go straight to the backing fields,
		/// so they are not reported as changes.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.cid)) _cid = reader.GetInt32(_.cid);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.type)) _type = reader.GetInt32(_.type);
			if (!reader.IsDBNull(_.style)) _style = reader.GetInt32(_.style);
			if (!reader.IsDBNull(_.name)) _name = reader.GetString(_.name);
			if (!reader.IsDBNull(_.code)) _code = reader.GetString(_.code);
			if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        /// <summary>
        /// Only the same instance is equal; a separate object with the same cid returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && typeof(calling).IsAssignableFrom(obj.GetType()))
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
		/// Column descriptors named after the calling table's columns, shared by the setters and
		/// the metadata methods.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<calling>();
			public static Field cid = new Field<calling>("cid");
			public static Field pid = new Field<calling>("pid");
			public static Field lng = new Field<calling>("lng");
			public static Field type = new Field<calling>("type");
			public static Field style = new Field<calling>("style");
			public static Field name = new Field<calling>("name");
			public static Field code = new Field<calling>("code");
			public static Field addtime = new Field<calling>("addtime");
			public static Field isclass = new Field<calling>("isclass");
		}
		#endregion
	}
}
