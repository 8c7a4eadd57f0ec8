/*
 * Maps one row of the templates table, a named page template with its code, title, body,
 * thumbnail, type and style class and lock flag. The nested _ class supplies a static Field
 * descriptor per column, the protected fields hold the values, and each setter reports the old and
 * new value to the Entity base before storing. The overrides give the base the table name, tmid as
 * identity and sole primary key, the 11 columns with their matching values, and a loader that
 * copies non-null columns from a row reader. Equality is by reference only.
 */
using System;
using System.Text;
using MySoft.Data;
/*名称:templates  说明:模板*/
namespace GALVATRA.Model
{
    [Serializable]
    public class templates : Entity
    {
        #region 字段定义
        /// <summary>
        /// Each Field string is the column name in the templates table. The setters and the
        /// overrides both use these shared descriptors, so a renamed column must change here.
        /// </summary>
        public class _
		{
            public static AllField All = new AllField<templates>();
            public static Field tmid = new Field<templates>("tmid");
            public static Field lng = new Field<templates>("lng");
            public static Field templatename = new Field<templates>("templatename");
            public static Field templatecode = new Field<templates>("templatecode");
            public static Field title = new Field<templates>("title");
            public static Field templatecontent = new Field<templates>("templatecontent");
            public static Field pic = new Field<templates>("pic");
            public static Field typeclass = new Field<templates>("typeclass");
            public static Field styleclass = new Field<templates>("styleclass");
            public static Field lockin = new Field<templates>("lockin");
            public static Field addtime = new Field<templates>("addtime");
        }
		#endregion
		
		#region 字段变量
        /// <summary>
        /// _tmid is a plain int and reads 0 until it is set or loaded. _styleclass, _lockin and
        /// _addtime are nullable and stay null when the column is null.
        /// </summary>
        protected int _tmid;
        protected string _lng;
        protected string _templatename;
        protected string _templatecode;
        protected string _title;
        protected string _templatecontent;
        protected string _pic;
        protected string _typeclass;
        protected int? _styleclass;
        protected int? _lockin;
        protected DateTime? _addtime;
		#endregion
		
		#region 字段属性
        ///<summary>
        ///模板ID
        ///</summary>
        public int tmid
        {
            get { return _tmid; }
            // The current value is passed to OnPropertyValueChange before the field is
            // overwritten. Reversing the two steps would lose the old value. Every setter in the
            // class works the same way.
            set { base.OnPropertyValueChange(_.tmid, _tmid, value); this._tmid = value; }
        }
		
        ///<summary>
        ///语言
        ///</summary>
        public string lng
        {
            get { return _lng; }
            set { base.OnPropertyValueChange(_.lng, _lng, value); this._lng = value; }
        }
		
        ///<summary>
        ///模板名称
        ///</summary>
        public string templatename
        {
            get { return _templatename; }
            set { base.OnPropertyValueChange(_.templatename, _templatename, value); this._templatename = value; }
        }
		
        ///<summary>
        ///模板代码
        ///</summary>
        public string templatecode
        {
            get { return _templatecode; }
            set { base.OnPropertyValueChange(_.templatecode, _templatecode, value); this._templatecode = value; }
        }
		
        ///<summary>
        ///模板标题
        ///</summary>
        public string title
        {
            get { return _title; }
            set { base.OnPropertyValueChange(_.title, _title, value); this._title = value; }
        }
		
        ///<summary>
        ///模板内容
        ///</summary>
        public string templatecontent
        {
            get { return _templatecontent; }
            set { base.OnPropertyValueChange(_.templatecontent, _templatecontent, value); this._templatecontent = value; }
        }
		
        ///<summary>
        ///缩略图
        ///</summary>
        public string pic
        {
            get { return _pic; }
            set { base.OnPropertyValueChange(_.pic, _pic, value); this._pic = value; }
        }
		
