/*
 * Maps one row of the orders_shipreceipt table onto a serializable object for the PDF.NET data
 * layer. The constructor names the table and its key, SetFieldNames lists the columns, and each
 * property keeps its value in the base entity under its column name rather than in a field of its
 * own. Ids, the order's money figure, the user, free text, a numeric flag and a time value travel
 * together through that one base-class store.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///orders_shipreceipt 的摘要说明。
    ///</summary>
    [Serializable]
    public class orders_shipreceipt : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public orders_shipreceipt()
            : base()
        {
            // Set in the constructor, before any property is touched, so every new instance
            // already addresses this table.
            base.TableName = "orders_shipreceipt";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // osrid is the only key handed to the base class and no identity column is set.
            base.PrimaryKeys.Add("osrid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Column names in the order the base class receives them. Each must equal the string
            // its property passes to getProperty and setProperty, so renaming a column means
            // changing both places.
            base.PropertyNames = new string[] { 
	"osrid",
	"oid",
	"osid",
	"shippingsn",
	"ordersn",
	"shippingmoney",
	"username",
	"content",
	"userid",
	"isclass",
	"addtime"
 };

        }

        //属性
		public long osrid
		{
			get 
			{
				 return base.getProperty<long>("osrid");
			}
			set 
			{
                base.setProperty("osrid", value);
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

		public long osid
		{
			get 
			{
				 return base.getProperty<long>("osid");
			}
			set 
			{
                base.setProperty("osid", value);
			}
		}

		public string shippingsn
		{
			get 
			{
				 return base.getProperty<string>("shippingsn");
			}
			set 
			{
                // The third argument passes 60 to the base class as the column length for
                // shippingsn; ordersn below uses the same 60.
                base.setProperty("shippingsn", value,60);
			}
		}

		public string ordersn
		{
			get 
			{
				 return base.getProperty<string>("ordersn");
			}
			set 
			{
                base.setProperty("ordersn", value,60);
			}
		}

		public double shippingmoney
		{
			get 
			{
				 return base.getProperty<double>("shippingmoney");
			}
			set 
			{
                base.setProperty("shippingmoney", value);
			}
		}

		public string username
		{
			get 
			{
				 return base.getProperty<string>("username");
			}
			set 
			{
                base.setProperty("username", value,150);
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
                // int.MaxValue is passed as the length, so content has no practical size bound,
                // unlike the 60- and 150-character columns above.
                base.setProperty("content", value,int.MaxValue);
			}
		}

		public long userid
		{
			get 
			{
				 return base.getProperty<long>("userid");
			}
			set 
			{
                base.setProperty("userid", value);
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
		/// addtime is kept here as a long, while the other entities in this set map addtime as
		/// DateTime, so values cannot be copied between them without conversion.
		/// </summary>
		public long addtime
		{
			get 
			{
				 return base.getProperty<long>("addtime");
			}
			set 
			{
                base.setProperty("addtime", value);
			}
		}



    }



}
