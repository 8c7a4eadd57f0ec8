/*
 * Maps rows of the general configuration table config to objects. Each setter reports old and new
 * values to OnPropertyValueChange before storing, and the nested _ class names the eleven columns.
 * GetFields and GetValues return position-matched column and value arrays, and SetValues copies
 * non-NULL columns from a query row. id is the identity and primary key, and equality is by
 * reference.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// 常规配置表实体类
	/// </summary>
	[Serializable]
	public class config : Entity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public config()
		{}
		#region Model
		/// <summary>
		/// id defaults to 0, while pid, groupid, isline and all string fields default to null.
		/// </summary>
		protected int _id;
		protected int? _pid;
		protected string _valname;
		protected string _content;
		protected string _str;
		protected string _value;
		protected string _valtype;
		protected string _bottonname;
		protected int? _groupid;
		protected int? _isline;
		protected string _isselect;
		public int id
		{
			// The old value is reported before it is overwritten, so change tracking sees both
			// values.
			set{ OnPropertyValueChange(_.id,_id,value);this._id=value;}
			get{return _id;}
		}
		public int? pid
		{
			set{ OnPropertyValueChange(_.pid,_pid,value);this._pid=value;}
			get{return _pid;}
		}
		public string valname
		{
			set{ OnPropertyValueChange(_.valname,_valname,value);this._valname=value;}
			get{return _valname;}
		}
		public string content
		{
			set{ OnPropertyValueChange(_.content,_content,value);this._content=value;}
			get{return _content;}
		}
		public string str
		{
			set{ OnPropertyValueChange(_.str,_str,value);this._str=value;}
			get{return _str;}
		}
		/// <summary>
		/// Inside this setter, value is the setter's parameter, so this._value=value stores the
		/// incoming string. _.value is the static column descriptor, not this property.
		/// </summary>
		public string value
		{
			set{ OnPropertyValueChange(_.value,_value,value);this._value=value;}
			get{return _value;}
		}
		public string valtype
		{
			set{ OnPropertyValueChange(_.valtype,_valtype,value);this._valtype=value;}
			get{return _valtype;}
		}
		public string bottonname
		{
			set{ OnPropertyValueChange(_.bottonname,_bottonname,value);this._bottonname=value;}
			get{return _bottonname;}
		}
		public int? groupid
		{
			set{ OnPropertyValueChange(_.groupid,_groupid,value);this._groupid=value;}
			get{return _groupid;}
		}
		public int? isline
		{
			set{ OnPropertyValueChange(_.isline,_isline,value);this._isline=value;}
			get{return _isline;}
		}
		public string isselect
		{
			set{ OnPropertyValueChange(_.isselect,_isselect,value);this._isselect=value;}
			get{return _isselect;}
		}
		#endregion

		#region Method
		protected override Table GetTable()
		{
			return new Table<config>("config");
		}
		/// <summary>
		/// id is both the identity field and the sole primary-key field.
		/// </summary>
		protected override Field GetIdentityField()
		{
		  return _.id;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.id};
		}
		/// <summary>
		/// Must match GetValues in order: index 5 is value and _value, and index 10 is isselect and
		/// _isselect. Inserting a column in only one array shifts every later pairing.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				_.id,
				_.pid,
				_.valname,
				_.content,
				_.str,
				_.value,
				_.valtype,
				_.bottonname,
				_.groupid,
				_.isline,
				_.isselect};
		}
		protected override object[] GetValues()
		{
			return new object[]{
				_id,
				_pid,
				_valname,
				_content,
				_str,
				_value,
				_valtype,
				_bottonname,
				_groupid,
				_isline,
				_isselect};
		}
		/// <summary>
		/// Each non-NULL column is copied straight into its backing field, so loading does not go
		/// through OnPropertyValueChange. A NULL column keeps whatever the field held, which is
		/// null on a new object.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.valname)) _valname = reader.GetString(_.valname);
			if (!reader.IsDBNull(_.content)) _content = reader.GetString(_.content);
			if (!reader.IsDBNull(_.str)) _str = reader.GetString(_.str);
			if (!reader.IsDBNull(_.value)) _value = reader.GetString(_.value);
			if (!reader.IsDBNull(_.valtype)) _valtype = reader.GetString(_.valtype);
			if (!reader.IsDBNull(_.bottonname)) _bottonname = reader.GetString(_.bottonname);
			if (!reader.IsDBNull(_.groupid)) _groupid = reader.GetInt32(_.groupid);
			if (!reader.IsDBNull(_.isline)) _isline = reader.GetInt32(_.isline);
			if (!reader.IsDBNull(_.isselect)) _isselect = reader.GetString(_.isselect);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        /// <summary>
        /// Returns true only for the very same instance; null, another type, or a different config
        /// object with the same id all give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && typeof(config).IsAssignableFrom(obj.GetType()))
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
		/// Shared column descriptors; the string in each must match a column name of config.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<config>();
			public static Field id = new Field<config>("id");
			public static Field pid = new Field<config>("pid");
			public static Field valname = new Field<config>("valname");
			public static Field content = new Field<config>("content");
			public static Field str = new Field<config>("str");
			public static Field value = new Field<config>("value");
			public static Field valtype = new Field<config>("valtype");
			public static Field bottonname = new Field<config>("bottonname");
			public static Field groupid = new Field<config>("groupid");
			public static Field isline = new Field<config>("isline");
			public static Field isselect = new Field<config>("isselect");
		}
		#endregion
	}
}
