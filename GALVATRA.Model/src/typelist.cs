/*
 * Maps one row of the typelist table onto a mutable object. Each column has three parts: a
 * protected backing field, a public property, and a static Field descriptor in the nested class _.
 * Each property setter reports the old and new value through OnPropertyValueChange before it
 * stores the value. The overrides near the end give the Entity base its table, identity column and
 * primary key. They also list every column in GetFields, return the current values in the same
 * order from GetValues, and fill the fields from a row reader in SetValues. All descriptors are
 * built from column-name strings, and those strings tie each member to its database column.
 */
using System;
using System.Text;
using MySoft;
using MySoft.Data;
using MySoft.Data.Linq;
using MySoft.Data.Linq.Extension;
using System.Data;
using System.Reflection;


namespace GALVATRA.Model {
    ///<summary>
    ///typelist
    ///</summary>
    [Serializable]
    public class typelist : Entity {
        #region Field Members
        /// <summary>
        /// Holds the row's key. Unlike every other column it is a non-nullable int, so an instance
        /// that has not been loaded or assigned reports 0 rather than null. GetIdentityField and
        /// GetPrimaryKeyFields both point at its column.
        /// </summary>
        protected int _tid;
        /// <summary>
        /// The numeric columns from here on are int?, so a NULL in the database can be represented.
        /// A field stays null until a setter or SetValues gives it a value, because SetValues skips
        /// NULL columns instead of writing null.
        /// </summary>
        protected int? _pid;
        protected int? _mid;
        protected int? _topid;
        protected int? _upid;
        protected int? _exmid;
        protected int? _linkid;
        /// <summary>
        /// Text columns use plain string fields, which start as null on a new instance. SetValues
        /// leaves them null when the column is NULL, so callers have to expect null as well as
        /// empty text.
        /// </summary>
        protected string _lng;
        protected string _typename;
        protected string _othertypename;
        protected string _content;
        protected string _keywords;
        protected string _description;
        protected string _typepic;
        protected string _typeindexpic;
        protected string _dirname;
        protected string _purview;
        /// <summary>
        /// The flag-like columns from ismenu through pageclass are kept as nullable integers, not
        /// bool. Whatever integer a caller sets is stored and returned unchanged, and no value
        /// range is enforced here.
        /// </summary>
        protected int? _ismenu;
        protected int? _isaccessory;
        protected int? _isclass;
        protected int? _ispart;
        protected int? _styleid;
        protected int? _pageclass;
        protected string _indextemplates;
        protected string _template;
        protected string _readtemplate;
        protected string _filenamestyle;
        protected string _readnamestyle;
        protected string _typeurl;
        protected string _dirpath;
        protected int? _iswap;
        protected string _waptempalte;
        protected string _wapreadtemplate;
        protected int? _pagemax;
        protected int? _wappagemax;
        /// <summary>
        /// The only date column. It is read with GetDateTime in SetValues, and nothing in this
        /// class assigns it, so it holds a time only if a caller sets it or the loaded row has one.
        /// </summary>
        protected DateTime? _addtime;
        /// <summary>
        /// The columns from onindex to wapconlymt have no summary of their own and follow the same
        /// nullable-int pattern. GetFields and GetValues place them before addtime, even though
        /// addtime is declared ahead of them.
        /// </summary>
        protected int? _onindex;
        protected int? _gotoid;
        protected int? _pageput;
        protected int? _onlymastertable;
        protected int? _conlymt;
        protected int? _waponlymastertable;
        protected int? _wapconlymt;

