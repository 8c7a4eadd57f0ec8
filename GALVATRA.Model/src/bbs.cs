/*
 * Maps one row of the bbs table onto a MySoft.Data Entity, with bid as both identity field and
 * primary key. The row carries ids, text and contact strings, two counters and two timestamps. The
 * nested _ class supplies one shared Field descriptor per column, and the properties, the loader
 * and the override methods all work through them. Each setter reports the previous and new value
 * to the base class before storing. SetValues copies non-NULL columns straight into the protected
 * fields without reports, and GetFields and GetValues give the base class matching arrays of
 * columns and values. Equals holds only for the same object.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// Only the protected instance fields travel with serialization; the descriptors in _ are
	/// static and stay behind.
	/// </summary>
	[Serializable]
	public class bbs : Entity
	{
		#region Model

		/// <summary>
		/// Object property name define class
		/// </summary>
		public class _
		{
			/// <summary>
			/// Twenty-two descriptors, one per column; each name string must match the database
			/// column exactly, since every lookup in setters, SetValues and the override methods
			/// goes through these objects.
			/// </summary>
			public static AllField All = new AllField<bbs>();
			
			/// <summary>
			/// bbs id
			/// </summary>
			public static Field bid = new Field<bbs>("bid");

			/// <summary>
			/// 类别
			/// </summary>
			public static Field btid = new Field<bbs>("btid");

			/// <summary>
			/// 讨论的父id
			/// </summary>
			public static Field upbid = new Field<bbs>("upbid");

			/// <summary>
			/// 管理员id
			/// </summary>
			public static Field adminid = new Field<bbs>("adminid");

			/// <summary>
			/// 注册用户id
			/// </summary>
			public static Field userid = new Field<bbs>("userid");

			/// <summary>
			/// 语言版本
			/// </summary>
			public static Field lng = new Field<bbs>("lng");

			/// <summary>
			/// 标题
			/// </summary>
			public static Field title = new Field<bbs>("title");

			/// <summary>
			/// 问题描述
			/// </summary>
			public static Field content = new Field<bbs>("content");

			/// <summary>
			/// 用户名
			/// </summary>
			public static Field username = new Field<bbs>("username");

			/// <summary>
			/// 邮箱
			/// </summary>
			public static Field email = new Field<bbs>("email");

			/// <summary>
			/// QQ
			/// </summary>
			public static Field qq = new Field<bbs>("qq");

			/// <summary>
			/// MSN
			/// </summary>
			public static Field msn = new Field<bbs>("msn");

			/// <summary>
			/// 地址
			/// </summary>
			public static Field address = new Field<bbs>("address");

			/// <summary>
			/// 电话
			/// </summary>
			public static Field tel = new Field<bbs>("tel");

			/// <summary>
			/// 手机
			/// </summary>
			public static Field mobile = new Field<bbs>("mobile");

			/// <summary>
			/// 回复数
			/// </summary>
			public static Field replynum = new Field<bbs>("replynum");

			/// <summary>
			/// 点击数
			/// </summary>
			public static Field click = new Field<bbs>("click");

			/// <summary>
			/// 时间
			/// </summary>
			public static Field addtime = new Field<bbs>("addtime");

			/// <summary>
			/// 最后回复时间
			/// </summary>
			public static Field retime = new Field<bbs>("retime");

			/// <summary>
			/// 整体布局排序值
			/// </summary>
			public static Field isclass = new Field<bbs>("isclass");

			/// <summary>
			/// 是否推荐
			/// </summary>
			public static Field istop = new Field<bbs>("istop");

			/// <summary>
			/// ip地址
			/// </summary>
			public static Field ipadd = new Field<bbs>("ipadd");

		}
		#endregion
		#region Variables
		
		/// <summary>
		/// bbs id
		/// </summary>
		protected int _bid;

		/// <summary>
		/// 类别
		/// </summary>
		protected int? _btid;

		/// <summary>
		/// 讨论的父id
		/// </summary>
		protected int? _upbid;

		/// <summary>
		/// 管理员id
		/// </summary>
		protected int? _adminid;

		/// <summary>
		/// 注册用户id
		/// </summary>
		protected int? _userid;

		/// <summary>
		/// 语言版本
		/// </summary>
		protected string _lng;

		/// <summary>
		/// 标题
		/// </summary>
		protected string _title;

		/// <summary>
		/// 问题描述
		/// </summary>
		protected string _content;

		/// <summary>
		/// 用户名
		/// </summary>
		protected string _username;

		/// <summary>
		/// 邮箱
		/// </summary>
		protected string _email;

		/// <summary>
		/// QQ
		/// </summary>
		protected string _qq;

		/// <summary>
		/// MSN
		/// </summary>
		protected string _msn;

		/// <summary>
		/// 地址
		/// </summary>
		protected string _address;

		/// <summary>
		/// 电话
		/// </summary>
		protected string _tel;

		/// <summary>
		/// 手机
		/// </summary>
		protected string _mobile;

		/// <summary>
		/// 回复数
		/// </summary>
		protected int? _replynum;

		/// <summary>
		/// 点击数
		/// </summary>
		protected int? _click;

		/// <summary>
		/// 时间
		/// </summary>
		protected DateTime? _addtime;

		/// <summary>
		/// 最后回复时间
		/// </summary>
		protected DateTime? _retime;

		/// <summary>
		/// 整体布局排序值
		/// </summary>
		protected int? _isclass;

		/// <summary>
		/// 是否推荐
		/// </summary>
		protected int? _istop;

		/// <summary>
		/// ip地址
		/// </summary>
		protected string _ipadd;

		#endregion

		#region Method
		
		/// <summary>
		/// bbs id
		/// </summary>
		public int bid
		{
			set
			{
				// Reporting before assigning keeps this._bid as the old value, so setting bid from
				// 40 to 41 reports 40 and 41; in the opposite order both values would be 41.
				OnPropertyValueChange(_.bid, this._bid, value);
				this._bid = value;
			}
			get { return this._bid; }
		}
		
		/// <summary>
		/// 类别
		/// </summary>
		public int? btid
		{
			set
			{
				OnPropertyValueChange(_.btid, this._btid, value);
				this._btid = value;
			}
			get { return this._btid; }
		}
		
		/// <summary>
		/// 讨论的父id
		/// </summary>
		public int? upbid
		{
			set
			{
				OnPropertyValueChange(_.upbid, this._upbid, value);
				this._upbid = value;
			}
			get { return this._upbid; }
		}
		
		/// <summary>
		/// 管理员id
		/// </summary>
		public int? adminid
		{
			set
			{
				OnPropertyValueChange(_.adminid, this._adminid, value);
				this._adminid = value;
			}
			get { return this._adminid; }
		}
		
		/// <summary>
		/// 注册用户id
		/// </summary>
		public int? userid
		{
			set
			{
				OnPropertyValueChange(_.userid, this._userid, value);
				this._userid = value;
			}
			get { return this._userid; }
		}
		
		/// <summary>
		/// 语言版本
		/// </summary>
		public string lng
		{
			set
			{
				OnPropertyValueChange(_.lng, this._lng, value);
				this._lng = value;
			}
			get { return this._lng; }
		}
		
		/// <summary>
		/// 标题
		/// </summary>
		public string title
		{
			set
			{
				OnPropertyValueChange(_.title, this._title, value);
				this._title = value;
			}
			get { return this._title; }
		}
		
		/// <summary>
		/// 问题描述
		/// </summary>
		public string content
		{
			set
			{
				OnPropertyValueChange(_.content, this._content, value);
				this._content = value;
			}
			get { return this._content; }
		}
		
		/// <summary>
		/// 用户名
		/// </summary>
		public string username
		{
			set
			{
				OnPropertyValueChange(_.username, this._username, value);
				this._username = value;
			}
			get { return this._username; }
		}
		
		/// <summary>
		/// 邮箱
		/// </summary>
		public string email
		{
			set
			{
				OnPropertyValueChange(_.email, this._email, value);
				this._email = value;
			}
			get { return this._email; }
		}
		
		/// <summary>
		/// QQ
		/// </summary>
		public string qq
		{
			set
			{
				OnPropertyValueChange(_.qq, this._qq, value);
				this._qq = value;
			}
			get { return this._qq; }
		}
		
		/// <summary>
		/// MSN
		/// </summary>
		public string msn
		{
			set
			{
				OnPropertyValueChange(_.msn, this._msn, value);
				this._msn = value;
			}
			get { return this._msn; }
		}
		
		/// <summary>
		/// 地址
		/// </summary>
		public string address
		{
			set
			{
				OnPropertyValueChange(_.address, this._address, value);
				this._address = value;
			}
			get { return this._address; }
		}
		
		/// <summary>
		/// 电话
		/// </summary>
		public string tel
		{
			set
			{
				OnPropertyValueChange(_.tel, this._tel, value);
				this._tel = value;
			}
			get { return this._tel; }
		}
		
		/// <summary>
		/// 手机
		/// </summary>
		public string mobile
		{
			set
			{
				OnPropertyValueChange(_.mobile, this._mobile, value);
				this._mobile = value;
			}
			get { return this._mobile; }
		}
		
		/// <summary>
		/// 回复数
		/// </summary>
		public int? replynum
		{
			set
			{
				// A change to the reply count is reported like any other column, so raising it
				// from 4 to 5 passes 4 and 5 to the base class.
				OnPropertyValueChange(_.replynum, this._replynum, value);
				this._replynum = value;
			}
			get { return this._replynum; }
		}
		
		/// <summary>
		/// 点击数
		/// </summary>
		public int? click
		{
			set
			{
				// The old value reported is whatever this instance last held, not what is
				// currently in the database, so incrementing click works from the value that was
				// loaded or last set.
				OnPropertyValueChange(_.click, this._click, value);
				this._click = value;
			}
			get { return this._click; }
		}
		
		/// <summary>
		/// 时间
		/// </summary>
		public DateTime? addtime
		{
			set
			{
				OnPropertyValueChange(_.addtime, this._addtime, value);
				this._addtime = value;
			}
			get { return this._addtime; }
		}
		
		/// <summary>
		/// 最后回复时间
		/// </summary>
		public DateTime? retime
		{
			set
			{
				// retime and addtime are independent columns; setting one never changes the other.
				OnPropertyValueChange(_.retime, this._retime, value);
				this._retime = value;
			}
			get { return this._retime; }
		}
		
		/// <summary>
		/// 整体布局排序值
		/// </summary>
		public int? isclass
		{
			set
			{
				OnPropertyValueChange(_.isclass, this._isclass, value);
				this._isclass = value;
			}
			get { return this._isclass; }
		}
		
		/// <summary>
		/// 是否推荐
		/// </summary>
		public int? istop
		{
			set
			{
				OnPropertyValueChange(_.istop, this._istop, value);
				this._istop = value;
			}
			get { return this._istop; }
		}
		
		/// <summary>
		/// ip地址
		/// </summary>
		public string ipadd
		{
			set
			{
				// The address is kept as the given string, with no parsing or format check in this
				// class.
				OnPropertyValueChange(_.ipadd, this._ipadd, value);
				this._ipadd = value;
			}
			get { return this._ipadd; }
		}

		#endregion

		#region Override Method
		/// <summary>
		/// Returns a Table associated with the type entity.
		/// </summary>
		protected override Table GetTable()
		{
			return new Table<bbs>("bbs");
		}

		/// <summary>
		/// Returns a Field associated with the column identity.
		/// </summary>
		protected override Field GetIdentityField()
		{
			// bid is returned as the identity field here and as the only primary key below, so
			// each bbs row is keyed on that single column.
			return _.bid;
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns primarykeys.
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.bid};
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns fields.
		/// </summary>
		protected override Field[] GetFields()
		{
			// Each index must name the same column as the matching index in GetValues; there are
			// 22 entries in both, with replynum at 15 and ipadd at 21, and a new column needs a
			// slot at the same position in each.
			return new Field[]{
				_.bid,
				_.btid,
				_.upbid,
				_.adminid,
				_.userid,
				_.lng,
				_.title,
				_.content,
				_.username,
				_.email,
				_.qq,
				_.msn,
				_.address,
				_.tel,
				_.mobile,
				_.replynum,
				_.click,
				_.addtime,
				_.retime,
				_.isclass,
				_.istop,
				_.ipadd};
		}

		/// <summary>
		/// Returns a object array associated with the names of columns values.
		/// </summary>
		protected override object[] GetValues()
		{
			// Empty nullable fields box to null references and set ones to plain int or DateTime
			// values, so an unset _replynum is handed over as null while _bid, being non-nullable,
			// is handed over as 0 before it is assigned.
			return new object[]{
				this._bid,
				this._btid,
				this._upbid,
				this._adminid,
				this._userid,
				this._lng,
				this._title,
				this._content,
				this._username,
				this._email,
				this._qq,
				this._msn,
				this._address,
				this._tel,
				this._mobile,
				this._replynum,
				this._click,
				this._addtime,
				this._retime,
				this._isclass,
				this._istop,
				this._ipadd};
		}

		/// <summary>
		/// Gets Values from a DbReader.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// Each NULL column is skipped, so the field keeps its earlier value, 0 for _bid and
			// null for the others on a new instance; writing backing fields directly means loading
			// a row raises no change reports.
			if (!reader.IsDBNull(_.bid)) this._bid = reader.GetInt32(_.bid);
			if (!reader.IsDBNull(_.btid)) this._btid = reader.GetInt32(_.btid);
			if (!reader.IsDBNull(_.upbid)) this._upbid = reader.GetInt32(_.upbid);
			if (!reader.IsDBNull(_.adminid)) this._adminid = reader.GetInt32(_.adminid);
			if (!reader.IsDBNull(_.userid)) this._userid = reader.GetInt32(_.userid);
			if (!reader.IsDBNull(_.lng)) this._lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.title)) this._title = reader.GetString(_.title);
			if (!reader.IsDBNull(_.content)) this._content = reader.GetString(_.content);
			if (!reader.IsDBNull(_.username)) this._username = reader.GetString(_.username);
			if (!reader.IsDBNull(_.email)) this._email = reader.GetString(_.email);
			if (!reader.IsDBNull(_.qq)) this._qq = reader.GetString(_.qq);
			if (!reader.IsDBNull(_.msn)) this._msn = reader.GetString(_.msn);
			if (!reader.IsDBNull(_.address)) this._address = reader.GetString(_.address);
			if (!reader.IsDBNull(_.tel)) this._tel = reader.GetString(_.tel);
			if (!reader.IsDBNull(_.mobile)) this._mobile = reader.GetString(_.mobile);
			// When the counters are NULL in the row and the instance is new, replynum and click
			// stay null rather than 0, so code reading them must handle null.
			if (!reader.IsDBNull(_.replynum)) this._replynum = reader.GetInt32(_.replynum);
			if (!reader.IsDBNull(_.click)) this._click = reader.GetInt32(_.click);
			if (!reader.IsDBNull(_.addtime)) this._addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.retime)) this._retime = reader.GetDateTime(_.retime);
			if (!reader.IsDBNull(_.isclass)) this._isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.istop)) this._istop = reader.GetInt32(_.istop);
			if (!reader.IsDBNull(_.ipadd)) this._ipadd = reader.GetString(_.ipadd);
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// <remarks>
		/// A hash code for the current <see cref="Object"/>.
		/// </remarks>
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is left to the base class, while Equals below never calls base.Equals.
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The System.Object to compare with the current Object.</param>
		/// <returns>
		/// true if the specified Object is equal to the current Object; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if((object)obj == null) return false;
			// A bbs or subclass instance passes this check, but only reference identity returns
			// true, so two objects read from the same row are never equal.
			if(!typeof(bbs).IsAssignableFrom(obj.GetType())) return false;
			if((object)this == obj) return true;
			return false;
		}

		#endregion
	}
}
