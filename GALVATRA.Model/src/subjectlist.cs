/*
 * Maps one row of the subjectlist table, a topic section with a parent id, module id, templates,
 * output directory and paging limit. Each of its 22 columns has a static Field descriptor in the
 * nested _ class, a protected backing field and a property whose setter hands the old and new
 * value to the Entity base before storing. The base reads the table name, the identity and
 * primary-key field, and the column list with its index-matched value list from the overrides at
 * the end. It fills a fresh object from a database row through SetValues, which skips null
 * columns. Equality is by reference only.
 */
using System;
using System.Text;
using MySoft.Data;
/*名称:subjectlist  说明:专题设置*/
namespace GALVATRA.Model
{
    [Serializable]
    public class subjectlist : Entity
    {
        #region 字段定义
        /// <summary>
        /// These descriptors are shared by all instances and are used by both the setters and the
        /// overrides. The string passed to each Field is the column name, so spellings such as
        /// "waptempalte" must stay exactly as the table has them.
        /// </summary>
        public class _
		{
            public static AllField All = new AllField<subjectlist>();
            public static Field sid = new Field<subjectlist>("sid");
            public static Field pid = new Field<subjectlist>("pid");
            public static Field mid = new Field<subjectlist>("mid");
            public static Field lng = new Field<subjectlist>("lng");
            public static Field subjectname = new Field<subjectlist>("subjectname");
            public static Field keywords = new Field<subjectlist>("keywords");
            public static Field description = new Field<subjectlist>("description");
            public static Field content = new Field<subjectlist>("content");
            public static Field subpic = new Field<subjectlist>("subpic");
            public static Field dirname = new Field<subjectlist>("dirname");
            public static Field purview = new Field<subjectlist>("purview");
            public static Field isclass = new Field<subjectlist>("isclass");
            public static Field styleid = new Field<subjectlist>("styleid");
            public static Field ishtml = new Field<subjectlist>("ishtml");
            public static Field iswap = new Field<subjectlist>("iswap");
            public static Field waptempalte = new Field<subjectlist>("waptempalte");
            public static Field indextemplates = new Field<subjectlist>("indextemplates");
            public static Field template = new Field<subjectlist>("template");
            public static Field filenamestyle = new Field<subjectlist>("filenamestyle");
            public static Field dirpath = new Field<subjectlist>("dirpath");
            public static Field pagemax = new Field<subjectlist>("pagemax");
            public static Field addtime = new Field<subjectlist>("addtime");
        }
		#endregion
		
		#region 字段变量
        /// <summary>
        /// _sid is a plain int, so an object that has not been set or loaded reads 0. Every other
        /// numeric and date column is nullable, so an unset value stays null instead of turning
        /// into 0.
        /// </summary>
        protected int _sid;
        protected int? _pid;
        protected int? _mid;
        protected string _lng;
        protected string _subjectname;
        protected string _keywords;
        protected string _description;
        protected string _content;
        protected string _subpic;
        protected string _dirname;
        protected string _purview;
        protected int? _isclass;
        protected int? _styleid;
        protected int? _ishtml;
        protected int? _iswap;
        protected string _waptempalte;
        protected string _indextemplates;
        protected string _template;
        protected string _filenamestyle;
        protected string _dirpath;
        protected int? _pagemax;
        protected DateTime? _addtime;
		#endregion
		
		#region 字段属性
        ///<summary>
        ///专题的ID
        ///</summary>
        public int sid
        {
            get { return _sid; }
            // OnPropertyValueChange gets the field descriptor, the value still held and the
            // incoming value, in that order. The assignment must come after the call, or the old
            // value passed would already be the new one. All setters in this class repeat this
            // pattern.
            set { base.OnPropertyValueChange(_.sid, _sid, value); this._sid = value; }
        }
		
        ///<summary>
        ///父ID
        ///</summary>
        public int? pid
        {
            get { return _pid; }
            // A null pid is passed as null to OnPropertyValueChange, in the same way as a numeric
            // id.
            set { base.OnPropertyValueChange(_.pid, _pid, value); this._pid = value; }
        }
		
