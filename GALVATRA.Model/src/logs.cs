/*
 * Maps one row of the logs table, a user name, an address string, a time, an action text and
 * remarks keyed by an int id. Static Field descriptors in the nested class _ name each column and
 * are shared by all instances. SetValues fills the backing fields from a row reader without
 * raising change calls. The setters report each edit to OnPropertyValueChange, and GetFields and
 * GetValues return the columns and values in the same order.
 */
using System;
using System.Reflection;
using MySoft.Data;

namespace GALVATRA.Model
{
    /// <summary>
    /// logs Object
    /// </summary>
    [Serializable]
	public class logs : Entity
    {
        #region Lambda
		/// <summary>
        /// AllField
        /// </summary>
        public class _
        {
        
            
            /// <summary>
            /// Each descriptor binds a column name string to the logs type; renaming a column means
            /// changing the string here.
            /// </summary>
            public static AllField All = new AllField<logs>();
			
			/// <summary>
            /// id
            /// </summary>
            public static Field id = new Field<logs>("id");
			
			/// <summary>
            /// username
            /// </summary>
            public static Field username = new Field<logs>("username");
			
			/// <summary>
            /// onlineip
            /// </summary>
            public static Field onlineip = new Field<logs>("onlineip");
			
			/// <summary>
            /// addtime
            /// </summary>
            public static Field addtime = new Field<logs>("addtime");
			
			/// <summary>
            /// actions
            /// </summary>
            public static Field actions = new Field<logs>("actions");
			
			/// <summary>
            /// remarks
            /// </summary>
            public static Field remarks = new Field<logs>("remarks");
			
        }
        #endregion
		
		#region Model
		/// <summary>
		/// id is a non-nullable int and reads 0 until it is loaded or set; the other five fields
		/// stay null until then.
		/// </summary>
		protected int _id;
		protected string _username;
		protected string _onlineip;
		/// <summary>
		/// addtime is nullable, so a row with no time leaves it null rather than the DateTime
		/// default.
		/// </summary>
		protected DateTime? _addtime;
		protected string _actions;
		protected string _remarks;
		
		/// <summary>
        /// id
        /// </summary>		
		public int id
		{
			get{ return _id; }
			// The old value is handed over before _id is overwritten. The setter does no
			// comparison itself, so assigning the same value still makes the call.
			set{ OnPropertyValueChange(_.id,_id, value); _id = value; }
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
        /// onlineip
        /// </summary>		
		public string onlineip
		{
			get{ return _onlineip; }
			set{ OnPropertyValueChange(_.onlineip,_onlineip, value); _onlineip = value; }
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
        /// actions
        /// </summary>		
		public string actions
		{
			get{ return _actions; }
			set{ OnPropertyValueChange(_.actions,_actions, value); _actions = value; }
		}
		
		/// <summary>
        /// remarks
        /// </summary>		
		public string remarks
		{
			get{ return _remarks; }
			set{ OnPropertyValueChange(_.remarks,_remarks, value); _remarks = value; }
		}
		
		#endregion
		
		#region Method
		
		/// <summary>
        /// Instance Table
        /// </summary>
        protected override Table GetTable() { return new Table<logs>("logs"); }
		
		/// <summary>
        /// Instance Identity field
        /// </summary>
		protected override Field GetIdentityField() { return _.id; }

        /// <summary>
        /// Instance PrimaryKey fields
        /// </summary>
        protected override Field[] GetPrimaryKeyFields() { return new Field[] { _.id }; }

		/// <summary>
        /// Instance Fields
        /// </summary>
		protected override Field[] GetFields()
		{
			// This order must stay aligned with GetValues: index 3 is _.addtime here and _addtime
			// there.
			return new Field[]{
				_.id,_.username,_.onlineip,_.addtime,_.actions,_.remarks,
			};
		}
		
		/// <summary>
        /// Instance Values
        /// </summary>
        protected override object[] GetValues() {
			return new object[]{
				_id,_username,_onlineip,_addtime,_actions,_remarks,
			};
		}
		
		/// <summary>
        /// Load from safe datareader
        /// </summary>
        /// <param name="reader"></param>
        protected override void SetValues(IRowReader reader)
		{
			// Columns that are DB null are skipped, so the field keeps its previous value. A fresh
			// instance reading a row with null remarks keeps _remarks null.
			if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
			if (!reader.IsDBNull(_.username)) _username = reader.GetString(_.username);
			if (!reader.IsDBNull(_.onlineip)) _onlineip = reader.GetString(_.onlineip);
			// Read with GetDateTime into the nullable field; only a non-null column reaches this
			// call.
			if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.actions)) _actions = reader.GetString(_.actions);
			if (!reader.IsDBNull(_.remarks)) _remarks = reader.GetString(_.remarks);
		}
		
		/// <summary>
        /// Get hashcode of this instance
        /// </summary>
        public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
        /// Verify whether two instances of this entity are equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) 
		{ 			
			// Only the same reference is equal; any other logs object, even with the same id,
			// returns false.
			if (obj == null) return false;
			if (!typeof(logs).IsAssignableFrom(obj.GetType())) return false;
			
			if ((object)this == obj) return true;
			return false; 
		}
		#endregion
    }
}
