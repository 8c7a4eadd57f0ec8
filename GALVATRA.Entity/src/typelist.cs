/*
 * Maps a row of the typelist table to a serializable entity with 39 columns. It has an identity
 * key and seven more long id columns, a language column, names and descriptive text, directory and
 * picture paths, and numeric flags. It also holds read, index and wap templates with their
 * file-name styles, a URL, page limits and a DateTime add time. The constructor fixes the table
 * and key, and SetFieldNames gives the column list that every property uses by name through the
 * base class.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///typelist 的摘要说明。
    ///</summary>
    [Serializable]
    public class typelist : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public typelist()
            : base()
        {
            base.TableName = "typelist";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // tid is both identity column and sole primary key.
            base.IdentityName = "tid";
            base.PrimaryKeys.Add("tid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Thirty-nine columns, listed in the same order as the properties below. Every string
            // must match its accessor's literal exactly, including the waptempalte spelling.
            base.PropertyNames = new string[] { 
	"tid",
	"pid",
	"mid",
	"topid",
	"upid",
	"exmid",
	"linkid",
	"gotoid",
	"lng",
	"typename",
	"othertypename",
	"content",
	"keywords",
	"description",
	"typepic",
	"dirname",
	"purview",
	"ismenu",
	"isaccessory",
	"isclass",
	"ispart",
	"styleid",
	"pageclass",
	"indextemplates",
	"template",
	"readtemplate",
	"filenamestyle",
	"readnamestyle",
	"typeurl",
	"dirpath",
	"iswap",
	"waptempalte",
	"wapreadtemplate",
	"pagemax",
	"addtime",
	"typeindexpic",
	"onindex",
	"pageput",
	"wappagemax"
 };

        }

        //属性
		public long tid
		{
			get 
			{
				 return base.getProperty<long>("tid");
			}
			set 
			{
                base.setProperty("tid", value);
			}
		}

		/// <summary>
		/// pid, mid, topid, upid, exmid, linkid and gotoid are all plain long columns. This class
		/// neither checks them nor links them to other rows.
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

		public long topid
		{
			get 
			{
				 return base.getProperty<long>("topid");
			}
			set 
			{
                base.setProperty("topid", value);
			}
		}

		public long upid
		{
			get 
			{
				 return base.getProperty<long>("upid");
			}
			set 
			{
                base.setProperty("upid", value);
			}
		}

		public long exmid
		{
			get 
			{
				 return base.getProperty<long>("exmid");
			}
			set 
			{
                base.setProperty("exmid", value);
			}
		}

		public long linkid
		{
			get 
			{
				 return base.getProperty<long>("linkid");
			}
			set 
			{
                base.setProperty("linkid", value);
			}
		}

		public long gotoid
		{
			get 
			{
				 return base.getProperty<long>("gotoid");
			}
			set 
			{
                base.setProperty("gotoid", value);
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
                // lng passes 150 as its length.
                base.setProperty("lng", value,150);
			}
		}

		public string typename
		{
			get 
			{
				 return base.getProperty<string>("typename");
			}
			set 
			{
                // typename and othertypename pass int.MaxValue, so both are unbounded here.
                base.setProperty("typename", value,int.MaxValue);
			}
		}

		public string othertypename
		{
			get 
			{
				 return base.getProperty<string>("othertypename");
			}
			set 
			{
                base.setProperty("othertypename", value,int.MaxValue);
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

		public string keywords
		{
			get 
			{
				 return base.getProperty<string>("keywords");
			}
			set 
			{
                // keywords passes 240, the same length subjectlist uses for its keywords column.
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
                base.setProperty("description", value,int.MaxValue);
			}
		}

		public string typepic
		{
			get 
			{
				 return base.getProperty<string>("typepic");
			}
			set 
			{
                // typepic passes int.MaxValue, while typeindexpic near the end does the same, so
                // neither picture path is size-limited.
                base.setProperty("typepic", value,int.MaxValue);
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
                // dirname and purview both pass 150 as their length.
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
		/// ismenu, isaccessory, isclass and ispart are long columns, not bool, and this class
		/// assigns no meaning to their values.
		/// </summary>
		public long ismenu
		{
			get 
			{
				 return base.getProperty<long>("ismenu");
			}
			set 
			{
                base.setProperty("ismenu", value);
			}
		}

		public long isaccessory
		{
			get 
			{
				 return base.getProperty<long>("isaccessory");
			}
			set 
			{
                base.setProperty("isaccessory", value);
			}
		}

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

		public long ispart
		{
			get 
			{
				 return base.getProperty<long>("ispart");
			}
			set 
			{
                base.setProperty("ispart", value);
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

		/// <summary>
		/// pageclass is a long, distinct from the pageput column near the end of the list.
		/// </summary>
		public long pageclass
		{
			get 
			{
				 return base.getProperty<long>("pageclass");
			}
			set 
			{
                base.setProperty("pageclass", value);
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
                // indextemplates, template and readtemplate are unbounded strings, each passed to
                // the base class with int.MaxValue.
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

		public string readtemplate
		{
			get 
			{
				 return base.getProperty<string>("readtemplate");
			}
			set 
			{
                base.setProperty("readtemplate", value,int.MaxValue);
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
                // filenamestyle and readnamestyle pass int.MaxValue and are stored exactly as
                // given.
                base.setProperty("filenamestyle", value,int.MaxValue);
			}
		}

		public string readnamestyle
		{
			get 
			{
				 return base.getProperty<string>("readnamestyle");
			}
			set 
			{
                base.setProperty("readnamestyle", value,int.MaxValue);
			}
		}

		public string typeurl
		{
			get 
			{
				 return base.getProperty<string>("typeurl");
			}
			set 
			{
                // typeurl is an unbounded string and is not built from dirpath or dirname by this
                // class.
                base.setProperty("typeurl", value,int.MaxValue);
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

		public string waptempalte
		{
			get 
			{
				 return base.getProperty<string>("waptempalte");
			}
			set 
			{
                // The waptempalte spelling is what the base class receives, and it must match the
                // name in SetFieldNames.
                base.setProperty("waptempalte", value,int.MaxValue);
			}
		}

		public string wapreadtemplate
		{
			get 
			{
				 return base.getProperty<string>("wapreadtemplate");
			}
			set 
			{
                // wapreadtemplate is spelled normally, unlike waptempalte above, so the two must
                // not be assumed to follow one pattern.
                base.setProperty("wapreadtemplate", value,int.MaxValue);
			}
		}

		public long pagemax
		{
			get 
			{
				 return base.getProperty<long>("pagemax");
			}
			set 
			{
                // pagemax and wappagemax are separate long columns, and setting one does not
                // change the other.
                base.setProperty("pagemax", value);
			}
		}

		public DateTime addtime
		{
			get 
			{
				 return base.getProperty<DateTime>("addtime");
			}
			set 
			{
                // addtime sits between pagemax and typeindexpic in the column list, and the
                // properties follow the same order.
                base.setProperty("addtime", value);
			}
		}

		public string typeindexpic
		{
			get 
			{
				 return base.getProperty<string>("typeindexpic");
			}
			set 
			{
                base.setProperty("typeindexpic", value,int.MaxValue);
			}
		}

		public long onindex
		{
			get 
			{
				 return base.getProperty<long>("onindex");
			}
			set 
			{
                // onindex and pageput are long columns with no range check here.
                base.setProperty("onindex", value);
			}
		}

		public long pageput
		{
			get 
			{
				 return base.getProperty<long>("pageput");
			}
			set 
			{
                base.setProperty("pageput", value);
			}
		}

		public long wappagemax
		{
			get 
			{
				 return base.getProperty<long>("wappagemax");
			}
			set 
			{
                base.setProperty("wappagemax", value);
			}
		}



    }



}
