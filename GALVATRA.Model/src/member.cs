/*
 * Maps one row of the member table, twenty-six columns keyed by the int userid, into protected
 * backing fields. The nested class _ holds a static Field descriptor per column, shared by every
 * instance and used as the key for reads, change calls and the column list. SetValues copies the
 * non-null columns from a row reader directly into the fields. After that, edits go through the
 * setters, which pass the old and new value to OnPropertyValueChange before storing. GetFields and
 * GetValues must list the columns and values in the same order, and Equals treats only the same
 * reference as equal.
 */
using System;
using System.Reflection;
using MySoft.Data;

namespace GALVATRA.Model
{
    /// <summary>
    /// member Object
    /// </summary>
    [Serializable]
	public class member : Entity
    {
        #region Lambda
		/// <summary>
        /// AllField
        /// </summary>
        public class _
        {
        
            
            /// <summary>
            /// Every member instance shares these static descriptors; each one binds a column name
            /// string to the member type.
            /// </summary>
            public static AllField All = new AllField<member>();
			
			/// <summary>
            /// userid
            /// </summary>
            public static Field userid = new Field<member>("userid");
			
			/// <summary>
            /// username
            /// </summary>
            public static Field username = new Field<member>("username");
			
			/// <summary>
            /// password
            /// </summary>
            public static Field password = new Field<member>("password");
			
			/// <summary>
            /// email
            /// </summary>
            public static Field email = new Field<member>("email");
			
			/// <summary>
            /// question
            /// </summary>
            public static Field question = new Field<member>("question");
			
			/// <summary>
            /// answer
            /// </summary>
            public static Field answer = new Field<member>("answer");
			
			/// <summary>
            /// sex
            /// </summary>
            public static Field sex = new Field<member>("sex");
			
			/// <summary>
            /// birthday
            /// </summary>
            public static Field birthday = new Field<member>("birthday");
			
			/// <summary>
            /// country
            /// </summary>
            public static Field country = new Field<member>("country");
			
			/// <summary>
            /// province
            /// </summary>
            public static Field province = new Field<member>("province");
			
			/// <summary>
            /// city
            /// </summary>
            public static Field city = new Field<member>("city");
			
			/// <summary>
            /// district
            /// </summary>
            public static Field district = new Field<member>("district");
			
			/// <summary>
            /// alias
            /// </summary>
            public static Field @alias = new Field<member>("alias");
			
			/// <summary>
            /// address
            /// </summary>
            public static Field address = new Field<member>("address");
			
			/// <summary>
            /// zipcode
            /// </summary>
            public static Field zipcode = new Field<member>("zipcode");
			
			/// <summary>
            /// tel
            /// </summary>
            public static Field tel = new Field<member>("tel");
			
			/// <summary>
            /// mobile
            /// </summary>
            public static Field mobile = new Field<member>("mobile");
			
			/// <summary>
            /// qq
            /// </summary>
            public static Field qq = new Field<member>("qq");
			
			/// <summary>
            /// msn
            /// </summary>
            public static Field msn = new Field<member>("msn");
			
			/// <summary>
            /// integral
            /// </summary>
            public static Field integral = new Field<member>("integral");
			
			/// <summary>
            /// visitcount
            /// </summary>
            public static Field visitcount = new Field<member>("visitcount");
			
			/// <summary>
            /// lastip
            /// </summary>
            public static Field lastip = new Field<member>("lastip");
			
			/// <summary>
            /// addtime
            /// </summary>
            public static Field addtime = new Field<member>("addtime");
			
			/// <summary>
            /// lasttime
            /// </summary>
            public static Field lasttime = new Field<member>("lasttime");
			
			/// <summary>
            /// mcid
            /// </summary>
            public static Field mcid = new Field<member>("mcid");
			
			/// <summary>
            /// isclass
            /// </summary>
            public static Field isclass = new Field<member>("isclass");
			
        }
        #endregion
		
