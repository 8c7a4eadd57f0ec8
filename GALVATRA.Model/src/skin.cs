/*
 * Maps one row of the skin table to an object and back. The nested _ class holds one static Field
 * descriptor per column, the protected fields hold the values, and each property reports the old
 * and new value to the Entity base before storing. The overrides at the end give the base the
 * table name, the identity field, the column list with its matching value list, and the routine
 * that fills the fields from a row reader. Equals counts two skin objects as equal only when they
 * are the same instance.
 */
using System;
using System.Text;
using MySoft.Data;
/*名称:skin  说明:皮肤表*/
namespace GALVATRA.Model
{
    [Serializable]
    public class skin : Entity
    {
        #region 字段定义
        /// <summary>
        /// These static Field descriptors are shared by every instance. The properties pass them to
        /// OnPropertyValueChange and the overrides below return them, so each string must equal its
        /// column name in the table.
        /// </summary>
        public class _
		{
            public static AllField All = new AllField<skin>();
            public static Field skid = new Field<skin>("skid");
            public static Field name = new Field<skin>("name");
            public static Field code = new Field<skin>("code");
            public static Field lockin = new Field<skin>("lockin");
            public static Field isclass = new Field<skin>("isclass");
            public static Field addtime = new Field<skin>("addtime");
        }
		#endregion
		
		#region 字段变量
        protected int _skid;
        protected string _name;
        protected string _code;
        protected int? _lockin;
        protected int? _isclass;
        protected DateTime? _addtime;
		#endregion
		
		#region 字段属性
        ///<summary>
        ///皮肤ID
        ///</summary>
        public int skid
        {
            get { return _skid; }
            // The old value is read before it is overwritten. Swapping the two statements would
            // report the new value as both old and new. Every setter below follows this order.
            set { base.OnPropertyValueChange(_.skid, _skid, value); this._skid = value; }
        }
		
        ///<summary>
        ///皮肤名称
        ///</summary>
        public string name
        {
            get { return _name; }
            set { base.OnPropertyValueChange(_.name, _name, value); this._name = value; }
        }
		
        ///<summary>
        ///皮肤编码(css文件夹名称)
        ///</summary>
        public string code
        {
            get { return _code; }
            set { base.OnPropertyValueChange(_.code, _code, value); this._code = value; }
        }
		
        ///<summary>
        ///是否锁定 是(0) 否(1)(默认=1，0不能使用)
        ///</summary>
        public int? lockin
        {
            get { return _lockin; }
            set { base.OnPropertyValueChange(_.lockin, _lockin, value); this._lockin = value; }
        }
		
        ///<summary>
        ///是否分类  否(0) 是(1)
        ///</summary>
        public int? isclass
        {
            get { return _isclass; }
            set { base.OnPropertyValueChange(_.isclass, _isclass, value); this._isclass = value; }
        }
		
        ///<summary>
        ///添加时间
        ///</summary>
        public DateTime? addtime
        {
            get { return _addtime; }
            set { base.OnPropertyValueChange(_.addtime, _addtime, value); this._addtime = value; }
        }
		#endregion

		#region 基础方法
		protected override Table GetTable()
        {
            return new Table<skin>("skin");
        }
		
        protected override Field GetIdentityField()
        {
        	return _.skid;
        }
        
        /// <summary>
        /// The order here must match GetValues index for index. Entry 3 of this array (lockin)
        /// pairs with entry 3 of the value array (_lockin), so a new column must go in both at the
        /// same position.
        /// </summary>
        protected override Field[] GetFields()
        {
            return new Field[]{
                _.skid,
                _.name,
                _.code,
                _.lockin,
                _.isclass,
                _.addtime            };
        }
		
        protected override object[] GetValues()
        {
            return new object[]{
                _skid,
                _name,
                _code,
                _lockin,
                _isclass,
                _addtime            };
        }
        
        /// <summary>
        /// Writes the fields directly, not through the properties, so loading a row records no
        /// changes. A column that comes back as DB null leaves its field as it was, for example 0
        /// for _skid or null for _addtime on a new object.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.skid))
                this._skid = reader.GetInt32(_.skid);
                
            if (!reader.IsDBNull(_.name))
                this._name = reader.GetString(_.name);
                
            if (!reader.IsDBNull(_.code))
                this._code = reader.GetString(_.code);
                
            if (!reader.IsDBNull(_.lockin))
                this._lockin = reader.GetInt32(_.lockin);
                
            if (!reader.IsDBNull(_.isclass))
                this._isclass = reader.GetInt32(_.isclass);
                
            if (!reader.IsDBNull(_.addtime))
                this._addtime = reader.GetDateTime(_.addtime);
                
        }
        
        #region 重写HashCode和Equals方法
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
		
        /// <summary>
        /// Only reference identity counts. Two skin objects holding the same skid still compare
        /// unequal, and null or any non-skin object gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (typeof(skin).IsAssignableFrom(obj.GetType()) == false)
                return false;
                
            if ((object)this == obj)
                return true;
                
            return false;
        }
        #endregion
        
        #endregion
	}
}
