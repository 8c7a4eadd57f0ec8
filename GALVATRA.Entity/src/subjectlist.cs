/*
 * Maps a row of the subjectlist table to a serializable entity. The row carries an identity key,
 * two long references, a language column, names and text, and directory and template strings. It
 * also holds several flag columns stored as long, a page limit and a DateTime add time. The
 * constructor fixes the table and key, SetFieldNames lists all 22 columns, and every property goes
 * through the base class by those names.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///subjectlist 的摘要说明。
    ///</summary>
    [Serializable]
    public class subjectlist : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public subjectlist()
            : base()
        {
            base.TableName = "subjectlist";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // sid is both identity column and sole key.
            base.IdentityName = "sid";
            base.PrimaryKeys.Add("sid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Twenty-two columns; the accessors below read and write by these same strings, so
            // adding or renaming a column means editing this list and the property together.
            base.PropertyNames = new string[] { 
	"sid",
	"pid",
	"mid",
	"lng",
	"subjectname",
	"keywords",
	"description",
	"content",
	"subpic",
	"dirname",
	"purview",
	"isclass",
	"styleid",
	"ishtml",
	"iswap",
	"waptempalte",
	"indextemplates",
	"template",
	"filenamestyle",
	"dirpath",
	"pagemax",
	"addtime"
 };

        }

        //属性
		public long sid
		{
			get 
			{
				 return base.getProperty<long>("sid");
			}
			set 
			{
                base.setProperty("sid", value);
			}
		}

		/// <summary>
		/// pid and mid are plain long columns, and this entity enforces no relation between them
		/// and other rows.
		/// </summary>
		public long pid
		{
			get 
			{
				 return base.getProperty<long>("pid");
			}
			set 
			{
                base.setProperty("pid", value);
			}
		}

		public long mid
		{
			get 
			{
				 return base.getProperty<long>("mid");
			}
			set 
			{
                base.setProperty("mid", value);
			}
		}

		public string lng
		{
			get 
			{
				 return base.getProperty<string>("lng");
			}
			set 
			{
                // lng passes 150 as its length, the same as dirname and purview further down.
                base.setProperty("lng", value,150);
			}
		}

		public string subjectname
		{
			get 
			{
				 return base.getProperty<string>("subjectname");
			}
			set 
			{
                base.setProperty("subjectname", value,int.MaxValue);
			}
		}

		public string keywords
		{
			get 
			{
				 return base.getProperty<string>("keywords");
			}
			set 
			{
                // keywords is the one column here given a length of 240.
                base.setProperty("keywords", value,240);
			}
		}

		public string description
		{
			get 
			{
				 return base.getProperty<string>("description");
			}
			set 
			{
                // description, content and subpic all pass int.MaxValue, so none has a fixed size
                // limit.
                base.setProperty("description", value,int.MaxValue);
			}
		}

		public string content
		{
			get 
			{
				 return base.getProperty<string>("content");
			}
			set 
			{
                base.setProperty("content", value,int.MaxValue);
			}
		}

		public string subpic
		{
			get 
			{
				 return base.getProperty<string>("subpic");
			}
			set 
			{
                base.setProperty("subpic", value,int.MaxValue);
			}
		}

		public string dirname
		{
			get 
			{
				 return base.getProperty<string>("dirname");
			}
			set 
			{
                base.setProperty("dirname", value,150);
			}
		}

		public string purview
		{
			get 
			{
				 return base.getProperty<string>("purview");
			}
			set 
			{
                base.setProperty("purview", value,150);
			}
		}

		/// <summary>
		/// isclass, styleid, ishtml and iswap are all long columns, not bool, and no values are
		/// given meaning here.
		/// </summary>
		public long isclass
		{
			get 
			{
				 return base.getProperty<long>("isclass");
			}
			set 
			{
                base.setProperty("isclass", value);
			}
		}

		public long styleid
		{
			get 
			{
				 return base.getProperty<long>("styleid");
			}
			set 
			{
                base.setProperty("styleid", value);
			}
		}

		public long ishtml
		{
			get 
			{
				 return base.getProperty<long>("ishtml");
			}
			set 
			{
                base.setProperty("ishtml", value);
			}
		}

		public long iswap
		{
			get 
			{
				 return base.getProperty<long>("iswap");
			}
			set 
			{
                base.setProperty("iswap", value);
			}
		}

		/// <summary>
		/// The column and property are spelled waptempalte, and that exact spelling is what the
		/// base class receives. Changing it in only one place would separate the property from its
		/// column.
		/// </summary>
		public string waptempalte
		{
			get 
			{
				 return base.getProperty<string>("waptempalte");
			}
			set 
			{
                base.setProperty("waptempalte", value,int.MaxValue);
			}
		}

		public string indextemplates
		{
			get 
			{
				 return base.getProperty<string>("indextemplates");
			}
			set 
			{
                base.setProperty("indextemplates", value,int.MaxValue);
			}
		}

		public string template
		{
			get 
			{
				 return base.getProperty<string>("template");
			}
			set 
			{
                base.setProperty("template", value,int.MaxValue);
			}
		}

		public string filenamestyle
		{
			get 
			{
				 return base.getProperty<string>("filenamestyle");
			}
			set 
			{
                base.setProperty("filenamestyle", value,int.MaxValue);
			}
		}

		public string dirpath
		{
			get 
			{
				 return base.getProperty<string>("dirpath");
			}
			set 
			{
                base.setProperty("dirpath", value,int.MaxValue);
			}
		}

		/// <summary>
		/// pagemax is a long with no range check in this class, so zero or negative values pass
		/// through unchanged.
		/// </summary>
		public long pagemax
		{
			get 
			{
				 return base.getProperty<long>("pagemax");
			}
			set 
			{
                base.setProperty("pagemax", value);
			}
		}

		/// <summary>
		/// addtime is a DateTime that this class never fills in itself.
		/// </summary>
		public DateTime addtime
		{
			get 
			{
				 return base.getProperty<DateTime>("addtime");
			}
			set 
			{
                base.setProperty("addtime", value);
			}
		}



    }



}
