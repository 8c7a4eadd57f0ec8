/*
 * Holds one row of the member_attr table as an Entity: fifteen backing fields, each exposed
 * through a property whose setter reports the old and new value to the base class before storing
 * it. The Core overrides give the data layer the table, the identity and key column, and the
 * column list. They also supply the current values in the same column order and refill the fields
 * from a row reader. The nested class _ holds the static column descriptors that the setters, the
 * overrides and outside callers all use to name a column.
 */
using System;
using MySoft.Data;
using System.Linq.Expressions;

namespace GALVATRA.Model
{
	/// <summary>
	/// member_attr数据模型
	/// </summary>
	[Serializable]
	public class member_attr : Entity
	{	
		#region -- Members --

		#region -- 基础属性的成员 --
		/// <summary>
		/// GetValues and SetValues read and write these fields directly, so only the properties
		/// report changes. _maid is a plain int and holds 0 on a new instance until a row is loaded
		/// or the key is set. The int? fields start as null, which stays distinct from 0.
		/// </summary>
		protected int _maid;
		protected string _lng;
		protected int? _pid;
		protected string _typename;
		protected string _typeremark;
		protected string _attrname;
		protected string _inputtype;
		protected string _attrvalue;
		protected string _validatetext;
		protected int? _attrsize;
		protected int? _attrrow;
		protected int? _attrlenther;
		protected int? _isclass;
		protected int? _isvalidate;
		protected int? _isline;
		#endregion

		#region -- 字段绑定的属性 --

		/// <summary>
		/// maid
		/// </summary>
		public int maid
		{
			get { return _maid; }
			set 
			{
				// The old value is read before the assignment on the next line overwrites it.
				// Swapping the two lines would report the new value as both old and new. Every
				// setter below keeps this order and passes the descriptor of its own column, so a
				// copied setter needs its descriptor changed as well.
				OnPropertyValueChange(_.maid, _maid, value);
				_maid = value;
			}
		}
		
