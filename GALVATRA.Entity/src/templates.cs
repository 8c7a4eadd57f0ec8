/*
 * Maps a row of the templates table to a serializable entity. The row holds an identity key, a
 * language column, four unbounded text columns for the template's name, code, title and body, and
 * a picture path. It also has a short string type class, a numeric style class, a lock flag and a
 * DateTime add time. All values live in the base class under their column names.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///templates 的摘要说明。
    ///</summary>
    [Serializable]
    public class templates : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public templates()
            : base()
        {
            base.TableName = "templates";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // tmid is both identity column and sole primary key.
            base.IdentityName = "tmid";
            base.PrimaryKeys.Add("tmid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Eleven columns; each must match the literal in its property accessor.
            base.PropertyNames = new string[] { 
	"tmid",
	"lng",
	"templatename",
	"templatecode",
	"title",
	"templatecontent",
	"pic",
	"typeclass",
	"styleclass",
	"lockin",
	"addtime"
 };

        }

        //属性
		public long tmid
		{
			get 
			{
				 return base.getProperty<long>("tmid");
			}
			set 
			{
                base.setProperty("tmid", value);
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
                // lng passes 150 as its length, like lng in the other content entities.
                base.setProperty("lng", value,150);
			}
		}

		public string templatename
		{
			get 
			{
				 return base.getProperty<string>("templatename");
			}
			set 
			{
                // templatename, templatecode, title and templatecontent all pass int.MaxValue, so
                // the template body is not size-limited by this class.
                base.setProperty("templatename", value,int.MaxValue);
			}
		}

		public string templatecode
		{
			get 
			{
				 return base.getProperty<string>("templatecode");
			}
			set 
			{
                base.setProperty("templatecode", value,int.MaxValue);
			}
		}

		public string title
		{
			get 
			{
				 return base.getProperty<string>("title");
			}
			set 
			{
                base.setProperty("title", value,int.MaxValue);
			}
		}

		public string templatecontent
		{
			get 
			{
				 return base.getProperty<string>("templatecontent");
			}
			set 
			{
                base.setProperty("templatecontent", value,int.MaxValue);
			}
		}

		public string pic
		{
			get 
			{
				 return base.getProperty<string>("pic");
			}
			set 
			{
                // pic passes 150 as its length.
                base.setProperty("pic", value,150);
			}
		}

		public string typeclass
		{
			get 
			{
				 return base.getProperty<string>("typeclass");
			}
			set 
			{
                // typeclass is a string with a length of 45, while styleclass below is a long
                // number, so the two cannot be swapped without conversion.
                base.setProperty("typeclass", value,45);
			}
		}

		public long styleclass
		{
			get 
			{
				 return base.getProperty<long>("styleclass");
			}
			set 
			{
                base.setProperty("styleclass", value);
			}
		}

		/// <summary>
		/// lockin is a long flag, as in skin.
		/// </summary>
		public long lockin
		{
			get 
			{
				 return base.getProperty<long>("lockin");
			}
			set 
			{
                base.setProperty("lockin", value);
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



    }



}
