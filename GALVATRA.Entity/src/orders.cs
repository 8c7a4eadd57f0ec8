/*
 * Maps one row of the orders table to an entity that holds an order's identifiers, delivery
 * address, contact details, notes, times and money amounts. The constructor registers oid as
 * identity and sole primary key, SetFieldNames lists the thirty-two columns, and every property
 * reads or writes its column by name through EntityBase. osid, opid and paysn share names with
 * columns of orders_shipping, orders_pay and orders_payreceipt, but nothing here enforces or loads
 * those links, so the code that sets them must keep the values matched.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class orders: PWMIS.DataMap.Entity.EntityBase
	{
		public orders()
		{
			//ORM Model for table 'orders'
			base.TableName="orders";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="oid";
			base.PrimaryKeys.Add("oid");
		}
		
        protected override void SetFieldNames()
        {
			// With thirty-two names this list can easily drift from the properties; each key in a
			// getter or setter must appear here spelled the same way.
			PropertyNames=new string[]{"oid","ordersn","userid","ordertype","osid","opid","shippingsn","paysn","consignee","country","province","city","district","address","zipcode","tel","mobile","email","sendtime","invpayee","invcontent","content","treatnote","paytime","shippingtime","productmoney","shippingmoney","paymoney","orderamount","discount","integral","addtime"};
        }	
		
		
		 //Keys
         public Int64 oid
        { 
            get {return getProperty<Int64>("oid");}
            set {setProperty("oid",value);}
        }		

		 //Fields
         public string ordersn
        { 
            get {return getProperty<string>("ordersn");}
            // ordersn is a string of at most 150, while the same column in orders_payreceipt
            // passes Int32.MaxValue, so a value copied from a receipt can exceed this limit.
            set {setProperty("ordersn",value,150);}
        }
         public Int64 userid
        { 
            get {return getProperty<Int64>("userid");}
            set {setProperty("userid",value);}
        }
         public Int64 ordertype
        { 
            get {return getProperty<Int64>("ordertype");}
            set {setProperty("ordertype",value);}
        }
         public Int64 osid
        { 
            get {return getProperty<Int64>("osid");}
            set {setProperty("osid",value);}
        }
         public Int64 opid
        { 
            get {return getProperty<Int64>("opid");}
            set {setProperty("opid",value);}
        }
         public string shippingsn
        { 
            get {return getProperty<string>("shippingsn");}
            // shippingsn and paysn allow 45 each, against Int32.MaxValue for paysn in
            // orders_payreceipt.
            set {setProperty("shippingsn",value,45);}
        }
         public string paysn
        { 
            get {return getProperty<string>("paysn");}
            set {setProperty("paysn",value,45);}
        }
         public string consignee
        { 
            get {return getProperty<string>("consignee");}
            set {setProperty("consignee",value,150);}
        }
         /// <summary>
         /// country, province, city and district are Int64, not text; address is the only free-text
         /// part of the location and is limited to 200.
         /// </summary>
         public Int64 country
        { 
            get {return getProperty<Int64>("country");}
            set {setProperty("country",value);}
        }
         public Int64 province
        { 
            get {return getProperty<Int64>("province");}
            set {setProperty("province",value);}
        }
         public Int64 city
        { 
            get {return getProperty<Int64>("city");}
            set {setProperty("city",value);}
        }
         public Int64 district
        { 
            get {return getProperty<Int64>("district");}
            set {setProperty("district",value);}
        }
         public string address
        { 
            get {return getProperty<string>("address");}
            set {setProperty("address",value,200);}
        }
         public string zipcode
        { 
            get {return getProperty<string>("zipcode");}
            set {setProperty("zipcode",value,60);}
        }
         public string tel
        { 
            get {return getProperty<string>("tel");}
            set {setProperty("tel",value,60);}
        }
         public string mobile
        { 
            get {return getProperty<string>("mobile");}
            set {setProperty("mobile",value,60);}
        }
         public string email
        { 
            get {return getProperty<string>("email");}
            set {setProperty("email",value,200);}
        }
         /// <summary>
         /// sendtime is text of up to 150, unlike paytime and shippingtime below, which are Int64.
         /// </summary>
         public string sendtime
        { 
            get {return getProperty<string>("sendtime");}
            set {setProperty("sendtime",value,150);}
        }
         public string invpayee
        { 
            get {return getProperty<string>("invpayee");}
            set {setProperty("invpayee",value,Int32.MaxValue);}
        }
         public string invcontent
        { 
            get {return getProperty<string>("invcontent");}
            set {setProperty("invcontent",value,Int32.MaxValue);}
        }
         public string content
        { 
            get {return getProperty<string>("content");}
            set {setProperty("content",value,Int32.MaxValue);}
        }
         public string treatnote
        { 
            get {return getProperty<string>("treatnote");}
            set {setProperty("treatnote",value,Int32.MaxValue);}
        }
         /// <summary>
         /// paytime, shippingtime and addtime are Int64 rather than DateTime as in model.addtime,
         /// so any conversion to a date happens outside this class.
         /// </summary>
         public Int64 paytime
        { 
            get {return getProperty<Int64>("paytime");}
            set {setProperty("paytime",value);}
        }
         public Int64 shippingtime
        { 
            get {return getProperty<Int64>("shippingtime");}
            set {setProperty("shippingtime",value);}
        }
         /// <summary>
         /// The money columns from here to discount are double, so sums over them carry binary
         /// floating-point rounding; for example, 0.1 plus 0.2 yields 0.30000000000000004, not 0.3.
         /// </summary>
         public double productmoney
        { 
            get {return getProperty<double>("productmoney");}
            set {setProperty("productmoney",value);}
        }
         public double shippingmoney
        { 
            get {return getProperty<double>("shippingmoney");}
            set {setProperty("shippingmoney",value);}
        }
         public double paymoney
        { 
            get {return getProperty<double>("paymoney");}
            set {setProperty("paymoney",value);}
        }
         /// <summary>
         /// orderamount is stored as its own column and is not computed here from productmoney,
         /// shippingmoney or discount, so whatever relation it has to them must be kept by the code
         /// that sets it.
         /// </summary>
         public double orderamount
        { 
            get {return getProperty<double>("orderamount");}
            set {setProperty("orderamount",value);}
        }
         public double discount
        { 
            get {return getProperty<double>("discount");}
            set {setProperty("discount",value);}
        }
         /// <summary>
         /// integral is Int64, unlike the double amounts above.
         /// </summary>
         public Int64 integral
        { 
            get {return getProperty<Int64>("integral");}
            set {setProperty("integral",value);}
        }
         public Int64 addtime
        { 
            get {return getProperty<Int64>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