        /// <summary>
        /// Every property follows this shape: the getter returns the backing field, and the setter
        /// notifies the base class before overwriting it. tid has no summary, but it is the column
        /// named by GetIdentityField and GetPrimaryKeyFields.
        /// </summary>
        public int tid {
            get { return _tid; }
            set {
                
                // The notification comes before the assignment so that this._tid still holds the
                // old value when it is passed. Swapping the two lines would report the new value
                // as both old and new.
                this.OnPropertyValueChange(_.tid, this._tid, value);
                this._tid = value;
            }
        }
        /// <summary>
        /// 上级栏目ID
        /// </summary>
        public int? pid {
            get { return _pid; }
            set {
                
                this.OnPropertyValueChange(_.pid, this._pid, value);
                this._pid = value;
            }
        }
        /// <summary>
        /// 属于谁的ID
        /// </summary>
        public int? mid {
            get { return _mid; }
            set {
                
                this.OnPropertyValueChange(_.mid, this._mid, value);
                this._mid = value;
            }
        }
        /// <summary>
        /// 顶级栏目ID
        /// </summary>
        public int? topid {
            // topid, pid and upid are stored independently, and setting one never updates the
            // others. Any relation between the parent and top-level ids has to be kept by the
            // caller.
            get { return _topid; }
            set {
                
                this.OnPropertyValueChange(_.topid, this._topid, value);
                this._topid = value;
            }
        }
        /// <summary>
        /// 网址导航用到
        /// </summary>
        public int? upid {
            get { return _upid; }
            set {
                
                this.OnPropertyValueChange(_.upid, this._upid, value);
                this._upid = value;
            }
        }
        /// <summary>
        /// 系统会员模型所对应的附加表ID
        /// </summary>
        public int? exmid {
            get { return _exmid; }
            set {
                
                this.OnPropertyValueChange(_.exmid, this._exmid, value);
                this._exmid = value;
            }
        }
        /// <summary>
        /// 转向链接对应的文档ID
        /// </summary>
        public int? linkid {
            // linkid and gotoid are separate columns with separate fields, so a change to one is
            // reported and stored on its own.
            get { return _linkid; }
            set {
                
                this.OnPropertyValueChange(_.linkid, this._linkid, value);
                this._linkid = value;
            }
        }
        /// <summary>
        /// 语言项目情况
        /// </summary>
        public string lng {
            // The setter stores lng exactly as given, with no trimming or validation. The same
            // holds for every other string property in this class.
            get { return _lng; }
            set {
                
                this.OnPropertyValueChange(_.lng, this._lng, value);
                this._lng = value;
            }
        }
        /// <summary>
        /// 栏目名称
        /// </summary>
        public string typename {
            get { return _typename; }
            set {
                
                this.OnPropertyValueChange(_.typename, this._typename, value);
                this._typename = value;
            }
        }
        /// <summary>
        /// 文章交互名称
        /// </summary>
        public string othertypename {
            get { return _othertypename; }
            set {
                
                this.OnPropertyValueChange(_.othertypename, this._othertypename, value);
                this._othertypename = value;
            }
        }
        /// <summary>
        /// 栏目介绍
        /// </summary>
        public string content {
            get { return _content; }
            set {
                
                this.OnPropertyValueChange(_.content, this._content, value);
                this._content = value;
            }
        }
        /// <summary>
        /// 栏目关健词
        /// </summary>
        public string keywords {
            get { return _keywords; }
            set {
                
                this.OnPropertyValueChange(_.keywords, this._keywords, value);
                this._keywords = value;
            }
        }
        /// <summary>
        /// SEO描述
        /// </summary>
        public string description {
            get { return _description; }
            set {
                
                this.OnPropertyValueChange(_.description, this._description, value);
                this._description = value;
            }
        }
        /// <summary>
        /// 栏目小图标
        /// </summary>
        public string typepic {
            get { return _typepic; }
            set {
                
                this.OnPropertyValueChange(_.typepic, this._typepic, value);
                this._typepic = value;
            }
        }
        /// <summary>
        /// 栏目封面图
        /// </summary>
        public string typeindexpic {
            get { return _typeindexpic; }
            set {
                
                this.OnPropertyValueChange(_.typeindexpic, this._typeindexpic, value);
                this._typeindexpic = value;
            }
        }
        /// <summary>
        /// 目录
        /// </summary>
        public string dirname {
            get { return _dirname; }
            set {
                
                this.OnPropertyValueChange(_.dirname, this._dirname, value);
                this._dirname = value;
            }
        }
        /// <summary>
        /// 栏目权限
        /// </summary>
        public string purview {
            get { return _purview; }
            set {
                
                this.OnPropertyValueChange(_.purview, this._purview, value);
                this._purview = value;
            }
        }
        /// <summary>
        /// 是否作为导航菜单
        /// </summary>
        public int? ismenu {
            get { return _ismenu; }
            set {
                
                this.OnPropertyValueChange(_.ismenu, this._ismenu, value);
                this._ismenu = value;
            }
        }
        /// <summary>
        /// 是否外部栏目
        /// </summary>
        public int? isaccessory {
            get { return _isaccessory; }
            set {
                
                this.OnPropertyValueChange(_.isaccessory, this._isaccessory, value);
                this._isaccessory = value;
            }
        }
        /// <summary>
        /// 是否作为会员选项
        /// </summary>
        public int? isclass {
            get { return _isclass; }
            set {
                
                this.OnPropertyValueChange(_.isclass, this._isclass, value);
                this._isclass = value;
            }
        }
        /// <summary>
        /// 是否属于封页类型
        /// </summary>
        public int? ispart {
            get { return _ispart; }
            set {
                
                this.OnPropertyValueChange(_.ispart, this._ispart, value);
                this._ispart = value;
            }
        }
        /// <summary>
        /// 文档默认应用样式
        /// </summary>
        public int? styleid {
            get { return _styleid; }
            set {
                
                this.OnPropertyValueChange(_.styleid, this._styleid, value);
                this._styleid = value;
            }
        }
        /// <summary>
        /// 页面类型
        /// </summary>
        public int? pageclass {
            get { return _pageclass; }
            set {
                
                this.OnPropertyValueChange(_.pageclass, this._pageclass, value);
                this._pageclass = value;
            }
        }
        /// <summary>
        /// 列表首页模板
        /// </summary>
        public string indextemplates {
            get { return _indextemplates; }
            set {
                
                this.OnPropertyValueChange(_.indextemplates, this._indextemplates, value);
                this._indextemplates = value;
            }
        }
        /// <summary>
        /// 列表模板
        /// </summary>
        public string template {
            get { return _template; }
            set {
                
                this.OnPropertyValueChange(_.template, this._template, value);
                this._template = value;
            }
        }
        /// <summary>
        /// 文档默认浏览模板
        /// </summary>
        public string readtemplate {
            get { return _readtemplate; }
            set {
                
                this.OnPropertyValueChange(_.readtemplate, this._readtemplate, value);
                this._readtemplate = value;
            }
        }
        /// <summary>
        /// 文档静态命名方式
        /// </summary>
        public string filenamestyle {
            get { return _filenamestyle; }
            set {
                
                this.OnPropertyValueChange(_.filenamestyle, this._filenamestyle, value);
                this._filenamestyle = value;
            }
        }
        /// <summary>
        /// 文档静态目录命名方式
        /// </summary>
        public string readnamestyle {
            get { return _readnamestyle; }
            set {
                
                this.OnPropertyValueChange(_.readnamestyle, this._readnamestyle, value);
                this._readnamestyle = value;
            }
        }
        /// <summary>
        /// 栏目友好地址
        /// </summary>
        public string typeurl {
            get { return _typeurl; }
            set {
                
                this.OnPropertyValueChange(_.typeurl, this._typeurl, value);
                this._typeurl = value;
            }
        }
        /// <summary>
        /// 栏目的物理地址
        /// </summary>
        public string dirpath {
            get { return _dirpath; }
            set {
                
                this.OnPropertyValueChange(_.dirpath, this._dirpath, value);
                this._dirpath = value;
            }
        }
        /// <summary>
        /// 是否生成WAP版本
        /// </summary>
        public int? iswap {
            get { return _iswap; }
            set {
                
                this.OnPropertyValueChange(_.iswap, this._iswap, value);
                this._iswap = value;
            }
        }
        /// <summary>
        /// WAP版的列表页模板
        /// </summary>
        public string waptempalte {
            // Its Field in _ is built from the string waptempalte. That string, not the property
            // name, is what SetValues and GetFields use to reach the column.
            get { return _waptempalte; }
            set {
                
                this.OnPropertyValueChange(_.waptempalte, this._waptempalte, value);
                this._waptempalte = value;
            }
        }
        /// <summary>
        /// WAP版模板
        /// </summary>
        public string wapreadtemplate {
            get { return _wapreadtemplate; }
            set {
                
                this.OnPropertyValueChange(_.wapreadtemplate, this._wapreadtemplate, value);
                this._wapreadtemplate = value;
            }
        }
        /// <summary>
        /// 电脑版每页列表文章数
        /// </summary>
        public int? pagemax {
            // pagemax and wappagemax accept any int or null, so zero, negative or null page sizes
            // are stored as given. Code that pages or divides by these values has to check them
            // itself.
            get { return _pagemax; }
            set {
                
                this.OnPropertyValueChange(_.pagemax, this._pagemax, value);
                this._pagemax = value;
            }
        }
        /// <summary>
        /// WAP版每页列表文章数
        /// </summary>
        public int? wappagemax {
            get { return _wappagemax; }
            set {
                
                this.OnPropertyValueChange(_.wappagemax, this._wappagemax, value);
                this._wappagemax = value;
            }
        }
        /// <summary>
        /// 栏目生成时间
        /// </summary>
        public DateTime? addtime {
            // The setter records whatever DateTime or null it is handed, with no conversion and no
            // default to the current time.
            get { return _addtime; }
            set {
                
                this.OnPropertyValueChange(_.addtime, this._addtime, value);
                this._addtime = value;
            }
        }
        /// <summary>
        /// onindex and the properties after it carry no summary. They behave the same way as the
        /// documented ones: notify, then store.
        /// </summary>
        public int? onindex {
            get { return _onindex; }
            set {
                
                this.OnPropertyValueChange(_.onindex, this._onindex, value);
                this._onindex = value;
            }
        }
        public int? gotoid {
            get { return _gotoid; }
            set {
                
                this.OnPropertyValueChange(_.gotoid, this._gotoid, value);
                this._gotoid = value;
            }
        }
        public int? pageput {
            get { return _pageput; }
            set {
                
                this.OnPropertyValueChange(_.pageput, this._pageput, value);
                this._pageput = value;
            }
        }
        /// <summary>
        /// onlymastertable, conlymt and their wap-prefixed counterparts are four independent
        /// columns. Setting one never copies its value into another.
        /// </summary>
        public int? onlymastertable {
            get { return _onlymastertable; }
            set {
                
                this.OnPropertyValueChange(_.onlymastertable, this._onlymastertable, value);
                this._onlymastertable = value;
            }
        }
        public int? conlymt {
            get { return _conlymt; }
            set {
                
                this.OnPropertyValueChange(_.conlymt, this._conlymt, value);
                this._conlymt = value;
            }
        }
        public int? waponlymastertable {
            get { return _waponlymastertable; }
            set {
                
                this.OnPropertyValueChange(_.waponlymastertable, this._waponlymastertable, value);
                this._waponlymastertable = value;
            }
        }
        public int? wapconlymt {
            get { return _wapconlymt; }
            set {
                
                this.OnPropertyValueChange(_.wapconlymt, this._wapconlymt, value);
                this._wapconlymt = value;
            }
        }
        #endregion
    	