        ///<summary>
        ///所属模块的ID
        ///</summary>
        public int? mid
        {
            get { return _mid; }
            set { base.OnPropertyValueChange(_.mid, _mid, value); this._mid = value; }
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
        ///专题名称
        ///</summary>
        public string subjectname
        {
            get { return _subjectname; }
            set { base.OnPropertyValueChange(_.subjectname, _subjectname, value); this._subjectname = value; }
        }
		
        ///<summary>
        ///键值
        ///</summary>
        public string keywords
        {
            get { return _keywords; }
            set { base.OnPropertyValueChange(_.keywords, _keywords, value); this._keywords = value; }
        }
		
        ///<summary>
        ///简介
        ///</summary>
        public string description
        {
            get { return _description; }
            set { base.OnPropertyValueChange(_.description, _description, value); this._description = value; }
        }
		
        ///<summary>
        ///备注
        ///</summary>
        public string content
        {
            get { return _content; }
            set { base.OnPropertyValueChange(_.content, _content, value); this._content = value; }
        }
		
        ///<summary>
        ///专题截屏
        ///</summary>
        public string subpic
        {
            get { return _subpic; }
            set { base.OnPropertyValueChange(_.subpic, _subpic, value); this._subpic = value; }
        }
		
        ///<summary>
        ///存放目录名
        ///</summary>
        public string dirname
        {
            get { return _dirname; }
            set { base.OnPropertyValueChange(_.dirname, _dirname, value); this._dirname = value; }
        }
		
        ///<summary>
        ///扩展浏览权限
        ///</summary>
        public string purview
        {
            get { return _purview; }
            set { base.OnPropertyValueChange(_.purview, _purview, value); this._purview = value; }
        }
		
        ///<summary>
        ///是否总栏目
        ///</summary>
        public int? isclass
        {
            get { return _isclass; }
            set { base.OnPropertyValueChange(_.isclass, _isclass, value); this._isclass = value; }
        }
		
        ///<summary>
        ///风格ID
        ///</summary>
        public int? styleid
        {
            get { return _styleid; }
            set { base.OnPropertyValueChange(_.styleid, _styleid, value); this._styleid = value; }
        }
		
        ///<summary>
        ///是否生成HTML
        ///</summary>
        public int? ishtml
        {
            get { return _ishtml; }
            set { base.OnPropertyValueChange(_.ishtml, _ishtml, value); this._ishtml = value; }
        }
		
        ///<summary>
        ///是否手机版
        ///</summary>
        public int? iswap
        {
            get { return _iswap; }
            set { base.OnPropertyValueChange(_.iswap, _iswap, value); this._iswap = value; }
        }
		
        ///<summary>
        ///手机版模板
        ///</summary>
        public string waptempalte
        {
            get { return _waptempalte; }
            set { base.OnPropertyValueChange(_.waptempalte, _waptempalte, value); this._waptempalte = value; }
        }
		
        ///<summary>
        ///首页模板
        ///</summary>
        public string indextemplates
        {
            get { return _indextemplates; }
            set { base.OnPropertyValueChange(_.indextemplates, _indextemplates, value); this._indextemplates = value; }
        }
		
        ///<summary>
        ///默认模板
        ///</summary>
        public string template
        {
            get { return _template; }
            set { base.OnPropertyValueChange(_.template, _template, value); this._template = value; }
        }
		
        ///<summary>
        ///栏目文件命名定义
        ///</summary>
        public string filenamestyle
        {
            get { return _filenamestyle; }
            set { base.OnPropertyValueChange(_.filenamestyle, _filenamestyle, value); this._filenamestyle = value; }
        }
		
        ///<summary>
        ///栏目存放目录
        ///</summary>
        public string dirpath
        {
            get { return _dirpath; }
            set { base.OnPropertyValueChange(_.dirpath, _dirpath, value); this._dirpath = value; }
        }
		
        ///<summary>
        ///最大分页数
        ///</summary>
        public int? pagemax
        {
            get { return _pagemax; }
            set { base.OnPropertyValueChange(_.pagemax, _pagemax, value); this._pagemax = value; }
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
            return new Table<subjectlist>("subjectlist");
        }
		
        /// <summary>
        /// sid is returned both here and as the single entry of GetPrimaryKeyFields, so the
        /// identity column is also the whole primary key.
        /// </summary>
        protected override Field GetIdentityField()
        {
        	return _.sid;
        }
        
        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[]{_.sid};
        }
		
        /// <summary>
        /// The array has 22 entries, in the same order as GetValues. Index 11 here is isclass and
        /// index 11 there is _isclass. Inserting or removing a column in one list and not the other
        /// would pair every later value with the wrong column.
        /// </summary>
        protected override Field[] GetFields()
        {
            return new Field[]{
                _.sid,
                _.pid,
                _.mid,
                _.lng,
                _.subjectname,
                _.keywords,
                _.description,
                _.content,
                _.subpic,
                _.dirname,
                _.purview,
                _.isclass,
                _.styleid,
                _.ishtml,
                _.iswap,
                _.waptempalte,
                _.indextemplates,
                _.template,
                _.filenamestyle,
                _.dirpath,
                _.pagemax,
                _.addtime            };
        }
		