		#region Model
		/// <summary>
		/// userid is the only non-nullable field, so an instance that was never loaded or set reads
		/// 0 here.
		/// </summary>
		protected int _userid;
		/// <summary>
		/// Strings stay null until a non-null column is read or a value is assigned.
		/// </summary>
		protected string _username;
		protected string _password;
		protected string _email;
		protected string _question;
		protected string _answer;
		/// <summary>
		/// Numeric columns are nullable ints, so an absent value reads as null instead of 0.
		/// </summary>
		protected int? _sex;
		/// <summary>
		/// birthday, addtime and lasttime are nullable DateTime values filled with GetDateTime only
		/// when the column is not null.
		/// </summary>
		protected DateTime? _birthday;
		protected int? _country;
		protected int? _province;
		protected int? _city;
		protected int? _district;
		/// <summary>
		/// The backing field is _alias, while its descriptor is declared as _.@alias.
		/// </summary>
		protected string _alias;
		protected string _address;
		protected string _zipcode;
		protected string _tel;
		protected string _mobile;
		/// <summary>
		/// qq is held as an int? and read with GetInt32, not as a string like the other contact
		/// columns.
		/// </summary>
		protected int? _qq;
		protected string _msn;
		protected int? _integral;
		protected int? _visitcount;
		protected string _lastip;
		protected DateTime? _addtime;
		protected DateTime? _lasttime;
		protected int? _mcid;
		protected int? _isclass;
		
		/// <summary>
        /// userid
        /// </summary>		
		public int userid
		{
			get{ return _userid; }
			// The old value is handed to OnPropertyValueChange before _userid is overwritten;
			// reversing the two statements would pass the new value as both. The setter makes no
			// comparison of its own, so assigning the same value still makes the call. Every
			// setter below follows this order.
			set{ OnPropertyValueChange(_.userid,_userid, value); _userid = value; }
		}
		
		/// <summary>
        /// username
        /// </summary>		
		public string username
		{
			get{ return _username; }
			set{ OnPropertyValueChange(_.username,_username, value); _username = value; }
		}
		
		/// <summary>
        /// password
        /// </summary>		
		public string password
		{
			// The value is stored and reported exactly as given; the setter does no
			// transformation.
			get{ return _password; }
			set{ OnPropertyValueChange(_.password,_password, value); _password = value; }
		}
		
		/// <summary>
        /// email
        /// </summary>		
		public string email
		{
			get{ return _email; }
			set{ OnPropertyValueChange(_.email,_email, value); _email = value; }
		}
		
		/// <summary>
        /// question
        /// </summary>		
		public string question
		{
			get{ return _question; }
			set{ OnPropertyValueChange(_.question,_question, value); _question = value; }
		}
		
		/// <summary>
        /// answer
        /// </summary>		
		public string answer
		{
			get{ return _answer; }
			set{ OnPropertyValueChange(_.answer,_answer, value); _answer = value; }
		}
		
		/// <summary>
        /// sex
        /// </summary>		
		public int? sex
		{
			get{ return _sex; }
			set{ OnPropertyValueChange(_.sex,_sex, value); _sex = value; }
		}
		
		/// <summary>
        /// birthday
        /// </summary>		
		public DateTime? birthday
		{
			get{ return _birthday; }
			set{ OnPropertyValueChange(_.birthday,_birthday, value); _birthday = value; }
		}
		
		/// <summary>
        /// country
        /// </summary>		
		public int? country
		{
			get{ return _country; }
			set{ OnPropertyValueChange(_.country,_country, value); _country = value; }
		}
		
		/// <summary>
        /// province
        /// </summary>		
		public int? province
		{
			get{ return _province; }
			// The location columns country, province, city and district are independent nullable
			// ints; setting one does not change the others.
			set{ OnPropertyValueChange(_.province,_province, value); _province = value; }
		}
		
		/// <summary>
        /// city
        /// </summary>		
		public int? city
		{
			get{ return _city; }
			set{ OnPropertyValueChange(_.city,_city, value); _city = value; }
		}
		
		/// <summary>
        /// district
        /// </summary>		
		public int? district
		{
			get{ return _district; }
			set{ OnPropertyValueChange(_.district,_district, value); _district = value; }
		}
		
		/// <summary>
        /// alias
        /// </summary>		
		public string alias
		{
			get{ return _alias; }
			set{ OnPropertyValueChange(_.alias,_alias, value); _alias = value; }
		}
		