        /// <summary>
        /// 返回 typelist 熟悉
        /// </summary>
        protected override Table GetTable() {
            // Builds a new Table descriptor on every call, bound to the name typelist. That
            // string, not the class name, selects the database table.
            return new Table<typelist>("typelist");
        }
        
        /// <summary>
        /// 得到自增长字段
        /// </summary>
        protected override Field GetIdentityField() {
            // Returns the same Field that GetPrimaryKeyFields returns, so the identity column and
            // the single-column key are the same column.
            return typelist._.tid;
        }
        
        /// <summary>
        /// 得到主键字段
        /// </summary>
        protected override Field[] GetPrimaryKeyFields() {
            // The key consists of tid alone. A fresh array is built on every call, so a caller
            // that changes the returned array does not affect later calls.
            return new Field[] { 
            	_.tid
            };
        }
        
        /// <summary>
        /// 返回 typelist 全部字段
        /// </summary>
        protected override Field[] GetFields() {
        	// Lists all 43 columns. GetValues mirrors this order exactly, so index i in each array
        	// refers to the same column. A new column has to go in at the same position in both
        	// methods.
        	return new Field[]{
        		_.tid,_.pid,_.mid,_.topid,_.upid,_.exmid,_.linkid,_.lng,_.typename,_.othertypename,_.content,_.keywords,_.description,_.typepic,_.typeindexpic,_.dirname,_.purview,_.ismenu,_.isaccessory,_.isclass,_.ispart,_.styleid,_.pageclass,_.indextemplates,_.template,_.readtemplate,_.filenamestyle,_.readnamestyle,_.typeurl,_.dirpath,_.iswap,_.waptempalte,_.wapreadtemplate,_.pagemax,_.wappagemax,_.onindex,_.gotoid,_.pageput,_.onlymastertable,_.conlymt,_.waponlymastertable,_.wapconlymt,_.addtime
        	};
        }
        
