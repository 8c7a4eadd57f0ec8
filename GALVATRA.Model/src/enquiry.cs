/*
 * Maps one row of the enquiry table to an object and back: a customer enquiry with contact
 * details, location codes, message text and handling state. Each property setter sends its column
 * descriptor, old value and new value to OnPropertyValueChange before storing, so the Entity base
 * learns which columns were modified. GetFields and GetValues return twenty-entry arrays that pair
 * by index. SetValues loads the non-null reader columns straight into the backing fields without
 * raising change notices. The product lines of an enquiry are enquiry_info rows that carry this
 * eid, and equality is by reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
    /// Enquiry主信息
	/// </summary>
    [Serializable]
	public class enquiry : Entity
	{
		#region Fields

		/// <summary>
		/// eid
		/// </summary>
		protected Int32 _eid;

		/// <summary>
		/// 编号
		/// </summary>
		protected String _enquirysn;

		/// <summary>
		/// 客户
		/// </summary>
		protected Int32? _userid;

		/// <summary>
		/// 联系人
		/// </summary>
		protected String _linkman;

		/// <summary>
		/// 性别
		/// </summary>
		protected Int32? _sex;

		/// <summary>
		/// 国家
		/// </summary>
		protected Int32? _country;

		/// <summary>
		/// 省份
		/// </summary>
		protected Int32? _province;

		/// <summary>
		/// 城市
		/// </summary>
		protected Int32? _city;

		/// <summary>
		/// 区域
		/// </summary>
		protected Int32? _district;

		/// <summary>
		/// 公司地址
		/// </summary>
		protected String _address;

		/// <summary>
		/// 邮政编码
		/// </summary>
		protected String _zipcode;

		/// <summary>
		/// 电话
		/// </summary>
		protected String _tel;

		/// <summary>
		/// 传真
		/// </summary>
		protected String _fax;

		/// <summary>
		/// 手机
		/// </summary>
		protected String _mobile;

		/// <summary>
		/// Email
		/// </summary>
		protected String _email;

		/// <summary>
		/// 留言
		/// </summary>
		protected String _content;

		/// <summary>
		/// 处理状态
		/// </summary>
		protected Int32? _isclass;

		/// <summary>
		/// 留言时间
		/// </summary>
		protected DateTime? _addtime;

		/// <summary>
		/// 处理时间
		/// </summary>
		protected DateTime? _edittime;

		/// <summary>
		/// 处理结果
		/// </summary>
		protected String _editresult;

		#endregion

		#region Properties

		/// <summary>
		/// eid
		/// </summary>
		public Int32 eid
		{
			set
			{
				// eid is non-nullable, so a new instance holds 0 until it is set or loaded, and a
				// DBNull eid column leaves it at 0.
				OnPropertyValueChange(_.eid, _eid, value);
				this._eid = value;
			}
			get
			{
				return this._eid;
			}
		}

		/// <summary>
		/// 编号
		/// </summary>
		public String enquirysn
		{
			set
			{
				// enquirysn is a plain string with no format or uniqueness check in this class;
				// the value is stored as given, including null or empty.
				OnPropertyValueChange(_.enquirysn, _enquirysn, value);
				this._enquirysn = value;
			}
			get
			{
				return this._enquirysn;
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
		/// 联系人
		/// </summary>
		public String linkman
		{
			set
			{
				// linkman is stored as given, and null, empty and whitespace values are all
				// accepted here.
				OnPropertyValueChange(_.linkman, _linkman, value);
				this._linkman = value;
			}
			get
			{
				return this._linkman;
			}
		}

		/// <summary>
		/// 性别
		/// </summary>
		public Int32? sex
		{
			set
			{
				// sex is a nullable Int32 code; this class gives its values no meaning and keeps
				// null distinct from 0.
				OnPropertyValueChange(_.sex, _sex, value);
				this._sex = value;
			}
			get
			{
				return this._sex;
			}
		}

		/// <summary>
		/// 国家
		/// </summary>
		public Int32? country
		{
			set
			{
				// country, province, city and district are each a nullable Int32 set
				// independently, so nothing here keeps a city consistent with its province, and
				// each change is reported on its own.
				OnPropertyValueChange(_.country, _country, value);
				this._country = value;
			}
			get
			{
				return this._country;
			}
		}

		/// <summary>
		/// 省份
		/// </summary>
		public Int32? province
		{
			set
			{
				OnPropertyValueChange(_.province, _province, value);
				this._province = value;
			}
			get
			{
				return this._province;
			}
		}

		/// <summary>
		/// 城市
		/// </summary>
		public Int32? city
		{
			set
			{
				OnPropertyValueChange(_.city, _city, value);
				this._city = value;
			}
			get
			{
				return this._city;
			}
		}

		/// <summary>
		/// 区域
		/// </summary>
		public Int32? district
		{
			set
			{
				OnPropertyValueChange(_.district, _district, value);
				this._district = value;
			}
			get
			{
				return this._district;
			}
		}

		/// <summary>
		/// 公司地址
		/// </summary>
		public String address
		{
			set
			{
				// address, zipcode, tel, fax, mobile and email are free-form strings stored
				// without validation, so a zipcode containing letters or an email without an at
				// sign is accepted as is.
				OnPropertyValueChange(_.address, _address, value);
				this._address = value;
			}
			get
			{
				return this._address;
			}
		}

		/// <summary>
		/// 邮政编码
		/// </summary>
		public String zipcode
		{
			set
			{
				OnPropertyValueChange(_.zipcode, _zipcode, value);
				this._zipcode = value;
			}
			get
			{
				return this._zipcode;
			}
		}

		/// <summary>
		/// 电话
		/// </summary>
		public String tel
		{
			set
			{
				OnPropertyValueChange(_.tel, _tel, value);
				this._tel = value;
			}
			get
			{
				return this._tel;
			}
		}

		/// <summary>
		/// 传真
		/// </summary>
		public String fax
		{
			set
			{
				OnPropertyValueChange(_.fax, _fax, value);
				this._fax = value;
			}
			get
			{
				return this._fax;
			}
		}

		/// <summary>
		/// 手机
		/// </summary>
		public String mobile
		{
			set
			{
				OnPropertyValueChange(_.mobile, _mobile, value);
				this._mobile = value;
			}
			get
			{
				return this._mobile;
			}
		}

		/// <summary>
		/// Email
		/// </summary>
		public String email
		{
			set
			{
				OnPropertyValueChange(_.email, _email, value);
				this._email = value;
			}
			get
			{
				return this._email;
			}
		}

		/// <summary>
		/// 留言
		/// </summary>
		public String content
		{
			set
			{
				// content is written and read as a single string, and this class applies no length
				// check.
				OnPropertyValueChange(_.content, _content, value);
				this._content = value;
			}
			get
			{
				return this._content;
			}
		}

		/// <summary>
		/// 处理状态
		/// </summary>
		public Int32? isclass
		{
			set
			{
				// isclass, edittime and editresult are independent columns, so marking an enquiry
				// handled means setting each one; setting isclass alone leaves edittime null on a
				// fresh instance.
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
				// addtime and edittime are DateTime? values, where null means no time is stored;
				// SetValues reads them with GetDateTime only when the column is not DBNull.
				OnPropertyValueChange(_.addtime, _addtime, value);
				this._addtime = value;
			}
			get
			{
				return this._addtime;
			}
		}

		/// <summary>
		/// 处理时间
		/// </summary>
		public DateTime? edittime
		{
			set
			{
				OnPropertyValueChange(_.edittime, _edittime, value);
				this._edittime = value;
			}
			get
			{
				return this._edittime;
			}
		}

		/// <summary>
		/// 处理结果
		/// </summary>
		public String editresult
		{
			set
			{
				// editresult is free text and may stay null while isclass is set, since neither
				// setter touches the other.
				OnPropertyValueChange(_.editresult, _editresult, value);
				this._editresult = value;
			}
			get
			{
				return this._editresult;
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
			// Each call builds a new Table object naming the enquiry table; nothing is cached
			// here.
			return new Table<enquiry>("enquiry");
		}

		/// <summary>
		/// 获取当前实体对应的标识字段
		/// </summary>
		/// <returns></returns>
		protected override Field GetIdentityField()
		{
			// The identity field and the single primary key entry below are the same eid
			// descriptor.
			return enquiry._.eid;
		}

		/// <summary>
		/// 获取当前实体对应的主键字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] 
			{ 
				_.eid
			};
		}

		/// <summary>
		/// 获取当前实体对应的字段
		/// </summary>
		/// <returns></returns>
		protected override Field[] GetFields()
		{
			// This order must match GetValues entry for entry; position 16 is isclass in both
			// arrays, so adding a column to one array without the other pairs every later value
			// with the wrong column.
			return new Field[] 
			{ 
				_.eid,
				_.enquirysn,
				_.userid,
				_.linkman,
				_.sex,
				_.country,
				_.province,
				_.city,
				_.district,
				_.address,
				_.zipcode,
				_.tel,
				_.fax,
				_.mobile,
				_.email,
				_.content,
				_.isclass,
				_.addtime,
				_.edittime,
				_.editresult
			};
		}

		/// <summary>
		/// 获取当前实体对应的值
		/// </summary>
		/// <returns></returns>
		protected override object[] GetValues()
		{
			// Nullable fields box to null when empty or to their plain value, so a _city of 12
			// becomes a boxed Int32 12. SetValues is the reverse path: it skips a DBNull column,
			// so a reused instance keeps its previous value for that column instead of resetting
			// it to null.
			return new object[] { _eid, _enquirysn, _userid, _linkman, _sex, _country, _province, _city, _district, _address, _zipcode, _tel, _fax, _mobile, _email, _content, _isclass, _addtime, _edittime, _editresult };
		}

		/// <summary>
		/// 赋值于当前实体
		/// </summary>
		/// <param name="reader"></param>
		protected override void SetValues(IRowReader reader)
		{
			//eid
			if (!reader.IsDBNull(_.eid))
				_eid = reader.GetInt32(_.eid);

			//编号
			if (!reader.IsDBNull(_.enquirysn))
				_enquirysn = reader.GetString(_.enquirysn);

			//客户
			if (!reader.IsDBNull(_.userid))
				_userid = reader.GetInt32(_.userid);

			//联系人
			if (!reader.IsDBNull(_.linkman))
				_linkman = reader.GetString(_.linkman);

			//性别
			if (!reader.IsDBNull(_.sex))
				_sex = reader.GetInt32(_.sex);

			//国家
			if (!reader.IsDBNull(_.country))
				_country = reader.GetInt32(_.country);

			//省份
			if (!reader.IsDBNull(_.province))
				_province = reader.GetInt32(_.province);

			//城市
			if (!reader.IsDBNull(_.city))
				_city = reader.GetInt32(_.city);

			//区域
			if (!reader.IsDBNull(_.district))
				_district = reader.GetInt32(_.district);

			//公司地址
			if (!reader.IsDBNull(_.address))
				_address = reader.GetString(_.address);

			//邮政编码
			if (!reader.IsDBNull(_.zipcode))
				_zipcode = reader.GetString(_.zipcode);

			//电话
			if (!reader.IsDBNull(_.tel))
				_tel = reader.GetString(_.tel);

			//传真
			if (!reader.IsDBNull(_.fax))
				_fax = reader.GetString(_.fax);

			//手机
			if (!reader.IsDBNull(_.mobile))
				_mobile = reader.GetString(_.mobile);

			//Email
			if (!reader.IsDBNull(_.email))
				_email = reader.GetString(_.email);

			//留言
			if (!reader.IsDBNull(_.content))
				_content = reader.GetString(_.content);

			//处理状态
			if (!reader.IsDBNull(_.isclass))
				_isclass = reader.GetInt32(_.isclass);

			//留言时间
			if (!reader.IsDBNull(_.addtime))
				_addtime = reader.GetDateTime(_.addtime);

			//处理时间
			if (!reader.IsDBNull(_.edittime))
				_edittime = reader.GetDateTime(_.edittime);

			//处理结果
			if (!reader.IsDBNull(_.editresult))
				_editresult = reader.GetString(_.editresult);
		}
		
		/// <summary>
		/// Hash
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Hashing is inherited from Entity, while Equals below compares object identity.
			return base.GetHashCode();
		}

		/// <summary>
		/// 判断是否等于对象
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Testing for null first keeps the GetType call below from throwing.
			if (obj == null)
				return false;

			if (!typeof(enquiry).IsAssignableFrom(obj.GetType()))
				return false;

			// obj is typed object, so == compares references; two enquiry instances loaded from
			// the same row with the same eid still compare unequal.
			if (this == obj)
				return true;

			return false;
		}
		#endregion
		#region _Field
		/// <summary>
		/// One shared static Field per enquiry column; the string passed to each must match the
		/// column name, and the setters, SetValues and the field list all reference these
		/// instances.
		/// </summary>
		public class _
		{
			/// <summary>
			/// 全部字段
			/// </summary>
			public static AllField All = new AllField<enquiry>();

			/// <summary>
			///eid
			/// </summary>
			public static Field eid = new Field<enquiry>("eid");

			/// <summary>
			///编号
			/// </summary>
			public static Field enquirysn = new Field<enquiry>("enquirysn");

			/// <summary>
			///客户
			/// </summary>
			public static Field userid = new Field<enquiry>("userid");

			/// <summary>
			///联系人
			/// </summary>
			public static Field linkman = new Field<enquiry>("linkman");

			/// <summary>
			///性别
			/// </summary>
			public static Field sex = new Field<enquiry>("sex");

			/// <summary>
			///国家
			/// </summary>
			public static Field country = new Field<enquiry>("country");

			/// <summary>
			///省份
			/// </summary>
			public static Field province = new Field<enquiry>("province");

			/// <summary>
			///城市
			/// </summary>
			public static Field city = new Field<enquiry>("city");

			/// <summary>
			///区域
			/// </summary>
			public static Field district = new Field<enquiry>("district");

			/// <summary>
			///公司地址
			/// </summary>
			public static Field address = new Field<enquiry>("address");

			/// <summary>
			///邮政编码
			/// </summary>
			public static Field zipcode = new Field<enquiry>("zipcode");

			/// <summary>
			///电话
			/// </summary>
			public static Field tel = new Field<enquiry>("tel");

			/// <summary>
			///传真
			/// </summary>
			public static Field fax = new Field<enquiry>("fax");

			/// <summary>
			///手机
			/// </summary>
			public static Field mobile = new Field<enquiry>("mobile");

			/// <summary>
			///Email
			/// </summary>
			public static Field email = new Field<enquiry>("email");

			/// <summary>
			///留言
			/// </summary>
			public static Field content = new Field<enquiry>("content");

			/// <summary>
			///处理状态
			/// </summary>
			public static Field isclass = new Field<enquiry>("isclass");

			/// <summary>
			///留言时间
			/// </summary>
			public static Field addtime = new Field<enquiry>("addtime");

			/// <summary>
			///处理时间
			/// </summary>
			public static Field edittime = new Field<enquiry>("edittime");

			/// <summary>
			///处理结果
			/// </summary>
			public static Field editresult = new Field<enquiry>("editresult");

		}
		#endregion
	}
}