        /// <summary>
        /// Each field is boxed into the object array. A nullable field that holds no value becomes
        /// a null element, so _pagemax unset gives null, while _pagemax = 10 gives a boxed int 10
        /// at index 20.
        /// </summary>
        protected override object[] GetValues()
        {
            return new object[]{
                _sid,
                _pid,
                _mid,
                _lng,
                _subjectname,
                _keywords,
                _description,
                _content,
                _subpic,
                _dirname,
                _purview,
                _isclass,
                _styleid,
                _ishtml,
                _iswap,
                _waptempalte,
                _indextemplates,
                _template,
                _filenamestyle,
                _dirpath,
                _pagemax,
                _addtime            };
        }
        
        /// <summary>
        /// Each column is checked for DB null before it is read. Calling GetInt32 or GetString on a
        /// null column is avoided, and a null column leaves its field untouched. The fields are
        /// written directly, so the property setters and their change recording are bypassed while
        /// a row is loaded.
        /// </summary>
        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.sid))
                this._sid = reader.GetInt32(_.sid);
                
            // GetInt32 returns a plain int, which converts implicitly to the nullable _pid. A
            // stored 5 therefore becomes pid = 5, and a null column keeps pid null.
            if (!reader.IsDBNull(_.pid))
                this._pid = reader.GetInt32(_.pid);
                
            if (!reader.IsDBNull(_.mid))
                this._mid = reader.GetInt32(_.mid);
                
            // String columns are read with GetString. An empty string in the row stays an empty
            // string, while a DB null leaves _lng null.
            if (!reader.IsDBNull(_.lng))
                this._lng = reader.GetString(_.lng);
                
            if (!reader.IsDBNull(_.subjectname))
                this._subjectname = reader.GetString(_.subjectname);
                
            if (!reader.IsDBNull(_.keywords))
                this._keywords = reader.GetString(_.keywords);
                
            if (!reader.IsDBNull(_.description))
                this._description = reader.GetString(_.description);
                
            if (!reader.IsDBNull(_.content))
                this._content = reader.GetString(_.content);
                
            if (!reader.IsDBNull(_.subpic))
                this._subpic = reader.GetString(_.subpic);
                
            if (!reader.IsDBNull(_.dirname))
                this._dirname = reader.GetString(_.dirname);
                
            if (!reader.IsDBNull(_.purview))
                this._purview = reader.GetString(_.purview);
                
            // isclass, styleid, ishtml and iswap are read as 32-bit integers like pid and mid. The
            // code itself places no range on them.
            if (!reader.IsDBNull(_.isclass))
                this._isclass = reader.GetInt32(_.isclass);
                
            if (!reader.IsDBNull(_.styleid))
                this._styleid = reader.GetInt32(_.styleid);
                
            if (!reader.IsDBNull(_.ishtml))
                this._ishtml = reader.GetInt32(_.ishtml);
                
            if (!reader.IsDBNull(_.iswap))
                this._iswap = reader.GetInt32(_.iswap);
                
            if (!reader.IsDBNull(_.waptempalte))
                this._waptempalte = reader.GetString(_.waptempalte);
                
            if (!reader.IsDBNull(_.indextemplates))
                this._indextemplates = reader.GetString(_.indextemplates);
                
            if (!reader.IsDBNull(_.template))
                this._template = reader.GetString(_.template);
                
            if (!reader.IsDBNull(_.filenamestyle))
                this._filenamestyle = reader.GetString(_.filenamestyle);
                
            if (!reader.IsDBNull(_.dirpath))
                this._dirpath = reader.GetString(_.dirpath);
                
            // pagemax is copied as stored, with no check on its value, so 0 or a negative number
            // reaches the property unchanged.
            if (!reader.IsDBNull(_.pagemax))
                this._pagemax = reader.GetInt32(_.pagemax);
                
            // addtime is read with GetDateTime and is the last column in the load order, matching
            // its last place in GetFields and GetValues.
            if (!reader.IsDBNull(_.addtime))
                this._addtime = reader.GetDateTime(_.addtime);
                
        }
        
        #region 重写HashCode和Equals方法
        /// <summary>
        /// The hash code comes from the Entity base, not from sid or any other column value.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
		
        /// <summary>
        /// Two subjectlist objects with identical column values, even the same sid, are unequal
        /// unless they are the same reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // IsAssignableFrom also accepts an instance of a subclass of subjectlist. Such an
            // object still only compares equal when it is this very instance.
            if (typeof(subjectlist).IsAssignableFrom(obj.GetType()) == false)
                return false;
                
            if ((object)this == obj)
                return true;
                
            return false;
        }
        #endregion
        
        #endregion
	}
}
