/*
 * Maps one row of the enquiry_info table, a single product line within an enquiry, to an object
 * and back. Setters report the column, old value and new value to OnPropertyValueChange before
 * storing, so the Entity base can track changed columns. SetValues fills the backing fields from a
 * row reader without those notices. GetFields and GetValues return seven-entry arrays paired by
 * position, and the nested class _ supplies the shared column descriptors. Several rows may carry
 * the same eid, one per product line, and equality is by reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
    /// Enquiry详细信息
	/// </summary>
    [Serializable]
	public class enquiry_info : Entity
	{
		#region Fields

		/// <summary>
		/// eiid
		/// </summary>
		protected Int32 _eiid;

		/// <summary>
		/// enquiry.eid
		/// </summary>
		protected Int32? _eid;

		/// <summary>
		/// product.did
		/// </summary>
		protected Int32? _did;

		/// <summary>
		/// 产品型号
		/// </summary>
		protected String _tsn;

		/// <summary>
		/// 产品名称
		/// </summary>
		protected String _title;

		/// <summary>
		/// 数量
		/// </summary>
		protected Int32? _amount;

		/// <summary>
		/// 备注
		/// </summary>
		protected String _comment;

		#endregion

		#region Properties

		/// <summary>
		/// eiid
		/// </summary>
		public Int32 eiid
		{
			set
			{
				// eiid is non-nullable, so a fresh or unloaded instance reports 0.
				OnPropertyValueChange(_.eiid, _eiid, value);
				this._eiid = value;
			}
			get
			{
				return this._eiid;
			}
		}

		/// <summary>
		/// enquiry.eid
		/// </summary>
		public Int32? eid
		{
			set
			{
				// eid and did are nullable, so a line can exist with either one left null; this
				// class does not check that the referenced enquiry or product row exists.
				OnPropertyValueChange(_.eid, _eid, value);
				this._eid = value;
			}
			get
			{
				return this._eid;
			}
		}

		/// <summary>
		/// product.did
		/// </summary>
		public Int32? did
		{
			set
			{
				OnPropertyValueChange(_.did, _did, value);
				this._did = value;
			}
			get
			{
				return this._did;
			}
		}

		/// <summary>
		/// 产品型号
		/// </summary>
		public String tsn
		{
			set
			{
				// tsn and title are stored on the line itself as plain strings, separate from did,
				// and nothing here refreshes them from another table.
				OnPropertyValueChange(_.tsn, _tsn, value);
				this._tsn = value;
			}
			get
			{
				return this._tsn;
			}
		}

		/// <summary>
		/// 产品名称
		/// </summary>
		public String title
		{
			set
			{
				OnPropertyValueChange(_.title, _title, value);
				this._title = value;
			}
			get
			{
				return this._title;
			}
		}

		/// <summary>
		/// 数量
		/// </summary>
		public Int32? amount
		{
			set
			{
				// amount accepts any Int32 or null, including 0 and negative values, because no
				// range check is made.
				OnPropertyValueChange(_.amount, _amount, value);
				this._amount = value;
			}
			get
			{
				return this._amount;
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public String comment
		{
			set
			{
				OnPropertyValueChange(_.comment, _comment, value);
				this._comment = value;
			}
			get
			{
				return this._comment;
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
			return new Table<enquiry_info>("enquiry_info");
		}

		/// <summary>
		/// 获取当前实体对应的标识字段
		/// </summary>
		/// <returns></returns>
		protected override Field GetIdentityField()
		{
			return enquiry_info._.eiid;
		}

		/// <summary>
		/// 获取当前实体对应的主键字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] 
			{ 
				_.eiid
			};
		}

		/// <summary>
		/// 获取当前实体对应的字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetFields()
		{
			// Order must match GetValues; position 5 is amount in both arrays, and a column added
			// to one array alone shifts later values onto the wrong columns.
			return new Field[] 
			{ 
				_.eiid,
				_.eid,
				_.did,
				_.tsn,
				_.title,
				_.amount,
				_.comment
			};
		}

		/// <summary>
		/// 获取当前实体对应的值
		/// </summary>
		/// <returns></returns>
		protected override object[] GetValues()
		{
			// A null _amount boxes to null and an _amount of 2 to a boxed Int32 2; SetValues
			// reverses this but skips DBNull columns, which leaves the field's previous value in
			// place.
			return new object[] { _eiid, _eid, _did, _tsn, _title, _amount, _comment };
		}

		/// <summary>
		/// 赋值于当前实体
		/// </summary>
		/// <param name="reader"></param>
		protected override void SetValues(IRowReader reader)
		{
			//eiid
			if (!reader.IsDBNull(_.eiid))
				_eiid = reader.GetInt32(_.eiid);

			//enquiry.eid
			if (!reader.IsDBNull(_.eid))
				_eid = reader.GetInt32(_.eid);

			//product.did
			if (!reader.IsDBNull(_.did))
				_did = reader.GetInt32(_.did);

			//产品型号
			if (!reader.IsDBNull(_.tsn))
				_tsn = reader.GetString(_.tsn);

			//产品名称
			if (!reader.IsDBNull(_.title))
				_title = reader.GetString(_.title);

			//数量
			if (!reader.IsDBNull(_.amount))
				_amount = reader.GetInt32(_.amount);

			//备注
			if (!reader.IsDBNull(_.comment))
				_comment = reader.GetString(_.comment);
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

			// Null is rejected first so GetType cannot throw, and subclasses pass this check.
			if (!typeof(enquiry_info).IsAssignableFrom(obj.GetType()))
				return false;

			// Because obj is typed object, == compares references, so two lines with the same eiid
			// are unequal.
			if (this == obj)
				return true;

			return false;
		}
		#endregion
		#region _Field
		/// <summary>
		/// Shared static descriptors, one per column; each string must match the enquiry_info
		/// column name.
		/// </summary>
		public class _
		{
			/// <summary>
			/// 全部字段
			/// </summary>
			public static AllField All = new AllField<enquiry_info>();

			/// <summary>
			///eiid
			/// </summary>
			public static Field eiid = new Field<enquiry_info>("eiid");

			/// <summary>
			///enquiry.eid
			/// </summary>
			public static Field eid = new Field<enquiry_info>("eid");

			/// <summary>
			///product.did
			/// </summary>
			public static Field did = new Field<enquiry_info>("did");

			/// <summary>
			///产品型号
			/// </summary>
			public static Field tsn = new Field<enquiry_info>("tsn");

			/// <summary>
			///产品名称
			/// </summary>
			public static Field title = new Field<enquiry_info>("title");

			/// <summary>
			///数量
			/// </summary>
			public static Field amount = new Field<enquiry_info>("amount");

			/// <summary>
			///备注
			/// </summary>
			public static Field comment = new Field<enquiry_info>("comment");

		}
		#endregion
	}
}
