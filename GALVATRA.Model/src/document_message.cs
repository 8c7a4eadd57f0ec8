/*
 * Maps one row of the document_message table to an object and back: a visitor message with its
 * reply text, status flags, timestamps and vote counts. Every property setter passes its Field
 * descriptor, the current backing value and the incoming value to OnPropertyValueChange before
 * assigning, which lets the Entity base track changed columns. GetFields and GetValues produce two
 * fifteen-element arrays that line up by position. SetValues fills the backing fields directly
 * from a row reader and bypasses the setters, so loading raises no change notices. Equality is by
 * reference only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
    /// 留言信息
	/// </summary>
    [Serializable]
	public class document_message : Entity
	{
		#region Fields

		/// <summary>
		/// 标识
		/// </summary>
		protected Int32 _dmid;

		/// <summary>
		/// 留言对像
		/// </summary>
		protected Int32? _did;

		/// <summary>
		/// 客户
		/// </summary>
		protected Int32? _userid;

		/// <summary>
		/// 管理员
		/// </summary>
		protected Int32? _adminid;

		/// <summary>
		/// IP地址
		/// </summary>
		protected String _ipadd;

		/// <summary>
		/// 所属语言
		/// </summary>
		protected String _lng;

		/// <summary>
		/// 昵称
		/// </summary>
		protected String _name;

		/// <summary>
		/// 留言内容
		/// </summary>
		protected String _content;

		/// <summary>
		/// 管理回复
		/// </summary>
		protected String _recontent;

		/// <summary>
		/// 回复状态
		/// </summary>
		protected Int32? _isreply;

		/// <summary>
		/// 审核状态
		/// </summary>
		protected Int32? _isclass;

		/// <summary>
		/// 留言时间
		/// </summary>
		protected DateTime? _addtime;

		/// <summary>
		/// 回复时间
		/// </summary>
		protected DateTime? _retime;

		/// <summary>
		/// 支持
		/// </summary>
		protected Int32? _support;

		/// <summary>
		/// 反对
		/// </summary>
		protected Int32? _oppose;

		#endregion

		#region Properties

		/// <summary>
		/// 标识
		/// </summary>
		public Int32 dmid
		{
			set
			{
				// dmid is a non-nullable Int32, so an instance that has not been loaded reports 0
				// here; SetValues also leaves it at 0 when the column is DBNull.
				OnPropertyValueChange(_.dmid, _dmid, value);
				this._dmid = value;
			}
			get
			{
				return this._dmid;
			}
		}

		/// <summary>
		/// 留言对像
		/// </summary>
		public Int32? did
		{
			set
			{
				// did, userid and adminid are nullable, so null stays distinct from 0; a record
				// can carry a userid, an adminid, both or neither, and nothing in this class ties
				// one to another.
				OnPropertyValueChange(_.did, _did, value);
				this._did = value;
			}
			get
			{
				return this._did;
			}
		}

		/// <summary>
		/// 客户
		/// </summary>
		public Int32? userid
		{
			set
			{
				OnPropertyValueChange(_.userid, _userid, value);
				this._userid = value;
			}
			get
			{
				return this._userid;
			}
		}

		/// <summary>
		/// 管理员
		/// </summary>
		public Int32? adminid
		{
			set
			{
				OnPropertyValueChange(_.adminid, _adminid, value);
				this._adminid = value;
			}
			get
			{
				return this._adminid;
			}
		}

		/// <summary>
		/// IP地址
		/// </summary>
		public String ipadd
		{
			set
			{
				// ipadd is stored exactly as given; no format check is made when it is set or when
				// it is read back from a row.
				OnPropertyValueChange(_.ipadd, _ipadd, value);
				this._ipadd = value;
			}
			get
			{
				return this._ipadd;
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
		/// 昵称
		/// </summary>
		public String name
		{
			set
			{
				OnPropertyValueChange(_.name, _name, value);
				this._name = value;
			}
			get
			{
				return this._name;
			}
		}

		/// <summary>
		/// 留言内容
		/// </summary>
		public String content
		{
			set
			{
				OnPropertyValueChange(_.content, _content, value);
				this._content = value;
			}
			get
			{
				return this._content;
			}
		}

		/// <summary>
		/// 管理回复
		/// </summary>
		public String recontent
		{
			set
			{
				// recontent, isreply and retime are separate columns that this class sets
				// independently, so writing a reply here does not change isreply or retime; each
				// must be set on its own.
				OnPropertyValueChange(_.recontent, _recontent, value);
				this._recontent = value;
			}
			get
			{
				return this._recontent;
			}
		}

		/// <summary>
		/// 回复状态
		/// </summary>
		public Int32? isreply
		{
			set
			{
				OnPropertyValueChange(_.isreply, _isreply, value);
				this._isreply = value;
			}
			get
			{
				return this._isreply;
			}
		}

		/// <summary>
		/// 审核状态
		/// </summary>
		public Int32? isclass
		{
			set
			{
				// isclass takes any Int32 or null; this class attaches no meaning to its values
				// and only stores them and reports changes.
				OnPropertyValueChange(_.isclass, _isclass, value);
				this._isclass = value;
			}
			get
			{
				return this._isclass;
			}
		}

		/// <summary>
		/// 留言时间
		/// </summary>
		public DateTime? addtime
		{
			set
			{
				// addtime and retime are DateTime? values copied as read through GetDateTime, with
				// no time zone conversion applied here.
				OnPropertyValueChange(_.addtime, _addtime, value);
				this._addtime = value;
			}
			get
			{
				return this._addtime;
			}
		}

		/// <summary>
		/// 回复时间
		/// </summary>
		public DateTime? retime
		{
			set
			{
				OnPropertyValueChange(_.retime, _retime, value);
				this._retime = value;
			}
			get
			{
				return this._retime;
			}
		}

		/// <summary>
		/// 支持
		/// </summary>
		public Int32? support
		{
			set
			{
				// support and oppose are plain stored counts that the setter replaces outright, so
				// adding a vote means reading, incrementing and setting; for example 4 becomes 5,
				// and the change reported is from 4 to 5.
				OnPropertyValueChange(_.support, _support, value);
				this._support = value;
			}
			get
			{
				return this._support;
			}
		}

		/// <summary>
		/// 反对
		/// </summary>
		public Int32? oppose
		{
			set
			{
				OnPropertyValueChange(_.oppose, _oppose, value);
				this._oppose = value;
			}
			get
			{
				return this._oppose;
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
			return new Table<document_message>("document_message");
		}

		/// <summary>
		/// 获取当前实体对应的标识字段
		/// </summary>
		/// <returns></returns>
		protected override Field GetIdentityField()
		{
			// The identity field and the one-element primary key array below both name dmid
			// through the same static descriptor.
			return document_message._.dmid;
		}

		/// <summary>
		/// 获取当前实体对应的主键字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] 
			{ 
				_.dmid
			};
		}

		/// <summary>
		/// 获取当前实体对应的字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetFields()
		{
			// Column order here must match GetValues element by element; position 9 is isreply in
			// both, and an entry added to one array but not the other shifts every later value
			// onto the wrong column.
			return new Field[] 
			{ 
				_.dmid,
				_.did,
				_.userid,
				_.adminid,
				_.ipadd,
				_.lng,
				_.name,
				_.content,
				_.recontent,
				_.isreply,
				_.isclass,
				_.addtime,
				_.retime,
				_.support,
				_.oppose
			};
		}

		/// <summary>
		/// 获取当前实体对应的值
		/// </summary>
		/// <returns></returns>
		protected override object[] GetValues()
		{
			// Nullable fields box to null when empty and to their underlying value otherwise, so
			// an _support of 3 becomes a boxed Int32 3. SetValues is the reverse path and skips
			// DBNull columns, so on a reused instance the field keeps its previous value.
			return new object[] { _dmid, _did, _userid, _adminid, _ipadd, _lng, _name, _content, _recontent, _isreply, _isclass, _addtime, _retime, _support, _oppose };
		}

		/// <summary>
		/// 赋值于当前实体
		/// </summary>
		/// <param name="reader"></param>
		protected override void SetValues(IRowReader reader)
		{
			//标识
			if (!reader.IsDBNull(_.dmid))
				_dmid = reader.GetInt32(_.dmid);

			//留言对像
			if (!reader.IsDBNull(_.did))
				_did = reader.GetInt32(_.did);

			//客户
			if (!reader.IsDBNull(_.userid))
				_userid = reader.GetInt32(_.userid);

			//管理员
			if (!reader.IsDBNull(_.adminid))
				_adminid = reader.GetInt32(_.adminid);

			//IP地址
			if (!reader.IsDBNull(_.ipadd))
				_ipadd = reader.GetString(_.ipadd);

			//所属语言
			if (!reader.IsDBNull(_.lng))
				_lng = reader.GetString(_.lng);

			//昵称
			if (!reader.IsDBNull(_.name))
				_name = reader.GetString(_.name);

			//留言内容
			if (!reader.IsDBNull(_.content))
				_content = reader.GetString(_.content);

			//管理回复
			if (!reader.IsDBNull(_.recontent))
				_recontent = reader.GetString(_.recontent);

			//回复状态
			if (!reader.IsDBNull(_.isreply))
				_isreply = reader.GetInt32(_.isreply);

			//审核状态
			if (!reader.IsDBNull(_.isclass))
				_isclass = reader.GetInt32(_.isclass);

			//留言时间
			if (!reader.IsDBNull(_.addtime))
				_addtime = reader.GetDateTime(_.addtime);

			//回复时间
			if (!reader.IsDBNull(_.retime))
				_retime = reader.GetDateTime(_.retime);

			//支持
			if (!reader.IsDBNull(_.support))
				_support = reader.GetInt32(_.support);

			//反对
			if (!reader.IsDBNull(_.oppose))
				_oppose = reader.GetInt32(_.oppose);
		}
		
		/// <summary>
		/// Hash
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Hashing is left to the Entity base, while Equals below uses reference identity.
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

			// This line is reached only after the null test, which guards the GetType call; a
			// subclass of document_message passes this check.
			if (!typeof(document_message).IsAssignableFrom(obj.GetType()))
				return false;

			// Because obj is typed object, == compares references, so two instances with the same
			// dmid are unequal and the method returns true only for the very same object.
			if (this == obj)
				return true;

			return false;
		}
		#endregion
		#region _Field
		/// <summary>
		/// Each static Field names one column of document_message, and the setters, SetValues
		/// lookups and field lists all use these same instances, so a column rename is made once
		/// here.
		/// </summary>
		public class _
		{
			/// <summary>
			/// 全部字段
			/// </summary>
			public static AllField All = new AllField<document_message>();

			/// <summary>
			///标识
			/// </summary>
			public static Field dmid = new Field<document_message>("dmid");

			/// <summary>
			///留言对像
			/// </summary>
			public static Field did = new Field<document_message>("did");

			/// <summary>
			///客户
			/// </summary>
			public static Field userid = new Field<document_message>("userid");

			/// <summary>
			///管理员
			/// </summary>
			public static Field adminid = new Field<document_message>("adminid");

			/// <summary>
			///IP地址
			/// </summary>
			public static Field ipadd = new Field<document_message>("ipadd");

			/// <summary>
			///所属语言
			/// </summary>
			public static Field lng = new Field<document_message>("lng");

			/// <summary>
			///昵称
			/// </summary>
			public static Field name = new Field<document_message>("name");

			/// <summary>
			///留言内容
			/// </summary>
			public static Field content = new Field<document_message>("content");

			/// <summary>
			///管理回复
			/// </summary>
			public static Field recontent = new Field<document_message>("recontent");

			/// <summary>
			///回复状态
			/// </summary>
			public static Field isreply = new Field<document_message>("isreply");

			/// <summary>
			///审核状态
			/// </summary>
			public static Field isclass = new Field<document_message>("isclass");

			/// <summary>
			///留言时间
			/// </summary>
			public static Field addtime = new Field<document_message>("addtime");

			/// <summary>
			///回复时间
			/// </summary>
			public static Field retime = new Field<document_message>("retime");

			/// <summary>
			///支持
			/// </summary>
			public static Field support = new Field<document_message>("support");

			/// <summary>
			///反对
			/// </summary>
			public static Field oppose = new Field<document_message>("oppose");

		}
		#endregion
	}
}
