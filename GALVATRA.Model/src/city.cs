/*
 * Maps rows of the city table to objects in which every field, id included, is nullable. Setters
 * report changes through OnPropertyValueChange, GetFields and GetValues pair columns with values
 * by position, and SetValues copies non-NULL columns from a row.
 */
using System;
using MySoft.Data;

namespace GALVATRA.Model
{
	/// <summary>
	/// 省市地区信息实体类
	/// </summary>
	[Serializable]
	public class city : Entity
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public city()
		{}
		#region Model
		protected int? _id;
		protected int? _parentid;
		protected string _cityname;
		protected int? _regiontype;
		protected int? _agencyid;
		/// <summary>
		/// Because id is int?, an object whose id column was NULL or never read has id null, not 0.
		/// </summary>
		public int? id
		{
			// The old value is passed before the assignment, as in each setter here.
			set{ OnPropertyValueChange(_.id,_id,value);this._id=value;}
			get{return _id;}
		}
		public int? parentid
		{
			set{ OnPropertyValueChange(_.parentid,_parentid,value);this._parentid=value;}
			get{return _parentid;}
		}
		public string cityname
		{
			set{ OnPropertyValueChange(_.cityname,_cityname,value);this._cityname=value;}
			get{return _cityname;}
		}
		public int? regiontype
		{
			set{ OnPropertyValueChange(_.regiontype,_regiontype,value);this._regiontype=value;}
			get{return _regiontype;}
		}
		public int? agencyid
		{
			set{ OnPropertyValueChange(_.agencyid,_agencyid,value);this._agencyid=value;}
			get{return _agencyid;}
		}
		#endregion

		#region Method
		protected override Table GetTable()
		{
			return new Table<city>("city");
		}
		/// <summary>
		/// Must stay in the same order as GetValues; index 2 is cityname in both arrays.
		/// </summary>
		protected override Field[] GetFields()
		{
			return new Field[]{
				_.id,
				_.parentid,
				_.cityname,
				_.regiontype,
				_.agencyid};
		}
		protected override object[] GetValues()
		{
			return new object[]{
				_id,
				_parentid,
				_cityname,
				_regiontype,
				_agencyid};
		}
		/// <summary>
		/// NULL columns leave their field unchanged, so on a new object they stay null and on a
		/// reused one they keep the earlier value.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
			if (!reader.IsDBNull(_.parentid)) _parentid = reader.GetInt32(_.parentid);
			if (!reader.IsDBNull(_.cityname)) _cityname = reader.GetString(_.cityname);
			if (!reader.IsDBNull(_.regiontype)) _regiontype = reader.GetInt32(_.regiontype);
			if (!reader.IsDBNull(_.agencyid)) _agencyid = reader.GetInt32(_.agencyid);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        /// <summary>
        /// True only for the same instance; two city objects with equal id are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && typeof(city).IsAssignableFrom(obj.GetType()))
            {
                if (object.ReferenceEquals(this, obj))
                    return true;

                else
                    return false;
            }

            return false;
        }

		#endregion

		#region Model

		/// <summary>
		/// Descriptors naming the five columns, shared by all city instances and passed by every
		/// setter.
		/// </summary>
		public class _
		{
			public static AllField All = new AllField<city>();
			public static Field id = new Field<city>("id");
			public static Field parentid = new Field<city>("parentid");
			public static Field cityname = new Field<city>("cityname");
			public static Field regiontype = new Field<city>("regiontype");
			public static Field agencyid = new Field<city>("agencyid");
		}
		#endregion
	}
}
