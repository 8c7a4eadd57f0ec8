/*
 * Maps one row of the vote_info table onto an object. Each column has a static Field descriptor in
 * _, a backing field, and a property whose setter reports the change before storing the value.
 * When a row is read, SetValues copies every non-null column into the backing fields; when a row
 * is written, GetFields and GetValues supply the column list and the current values in the same
 * order. viid is both the identity column and the only primary key, and vtid uses the same column
 * name as vote_typelist's key. The ten option columns are plain strings with no counts of their
 * own here.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{

	
	/// <summary>
	/// 实体类vote_info 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class vote_info : Entity
	{
		#region Model
		/// <summary>
		/// Holds one static Field per column, each built with the exact column name. The setters,
		/// GetFields and SetValues all refer to these objects, so renaming a column means changing
		/// the string here, not the C# member name.
		/// </summary>
		public class _ 
		{
			/// <summary>
			/// All is an AllField over vote_info rather than one named column, and no other member
			/// of this class refers to it.
			/// </summary>
			public static AllField All = new AllField<vote_info>();
			
			public static Field viid = new Field<vote_info>("viid");
			public static Field vtid = new Field<vote_info>("vtid");
			public static Field votename = new Field<vote_info>("votename");
			public static Field votecount = new Field<vote_info>("votecount");
			public static Field voteoption1 = new Field<vote_info>("voteoption1");
			public static Field voteoption2 = new Field<vote_info>("voteoption2");
			public static Field voteoption3 = new Field<vote_info>("voteoption3");
			public static Field voteoption4 = new Field<vote_info>("voteoption4");
			public static Field voteoption5 = new Field<vote_info>("voteoption5");
			public static Field voteoption6 = new Field<vote_info>("voteoption6");
			public static Field voteoption7 = new Field<vote_info>("voteoption7");
			public static Field voteoption8 = new Field<vote_info>("voteoption8");
			public static Field voteoption9 = new Field<vote_info>("voteoption9");
			public static Field voteoption10 = new Field<vote_info>("voteoption10");
			public static Field X = new Field<vote_info>("X");
			public static Field Y = new Field<vote_info>("Y");
			public static Field isclass = new Field<vote_info>("isclass");
			public static Field lng = new Field<vote_info>("lng");
        }

		/// <summary>
		/// A new instance holds 0 here until a row is read or the property is set.
		/// </summary>
		protected int _viid;
        public int viid
		{
			set 
			{
				// The setter passes the column, the old value and the new value to
				// OnPropertyValueChange before overwriting the field, so the old value is still
				// there for that call; every property below follows the same order.
				OnPropertyValueChange(_.viid, this._viid, value);
				this._viid = value;
			}
			get
			{
				return this._viid;
			}
		}

		/// <summary>
		/// Being Nullable&lt;int&gt;, vtid stays null when its column is null.
		/// </summary>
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

		protected string _votename;
        public string votename
		{
			set 
			{
				OnPropertyValueChange(_.votename, this._votename, value);
				this._votename = value;
			}
			get
			{
				return this._votename;
			}
		}

		/// <summary>
		/// votecount is nullable, so code that sums or compares it must handle null, which a fresh
		/// instance and a null column both leave.
		/// </summary>
		protected Nullable<int> _votecount;
        public Nullable<int> votecount
		{
			set 
			{
				OnPropertyValueChange(_.votecount, this._votecount, value);
				this._votecount = value;
			}
			get
			{
				return this._votecount;
			}
		}

		/// <summary>
		/// The options are ten separate string properties rather than a list, so a loop over
		/// options has to name each of voteoption1 to voteoption10.
		/// </summary>
		protected string _voteoption1;
        public string voteoption1
		{
			set 
			{
				OnPropertyValueChange(_.voteoption1, this._voteoption1, value);
				this._voteoption1 = value;
			}
			get
			{
				return this._voteoption1;
			}
		}

		protected string _voteoption2;
        public string voteoption2
		{
			set 
			{
				OnPropertyValueChange(_.voteoption2, this._voteoption2, value);
				this._voteoption2 = value;
			}
			get
			{
				return this._voteoption2;
			}
		}

		protected string _voteoption3;
        public string voteoption3
		{
			set 
			{
				OnPropertyValueChange(_.voteoption3, this._voteoption3, value);
				this._voteoption3 = value;
			}
			get
			{
				return this._voteoption3;
			}
		}

		protected string _voteoption4;
        public string voteoption4
		{
			set 
			{
				OnPropertyValueChange(_.voteoption4, this._voteoption4, value);
				this._voteoption4 = value;
			}
			get
			{
				return this._voteoption4;
			}
		}

		protected string _voteoption5;
        public string voteoption5
		{
			set 
			{
				OnPropertyValueChange(_.voteoption5, this._voteoption5, value);
				this._voteoption5 = value;
			}
			get
			{
				return this._voteoption5;
			}
		}

		protected string _voteoption6;
        public string voteoption6
		{
			set 
			{
				OnPropertyValueChange(_.voteoption6, this._voteoption6, value);
				this._voteoption6 = value;
			}
			get
			{
				return this._voteoption6;
			}
		}

		protected string _voteoption7;
        public string voteoption7
		{
			set 
			{
				OnPropertyValueChange(_.voteoption7, this._voteoption7, value);
				this._voteoption7 = value;
			}
			get
			{
				return this._voteoption7;
			}
		}

		protected string _voteoption8;
        public string voteoption8
		{
			set 
			{
				OnPropertyValueChange(_.voteoption8, this._voteoption8, value);
				this._voteoption8 = value;
			}
			get
			{
				return this._voteoption8;
			}
		}

		protected string _voteoption9;
        public string voteoption9
		{
			set 
			{
				OnPropertyValueChange(_.voteoption9, this._voteoption9, value);
				this._voteoption9 = value;
			}
			get
			{
				return this._voteoption9;
			}
		}

		protected string _voteoption10;
        public string voteoption10
		{
			set 
			{
				OnPropertyValueChange(_.voteoption10, this._voteoption10, value);
				this._voteoption10 = value;
			}
			get
			{
				return this._voteoption10;
			}
		}

		/// <summary>
		/// X is a string while Y is a Nullable&lt;int&gt;; the GetString and GetInt32 calls in
		/// SetValues must keep matching these types.
		/// </summary>
		protected string _X;
        public string X
		{
			set 
			{
				OnPropertyValueChange(_.X, this._X, value);
				this._X = value;
			}
			get
			{
				return this._X;
			}
		}

		protected Nullable<int> _Y;
        public Nullable<int> Y
		{
			set 
			{
				OnPropertyValueChange(_.Y, this._Y, value);
				this._Y = value;
			}
			get
			{
				return this._Y;
			}
		}

		protected Nullable<int> _isclass;
        public Nullable<int> isclass
		{
			set 
			{
				OnPropertyValueChange(_.isclass, this._isclass, value);
				this._isclass = value;
			}
			get
			{
				return this._isclass;
			}
		}

		protected string _lng;
        public string lng
		{
			set 
			{
				OnPropertyValueChange(_.lng, this._lng, value);
				this._lng = value;
			}
			get
			{
				return this._lng;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// 获取表名
		/// </summary>
        protected override Table GetTable()
        {
            // Returns a new Table bound to the vote_info name on every call.
            return new Table<vote_info>("vote_info");
        }

		/// <summary>
		/// 获取标识列
		/// </summary>
        protected override Field GetIdentityField()
        {
            // viid is the identity column here and the only primary-key column below, so rows are
            // told apart by viid alone.
            return _.viid;
        }

		/// <summary>
		/// 获取主键列
		/// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.viid };
        }

		/// <summary>
		/// 获取所有列
		/// </summary>
        protected override Field[] GetFields()
        {
			// GetFields and GetValues list the same eighteen columns in the same order, so a
			// column added to one must go at the same position in the other and into SetValues.
			return new Field[] { 
			_.viid,
			_.vtid,
			_.votename,
			_.votecount,
			_.voteoption1,
			_.voteoption2,
			_.voteoption3,
			_.voteoption4,
			_.voteoption5,
			_.voteoption6,
			_.voteoption7,
			_.voteoption8,
			_.voteoption9,
			_.voteoption10,
			_.X,
			_.Y,
			_.isclass,
			_.lng			
			};
        }

		/// <summary>
		/// 获取值列表
		/// </summary>
        protected override object[] GetValues()
        {
			// The values come from the backing fields, not the properties, so building this array
			// never calls OnPropertyValueChange.
			return new object[] { 
			_viid,
			_vtid,
			_votename,
			_votecount,
			_voteoption1,
			_voteoption2,
			_voteoption3,
			_voteoption4,
			_voteoption5,
			_voteoption6,
			_voteoption7,
			_voteoption8,
			_voteoption9,
			_voteoption10,
			_X,
			_Y,
			_isclass,
			_lng			
			};
        }

		/// <summary>
		/// 给值列表赋值
		/// </summary>
        protected override void SetValues(IRowReader reader)
        {
			// Each column is copied only when it is not DBNull. A null column leaves the field
			// untouched, so on a fresh instance a null votecount stays null and a null viid stays
			// 0.
			if(!reader.IsDBNull(_.viid)) 
			{
				this._viid = reader.GetInt32(_.viid);
			}
			if(!reader.IsDBNull(_.vtid)) 
			{
				this._vtid = reader.GetInt32(_.vtid);
			}
			if(!reader.IsDBNull(_.votename)) 
			{
				this._votename = reader.GetString(_.votename);
			}
			if(!reader.IsDBNull(_.votecount)) 
			{
				this._votecount = reader.GetInt32(_.votecount);
			}
			if(!reader.IsDBNull(_.voteoption1)) 
			{
				this._voteoption1 = reader.GetString(_.voteoption1);
			}
			if(!reader.IsDBNull(_.voteoption2)) 
			{
				this._voteoption2 = reader.GetString(_.voteoption2);
			}
			if(!reader.IsDBNull(_.voteoption3)) 
			{
				this._voteoption3 = reader.GetString(_.voteoption3);
			}
			if(!reader.IsDBNull(_.voteoption4)) 
			{
				this._voteoption4 = reader.GetString(_.voteoption4);
			}
			if(!reader.IsDBNull(_.voteoption5)) 
			{
				this._voteoption5 = reader.GetString(_.voteoption5);
			}
			if(!reader.IsDBNull(_.voteoption6)) 
			{
				this._voteoption6 = reader.GetString(_.voteoption6);
			}
			if(!reader.IsDBNull(_.voteoption7)) 
			{
				this._voteoption7 = reader.GetString(_.voteoption7);
			}
			if(!reader.IsDBNull(_.voteoption8)) 
			{
				this._voteoption8 = reader.GetString(_.voteoption8);
			}
			if(!reader.IsDBNull(_.voteoption9)) 
			{
				this._voteoption9 = reader.GetString(_.voteoption9);
			}
			if(!reader.IsDBNull(_.voteoption10)) 
			{
				this._voteoption10 = reader.GetString(_.voteoption10);
			}
			if(!reader.IsDBNull(_.X)) 
			{
				this._X = reader.GetString(_.X);
			}
			if(!reader.IsDBNull(_.Y)) 
			{
				this._Y = reader.GetInt32(_.Y);
			}
			if(!reader.IsDBNull(_.isclass)) 
			{
				this._isclass = reader.GetInt32(_.isclass);
			}
			if(!reader.IsDBNull(_.lng)) 
			{
				this._lng = reader.GetString(_.lng);
			}			
        }
		
		/// <summary>
		/// 获取HashCode
		/// </summary>
		public override int GetHashCode()
		{
		    // Hashing is left to the base Entity, while Equals below is overridden on its own.
		    return base.GetHashCode();
		}
		
        /// <summary>
        /// 对象是否相等
        /// </summary>
        public override bool Equals(object obj)
        {
            // Because obj is typed object, this == obj is reference equality: two vote_info
            // instances with the same viid still compare unequal, and only the same instance
            // returns true. The type check also lets subclasses of vote_info through to that
            // comparison.
            if (obj == null) return false;
            //类型比较
            if (!typeof(vote_info).IsAssignableFrom(obj.GetType())) return false;
            //对象比较
            if (this == obj) return true;

            return false;
        }
		#endregion
	}
}
