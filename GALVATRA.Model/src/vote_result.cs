/*
 * Maps one row of the vote_result table, a submitted answer with its vtid, topic, qt, comment,
 * addip and addtime, onto an object. Each property setter reports the old and new value to
 * OnPropertyValueChange before storing. SetValues fills the backing fields from a row reader and
 * skips nulls, while GetFields and GetValues supply columns and values in matching order. vrid is
 * the identity column and the sole primary key.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{

	
	/// <summary>
	/// 实体类vote_result 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class vote_result : Entity
	{
		#region Model
		/// <summary>
		/// Each Field string must equal the database column name, because the setters and the
		/// mapping methods below all use these objects.
		/// </summary>
		public class _ 
		{
			public static AllField All = new AllField<vote_result>();
			
			public static Field vrid = new Field<vote_result>("vrid");
			public static Field vtid = new Field<vote_result>("vtid");
			public static Field topic = new Field<vote_result>("topic");
			public static Field qt = new Field<vote_result>("qt");
			public static Field comment = new Field<vote_result>("comment");
			public static Field addip = new Field<vote_result>("addip");
			public static Field addtime = new Field<vote_result>("addtime");
        }

		/// <summary>
		/// vrid is a plain int, so it reads 0 until a row is loaded or the property is set.
		/// </summary>
		protected int _vrid;
        public int vrid
		{
			set 
			{
				OnPropertyValueChange(_.vrid, this._vrid, value);
				this._vrid = value;
			}
			get
			{
				return this._vrid;
			}
		}

		protected Nullable<int> _vtid;
        public Nullable<int> vtid
		{
			set 
			{
				OnPropertyValueChange(_.vtid, this._vtid, value);
				this._vtid = value;
			}
			get
			{
				return this._vtid;
			}
		}

		protected string _topic;
        public string topic
		{
			set 
			{
				OnPropertyValueChange(_.topic, this._topic, value);
				this._topic = value;
			}
			get
			{
				return this._topic;
			}
		}

		protected string _qt;
        public string qt
		{
			set 
			{
				OnPropertyValueChange(_.qt, this._qt, value);
				this._qt = value;
			}
			get
			{
				return this._qt;
			}
		}

		protected string _comment;
        public string comment
		{
			set 
			{
				OnPropertyValueChange(_.comment, this._comment, value);
				this._comment = value;
			}
			get
			{
				return this._comment;
			}
		}

		protected string _addip;
        public string addip
		{
			set 
			{
				OnPropertyValueChange(_.addip, this._addip, value);
				this._addip = value;
			}
			get
			{
				return this._addip;
			}
		}

		/// <summary>
		/// addtime is nullable and is read with GetDateTime, so the column must hold a date value
		/// whenever it is not null.
		/// </summary>
		protected Nullable<DateTime> _addtime;
        public Nullable<DateTime> addtime
		{
			set 
			{
				OnPropertyValueChange(_.addtime, this._addtime, value);
				this._addtime = value;
			}
			get
			{
				return this._addtime;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// 获取表名
		/// </summary>
        protected override Table GetTable()
        {
            return new Table<vote_result>("vote_result");
        }

		/// <summary>
		/// 获取标识列
		/// </summary>
        protected override Field GetIdentityField()
        {
            return _.vrid;
        }

		/// <summary>
		/// 获取主键列
		/// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.vrid };
        }

		/// <summary>
		/// 获取所有列
		/// </summary>
        protected override Field[] GetFields()
        {
			// The order here, vrid through addtime, must match GetValues position for position.
			return new Field[] { 
			_.vrid,
			_.vtid,
			_.topic,
			_.qt,
			_.comment,
			_.addip,
			_.addtime			
			};
        }

		/// <summary>
		/// 获取值列表
		/// </summary>
        protected override object[] GetValues()
        {
			return new object[] { 
			_vrid,
			_vtid,
			_topic,
			_qt,
			_comment,
			_addip,
			_addtime			
			};
        }

		/// <summary>
		/// 给值列表赋值
		/// </summary>
        protected override void SetValues(IRowReader reader)
        {
			// Null columns are skipped and leave whatever the field held before, so on a fresh
			// instance a null topic stays null and a null vrid stays 0.
			if(!reader.IsDBNull(_.vrid)) 
			{
				this._vrid = reader.GetInt32(_.vrid);
			}
			if(!reader.IsDBNull(_.vtid)) 
			{
				this._vtid = reader.GetInt32(_.vtid);
			}
			if(!reader.IsDBNull(_.topic)) 
			{
				this._topic = reader.GetString(_.topic);
			}
			if(!reader.IsDBNull(_.qt)) 
			{
				this._qt = reader.GetString(_.qt);
			}
			if(!reader.IsDBNull(_.comment)) 
			{
				this._comment = reader.GetString(_.comment);
			}
			if(!reader.IsDBNull(_.addip)) 
			{
				this._addip = reader.GetString(_.addip);
			}
			if(!reader.IsDBNull(_.addtime)) 
			{
				this._addtime = reader.GetDateTime(_.addtime);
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
            // The only true result is the very same instance, because this == obj compares
            // references; equal vrid values do not make two instances equal.
            if (obj == null) return false;
            //类型比较
            if (!typeof(vote_result).IsAssignableFrom(obj.GetType())) return false;
            //对象比较
            if (this == obj) return true;

            return false;
        }
		#endregion
	}
}
