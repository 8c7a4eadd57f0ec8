/*
 * Holds one row of the member_class table as an Entity: six backing fields behind properties whose
 * setters report the old and new value to the base class before storing it. The Core overrides
 * name the table and the mcid identity and key column, list the columns, and return the values in
 * matching order. SetValues fills the fields from a row reader, and the nested class _ supplies
 * the shared column descriptors.
 */
using System;
using MySoft.Data;
using System.Linq.Expressions;

namespace GALVATRA.Model
{
	/// <summary>
	/// member_class数据模型
	/// </summary>
	[Serializable]
	public class member_class : Entity
	{	
		#region -- Members --

		#region -- 基础属性的成员 --
		/// <summary>
		/// _mcid is a plain int and holds 0 until it is loaded or set. The other numeric fields are
		/// int? and stay null when the column is NULL or was never assigned.
		/// </summary>
		protected int _mcid;
		protected string _rankname;
		protected int? _isinter;
		protected int? _integra;
		protected int? _isclass;
		protected int? _lockin;
		#endregion

		#region -- 字段绑定的属性 --

		/// <summary>
		/// mcid
		/// </summary>
		public int mcid
		{
			get { return _mcid; }
			set 
			{
				// The change is reported with the current value before it is overwritten. Every
				// setter here follows this order.
				OnPropertyValueChange(_.mcid, _mcid, value);
				_mcid = value;
			}
		}
		
		/// <summary>
		/// rankname
		/// </summary>
		public string rankname
		{
			get { return _rankname; }
			set 
			{
				OnPropertyValueChange(_.rankname, _rankname, value);
				_rankname = value;
			}
		}
		
		/// <summary>
		/// isinter
		/// </summary>
		public int? isinter
		{
			get { return _isinter; }
			set 
			{
				OnPropertyValueChange(_.isinter, _isinter, value);
				_isinter = value;
			}
		}
		
		/// <summary>
		/// integra
		/// </summary>
		public int? integra
		{
			get { return _integra; }
			set 
			{
				OnPropertyValueChange(_.integra, _integra, value);
				_integra = value;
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
		/// lockin
		/// </summary>
		public int? lockin
		{
			get { return _lockin; }
			set 
			{
				OnPropertyValueChange(_.lockin, _lockin, value);
				_lockin = value;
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
			return new Table<member_class>("member_class");
		}

		/// <summary>
		/// 获取自增字段
		/// </summary>
		protected override Field GetIdentityField()
		{
			// mcid is both the identity column and the only primary key field. Keep this override
			// and GetPrimaryKeyFields in step.
			return _.mcid;
		}

		/// <summary>
		/// 获取主键字段
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { 
				_.mcid
			};
		}

		/// <summary>
		/// 获取所有的字段
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[] { 
			    _.mcid, 
			    _.rankname, 
			    _.isinter, 
			    _.integra, 
			    _.isclass, 
			    _.lockin
			};
		}

		/// <summary>
		/// The values are given in the same order as GetFields, entry for entry. Backing fields are
		/// used, so no change is reported, and an unset int? boxes to null.
		/// </summary>
		protected override object[] GetValues()
		{
			return new object[] { 
			    _mcid, 
			    _rankname, 
			    _isinter, 
			    _integra, 
			    _isclass, 
			    _lockin
			};
		}

		/// <summary>
		/// 分配数据
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// A NULL column is skipped and leaves its field as it was. Loading writes the fields
			// directly, so it does not go through OnPropertyValueChange.
			if (!reader.IsDBNull(_.mcid))
				_mcid = reader.GetInt32(_.mcid);
			if (!reader.IsDBNull(_.rankname))
				_rankname = reader.GetString(_.rankname);
			if (!reader.IsDBNull(_.isinter))
				_isinter = reader.GetInt32(_.isinter);
			if (!reader.IsDBNull(_.integra))
				_integra = reader.GetInt32(_.integra);
			if (!reader.IsDBNull(_.isclass))
				_isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.lockin))
				_lockin = reader.GetInt32(_.lockin);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// After the null and type checks, this reduces to reference identity. Equal mcid values
		/// alone do not make two instances equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (!typeof(member_class).IsAssignableFrom(obj.GetType()))
				return false;

			if (this == obj)
				return true;

			return false;
		}
		#endregion

		#region -- _ --
		public class _
		{
			public static AllField All = new AllField<member_class>();

			/// <summary>
			/// mcid
			/// </summary>
			public static Field mcid = new Field<member_class>("mcid");
			
			/// <summary>
			/// rankname
			/// </summary>
			public static Field rankname = new Field<member_class>("rankname");
			
			/// <summary>
			/// isinter
			/// </summary>
			public static Field isinter = new Field<member_class>("isinter");
			
			/// <summary>
			/// integra
			/// </summary>
			public static Field integra = new Field<member_class>("integra");
			
			/// <summary>
			/// isclass
			/// </summary>
			public static Field isclass = new Field<member_class>("isclass");
			
			/// <summary>
			/// lockin
			/// </summary>
			public static Field lockin = new Field<member_class>("lockin");
		}
		#endregion
	}
}
