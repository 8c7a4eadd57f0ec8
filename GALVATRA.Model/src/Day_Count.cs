/*
 * Maps the Day_Count table, the single-row daily hit counter, onto an object: DayCount, the hits
 * of the day named by GALVATRAYear, GALVATRAMonth and GALVATRADay, all nullable integers. Setters
 * report old and new values before storing, SetValues copies the columns that are not null, and
 * GetFields and GetValues list them in the same order. The table has no identity or key column;
 * the counter page rewrites the row with Update and WhereClip.None.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{

	
	/// <summary>
	/// 实体类Day_Count 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Day_Count : Entity
	{
		#region Model
		public class _ 
		{
			public static AllField All = new AllField<Day_Count>();
			
			public static Field DayCount = new Field<Day_Count>("DayCount");
			public static Field GALVATRAYear = new Field<Day_Count>("GALVATRAYear");
			public static Field GALVATRAMonth = new Field<Day_Count>("GALVATRAMonth");
			public static Field GALVATRADay = new Field<Day_Count>("GALVATRADay");
        }

		protected Nullable<int> _DayCount;
        public Nullable<int> DayCount
		{
			set 
			{
				OnPropertyValueChange(_.DayCount, this._DayCount, value);
				this._DayCount = value;
			}
			get
			{
				return this._DayCount;
			}
		}

		protected Nullable<int> _GALVATRAYear;
        public Nullable<int> GALVATRAYear
		{
			set 
			{
				OnPropertyValueChange(_.GALVATRAYear, this._GALVATRAYear, value);
				this._GALVATRAYear = value;
			}
			get
			{
				return this._GALVATRAYear;
			}
		}

		protected Nullable<int> _GALVATRAMonth;
        public Nullable<int> GALVATRAMonth
		{
			set 
			{
				OnPropertyValueChange(_.GALVATRAMonth, this._GALVATRAMonth, value);
				this._GALVATRAMonth = value;
			}
			get
			{
				return this._GALVATRAMonth;
			}
		}

		protected Nullable<int> _GALVATRADay;
        public Nullable<int> GALVATRADay
		{
			set 
			{
				OnPropertyValueChange(_.GALVATRADay, this._GALVATRADay, value);
				this._GALVATRADay = value;
			}
			get
			{
				return this._GALVATRADay;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// 获取表名
		/// </summary>
        protected override Table GetTable()
        {
            return new Table<Day_Count>("Day_Count");
        }

		/// <summary>
		/// 获取所有列
		/// </summary>
        protected override Field[] GetFields()
        {
			// The order must match GetValues.
			return new Field[] { 
			_.DayCount,
			_.GALVATRAYear,
			_.GALVATRAMonth,
			_.GALVATRADay			
			};
        }

		/// <summary>
		/// 获取值列表
		/// </summary>
        protected override object[] GetValues()
        {
			return new object[] { 
			_DayCount,
			_GALVATRAYear,
			_GALVATRAMonth,
			_GALVATRADay			
			};
        }

		/// <summary>
		/// 给值列表赋值
		/// </summary>
        protected override void SetValues(IRowReader reader)
        {
			if(!reader.IsDBNull(_.DayCount)) 
			{
				this._DayCount = reader.GetInt32(_.DayCount);
			}
			if(!reader.IsDBNull(_.GALVATRAYear)) 
			{
				this._GALVATRAYear = reader.GetInt32(_.GALVATRAYear);
			}
			if(!reader.IsDBNull(_.GALVATRAMonth)) 
			{
				this._GALVATRAMonth = reader.GetInt32(_.GALVATRAMonth);
			}
			if(!reader.IsDBNull(_.GALVATRADay)) 
			{
				this._GALVATRADay = reader.GetInt32(_.GALVATRADay);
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
            if (obj == null) return false;
            //类型比较
            if (!typeof(Day_Count).IsAssignableFrom(obj.GetType())) return false;
            //对象比较
            if (this == obj) return true;

            return false;
        }
		#endregion
	}
}