		/// <summary>
		/// lng
		/// </summary>
		public string lng
		{
			get { return _lng; }
			set 
			{
				OnPropertyValueChange(_.lng, _lng, value);
				_lng = value;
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
		/// typename
		/// </summary>
		public string typename
		{
			get { return _typename; }
			set 
			{
				OnPropertyValueChange(_.typename, _typename, value);
				_typename = value;
			}
		}
		
		/// <summary>
		/// typeremark
		/// </summary>
		public string typeremark
		{
			get { return _typeremark; }
			set 
			{
				OnPropertyValueChange(_.typeremark, _typeremark, value);
				_typeremark = value;
			}
		}
		
		/// <summary>
		/// attrname
		/// </summary>
		public string attrname
		{
			get { return _attrname; }
			set 
			{
				OnPropertyValueChange(_.attrname, _attrname, value);
				_attrname = value;
			}
		}
		
		/// <summary>
		/// inputtype
		/// </summary>
		public string inputtype
		{
			get { return _inputtype; }
			set 
			{
				OnPropertyValueChange(_.inputtype, _inputtype, value);
				_inputtype = value;
			}
		}
		
		/// <summary>
		/// attrvalue
		/// </summary>
		public string attrvalue
		{
			get { return _attrvalue; }
			set 
			{
				OnPropertyValueChange(_.attrvalue, _attrvalue, value);
				_attrvalue = value;
			}
		}
		
		/// <summary>
		/// validatetext
		/// </summary>
		public string validatetext
		{
			get { return _validatetext; }
			set 
			{
				OnPropertyValueChange(_.validatetext, _validatetext, value);
				_validatetext = value;
			}
		}
		
		/// <summary>
		/// attrsize
		/// </summary>
		public int? attrsize
		{
			get { return _attrsize; }
			set 
			{
				OnPropertyValueChange(_.attrsize, _attrsize, value);
				_attrsize = value;
			}
		}
		
		/// <summary>
		/// attrrow
		/// </summary>
		public int? attrrow
		{
			get { return _attrrow; }
			set 
			{
				OnPropertyValueChange(_.attrrow, _attrrow, value);
				_attrrow = value;
			}
		}
		
		/// <summary>
		/// attrlenther
		/// </summary>
		public int? attrlenther
		{
			get { return _attrlenther; }
			set 
			{
				OnPropertyValueChange(_.attrlenther, _attrlenther, value);
				_attrlenther = value;
			}
		}
		
		/// <summary>
		/// isclass
		/// </summary>
		public int? isclass
		{
			get { return _isclass; }
			set 
			{
				OnPropertyValueChange(_.isclass, _isclass, value);
				_isclass = value;
			}
		}
		
		/// <summary>
		/// isvalidate
		/// </summary>
		public int? isvalidate
		{
			get { return _isvalidate; }
			set 
			{
				OnPropertyValueChange(_.isvalidate, _isvalidate, value);
				_isvalidate = value;
			}
		}
		
		/// <summary>
		/// isline
		/// </summary>
		public int? isline
		{
			get { return _isline; }
			set 
			{
				OnPropertyValueChange(_.isline, _isline, value);
				_isline = value;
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
			// The string passed here is the table name and must match the database exactly.
			return new Table<member_attr>("member_attr");
		}

		/// <summary>
		/// 获取自增字段
		/// </summary>
		protected override Field GetIdentityField()
		{
			// The same field serves as identity column and as sole primary key. If the key column
			// ever changes, this override and GetPrimaryKeyFields must change together.
			return _.maid;
		}

		/// <summary>
		/// 获取主键字段
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { 
				_.maid
			};
		}

		/// <summary>
		/// 获取所有的字段
		/// </summary>
		protected override Field[] GetFields()
		{
			// These fifteen descriptors run in the same order as the values from GetValues. A new
			// column needs an entry at the same position in both arrays, plus a read in SetValues.
			return new Field[] { 
			    _.maid, 
			    _.lng, 
			    _.pid, 
			    _.typename, 
			    _.typeremark, 
			    _.attrname, 
			    _.inputtype, 
			    _.attrvalue, 
			    _.validatetext, 
			    _.attrsize, 
			    _.attrrow, 
			    _.attrlenther, 
			    _.isclass, 
			    _.isvalidate, 
			    _.isline
			};
		}

		protected override object[] GetValues()
		{
			// Backing fields are returned rather than properties, so building this array reports
			// no changes. A null int? boxes to null. For example, a fresh instance with only
			// attrname set yields 0 at position 0, the attrname string at position 5, and null
			// everywhere else.
			return new object[] { 
			    _maid, 
			    _lng, 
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
		/// 分配数据
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// A column is read only when it is not DBNull, so a NULL column leaves its field
			// untouched: null on a fresh instance, or the previous value on a reused one. Values
			// go straight into the backing fields and bypass OnPropertyValueChange, so loading a
			// row registers no changes. Integer columns use GetInt32 and text columns use
			// GetString, matching the field types.
			if (!reader.IsDBNull(_.maid))
				_maid = reader.GetInt32(_.maid);
			if (!reader.IsDBNull(_.lng))
				_lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.pid))
				_pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.typename))
				_typename = reader.GetString(_.typename);
			if (!reader.IsDBNull(_.typeremark))
				_typeremark = reader.GetString(_.typeremark);
			if (!reader.IsDBNull(_.attrname))
				_attrname = reader.GetString(_.attrname);
			if (!reader.IsDBNull(_.inputtype))
				_inputtype = reader.GetString(_.inputtype);
			if (!reader.IsDBNull(_.attrvalue))
				_attrvalue = reader.GetString(_.attrvalue);
			if (!reader.IsDBNull(_.validatetext))
				_validatetext = reader.GetString(_.validatetext);
			if (!reader.IsDBNull(_.attrsize))
				_attrsize = reader.GetInt32(_.attrsize);
			if (!reader.IsDBNull(_.attrrow))
				_attrrow = reader.GetInt32(_.attrrow);
			if (!reader.IsDBNull(_.attrlenther))
				_attrlenther = reader.GetInt32(_.attrlenther);
			if (!reader.IsDBNull(_.isclass))
				_isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.isvalidate))
				_isvalidate = reader.GetInt32(_.isvalidate);
			if (!reader.IsDBNull(_.isline))
				_isline = reader.GetInt32(_.isline);
		}

		/// <summary>
		/// Hashing is left to the base class.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// After the null check and a type check that accepts member_attr or any subclass, this ==
		/// obj compares references, since obj is typed object. Two instances loaded from the same
		/// row, with the same maid, are therefore not equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (!typeof(member_attr).IsAssignableFrom(obj.GetType()))
				return false;

			if (this == obj)
				return true;

			return false;
		}
		#endregion

		#region -- _ --
		/// <summary>
		/// These static descriptors are shared by all instances. Each string names a column and
		/// must match the table. All stands for every column at once.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<member_attr>();

			/// <summary>
			/// maid
			/// </summary>
			public static Field maid = new Field<member_attr>("maid");
			
			/// <summary>
			/// lng
			/// </summary>
			public static Field lng = new Field<member_attr>("lng");
			
			/// <summary>
			/// pid
			/// </summary>
			public static Field pid = new Field<member_attr>("pid");
			
			/// <summary>
			/// typename
			/// </summary>
			public static Field typename = new Field<member_attr>("typename");
			
			/// <summary>
			/// typeremark
			/// </summary>
			public static Field typeremark = new Field<member_attr>("typeremark");
			
			/// <summary>
			/// attrname
			/// </summary>
			public static Field attrname = new Field<member_attr>("attrname");
			
			/// <summary>
			/// inputtype
			/// </summary>
			public static Field inputtype = new Field<member_attr>("inputtype");
			
			/// <summary>
			/// attrvalue
			/// </summary>
			public static Field attrvalue = new Field<member_attr>("attrvalue");
			
			/// <summary>
			/// validatetext
			/// </summary>
			public static Field validatetext = new Field<member_attr>("validatetext");
			
			/// <summary>
			/// attrsize
			/// </summary>
			public static Field attrsize = new Field<member_attr>("attrsize");
			
			/// <summary>
			/// attrrow
			/// </summary>
			public static Field attrrow = new Field<member_attr>("attrrow");
			
			/// <summary>
			/// attrlenther
			/// </summary>
			public static Field attrlenther = new Field<member_attr>("attrlenther");
			
			/// <summary>
			/// isclass
			/// </summary>
			public static Field isclass = new Field<member_attr>("isclass");
			
			/// <summary>
			/// isvalidate
			/// </summary>
			public static Field isvalidate = new Field<member_attr>("isvalidate");
			
			/// <summary>
			/// isline
			/// </summary>
			public static Field isline = new Field<member_attr>("isline");
		}
		#endregion
	}
}
