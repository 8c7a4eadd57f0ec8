/*
 * Maps one row of the vote_typelist table onto an object. A row is a poll category with pid, lng,
 * typename, content and addtime, a set of nullable integer switches, and the purview, putmail and
 * mailcode strings. Its vtid is the identity and the sole primary key, and the same column name
 * appears in vote_info and vote_result. As in the other entities, setters report each change to
 * OnPropertyValueChange before storing, SetValues loads the non-null columns from a row reader,
 * and GetFields and GetValues return columns and values in matching order.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{

	
	/// <summary>
	/// 实体类vote_typelist 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class vote_typelist : Entity
	{
		#region Model
		/// <summary>
		/// Fourteen Field descriptors, one per column; their strings are the column names used
		/// whenever the entity is read or written.
		/// </summary>
		public class _ 
		{
			public static AllField All = new AllField<vote_typelist>();
			
			public static Field vtid = new Field<vote_typelist>("vtid");
			public static Field pid = new Field<vote_typelist>("pid");
			public static Field lng = new Field<vote_typelist>("lng");
			public static Field typename = new Field<vote_typelist>("typename");
			public static Field content = new Field<vote_typelist>("content");
			public static Field addtime = new Field<vote_typelist>("addtime");
			public static Field isclass = new Field<vote_typelist>("isclass");
			public static Field iswap = new Field<vote_typelist>("iswap");
			public static Field purview = new Field<vote_typelist>("purview");
			public static Field ismail = new Field<vote_typelist>("ismail");
			public static Field putmail = new Field<vote_typelist>("putmail");
			public static Field mailcode = new Field<vote_typelist>("mailcode");
			public static Field ismenu = new Field<vote_typelist>("ismenu");
			public static Field isseccode = new Field<vote_typelist>("isseccode");
        }

		/// <summary>
		/// vtid is a non-nullable int and reads 0 on a fresh instance until it is loaded or set.
		/// </summary>
		protected int _vtid;
        public int vtid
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

		/// <summary>
		/// pid is nullable, so a category row with a null pid keeps null here rather than 0.
		/// </summary>
		protected Nullable<int> _pid;
        public Nullable<int> pid
		{
			set 
			{
				OnPropertyValueChange(_.pid, this._pid, value);
				this._pid = value;
			}
			get
			{
				return this._pid;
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

		protected string _typename;
        public string typename
		{
			set 
			{
				OnPropertyValueChange(_.typename, this._typename, value);
				this._typename = value;
			}
			get
			{
				return this._typename;
			}
		}

		protected string _content;
        public string content
		{
			set 
			{
				OnPropertyValueChange(_.content, this._content, value);
				this._content = value;
			}
			get
			{
				return this._content;
			}
		}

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

		/// <summary>
		/// isclass, iswap, ismail, ismenu and isseccode are all Nullable&lt;int&gt; rather than
		/// bool, so code testing them must treat null, 0 and any other integer as distinct values.
		/// </summary>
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

		protected Nullable<int> _iswap;
        public Nullable<int> iswap
		{
			set 
			{
				OnPropertyValueChange(_.iswap, this._iswap, value);
				this._iswap = value;
			}
			get
			{
				return this._iswap;
			}
		}

		/// <summary>
		/// purview is a free string, and nothing in this class limits its format.
		/// </summary>
		protected string _purview;
        public string purview
		{
			set 
			{
				OnPropertyValueChange(_.purview, this._purview, value);
				this._purview = value;
			}
			get
			{
				return this._purview;
			}
		}

		protected Nullable<int> _ismail;
        public Nullable<int> ismail
		{
			set 
			{
				OnPropertyValueChange(_.ismail, this._ismail, value);
				this._ismail = value;
			}
			get
			{
				return this._ismail;
			}
		}

		/// <summary>
		/// putmail and mailcode are stored and read as plain strings, with no checking in this
		/// class.
		/// </summary>
		protected string _putmail;
        public string putmail
		{
			set 
			{
				OnPropertyValueChange(_.putmail, this._putmail, value);
				this._putmail = value;
			}
			get
			{
				return this._putmail;
			}
		}

		protected string _mailcode;
        public string mailcode
		{
			set 
			{
				OnPropertyValueChange(_.mailcode, this._mailcode, value);
				this._mailcode = value;
			}
			get
			{
				return this._mailcode;
			}
		}

		protected Nullable<int> _ismenu;
        public Nullable<int> ismenu
		{
			set 
			{
				OnPropertyValueChange(_.ismenu, this._ismenu, value);
				this._ismenu = value;
			}
			get
			{
				return this._ismenu;
			}
		}

		protected Nullable<int> _isseccode;
        public Nullable<int> isseccode
		{
			set 
			{
				OnPropertyValueChange(_.isseccode, this._isseccode, value);
				this._isseccode = value;
			}
			get
			{
				return this._isseccode;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// 获取表名
		/// </summary>
        protected override Table GetTable()
        {
            // Returns a new Table bound to the vote_typelist name each time it is called.
            return new Table<vote_typelist>("vote_typelist");
        }

		/// <summary>
		/// 获取标识列
		/// </summary>
        protected override Field GetIdentityField()
        {
            // vtid serves as the identity here and as the only key below, so one vtid identifies
            // one category row.
            return _.vtid;
        }

		/// <summary>
		/// 获取主键列
		/// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.vtid };
        }

		/// <summary>
		/// 获取所有列
		/// </summary>
        protected override Field[] GetFields()
        {
			// Fourteen columns in the same order as GetValues; when adding a column, keep both
			// lists and SetValues in step.
			return new Field[] { 
			_.vtid,
			_.pid,
			_.lng,
			_.typename,
			_.content,
			_.addtime,
			_.isclass,
			_.iswap,
			_.purview,
			_.ismail,
			_.putmail,
			_.mailcode,
			_.ismenu,
			_.isseccode			
			};
        }

		/// <summary>
		/// 获取值列表
		/// </summary>
        protected override object[] GetValues()
        {
			return new object[] { 
			_vtid,
			_pid,
			_lng,
			_typename,
			_content,
			_addtime,
			_isclass,
			_iswap,
			_purview,
			_ismail,
			_putmail,
			_mailcode,
			_ismenu,
			_isseccode			
			};
        }

		/// <summary>
		/// 给值列表赋值
		/// </summary>
        protected override void SetValues(IRowReader reader)
        {
			// Each read is guarded by IsDBNull, so null columns leave the fields at their current
			// values, for example null for ismail on a fresh instance. Each Get call must match
			// its field type: GetDateTime for addtime and GetInt32 for the integer switches.
			if(!reader.IsDBNull(_.vtid)) 
			{
				this._vtid = reader.GetInt32(_.vtid);
			}
			if(!reader.IsDBNull(_.pid)) 
			{
				this._pid = reader.GetInt32(_.pid);
			}
			if(!reader.IsDBNull(_.lng)) 
			{
				this._lng = reader.GetString(_.lng);
			}
			if(!reader.IsDBNull(_.typename)) 
			{
				this._typename = reader.GetString(_.typename);
			}
			if(!reader.IsDBNull(_.content)) 
			{
				this._content = reader.GetString(_.content);
			}
			if(!reader.IsDBNull(_.addtime)) 
			{
				this._addtime = reader.GetDateTime(_.addtime);
			}
			if(!reader.IsDBNull(_.isclass)) 
			{
				this._isclass = reader.GetInt32(_.isclass);
			}
			if(!reader.IsDBNull(_.iswap)) 
			{
				this._iswap = reader.GetInt32(_.iswap);
			}
			if(!reader.IsDBNull(_.purview)) 
			{
				this._purview = reader.GetString(_.purview);
			}
			if(!reader.IsDBNull(_.ismail)) 
			{
				this._ismail = reader.GetInt32(_.ismail);
			}
			if(!reader.IsDBNull(_.putmail)) 
			{
				this._putmail = reader.GetString(_.putmail);
			}
			if(!reader.IsDBNull(_.mailcode)) 
			{
				this._mailcode = reader.GetString(_.mailcode);
			}
			if(!reader.IsDBNull(_.ismenu)) 
			{
				this._ismenu = reader.GetInt32(_.ismenu);
			}
			if(!reader.IsDBNull(_.isseccode)) 
			{
				this._isseccode = reader.GetInt32(_.isseccode);
			}			
        }
		
		/// <summary>
		/// 获取HashCode
		/// </summary>
		public override int GetHashCode()
		{
		    // Hashing is delegated to Entity, and Equals below does not use the key.
		    return base.GetHashCode();
		}
		
        /// <summary>
        /// 对象是否相等
        /// </summary>
        public override bool Equals(object obj)
        {
            // Since obj is typed object, this == obj is a reference comparison, so two
            // vote_typelist objects loaded for the same vtid are still unequal.
            if (obj == null) return false;
            //类型比较
            if (!typeof(vote_typelist).IsAssignableFrom(obj.GetType())) return false;
            //对象比较
            if (this == obj) return true;

            return false;
        }
		#endregion
	}
}
