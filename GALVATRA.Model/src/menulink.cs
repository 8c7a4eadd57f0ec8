/*
 * Holds one row of the menulink table as an Entity with ten columns, using mlid as identity and
 * primary key. Each setter passes the column descriptor, the old value and the new value to
 * OnPropertyValueChange before storing it. GetFields and GetValues describe the row to the data
 * layer in matching order, and SetValues refills the backing fields from a row reader without
 * reporting changes. The nested class _ provides the static descriptors used by all of these.
 */
using System;
using MySoft.Data;
using System.Linq.Expressions;

namespace GALVATRA.Model
{
	/// <summary>
	/// menulink数据模型
	/// </summary>
	[Serializable]
	public class menulink : Entity
	{	
		#region -- Members --

		#region -- 基础属性的成员 --
		/// <summary>
		/// _mlid is a plain int and holds 0 on a new instance. The int? fields and string fields
		/// start as null, and a NULL column leaves them null.
		/// </summary>
		protected int _mlid;
		protected int? _pid;
		protected int? _type;
		protected int? _topmlid;
		protected string _menuname;
		protected string _linkurl;
		protected int? _isshow;
		protected string _loadfun;
		protected string _classname;
		protected int? _ismenu;
		#endregion

		#region -- 字段绑定的属性 --

		/// <summary>
		/// mlid
		/// </summary>
		public int mlid
		{
			get { return _mlid; }
			set 
			{
				// The old value is passed before the assignment, and every setter below keeps this
				// order. Each setter must pass its own column's descriptor.
				OnPropertyValueChange(_.mlid, _mlid, value);
				_mlid = value;
			}
		}
		
		/// <summary>
		/// pid
		/// </summary>
		public int? pid
		{
			get { return _pid; }
			set 
			{
				OnPropertyValueChange(_.pid, _pid, value);
				_pid = value;
			}
		}
		
		/// <summary>
		/// type
		/// </summary>
		public int? type
		{
			get { return _type; }
			set 
			{
				OnPropertyValueChange(_.type, _type, value);
				_type = value;
			}
		}
		
		/// <summary>
		/// topmlid
		/// </summary>
		public int? topmlid
		{
			get { return _topmlid; }
			set 
			{
				OnPropertyValueChange(_.topmlid, _topmlid, value);
				_topmlid = value;
			}
		}
		
		/// <summary>
		/// menuname
		/// </summary>
		public string menuname
		{
			get { return _menuname; }
			set 
			{
				OnPropertyValueChange(_.menuname, _menuname, value);
				_menuname = value;
			}
		}
		
		/// <summary>
		/// linkurl
		/// </summary>
		public string linkurl
		{
			get { return _linkurl; }
			set 
			{
				OnPropertyValueChange(_.linkurl, _linkurl, value);
				_linkurl = value;
			}
		}
		
		/// <summary>
		/// isshow
		/// </summary>
		public int? isshow
		{
			get { return _isshow; }
			set 
			{
				OnPropertyValueChange(_.isshow, _isshow, value);
				_isshow = value;
			}
		}
		
		/// <summary>
		/// loadfun
		/// </summary>
		public string loadfun
		{
			get { return _loadfun; }
			set 
			{
				OnPropertyValueChange(_.loadfun, _loadfun, value);
				_loadfun = value;
			}
		}
		
		/// <summary>
		/// classname
		/// </summary>
		public string classname
		{
			get { return _classname; }
			set 
			{
				OnPropertyValueChange(_.classname, _classname, value);
				_classname = value;
			}
		}
		
		/// <summary>
		/// ismenu
		/// </summary>
		public int? ismenu
		{
			get { return _ismenu; }
			set 
			{
				OnPropertyValueChange(_.ismenu, _ismenu, value);
				_ismenu = value;
			}
		}
		#endregion

		#endregion

		#region -- Core --
		/// <summary>
		/// 获取表名
		/// </summary>
		protected override Table GetTable()
		{
			// The name given here must match the database table exactly.
			return new Table<menulink>("menulink");
		}