        ///<summary>
        ///模板分类
        ///</summary>
        public string typeclass
        {
            get { return _typeclass; }
            set { base.OnPropertyValueChange(_.typeclass, _typeclass, value); this._typeclass = value; }
        }
		
        ///<summary>
        ///样式分类
        ///</summary>
        public int? styleclass
        {
            get { return _styleclass; }
            set { base.OnPropertyValueChange(_.styleclass, _styleclass, value); this._styleclass = value; }
        }
		
        ///<summary>
        ///是否锁定 是(0) 否(1)(默认=1，0不能使用)
        ///</summary>
        public int? lockin
        {
            get { return _lockin; }
            // The setter accepts any int or null. Nothing here limits lockin to the 0 and 1
            // described above.
            set { base.OnPropertyValueChange(_.lockin, _lockin, value); this._lockin = value; }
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
            return new Table<templates>("templates");
        }
		
        protected override Field GetIdentityField()
        {
        	return _.tmid;
        }
        
        /// <summary>
        /// The key is the single column tmid, the same field returned as the identity above.
        /// </summary>
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[]{_.tmid};
        }
		
        /// <summary>
        /// There are 11 columns, kept in the same order as GetValues. For example, index 8 is
        /// styleclass here and _styleclass there, so a new column must be added at the same
        /// position in both arrays.
        /// </summary>
        protected override Field[] GetFields()
        {
            return new Field[]{
                _.tmid,
                _.lng,
                _.templatename,
                _.templatecode,
                _.title,
                _.templatecontent,
                _.pic,
                _.typeclass,
                _.styleclass,
                _.lockin,
                _.addtime            };
        }
		
        /// <summary>
        /// Values are boxed in column order. An unset _lockin becomes a null element at index 9,
        /// while a lockin of 1 becomes a boxed int 1.
        /// </summary>
        protected override object[] GetValues()
        {
            return new object[]{
                _tmid,
                _lng,
                _templatename,
                _templatecode,
                _title,
                _templatecontent,
                _pic,
                _typeclass,
                _styleclass,
                _lockin,
                _addtime            };
        }
        
        /// <summary>
        /// Fields are assigned directly, so loading a row records no property changes. A DB null
        /// column is skipped and its field keeps its earlier value, for example null for _pic on a
        /// new object.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.tmid))
                this._tmid = reader.GetInt32(_.tmid);
                
            if (!reader.IsDBNull(_.lng))
                this._lng = reader.GetString(_.lng);
                
            if (!reader.IsDBNull(_.templatename))
                this._templatename = reader.GetString(_.templatename);
                
            if (!reader.IsDBNull(_.templatecode))
                this._templatecode = reader.GetString(_.templatecode);
                
            if (!reader.IsDBNull(_.title))
                this._title = reader.GetString(_.title);
                
            if (!reader.IsDBNull(_.templatecontent))
                this._templatecontent = reader.GetString(_.templatecontent);
                
            if (!reader.IsDBNull(_.pic))
                this._pic = reader.GetString(_.pic);
                
            if (!reader.IsDBNull(_.typeclass))
                this._typeclass = reader.GetString(_.typeclass);
                
            // GetInt32 yields a plain int that converts implicitly to the nullable _styleclass.
            if (!reader.IsDBNull(_.styleclass))
                this._styleclass = reader.GetInt32(_.styleclass);
                
            if (!reader.IsDBNull(_.lockin))
                this._lockin = reader.GetInt32(_.lockin);
                
            if (!reader.IsDBNull(_.addtime))
                this._addtime = reader.GetDateTime(_.addtime);
                
        }
        
        #region 重写HashCode和Equals方法
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
		
        /// <summary>
        /// Two templates objects with the same tmid are still unequal unless they are the same
        /// reference. null and objects of other types give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (typeof(templates).IsAssignableFrom(obj.GetType()) == false)
                return false;
                
            if ((object)this == obj)
                return true;
                
            return false;
        }
        #endregion
        
        #endregion
	}
}
