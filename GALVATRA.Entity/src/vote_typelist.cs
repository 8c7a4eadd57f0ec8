/*
 * Maps a row of the vote_typelist table to a serializable entity. The row holds an identity key
 * vtid, a parent pid, a language column, an unbounded name and content, and a DateTime add time.
 * It also carries long flag columns and two unbounded mail-related strings. The constructor fixes
 * the table and key, and each property reads and writes through the base class by column name.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///vote_typelist 的摘要说明。
    ///</summary>
    [Serializable]
    public class vote_typelist : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public vote_typelist()
            : base()
        {
            base.TableName = "vote_typelist";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // vtid is both identity column and sole primary key. The same name appears as a plain
            // column in vote_info and vote_result.
            base.IdentityName = "vtid";
            base.PrimaryKeys.Add("vtid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Fourteen columns; the accessors below use these exact strings.
            base.PropertyNames = new string[] { 
	"vtid",
	"pid",
	"lng",
	"typename",
	"content",
	"addtime",
	"isclass",
	"iswap",
	"purview",
	"ismail",
	"putmail",
	"mailcode",
	"ismenu",
	"isseccode"
 };

        }

        //属性
		public long vtid
		{
			get 
			{
				 return base.getProperty<long>("vtid");
			}
			set 
			{
                base.setProperty("vtid", value);
			}
		}

		/// <summary>
		/// pid is a plain long, and this class checks no relation it may carry.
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

		public string lng
		{
			get 
			{
				 return base.getProperty<string>("lng");
			}
			set 
			{
                // lng and purview both pass 150 as their length.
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
                // typename and content pass int.MaxValue, so neither is size-limited here.
                base.setProperty("typename", value,int.MaxValue);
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

		public long isclass
		{
			get 
			{
				 return base.getProperty<long>("isclass");
			}
			set 
			{
                // isclass and iswap are long flags, not bool.
                base.setProperty("isclass", value);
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

		public long ismail
		{
			get 
			{
				 return base.getProperty<long>("ismail");
			}
			set 
			{
                // ismail is a long flag stored apart from putmail and mailcode, and setting one
                // does not change the others.
                base.setProperty("ismail", value);
			}
		}

		public string putmail
		{
			get 
			{
				 return base.getProperty<string>("putmail");
			}
			set 
			{
                // putmail and mailcode are unbounded strings stored exactly as given.
                base.setProperty("putmail", value,int.MaxValue);
			}
		}

		public string mailcode
		{
			get 
			{
				 return base.getProperty<string>("mailcode");
			}
			set 
			{
                base.setProperty("mailcode", value,int.MaxValue);
			}
		}

		public long ismenu
		{
			get 
			{
				 return base.getProperty<long>("ismenu");
			}
			set 
			{
                // ismenu and isseccode are long columns with no range check in this class.
                base.setProperty("ismenu", value);
			}
		}

		public long isseccode
		{
			get 
			{
				 return base.getProperty<long>("isseccode");
			}
			set 
			{
                base.setProperty("isseccode", value);
			}
		}



    }



}