        /// <summary>
        /// 获得全部列值
        /// </summary>
        protected override Object[] GetValues() {
        	// Boxes the current field values in the order of GetFields. Null nullable fields
        	// become null entries. Value-type fields are copied when boxed, so later property
        	// changes do not alter an array already returned.
        	return new Object[]{
        		_tid,_pid,_mid,_topid,_upid,_exmid,_linkid,_lng,_typename,_othertypename,_content,_keywords,_description,_typepic,_typeindexpic,_dirname,_purview,_ismenu,_isaccessory,_isclass,_ispart,_styleid,_pageclass,_indextemplates,_template,_readtemplate,_filenamestyle,_readnamestyle,_typeurl,_dirpath,_iswap,_waptempalte,_wapreadtemplate,_pagemax,_wappagemax,_onindex,_gotoid,_pageput,_onlymastertable,_conlymt,_waponlymastertable,_wapconlymt,_addtime
        	};
        }

        /// <summary>
        /// 设置全部列值
        /// </summary>
        protected override void SetValues(IRowReader reader) {
        // Each column is copied only when the reader holds a non-NULL value. A NULL leaves the
        // field as it was: null or 0 on a new instance, but the earlier value if the same instance
        // is reloaded. The backing fields are assigned directly, so loading makes no
        // OnPropertyValueChange calls.
        if (!reader.IsDBNull(_.tid)) _tid = reader.GetInt32(_.tid);
if (!reader.IsDBNull(_.pid)) _pid = reader.GetInt32(_.pid);
if (!reader.IsDBNull(_.mid)) _mid = reader.GetInt32(_.mid);
if (!reader.IsDBNull(_.topid)) _topid = reader.GetInt32(_.topid);
if (!reader.IsDBNull(_.upid)) _upid = reader.GetInt32(_.upid);
if (!reader.IsDBNull(_.exmid)) _exmid = reader.GetInt32(_.exmid);
if (!reader.IsDBNull(_.linkid)) _linkid = reader.GetInt32(_.linkid);
// Each column is read with the reader method that matches its field type: GetInt32 for the int?
// fields, GetString for text, and GetDateTime for addtime.
if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
if (!reader.IsDBNull(_.typename)) _typename = reader.GetString(_.typename);
if (!reader.IsDBNull(_.othertypename)) _othertypename = reader.GetString(_.othertypename);
if (!reader.IsDBNull(_.content)) _content = reader.GetString(_.content);
if (!reader.IsDBNull(_.keywords)) _keywords = reader.GetString(_.keywords);
if (!reader.IsDBNull(_.description)) _description = reader.GetString(_.description);
if (!reader.IsDBNull(_.typepic)) _typepic = reader.GetString(_.typepic);
if (!reader.IsDBNull(_.typeindexpic)) _typeindexpic = reader.GetString(_.typeindexpic);
if (!reader.IsDBNull(_.dirname)) _dirname = reader.GetString(_.dirname);
if (!reader.IsDBNull(_.purview)) _purview = reader.GetString(_.purview);
if (!reader.IsDBNull(_.ismenu)) _ismenu = reader.GetInt32(_.ismenu);
if (!reader.IsDBNull(_.isaccessory)) _isaccessory = reader.GetInt32(_.isaccessory);
if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
if (!reader.IsDBNull(_.ispart)) _ispart = reader.GetInt32(_.ispart);
if (!reader.IsDBNull(_.styleid)) _styleid = reader.GetInt32(_.styleid);
if (!reader.IsDBNull(_.pageclass)) _pageclass = reader.GetInt32(_.pageclass);
if (!reader.IsDBNull(_.indextemplates)) _indextemplates = reader.GetString(_.indextemplates);
if (!reader.IsDBNull(_.template)) _template = reader.GetString(_.template);
if (!reader.IsDBNull(_.readtemplate)) _readtemplate = reader.GetString(_.readtemplate);
if (!reader.IsDBNull(_.filenamestyle)) _filenamestyle = reader.GetString(_.filenamestyle);
if (!reader.IsDBNull(_.readnamestyle)) _readnamestyle = reader.GetString(_.readnamestyle);
if (!reader.IsDBNull(_.typeurl)) _typeurl = reader.GetString(_.typeurl);
if (!reader.IsDBNull(_.dirpath)) _dirpath = reader.GetString(_.dirpath);
if (!reader.IsDBNull(_.iswap)) _iswap = reader.GetInt32(_.iswap);
if (!reader.IsDBNull(_.waptempalte)) _waptempalte = reader.GetString(_.waptempalte);
if (!reader.IsDBNull(_.wapreadtemplate)) _wapreadtemplate = reader.GetString(_.wapreadtemplate);
if (!reader.IsDBNull(_.pagemax)) _pagemax = reader.GetInt32(_.pagemax);
if (!reader.IsDBNull(_.wappagemax)) _wappagemax = reader.GetInt32(_.wappagemax);
if (!reader.IsDBNull(_.onindex)) _onindex = reader.GetInt32(_.onindex);
if (!reader.IsDBNull(_.gotoid)) _gotoid = reader.GetInt32(_.gotoid);
if (!reader.IsDBNull(_.pageput)) _pageput = reader.GetInt32(_.pageput);
if (!reader.IsDBNull(_.onlymastertable)) _onlymastertable = reader.GetInt32(_.onlymastertable);
if (!reader.IsDBNull(_.conlymt)) _conlymt = reader.GetInt32(_.conlymt);
if (!reader.IsDBNull(_.waponlymastertable)) _waponlymastertable = reader.GetInt32(_.waponlymastertable);
if (!reader.IsDBNull(_.wapconlymt)) _wapconlymt = reader.GetInt32(_.wapconlymt);
// Lookups here go by Field rather than by position. Unlike in GetFields and GetValues, the order
// of these lines has no effect on the result.
if (!reader.IsDBNull(_.addtime)) _addtime = reader.GetDateTime(_.addtime);
        }