		/// <summary>
        /// address
        /// </summary>		
		public string address
		{
			get{ return _address; }
			set{ OnPropertyValueChange(_.address,_address, value); _address = value; }
		}
		
		/// <summary>
        /// zipcode
        /// </summary>		
		public string zipcode
		{
			get{ return _zipcode; }
			set{ OnPropertyValueChange(_.zipcode,_zipcode, value); _zipcode = value; }
		}
		
		/// <summary>
        /// tel
        /// </summary>		
		public string tel
		{
			get{ return _tel; }
			set{ OnPropertyValueChange(_.tel,_tel, value); _tel = value; }
		}
		
		/// <summary>
        /// mobile
        /// </summary>		
		public string mobile
		{
			get{ return _mobile; }
			set{ OnPropertyValueChange(_.mobile,_mobile, value); _mobile = value; }
		}
		
		/// <summary>
        /// qq
        /// </summary>		
		public int? qq
		{
			get{ return _qq; }
			set{ OnPropertyValueChange(_.qq,_qq, value); _qq = value; }
		}
		
		/// <summary>
        /// msn
        /// </summary>		
		public string msn
		{
			get{ return _msn; }
			set{ OnPropertyValueChange(_.msn,_msn, value); _msn = value; }
		}
		
		/// <summary>
        /// integral
        /// </summary>		
		public int? integral
		{
			get{ return _integral; }
			// Because integral is int?, C# lifted arithmetic applies: if it is null, integral =
			// integral + 5 leaves it null, while from 10 it gives 15.
			set{ OnPropertyValueChange(_.integral,_integral, value); _integral = value; }
		}
		
		/// <summary>
        /// visitcount
        /// </summary>		
		public int? visitcount
		{
			get{ return _visitcount; }
			// The same applies to visitcount: a null count plus 1 stays null, so a count never
			// loaded from a non-null column will not start at 1.
			set{ OnPropertyValueChange(_.visitcount,_visitcount, value); _visitcount = value; }
		}
		
		/// <summary>
        /// lastip
        /// </summary>		
		public string lastip
		{
			get{ return _lastip; }
			set{ OnPropertyValueChange(_.lastip,_lastip, value); _lastip = value; }
		}
		
		/// <summary>
        /// addtime
        /// </summary>		
		public DateTime? addtime
		{
			get{ return _addtime; }
			set{ OnPropertyValueChange(_.addtime,_addtime, value); _addtime = value; }
		}
		
		/// <summary>
        /// lasttime
        /// </summary>		
		public DateTime? lasttime
		{
			get{ return _lasttime; }
			set{ OnPropertyValueChange(_.lasttime,_lasttime, value); _lasttime = value; }
		}
		
		/// <summary>
        /// mcid
        /// </summary>		
		public int? mcid
		{
			get{ return _mcid; }
			// mcid and isclass are stored as given; no range or value is checked here.
			set{ OnPropertyValueChange(_.mcid,_mcid, value); _mcid = value; }
		}
		
		/// <summary>
        /// isclass
        /// </summary>		
		public int? isclass
		{
			get{ return _isclass; }
			set{ OnPropertyValueChange(_.isclass,_isclass, value); _isclass = value; }
		}
		
		#endregion
		
		#region Method
		
		/// <summary>
        /// Instance Table
        /// </summary>
        protected override Table GetTable() { return new Table<member>("member"); }
		
		/// <summary>
        /// Instance Identity field
        /// </summary>
		protected override Field GetIdentityField() { return _.userid; }

        /// <summary>
        /// Instance PrimaryKey fields
        /// </summary>
        protected override Field[] GetPrimaryKeyFields() { return new Field[] { _.userid }; }

		/// <summary>
        /// Instance Fields
        /// </summary>
		protected override Field[] GetFields()
		{
			// The @ prefix is C# escaped-identifier syntax, so _.@alias and _.alias in SetValues
			// name the same static field. The order of this list must match GetValues one to one:
			// index 12 is _.@alias here and _alias there, and index 19 is _.integral against
			// _integral.
			return new Field[]{
				_.userid,_.username,_.password,_.email,_.question,_.answer,_.sex,_.birthday,_.country,_.province,_.city,_.district,_.@alias,_.address,_.zipcode,_.tel,_.mobile,_.qq,_.msn,_.integral,_.visitcount,_.lastip,_.addtime,_.lasttime,_.mcid,_.isclass,
			};
		}
		
