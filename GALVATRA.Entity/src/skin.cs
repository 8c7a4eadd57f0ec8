/*
 * Maps a row of the skin table to a serializable entity with an identity key, a name, a short
 * code, two numeric flags and a DateTime add time. Its values are stored in the base class under
 * their column names.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///skin 的摘要说明。
    ///</summary>
    [Serializable]
    public class skin : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public skin()
            : base()
        {
            base.TableName = "skin";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // skid serves as both identity column and sole primary key.
            base.IdentityName = "skid";
            base.PrimaryKeys.Add("skid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            base.PropertyNames = new string[] { 
	"skid",
	"name",
	"code",
	"lockin",
	"isclass",
	"addtime"
 };

        }

        //属性
		public long skid
		{
			get 
			{
				 return base.getProperty<long>("skid");
			}
			set 
			{
                base.setProperty("skid", value);
			}
		}

		public string name
		{
			get 
			{
				 return base.getProperty<string>("name");
			}
			set 
			{
                base.setProperty("name", value,150);
			}
		}

		public string code
		{
			get 
			{
				 return base.getProperty<string>("code");
			}
			set 
			{
                // code passes 60 as its length, while name above passes 150.
                base.setProperty("code", value,60);
			}
		}

		/// <summary>
		/// lockin and isclass are stored as long numbers, not bool, and this class gives no meaning
		/// to their values.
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

		/// <summary>
		/// addtime is a DateTime here, unlike the long addtime in orders_shipreceipt.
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
