/*
 * Maps one row of the document table onto an object whose 41 column values are kept in the PWMIS
 * EntityBase property store rather than in C# fields. The constructor names the table and its key.
 * SetFieldNames lists every column the framework reads and writes. Each property is a thin wrapper
 * that passes its column name, and for text a length, to getProperty or setProperty. Several other
 * records in this namespace carry a long did column of the same name.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  /// <summary>
  /// Serializable lets an instance be copied by .NET serialization; the column values travel with
  /// the EntityBase state that holds them.
  /// </summary>
  [Serializable]
  public class document:EntityBase
  {
  	    /// <summary>
  	    /// Every instance is set up for the same table and key. No column value is assigned here,
  	    /// so a new object holds only what a caller sets or a load brings in.
  	    /// </summary>
  	    public document():base()
     	{  
          // PWMIS builds its SQL against this string, so renaming the class leaves the table
          // unchanged. Renaming the table means changing this literal.
          this.TableName="document";       	         
          // Table mapping makes the strings in PropertyNames stand directly for column names of
          // the document table.
          this.EntityMap=EntityMapType.Table;       	      
          // Marks did as the identity column, so inserts are expected to leave its value to the
          // database.
          this.IdentityName="did";         	         
          // did is the only key column, so an update or delete built from this entity finds its
          // row by did alone.
          this.PrimaryKeys.Add("did");
        }
  	    protected override void SetFieldNames()
        {
            // Every string passed to getProperty or setProperty below must appear here, spelled
            // the same way. A property added without its name in this list falls outside the
            // columns the framework enumerates.
            this.PropertyNames = new string[]{"did","lng","pid","mid","aid","tid","extid","sid","fgid","linkdid","isclass","islink","ishtml","ismess","isorder","ktid","purview","istemplates","isbase","recommend","tsn","title","longtitle","color","author","source","pic","tags","keywords","description","summary","link","oprice","bprice","click","addtime","uptime","template","filename","filepath","filepage"};
            
        }                    

		///<summary>
        /// 资讯ID
        ///</summary>	  
        public long did
        {
             get
             {
                 return getProperty<long>("did");
             }
             set
             {
                 // Any long is accepted here, zero and negatives included; nothing checks that a
                 // row with this did exists.
                 setProperty("did",value);
             }    
        }
             

		///<summary>
        /// 语言包
        ///</summary>	  
        public string lng
        {
             get
             {
                 return getProperty<string>("lng");
             }
             set
             {
                 // The third argument gives PWMIS a length of 150 for lng, the same length
                 // document_label and document_message use for their own lng column.
                 setProperty("lng",value,150);
             }    
        }
             

		///<summary>
        /// 属性ID（是否头条是否推荐是否..)
        ///</summary>	  
        public long pid
        {
             get
             {
                 return getProperty<long>("pid");
             }
             set
             {
                 // Read and written as one number; this class does not split it into separate
                 // attributes or check it.
                 setProperty("pid",value);
             }    
        }
             

		///<summary>
        /// 所属模板ID
        ///</summary>	  
        public long mid
        {
             get
             {
                 return getProperty<long>("mid");
             }
             set
             {
                 setProperty("mid",value);
             }    
        }
             

		///<summary>
        /// 栏目ID
        ///</summary>	  
        public long aid
        {
             get
             {
                 return getProperty<long>("aid");
             }
             set
             {
                 // Stored as a plain long with no check against any column-section table; mid,
                 // tid, sid and ktid are handled the same way.
                 setProperty("aid",value);
             }    
        }
             

		///<summary>
        /// 专题ID
        ///</summary>	  
        public long tid
        {
             get
             {
                 return getProperty<long>("tid");
             }
             set
             {
                 setProperty("tid",value);
             }    
        }
             

		///<summary>
        /// 外部编号
        ///</summary>	  
        public string extid
        {
             get
             {
                 return getProperty<string>("extid");
             }
             set
             {
                 // Passing int.MaxValue as the length sets no practical limit in this class, so
                 // only the database column bounds the text. Every other int.MaxValue setter in
                 // this record works the same way.
                 setProperty("extid",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 对应单页编号(附加模板编号)
        ///</summary>	  
        public long sid
        {
             get
             {
                 return getProperty<long>("sid");
             }
             set
             {
                 setProperty("sid",value);
             }    
        }
             

		///<summary>
        /// 对应表单编号(附加模板编号)
        ///</summary>	  
        public long fgid
        {
             get
             {
                 return getProperty<long>("fgid");
             }
             set
             {
                 // form_attr also has a long fgid column; this class does nothing to keep the two
                 // in step.
                 setProperty("fgid",value);
             }    
        }
             

		///<summary>
        /// 绑定的栏目
        ///</summary>	  
        public string linkdid
        {
             get
             {
                 return getProperty<string>("linkdid");
             }
             set
             {
                 // Typed as string, unlike the long id columns above, and neither parsed nor
                 // checked here.
                 setProperty("linkdid",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 是否分类
        ///</summary>	  
        public long isclass
        {
             get
             {
                 return getProperty<long>("isclass");
             }
             set
             {
                 // Flag columns in this record are longs, not bools. The setter stores any long,
                 // so values other than 0 and 1 are not rejected. islink, ishtml, ismess, isorder,
                 // istemplates and isbase follow the same pattern.
                 setProperty("isclass",value);
             }    
        }
             

		///<summary>
        /// 是否转向链接(转向后进不了详细页5.7+)
        ///</summary>	  
        public long islink
        {
             get
             {
                 return getProperty<long>("islink");
             }
             set
             {
                 // Nothing in this class ties this flag to the link text below; either can be set
                 // without the other.
                 setProperty("islink",value);
             }    
        }
             

		///<summary>
        /// 是否生成静态文件
        ///</summary>	  
        public long ishtml
        {
             get
             {
                 return getProperty<long>("ishtml");
             }
             set
             {
                 setProperty("ishtml",value);
             }    
        }
             

		///<summary>
        /// 是否生成评论文件
        ///</summary>	  
        public long ismess
        {
             get
             {
                 return getProperty<long>("ismess");
             }
             set
             {
                 setProperty("ismess",value);
             }    
        }
             

		///<summary>
        /// 是否保持固顶
        ///</summary>	  
        public long isorder
        {
             get
             {
                 return getProperty<long>("isorder");
             }
             set
             {
                 setProperty("isorder",value);
             }    
        }
             

		///<summary>
        /// 关键词ID
        ///</summary>	  
        public long ktid
        {
             get
             {
                 return getProperty<long>("ktid");
             }
             set
             {
                 setProperty("ktid",value);
             }    
        }
             

		///<summary>
        /// 阅读权限
        ///</summary>	  
        public string purview
        {
             get
             {
                 return getProperty<string>("purview");
             }
             set
             {
                 // Capped at 150 like lng, and kept as text that this class never interprets.
                 setProperty("purview",value,150);
             }    
        }
             

		///<summary>
        /// 是否使用模版
        ///</summary>	  
        public long istemplates
        {
             get
             {
                 return getProperty<long>("istemplates");
             }
             set
             {
                 setProperty("istemplates",value);
             }    
        }
             

		///<summary>
        /// 是否存入本地数据库
        ///</summary>	  
        public long isbase
        {
             get
             {
                 return getProperty<long>("isbase");
             }
             set
             {
                 setProperty("isbase",value);
             }    
        }
             

		///<summary>
        /// 推荐指数级别
        ///</summary>	  
        public string recommend
        {
             get
             {
                 return getProperty<string>("recommend");
             }
             set
             {
                 // Stored apart from the recommendlevel column on document_attr; setting one does
                 // not change the other.
                 setProperty("recommend",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 编号
        ///</summary>	  
        public string tsn
        {
             get
             {
                 return getProperty<string>("tsn");
             }
             set
             {
                 // enquiry_info has its own tsn column of the same length, written separately, so
                 // a change here does not reach existing enquiry lines.
                 setProperty("tsn",value,150);
             }    
        }
             

		///<summary>
        /// 标题
        ///</summary>	  
        public string title
        {
             get
             {
                 return getProperty<string>("title");
             }
             set
             {
                 setProperty("title",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 引题/副题
        ///</summary>	  
        public string longtitle
        {
             get
             {
                 return getProperty<string>("longtitle");
             }
             set
             {
                 setProperty("longtitle",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 标色
        ///</summary>	  
        public string color
        {
             get
             {
                 return getProperty<string>("color");
             }
             set
             {
                 // At 24 this is the shortest length passed anywhere in this record.
                 setProperty("color",value,24);
             }    
        }
             

		///<summary>
        /// 作者
        ///</summary>	  
        public string author
        {
             get
             {
                 return getProperty<string>("author");
             }
             set
             {
                 // author is given 60 and source below is given 90; every other text column here
                 // is either 150 or unbounded.
                 setProperty("author",value,60);
             }    
        }
             

		///<summary>
        /// 来源
        ///</summary>	  
        public string source
        {
             get
             {
                 return getProperty<string>("source");
             }
             set
             {
                 setProperty("source",value,90);
             }    
        }
             

		///<summary>
        /// 缩略图
        ///</summary>	  
        public string pic
        {
             get
             {
                 return getProperty<string>("pic");
             }
             set
             {
                 // Holds one string only; document_album stores further pictures as separate rows
                 // that carry their own did.
                 setProperty("pic",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// TAG标签
        ///</summary>	  
        public string tags
        {
             get
             {
                 return getProperty<string>("tags");
             }
             set
             {
                 setProperty("tags",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 关键词
        ///</summary>	  
        public string keywords
        {
             get
             {
                 return getProperty<string>("keywords");
             }
             set
             {
                 setProperty("keywords",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 描述
        ///</summary>	  
        public string description
        {
             get
             {
                 return getProperty<string>("description");
             }
             set
             {
                 setProperty("description",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 摘要
        ///</summary>	  
        public string summary
        {
             get
             {
                 return getProperty<string>("summary");
             }
             set
             {
                 setProperty("summary",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 转向链接
        ///</summary>	  
        public string link
        {
             get
             {
                 return getProperty<string>("link");
             }
             set
             {
                 // Unbounded like title and pic; this class does not check that the text is a
                 // well-formed address.
                 setProperty("link",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 原价格
        ///</summary>	  
        public double oprice
        {
             get
             {
                 return getProperty<double>("oprice");
             }
             set
             {
                 // double is binary floating point, so a price such as 0.1 is not held exactly,
                 // and totals over many rows can differ in the last digits.
                 setProperty("oprice",value);
             }    
        }
             

		///<summary>
        /// 批发价
        ///</summary>	  
        public double bprice
        {
             get
             {
                 return getProperty<double>("bprice");
             }
             set
             {
                 // Same double type as oprice; nothing here requires it to be above or below
                 // oprice.
                 setProperty("bprice",value);
             }    
        }
             

		///<summary>
        /// 人气
        ///</summary>	  
        public long click
        {
             get
             {
                 return getProperty<long>("click");
             }
             set
             {
                 // The setter replaces the count rather than adding to it. To record one more
                 // view, a caller reads click, adds one and assigns the sum, for example 41
                 // becomes 42.
                 setProperty("click",value);
             }    
        }
             

		///<summary>
        /// 发布时间
        ///</summary>	  
        public DateTime addtime
        {
             get
             {
                 return getProperty<DateTime>("addtime");
             }
             set
             {
                 // The constructor leaves this unset, so the publish time is whatever a caller
                 // assigns or the loaded row holds; uptime below works the same way.
                 setProperty("addtime",value);
             }    
        }
             

		///<summary>
        /// 修改时间
        ///</summary>	  
        public DateTime uptime
        {
             get
             {
                 return getProperty<DateTime>("uptime");
             }
             set
             {
                 setProperty("uptime",value);
             }    
        }
             

		///<summary>
        /// 使用模板
        ///</summary>	  
        public string template
        {
             get
             {
                 return getProperty<string>("template");
             }
             set
             {
                 setProperty("template",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 文件名
        ///</summary>	  
        public string filename
        {
             get
             {
                 return getProperty<string>("filename");
             }
             set
             {
                 // Here filename is an ordinary property name, because the enclosing class is
                 // document. The class also named filename has to rename its own member.
                 setProperty("filename",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 文件保存目录
        ///</summary>	  
        public string filepath
        {
             get
             {
                 return getProperty<string>("filepath");
             }
             set
             {
                 setProperty("filepath",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 当前页码
        ///</summary>	  
        public long filepage
        {
             get
             {
                 return getProperty<long>("filepage");
             }
             set
             {
                 // Any long is accepted, including zero and negatives; nothing here bounds it by a
                 // page count.
                 setProperty("filepage",value);
             }    
        }
             
 }
}
