/*
 * Holds one row of the member_value table as an Entity with two columns, the mvid identity key and
 * a nullable userid. The setters report old and new values before storing, and the Core overrides
 * map both columns in the same order. SetValues loads them from a row reader.
 */
using System;
using MySoft.Data;
using System.Linq.Expressions;

namespace GALVATRA.Model
{
	/// <summary>
	/// member_value数据模型
	/// </summary>
	[Serializable]
	public class member_value : Entity
	{	
		#region -- Members --

		#region -- 基础属性的成员 --
		/// <summary>
		/// _mvid holds 0 until loaded or set. _userid stays null when the column is NULL.
		/// </summary>
		protected int _mvid;
		protected int? _userid;
		#endregion

		#region -- 字段绑定的属性 --

		/// <summary>
		/// mvid
		/// </summary>
		public int mvid
		{
			get { return _mvid; }
			set 
			{
				OnPropertyValueChange(_.mvid, _mvid, value);
				_mvid = value;
			}
		}
		
		/// <summary>
		/// userid
		/// </summary>
		public int? userid
		{
			get { return _userid; }
			set 
			{
				OnPropertyValueChange(_.userid, _userid, value);
				_userid = value;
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
			return new Table<member_value>("member_value");
		}

		/// <summary>
		/// 获取自增字段
		/// </summary>
		protected override Field GetIdentityField()
		{
			return _.mvid;
		}

		/// <summary>
		/// 获取主键字段
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { 
				_.mvid
			};
		}

		/// <summary>
		/// 获取所有的字段
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[] { 
			    _.mvid, 
			    _.userid
			};
		}

		protected override object[] GetValues()
		{
			return new object[] { 
			    _mvid, 
			    _userid
			};
		}

		/// <summary>
		/// 分配数据
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// A NULL column is skipped, so its field keeps its previous value, and loading
			// bypasses change reporting.
			if (!reader.IsDBNull(_.mvid))
				_mvid = reader.GetInt32(_.mvid);
			if (!reader.IsDBNull(_.userid))
				_userid = reader.GetInt32(_.userid);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Because obj is typed object, this == obj compares references, so instances with the same
		/// mvid are not equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (!typeof(member_value).IsAssignableFrom(obj.GetType()))
				return false;

			if (this == obj)
				return true;

			return false;
		}
		#endregion

		#region -- _ --
		public class _
		{
			public static AllField All = new AllField<member_value>();

			/// <summary>
			/// mvid
			/// </summary>
			public static Field mvid = new Field<member_value>("mvid");
			
			/// <summary>
			/// userid
			/// </summary>
			public static Field userid = new Field<member_value>("userid");
		}
		#endregion
	}
}
