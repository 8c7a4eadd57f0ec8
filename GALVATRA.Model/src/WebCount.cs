/*
 * Maps the WebCount table, an ID key and a nullable GALVATRACount integer, onto an object. Setters
 * report old and new values before storing, SetValues copies the two columns when they are not
 * null, and GetFields and GetValues list them in the same order.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{

	
	/// <summary>
	/// 实体类WebCount 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class WebCount : Entity
	{
		#region Model
		public class _ 
		{
			public static AllField All = new AllField<WebCount>();
			
			public static Field ID = new Field<WebCount>("ID");
			public static Field GALVATRACount = new Field<WebCount>("GALVATRACount");
        }

		protected int _ID;
        public int ID
		{
			set 
			{
				OnPropertyValueChange(_.ID, this._ID, value);
				this._ID = value;
			}
			get
			{
				return this._ID;
			}
		}

		/// <summary>
		/// GALVATRACount is nullable, so code that adds to it must handle null, which a null column
		/// or a fresh instance leaves in place.
		/// </summary>
		protected Nullable<int> _GALVATRACount;
        public Nullable<int> GALVATRACount
		{
			set 
			{
				OnPropertyValueChange(_.GALVATRACount, this._GALVATRACount, value);
				this._GALVATRACount = value;
			}
			get
			{
				return this._GALVATRACount;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// 获取表名
		/// </summary>
        protected override Table GetTable()
        {
            return new Table<WebCount>("WebCount");
        }

		/// <summary>
		/// 获取标识列
		/// </summary>
        protected override Field GetIdentityField()
        {
            // ID is both the identity column and the sole primary key.
            return _.ID;
        }

		/// <summary>
		/// 获取主键列
		/// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.ID };
        }

		/// <summary>
		/// 获取所有列
		/// </summary>
        protected override Field[] GetFields()
        {
			// The order must match GetValues: ID first, then GALVATRACount.
			return new Field[] { 
			_.ID,
			_.GALVATRACount			
			};
        }

		/// <summary>
		/// 获取值列表
		/// </summary>
        protected override object[] GetValues()
        {
			return new object[] { 
			_ID,
			_GALVATRACount			
			};
        }

		/// <summary>
		/// 给值列表赋值
		/// </summary>
        protected override void SetValues(IRowReader reader)
        {
			// A null ID column leaves _ID at its prior value, which is 0 on a fresh instance.
			if(!reader.IsDBNull(_.ID)) 
			{
				this._ID = reader.GetInt32(_.ID);
			}
			if(!reader.IsDBNull(_.GALVATRACount)) 
			{
				this._GALVATRACount = reader.GetInt32(_.GALVATRACount);
			}			
        }
		
		/// <summary>
		/// 获取HashCode
		/// </summary>
		public override int GetHashCode()
		{
		    return base.GetHashCode();
		}
		
        /// <summary>
        /// 对象是否相等
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only the same instance is equal, because this == obj compares references, not ID
            // values.
            if (obj == null) return false;
            //类型比较
            if (!typeof(WebCount).IsAssignableFrom(obj.GetType())) return false;
            //对象比较
            if (this == obj) return true;

            return false;
        }
		#endregion
	}
}
