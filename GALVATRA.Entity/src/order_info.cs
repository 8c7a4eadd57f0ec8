/*
 * Maps a row of the order_info table to a serializable entity holding three long ids, two
 * unbounded text columns, three double-valued price columns and two long counts. The constructor
 * fixes the table and key, SetFieldNames gives the column order, and every property reads and
 * writes through the base class by column name.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///order_info 的摘要说明。
    ///</summary>
    [Serializable]
    public class order_info : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public order_info()
            : base()
        {
            base.TableName = "order_info";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // oiid is the only key handed to the base class and no identity column is set.
            base.PrimaryKeys.Add("oiid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Column order for the base class. Each name must match the literal in its property
            // accessor exactly.
            base.PropertyNames = new string[] { 
	"oiid",
	"oid",
	"did",
	"tsn",
	"title",
	"oprice",
	"bprice",
	"countprice",
	"amount",
	"inventory"
 };

        }

        //属性
		public long oiid
		{
			get 
			{
				 return base.getProperty<long>("oiid");
			}
			set 
			{
                base.setProperty("oiid", value);
			}
		}

		public long oid
		{
			get 
			{
				 return base.getProperty<long>("oid");
			}
			set 
			{
                base.setProperty("oid", value);
			}
		}

		public long did
		{
			get 
			{
				 return base.getProperty<long>("did");
			}
			set 
			{
                base.setProperty("did", value);
			}
		}

		public string tsn
		{
			get 
			{
				 return base.getProperty<string>("tsn");
			}
			set 
			{
                // tsn and title both pass int.MaxValue as their length, so neither carries a fixed
                // size limit here.
                base.setProperty("tsn", value,int.MaxValue);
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

		/// <summary>
		/// oprice, bprice and countprice are plain doubles. countprice is stored as given; this
		/// class does not derive it from the other prices or from amount.
		/// </summary>
		public double oprice
		{
			get 
			{
				 return base.getProperty<double>("oprice");
			}
			set 
			{
                base.setProperty("oprice", value);
			}
		}

		public double bprice
		{
			get 
			{
				 return base.getProperty<double>("bprice");
			}
			set 
			{
                base.setProperty("bprice", value);
			}
		}

		public double countprice
		{
			get 
			{
				 return base.getProperty<double>("countprice");
			}
			set 
			{
                base.setProperty("countprice", value);
			}
		}

		public long amount
		{
			get 
			{
				 return base.getProperty<long>("amount");
			}
			set 
			{
                base.setProperty("amount", value);
			}
		}

		public long inventory
		{
			get 
			{
				 return base.getProperty<long>("inventory");
			}
			set 
			{
                base.setProperty("inventory", value);
			}
		}



    }



}
