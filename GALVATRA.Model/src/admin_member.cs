/*
 * Maps one row of the admin_member table to an object the MySoft.Data layer can load and save. The
 * nested class _ names every column once as a static Field. Each property setter passes that
 * Field, with the old and new value, to OnPropertyValueChange before storing the value. The
 * overrides below give the base Entity the table name, the key column, the column list and the
 * current values. SetValues fills the protected fields from a row reader and skips any column that
 * is null. GetFields and GetValues are built in the same column order, so one cannot change
 * without the other.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
    /// <summary>
    /// The attribute lets the runtime's formatters serialize an instance, and every protected
    /// backing field below goes into the serialized copy.
    /// </summary>
    [Serializable]
    public class admin_member : Entity
    {
        /// <summary>
        /// ADMIN
        /// </summary>
        public class _
        {
            public _() { }
            /// <summary>
            /// All stands for every column of the table at once, alongside the single-column Field
            /// objects that follow.
            /// </summary>
            public static AllField All = new AllField<admin_member>();
            /// <summary>
            /// Each string must be the exact column name in admin_member. The setters, the key
            /// overrides and SetValues all reach columns through these shared static instances, so
            /// renaming a column means changing only its string here.
            /// </summary>
            public static Field id = new Field<admin_member>("id");
            public static Field username = new Field<admin_member>("username");
            public static Field password = new Field<admin_member>("password");
            public static Field name = new Field<admin_member>("name");
            public static Field sex = new Field<admin_member>("sex");
            public static Field intotime = new Field<admin_member>("intotime");
            public static Field intime = new Field<admin_member>("intime");
            public static Field outtime = new Field<admin_member>("outtime");
            public static Field ipadd = new Field<admin_member>("ipadd");
            public static Field hit = new Field<admin_member>("hit");
            public static Field powergroup = new Field<admin_member>("powergroup");
            public static Field inputclassid = new Field<admin_member>("inputclassid");
            public static Field isclass = new Field<admin_member>("isclass");
        }

        #region Private Variables
        /// <summary>
        /// GetValues returns these fields. The string and nullable fields start as null, so a
        /// column that was null in the row, or never set, stays null. _id is a plain int and starts
        /// at 0 until a row or the setter supplies it.
        /// </summary>
        protected int _id;
        protected string _username;
        protected string _password;
        protected string _name;
        protected int? _sex;
        protected DateTime? _intotime;
        protected DateTime? _intime;
        protected DateTime? _outtime;
        protected string _ipadd;
        protected int? _hit;
        protected int? _powergroup;
        protected int? _inputclassid;
        protected int? _isclass;
        #endregion

        #region Public Properties
        /// <summary>
        ///  ID  
        /// </summary>
        public int id
        {
            get { return _id; }
            // The change is reported while _id still holds the old value, so the notification gets
            // both old and new. If the field were assigned first, the same value would be passed
            // twice.
            set { OnPropertyValueChange(_.id, _id, value); _id = value; }
        }
        /// <summary>
        ///  用户名  
        /// </summary>
        public string username
        {
            get { return _username; }
            set { OnPropertyValueChange(_.username, _username, value); _username = value; }
        }
        /// <summary>
        ///  密码  
        /// </summary>
        public string password
        {
            get { return _password; }
            set { OnPropertyValueChange(_.password, _password, value); _password = value; }
        }
        /// <summary>
        ///  真实姓名  
        /// </summary>
        public string name
        {
            get { return _name; }
            set { OnPropertyValueChange(_.name, _name, value); _name = value; }
        }
        /// <summary>
        ///  性别  
        /// </summary>
        public int? sex
        {
            get { return _sex; }
            set { OnPropertyValueChange(_.sex, _sex, value); _sex = value; }
        }
        /// <summary>
        ///  入职时间  
        /// </summary>
        public DateTime? intotime
        {
            get { return _intotime; }
            set { OnPropertyValueChange(_.intotime, _intotime, value); _intotime = value; }
        }
        /// <summary>
        ///  上次登录时间  
        /// </summary>
        public DateTime? intime
        {
            get { return _intime; }
            set { OnPropertyValueChange(_.intime, _intime, value); _intime = value; }
        }
        /// <summary>
        ///  本次登录时间  
        /// </summary>
        public DateTime? outtime
        {
            get { return _outtime; }
            set { OnPropertyValueChange(_.outtime, _outtime, value); _outtime = value; }
        }
        /// <summary>
        ///  登录ip  
        /// </summary>
        public string ipadd
        {
            get { return _ipadd; }
            set { OnPropertyValueChange(_.ipadd, _ipadd, value); _ipadd = value; }
        }
        /// <summary>
        ///  登录总次数  
        /// </summary>
        public int? hit
        {
            get { return _hit; }
            set { OnPropertyValueChange(_.hit, _hit, value); _hit = value; }
        }
        /// <summary>
        ///  权限组  
        /// </summary>
        public int? powergroup
        {
            get { return _powergroup; }
            set { OnPropertyValueChange(_.powergroup, _powergroup, value); _powergroup = value; }
        }
        /// <summary>
        ///  数据录入所属栏目  
        /// </summary>
        public int? inputclassid
        {
            get { return _inputclassid; }
            set { OnPropertyValueChange(_.inputclassid, _inputclassid, value); _inputclassid = value; }
        }
        /// <summary>
        ///  标志  
        /// </summary>
        public int? isclass
        {
            get { return _isclass; }
            set { OnPropertyValueChange(_.isclass, _isclass, value); _isclass = value; }
        }
        #endregion
        /// <summary>
        /// The table name the base Entity uses for this type; it must match the table's name in the
        /// database.
        /// </summary>
        protected override Table GetTable()
        {
            return new Table<admin_member>("admin_member");
        }

        /// <summary>
        /// Defers to the base implementation and uses no column value here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns true only when obj is this very instance. Null and objects not assignable to
        /// admin_member return false before the reference check. A second admin_member with the
        /// same id and values still compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!typeof(admin_member).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;

            return false;
        }

        /// <summary>
        /// id serves as both the identity field and the only primary-key field, so no other column
        /// takes part in the key.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.id;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.id };
        }

        protected override Field[] GetFields()
        {
            // The order here sets the position of each column. For example, id is at 0, password
            // at 2 and isclass at 12, and GetValues must use the same positions.
            return new Field[] { _.id, _.username, _.password, _.name, _.sex, _.intotime, _.intime, _.outtime, _.ipadd, _.hit, _.powergroup, _.inputclassid, _.isclass };
        }

        protected override object[] GetValues()
        {
            // Values are boxed in GetFields order. A nullable field with no value is added as
            // null, not as 0 or an empty string.
            return new object[] { _id, _username, _password, _name, _sex, _intotime, _intime, _outtime, _ipadd, _hit, _powergroup, _inputclassid, _isclass };
        }

        protected override void SetValues(IRowReader reader)
        {
            // A column is read only when the row holds a non-null value. A null column leaves the
            // field as it was: null or 0 on a new object, or the previous value if the object is
            // filled again.
            if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
            if (!reader.IsDBNull(_.username)) _username = reader.GetString(_.username);
            if (!reader.IsDBNull(_.password)) _password = reader.GetString(_.password);
            if (!reader.IsDBNull(_.name)) _name = reader.GetString(_.name);
            if (!reader.IsDBNull(_.sex)) _sex = reader.GetInt32(_.sex);
            if (!reader.IsDBNull(_.intotime)) _intotime = reader.GetDateTime(_.intotime);
            if (!reader.IsDBNull(_.intime)) _intime = reader.GetDateTime(_.intime);
            if (!reader.IsDBNull(_.outtime)) _outtime = reader.GetDateTime(_.outtime);
            if (!reader.IsDBNull(_.ipadd)) _ipadd = reader.GetString(_.ipadd);
            if (!reader.IsDBNull(_.hit)) _hit = reader.GetInt32(_.hit);
            if (!reader.IsDBNull(_.powergroup)) _powergroup = reader.GetInt32(_.powergroup);
            if (!reader.IsDBNull(_.inputclassid)) _inputclassid = reader.GetInt32(_.inputclassid);
            if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
        }
    }
}
