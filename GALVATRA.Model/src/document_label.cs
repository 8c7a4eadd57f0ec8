/*
 * Maps one row of the document_label table to an object and back. Each property setter passes the
 * column's Field, the old value and the new value to OnPropertyValueChange before storing, so the
 * Entity base can see which columns changed. GetFields and GetValues return parallel arrays that
 * pair column descriptors with current values by position. SetValues copies a row reader's
 * non-null columns straight into the backing fields without going through the setters. The nested
 * class _ holds one shared static Field per column, which the setters, reader calls and key
 * lookups all use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
    /// 备注本信息
	/// </summary>
    [Serializable]
	public class document_label : Entity
	{
		#region Fields

		/// <summary>
		/// 标识
		/// </summary>
		protected Int32 _dlid;

		/// <summary>
		/// 所属语言
		/// </summary>
		protected String _lng;

		/// <summary>
		/// 会员ID
		/// </summary>
		protected Int32? _mid;

		/// <summary>
		/// 标签名称
		/// </summary>
		protected String _labelname;

		#endregion

		#region Properties

		/// <summary>
		/// 标识
		/// </summary>
		public Int32 dlid
		{
			set
			{
				// The old value must be read from _dlid before the assignment below overwrites it;
				// swapping these two lines would report the new value as both old and new.
				OnPropertyValueChange(_.dlid, _dlid, value);
				this._dlid = value;
			}
			get
			{
				return this._dlid;
			}
		}

		/// <summary>
		/// 所属语言
		/// </summary>
		public String lng
		{
			set
			{
				OnPropertyValueChange(_.lng, _lng, value);
				this._lng = value;
			}
			get
			{
				return this._lng;
			}
		}

		/// <summary>
		/// 会员ID
		/// </summary>
		public Int32? mid
		{
			set
			{
				// mid is nullable, so setting null is reported like any other change; a fresh
				// instance starts with _mid null, and SetValues leaves it null when the column is
				// DBNull.
				OnPropertyValueChange(_.mid, _mid, value);
				this._mid = value;
			}
			get
			{
				return this._mid;
			}
		}

		/// <summary>
		/// 标签名称
		/// </summary>
		public String labelname
		{
			set
			{
				OnPropertyValueChange(_.labelname, _labelname, value);
				this._labelname = value;
			}
			get
			{
				return this._labelname;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// 获取当前实体对应表名
		/// </summary>
		/// <returns></returns>
		protected override Table GetTable()
		{
			return new Table<document_label>("document_label");
		}

		/// <summary>
		/// 获取当前实体对应的标识字段
		/// </summary>
		/// <returns></returns>
		protected override Field GetIdentityField()
		{
			// The same dlid descriptor serves as both the identity field here and the only primary
			// key field below.
			return document_label._.dlid;
		}

		/// <summary>
		/// 获取当前实体对应的主键字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] 
			{ 
				_.dlid
			};
		}

		/// <summary>
		/// 获取当前实体对应的字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetFields()
		{
			// GetValues must list the backing fields in exactly this order, for example index 2 is
			// _.mid here and _mid there; adding a column to one array only would pair values with
			// the wrong columns.
			return new Field[] 
			{ 
				_.dlid,
				_.lng,
				_.mid,
				_.labelname
			};
		}

		/// <summary>
		/// 获取当前实体对应的值
		/// </summary>
		/// <returns></returns>
		protected override object[] GetValues()
		{
			return new object[] { _dlid, _lng, _mid, _labelname };
		}

		/// <summary>
		/// 赋值于当前实体
		/// </summary>
		/// <param name="reader"></param>
		protected override void SetValues(IRowReader reader)
		{
			//标识
			if (!reader.IsDBNull(_.dlid))
				_dlid = reader.GetInt32(_.dlid);

			//所属语言
			if (!reader.IsDBNull(_.lng))
				_lng = reader.GetString(_.lng);

			//会员ID
			if (!reader.IsDBNull(_.mid))
				_mid = reader.GetInt32(_.mid);

			//标签名称
			if (!reader.IsDBNull(_.labelname))
				_labelname = reader.GetString(_.labelname);
		}
		
		/// <summary>
		/// Hash
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// 判断是否等于对象
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// The null test above must come first, because obj.GetType() would throw on null;
			// subclasses of document_label pass this type check.
			if (!typeof(document_label).IsAssignableFrom(obj.GetType()))
				return false;

			// Because obj is typed object, == compares references here, so two instances holding
			// the same dlid still reach the false below.
			if (this == obj)
				return true;

			return false;
		}
		#endregion
		#region _Field
		public class _
		{
			/// <summary>
			/// 全部字段
			/// </summary>
			public static AllField All = new AllField<document_label>();

			/// <summary>
			///标识
			/// </summary>
			public static Field dlid = new Field<document_label>("dlid");

			/// <summary>
			///所属语言
			/// </summary>
			public static Field lng = new Field<document_label>("lng");

			/// <summary>
			///会员ID
			/// </summary>
			public static Field mid = new Field<document_label>("mid");

			/// <summary>
			///标签名称
			/// </summary>
			public static Field labelname = new Field<document_label>("labelname");

		}
		#endregion
	}
}