		/// <summary>
        /// Instance Values
        /// </summary>
        protected override object[] GetValues() {
			// Nullable fields are boxed as they are, so a null int? becomes a null entry and a set
			// value becomes a boxed int.
			return new object[]{
				_userid,_username,_password,_email,_question,_answer,_sex,_birthday,_country,_province,_city,_district,_alias,_address,_zipcode,_tel,_mobile,_qq,_msn,_integral,_visitcount,_lastip,_addtime,_lasttime,_mcid,_isclass,
			};
		}
		
		/// <summary>
        /// Load from safe datareader
        /// </summary>
        /// <param name="reader"></param>
        protected override void SetValues(IRowReader reader)
		{
			// Each column is copied only when it is not DB null and goes straight into the backing
			// field, so loading makes no change calls. A null column leaves the field as it was:
			// null on a fresh instance, but a reused instance keeps its earlier value.
			if (!reader.IsDBNull(_.userid)) _userid = reader.GetInt32(_.userid);
			if (!reader.IsDBNull(_.username)) _username = reader.GetString(_.username);
			if (!reader.IsDBNull(_.password)) _password = reader.GetString(_.password);
			if (!reader.IsDBNull(_.email)) _email = reader.GetString(_.email);
			if (!reader.IsDBNull(_.question)) _question = reader.GetString(_.question);
			if (!reader.IsDBNull(_.answer)) _answer = reader.GetString(_.answer);
			if (!reader.IsDBNull(_.sex)) _sex = reader.GetInt32(_.sex);
			if (!reader.IsDBNull(_.birthday)) _birthday = reader.GetDateTime(_.birthday);
			if (!reader.IsDBNull(_.country)) _country = reader.GetInt32(_.country);
			if (!reader.IsDBNull(_.province)) _province = reader.GetInt32(_.province);
			if (!reader.IsDBNull(_.city)) _city = reader.GetInt32(_.city);
			if (!reader.IsDBNull(_.district)) _district = reader.GetInt32(_.district);
			// Written without the @ prefix, this still refers to the same _.@alias descriptor
			// declared above.
			if (!reader.IsDBNull(_.alias)) _alias = reader.GetString(_.alias);
			if (!reader.IsDBNull(_.address)) _address = reader.GetString(_.address);
			if (!reader.IsDBNull(_.zipcode)) _zipcode = reader.GetString(_.zipcode);
			if (!reader.IsDBNull(_.tel)) _tel = reader.GetString(_.tel);
			if (!reader.IsDBNull(_.mobile)) _mobile = reader.GetString(_.mobile);
			// The qq column is read as an Int32 into a nullable field.
			if (!reader.IsDBNull(_.qq)) _qq = reader.GetInt32(_.qq);
			if (!reader.IsDBNull(_.msn)) _msn = reader.GetString(_.msn);
			if (!reader.IsDBNull(_.integral)) _integral = reader.GetInt32(_.integral);
			if (!reader.IsDBNull(_.visitcount)) _visitcount = reader.GetInt32(_.visitcount);
			if (!reader.IsDBNull(_.lastip)) _lastip = reader.GetString(_.lastip);
			if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.lasttime)) _lasttime = reader.GetDateTime(_.lasttime);
			if (!reader.IsDBNull(_.mcid)) _mcid = reader.GetInt32(_.mcid);
			// The last read; a column added to the table needs a matching line here as well as
			// entries in GetFields and GetValues.
			if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
		}
		
		/// <summary>
        /// Get hashcode of this instance
        /// </summary>
        public override int GetHashCode()
		{
			// The hash comes from the base implementation unchanged.
			return base.GetHashCode();
		}

		/// <summary>
        /// Verify whether two instances of this entity are equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) 
		{ 			
			// A null obj or a non-member type returns false. Subclasses pass the type check, but
			// only the same reference returns true, so two loads of the same userid are not equal.
			if (obj == null) return false;
			if (!typeof(member).IsAssignableFrom(obj.GetType())) return false;
			
			if ((object)this == obj) return true;
			return false; 
		}
		#endregion
    }
}
