/*
 * Maps one row of the lngpack table to an object whose eight columns live in protected backing
 * fields. The nested class _ holds one shared static Field descriptor per column. Those
 * descriptors key the reader lookups in SetValues, the change calls in every setter and the column
 * list in GetFields. Rows come in through SetValues, which writes the fields directly, while later
 * edits go through the setters, which report the old and new value before storing it. GetFields
 * and GetValues return the columns and their current values in matching order.
 */
using System;
using System.Reflection;
using MySoft.Data;

namespace GALVATRA.Model
{
    /// <summary>
    /// lngpack Object
    /// </summary>
    [Serializable]
	public class lngpack : Entity
    {
        #region Lambda
		/// <summary>
        /// AllField
        /// </summary>
        public class _
        {
        
            
            /// <summary>
            /// These descriptors are static, so every lngpack instance shares the same Field
            /// objects, and each one ties a column name string to this entity type.
            /// </summary>
            public static AllField All = new AllField<lngpack>();
			
			/// <summary>
            /// lpid
            /// </summary>
            public static Field lpid = new Field<lngpack>("lpid");
			
			/// <summary>
            /// pid
            /// </summary>
            public static Field pid = new Field<lngpack>("pid");
			
			/// <summary>
            /// lng
            /// </summary>
            public static Field lng = new Field<lngpack>("lng");
			
			/// <summary>
            /// title
            /// </summary>
            public static Field title = new Field<lngpack>("title");
			
			/// <summary>
            /// keycode
            /// </summary>
            public static Field keycode = new Field<lngpack>("keycode");
			
			/// <summary>
            /// langstr
            /// </summary>
            public static Field langstr = new Field<lngpack>("langstr");
			
			/// <summary>
            /// lockin
            /// </summary>
            public static Field lockin = new Field<lngpack>("lockin");
			
			/// <summary>
            /// typeid
            /// </summary>
            public static Field typeid = new Field<lngpack>("typeid");
			
        }
        #endregion
		
		#region Model
		/// <summary>
		/// lpid is a plain int, unlike the nullable columns below, so an instance that was never
		/// loaded or set holds 0 here rather than null.
		/// </summary>
		protected int _lpid;
		protected int? _pid;
		protected string _lng;
		protected string _title;
		protected string _keycode;
		protected string _langstr;
		protected int? _lockin;
		protected int? _typeid;
		
		/// <summary>
        /// lpid
        /// </summary>		
		public int lpid
		{
			get{ return _lpid; }
			// The old value in _lpid is passed to OnPropertyValueChange before the assignment;
			// swapping the two statements would pass the new value twice. Every setter below uses
			// the same order.
			set{ OnPropertyValueChange(_.lpid,_lpid, value); _lpid = value; }
		}
		
		/// <summary>
        /// pid
        /// </summary>		
		public int? pid
		{
			get{ return _pid; }
			set{ OnPropertyValueChange(_.pid,_pid, value); _pid = value; }
		}
		
		/// <summary>
        /// lng
        /// </summary>		
		public string lng
		{
			get{ return _lng; }
			set{ OnPropertyValueChange(_.lng,_lng, value); _lng = value; }
		}
		
		/// <summary>
        /// title
        /// </summary>		
		public string title
		{
			get{ return _title; }
			set{ OnPropertyValueChange(_.title,_title, value); _title = value; }
		}
		
		/// <summary>
        /// keycode
        /// </summary>		
		public string keycode
		{
			get{ return _keycode; }
			set{ OnPropertyValueChange(_.keycode,_keycode, value); _keycode = value; }
		}
		
		/// <summary>
        /// langstr
        /// </summary>		
		public string langstr
		{
			get{ return _langstr; }
			set{ OnPropertyValueChange(_.langstr,_langstr, value); _langstr = value; }
		}
		
		/// <summary>
        /// lockin
        /// </summary>		
		public int? lockin
		{
			get{ return _lockin; }
			set{ OnPropertyValueChange(_.lockin,_lockin, value); _lockin = value; }
		}
		
		/// <summary>
        /// typeid
        /// </summary>		
		public int? typeid
		{
			get{ return _typeid; }
			set{ OnPropertyValueChange(_.typeid,_typeid, value); _typeid = value; }
		}
		
		#endregion
		
		#region Method
		
		/// <summary>
        /// Instance Table
        /// </summary>
        protected override Table GetTable() { return new Table<lngpack>("lngpack"); }
		
		/// <summary>
        /// Instance Identity field
        /// </summary>
		protected override Field GetIdentityField() { return _.lpid; }

        /// <summary>
        /// Instance PrimaryKey fields
        /// </summary>
        protected override Field[] GetPrimaryKeyFields() { return new Field[] { _.lpid }; }

		/// <summary>
        /// Instance Fields
        /// </summary>
		protected override Field[] GetFields()
		{
			// This order must match GetValues position by position: index 5 is _.langstr here and
			// _langstr there, so adding or moving a column means editing both arrays the same way.
			return new Field[]{
				_.lpid,_.pid,_.lng,_.title,_.keycode,_.langstr,_.lockin,_.typeid,
			};
		}
		
		/// <summary>
        /// Instance Values
        /// </summary>
        protected override object[] GetValues() {
			return new object[]{
				_lpid,_pid,_lng,_title,_keycode,_langstr,_lockin,_typeid,
			};
		}
		
		/// <summary>
        /// Load from safe datareader
        /// </summary>
        /// <param name="reader"></param>
        protected override void SetValues(IRowReader reader)
		{
			// A column is copied only when it is not DB null, straight into the backing field, so
			// loading raises no change calls. A null pid leaves _pid as it was: null on a fresh
			// instance, but any earlier value if the instance is reused.
			if (!reader.IsDBNull(_.lpid)) _lpid = reader.GetInt32(_.lpid);
			if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.title)) _title = reader.GetString(_.title);
			if (!reader.IsDBNull(_.keycode)) _keycode = reader.GetString(_.keycode);
			if (!reader.IsDBNull(_.langstr)) _langstr = reader.GetString(_.langstr);
			if (!reader.IsDBNull(_.lockin)) _lockin = reader.GetInt32(_.lockin);
			if (!reader.IsDBNull(_.typeid)) _typeid = reader.GetInt32(_.typeid);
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
			// The type check lets subclasses through, but only this very instance counts as equal,
			// so two objects loaded from the same row compare unequal.
			if (obj == null) return false;
			if (!typeof(lngpack).IsAssignableFrom(obj.GetType())) return false;
			
			if ((object)this == obj) return true;
			return false; 
		}
		#endregion
    }
}