		/// <summary>
		/// 获取自增字段
		/// </summary>
		protected override Field GetIdentityField()
		{
			// mlid is returned here and again as the sole primary key field, so both overrides
			// need changing together.
			return _.mlid;
		}

		/// <summary>
		/// 获取主键字段
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { 
				_.mlid
			};
		}

		/// <summary>
		/// 获取所有的字段
		/// </summary>
		protected override Field[] GetFields()
		{
			// The ten descriptors line up one to one with the values returned by GetValues. A new
			// column needs an entry at the same position in both arrays and a read in SetValues.
			return new Field[] { 
			    _.mlid, 
			    _.pid, 
			    _.type, 
			    _.topmlid, 
			    _.menuname, 
			    _.linkurl, 
			    _.isshow, 
			    _.loadfun, 
			    _.classname, 
			    _.ismenu
			};
		}

		protected override object[] GetValues()
		{
			// Backing fields are returned, so no change is reported. For example, a new instance
			// with only menuname set yields 0 first, the menuname string at position 4, and null
			// in every other position.
			return new object[] { 
			    _mlid, 
			    _pid, 
			    _type, 
			    _topmlid, 
			    _menuname, 
			    _linkurl, 
			    _isshow, 
			    _loadfun, 
			    _classname, 
			    _ismenu
			};
		}

		/// <summary>
		/// 分配数据
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// A column is read only when it is not DBNull, so a NULL column leaves its field
			// untouched. Integer columns use GetInt32 and text columns use GetString.
			if (!reader.IsDBNull(_.mlid))
				_mlid = reader.GetInt32(_.mlid);
			if (!reader.IsDBNull(_.pid))
				_pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.type))
				_type = reader.GetInt32(_.type);
			if (!reader.IsDBNull(_.topmlid))
				_topmlid = reader.GetInt32(_.topmlid);
			if (!reader.IsDBNull(_.menuname))
				_menuname = reader.GetString(_.menuname);
			if (!reader.IsDBNull(_.linkurl))
				_linkurl = reader.GetString(_.linkurl);
			if (!reader.IsDBNull(_.isshow))
				_isshow = reader.GetInt32(_.isshow);
			if (!reader.IsDBNull(_.loadfun))
				_loadfun = reader.GetString(_.loadfun);
			if (!reader.IsDBNull(_.classname))
				_classname = reader.GetString(_.classname);
			if (!reader.IsDBNull(_.ismenu))
				_ismenu = reader.GetInt32(_.ismenu);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// After the null check and a type check that accepts menulink or a subclass, this == obj
		/// is a reference comparison. Two menulink objects with the same mlid are therefore not
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (!typeof(menulink).IsAssignableFrom(obj.GetType()))
				return false;

			if (this == obj)
				return true;

			return false;
		}
		#endregion

		#region -- _ --
		/// <summary>
		/// These static descriptors are shared by all instances. Each string names a table column,
		/// and All stands for every column at once.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<menulink>();

			/// <summary>
			/// mlid
			/// </summary>
			public static Field mlid = new Field<menulink>("mlid");
			
			/// <summary>
			/// pid
			/// </summary>
			public static Field pid = new Field<menulink>("pid");
			
			/// <summary>
			/// type
			/// </summary>
			public static Field type = new Field<menulink>("type");
			
			/// <summary>
			/// topmlid
			/// </summary>
			public static Field topmlid = new Field<menulink>("topmlid");
			
			/// <summary>
			/// menuname
			/// </summary>
			public static Field menuname = new Field<menulink>("menuname");
			
			/// <summary>
			/// linkurl
			/// </summary>
			public static Field linkurl = new Field<menulink>("linkurl");
			
			/// <summary>
			/// isshow
			/// </summary>
			public static Field isshow = new Field<menulink>("isshow");
			
			/// <summary>
			/// loadfun
			/// </summary>
			public static Field loadfun = new Field<menulink>("loadfun");
			
			/// <summary>
			/// classname
			/// </summary>
			public static Field classname = new Field<menulink>("classname");
			
			/// <summary>
			/// ismenu
			/// </summary>
			public static Field ismenu = new Field<menulink>("ismenu");
		}
		#endregion
	}
}