        /// <summary>
        /// 建立一个唯一的hashcode
        /// </summary>
        public override int GetHashCode() {
        	// Delegates to the base implementation. No column value takes part in the hash here,
        	// which matches Equals below, which compares no column values either.
        	return base.GetHashCode();
        }
			
        /// <summary>
        /// 比较
        /// </summary>
        public override bool Equals(object obj) {
        	// A null argument is never equal.
        	if (obj == null)
				return false;
			// Objects of typelist or any type derived from it pass this check. Anything else is
			// unequal without further comparison.
			if (!typeof(typelist).IsAssignableFrom(obj.GetType()))
				return false;
			// The only path to true is this == comparison. No field, not even tid, is compared, so
			// two instances holding the same row are unequal unless == treats them as equal.
			if (this == obj)
				return true;
        	return false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
		public typelist() {
		}
		
		#region _Field
		/// <summary>
		/// Holds static column descriptors, one per column plus All, each built from the exact
		/// column name. The properties, GetFields and SetValues all use these same shared objects,
		/// so queries written against typelist._ refer to the columns this entity maps.
		/// </summary>
		public class _ {
            /// <summary>
            /// All is an AllField over typelist. It is kept apart from the per-column Fields that
            /// follow and is not among the fields that GetFields returns.
            /// </summary>
            public static AllField All = new AllField<typelist>();//全部字段
            /// <summary>
            /// Each Field is created once, when _ is initialised, and is shared by every typelist
            /// instance. Its string argument has to equal the database column name.
            /// </summary>
            public static Field tid = new Field<typelist>("tid");
            public static Field pid = new Field<typelist>("pid");
            public static Field mid = new Field<typelist>("mid");
            public static Field topid = new Field<typelist>("topid");
            public static Field upid = new Field<typelist>("upid");
            public static Field exmid = new Field<typelist>("exmid");
            public static Field linkid = new Field<typelist>("linkid");
            public static Field lng = new Field<typelist>("lng");
            public static Field typename = new Field<typelist>("typename");
            public static Field othertypename = new Field<typelist>("othertypename");
            public static Field content = new Field<typelist>("content");
            public static Field keywords = new Field<typelist>("keywords");
            public static Field description = new Field<typelist>("description");
            public static Field typepic = new Field<typelist>("typepic");
            public static Field typeindexpic = new Field<typelist>("typeindexpic");
            public static Field dirname = new Field<typelist>("dirname");
            public static Field purview = new Field<typelist>("purview");
            public static Field ismenu = new Field<typelist>("ismenu");
            public static Field isaccessory = new Field<typelist>("isaccessory");
            public static Field isclass = new Field<typelist>("isclass");
            public static Field ispart = new Field<typelist>("ispart");
            public static Field styleid = new Field<typelist>("styleid");
            public static Field pageclass = new Field<typelist>("pageclass");
            public static Field indextemplates = new Field<typelist>("indextemplates");
            public static Field template = new Field<typelist>("template");
            public static Field readtemplate = new Field<typelist>("readtemplate");
            public static Field filenamestyle = new Field<typelist>("filenamestyle");
            public static Field readnamestyle = new Field<typelist>("readnamestyle");
            public static Field typeurl = new Field<typelist>("typeurl");
            public static Field dirpath = new Field<typelist>("dirpath");
            public static Field iswap = new Field<typelist>("iswap");
            public static Field waptempalte = new Field<typelist>("waptempalte");
            public static Field wapreadtemplate = new Field<typelist>("wapreadtemplate");
            public static Field pagemax = new Field<typelist>("pagemax");
            public static Field wappagemax = new Field<typelist>("wappagemax");
            public static Field onindex = new Field<typelist>("onindex");
            public static Field gotoid = new Field<typelist>("gotoid");
            public static Field pageput = new Field<typelist>("pageput");
            public static Field onlymastertable = new Field<typelist>("onlymastertable");
            public static Field conlymt = new Field<typelist>("conlymt");
            public static Field waponlymastertable = new Field<typelist>("waponlymastertable");
            public static Field wapconlymt = new Field<typelist>("wapconlymt");
            /// <summary>
            /// addtime is declared last here, which matches its last position in GetFields and
            /// GetValues.
            /// </summary>
            public static Field addtime = new Field<typelist>("addtime");
        }
        #endregion
	}
}
