/*
 * Maps one row of the keylink_type table to an Entity with eight columns, keyed by the integer
 * ktid; lng, keytypename, keyworklist and description are strings, and mid, tid and isclass are
 * nullable integers. Setters report each change to the base class before storing it. SetValues
 * fills the fields from a row reader on load. The Method overrides expose the table, key, columns
 * and values, all named through the Field objects in the nested class _.
 */
using System;
using System.Text;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	[Serializable]
	public class keylink_type : Entity
	{
		#region Model
		/// <summary>
		/// ktid cannot be null, so it is 0 on a new instance; the other seven fields start as null
		/// until set or loaded.
		/// </summary>
		protected int _ktid;
		protected string _lng;
		protected int? _mid;
		protected int? _tid;
		protected string _keytypename;
		protected string _keyworklist;
		protected string _description;
		protected int? _isclass;

		public int ktid
		{
			get { return _ktid; }
			set
			{
				// Called before the assignment so the base class sees the value being replaced,
				// not the incoming one; the other setters follow the same order.
				OnPropertyValueChange(_.ktid, _ktid, value);
				this._ktid = value;
			}
		}
		public string lng
		{
			get { return _lng; }
			set
			{
				OnPropertyValueChange(_.lng, _lng, value);
				this._lng = value;
			}
		}
		public int? mid
		{
			get { return _mid; }
			set
			{
				OnPropertyValueChange(_.mid, _mid, value);
				this._mid = value;
			}
		}
		public int? tid
		{
			get { return _tid; }
			set
			{
				OnPropertyValueChange(_.tid, _tid, value);
				this._tid = value;
			}
		}
		public string keytypename
		{
			get { return _keytypename; }
			set
			{
				OnPropertyValueChange(_.keytypename, _keytypename, value);
				this._keytypename = value;
			}
		}
		public string keyworklist
		{
			get { return _keyworklist; }
			set
			{
				OnPropertyValueChange(_.keyworklist, _keyworklist, value);
				this._keyworklist = value;
			}
		}
		public string description
		{
			get { return _description; }
			set
			{
				OnPropertyValueChange(_.description, _description, value);
				this._description = value;
			}
		}
		public int? isclass
		{
			get { return _isclass; }
			set
			{
				OnPropertyValueChange(_.isclass, _isclass, value);
				this._isclass = value;
			}
		}
		#endregion Model

		#region Method
		protected override Table GetTable()
		{
			return new Table<keylink_type>("keylink_type");
		}
		/// <summary>
		/// ktid is used both as the identity field and as the only primary key column.
		/// </summary>
		protected override Field GetIdentityField()
		{
			return keylink_type._.ktid;
		}
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { keylink_type._.ktid };
		}
		/// <summary>
		/// Kept parallel to GetValues: the eighth field, isclass, pairs with the eighth value,
		/// _isclass, and the same holds at every index, so both lists must change together.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				keylink_type._.ktid, 
				keylink_type._.lng, 
				keylink_type._.mid, 
				keylink_type._.tid, 
				keylink_type._.keytypename, 
				keylink_type._.keyworklist, 
				keylink_type._.description, 
				keylink_type._.isclass};
		}
		protected override object[] GetValues()
		{
			return new object[]{
				this._ktid, 
				this._lng, 
				this._mid, 
				this._tid, 
				this._keytypename, 
				this._keyworklist, 
				this._description, 
				this._isclass};
		}
		/// <summary>
		/// Bypasses the setters, so reading a row records no changes. DBNull columns are skipped; a
		/// NULL description, for example, leaves _description as it was, which is null for a new
		/// object.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.ktid)) _ktid = reader.GetInt32(_.ktid);
			if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.mid)) _mid = reader.GetInt32(_.mid);
			if (!reader.IsDBNull(_.tid)) _tid = reader.GetInt32(_.tid);
			if (!reader.IsDBNull(_.keytypename)) _keytypename = reader.GetString(_.keytypename);
			if (!reader.IsDBNull(_.keyworklist)) _keyworklist = reader.GetString(_.keyworklist);
			if (!reader.IsDBNull(_.description)) _description = reader.GetString(_.description);
			if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
		}
        /// <summary>
        /// Uses the base class hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Compares by reference: true only when obj is this exact instance, so two keylink_type
        /// objects with the same ktid are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
			if (obj == null) return false;
			if (typeof(keylink_type).IsAssignableFrom(obj.GetType()) == false) return false;
			if ((object)this == obj) return true;

			return false;
		}
		#endregion Method

		#region _Field
		/// <summary>
		/// _Field
		/// </summary>
		public class _
		{
			/// <summary>
			/// *
			/// </summary>
			public static AllField All = new AllField<keylink_type>();
            /// <summary>
            /// ktid
            /// </summary>
            public static Field ktid = new Field<keylink_type>("ktid");
            /// <summary>
            /// lng
            /// </summary>
            public static Field lng = new Field<keylink_type>("lng");
            /// <summary>
            /// mid
            /// </summary>
            public static Field mid = new Field<keylink_type>("mid");
            /// <summary>
            /// tid
            /// </summary>
            public static Field tid = new Field<keylink_type>("tid");
            /// <summary>
            /// keytypename
            /// </summary>
            public static Field keytypename = new Field<keylink_type>("keytypename");
            /// <summary>
            /// keyworklist
            /// </summary>
            public static Field keyworklist = new Field<keylink_type>("keyworklist");
            /// <summary>
            /// description
            /// </summary>
            public static Field description = new Field<keylink_type>("description");
            /// <summary>
            /// isclass
            /// </summary>
            public static Field isclass = new Field<keylink_type>("isclass");
		}
		#endregion
	}
}
