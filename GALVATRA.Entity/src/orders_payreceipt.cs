/*
 * Maps a row of orders_payreceipt to an entity with fourteen columns, each reached by name through
 * getProperty and setProperty. The constructor registers oid, not oprid, as the primary key and
 * sets no identity column, so key-based operations on this entity identify a row by oid.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class orders_payreceipt: PWMIS.DataMap.Entity.EntityBase
	{
		public orders_payreceipt()
		{
			//ORM Model for table 'orders_payreceipt'
			base.TableName="orders_payreceipt";
			base.EntityMap=EntityMapType.None;
			base.PrimaryKeys.Add("oprid");
		}
		
        protected override void SetFieldNames()
        {
			// orderamount, paysn and ordersn share names with columns of orders, but they are
			// stored in this table and not read from it.
			PropertyNames=new string[]{"oprid","oid","opid","paysn","ordersn","orderamount","bankaccount","bankname","username","content","userid","isclass","paytime","addtime"};
        }	
		
		
         /// <summary>
         /// oprid heads the column list but is a plain column here, neither identity nor key.
         /// </summary>
         public Int64 oprid
        { 
            get {return getProperty<Int64>("oprid");}
            set {setProperty("oprid",value);}
        }		

		 //Fields
         public Int64 oid
        { 
            get {return getProperty<Int64>("oid");}
            set {setProperty("oid",value);}
        }
         public Int64 opid
        { 
            get {return getProperty<Int64>("opid");}
            set {setProperty("opid",value);}
        }
         public string paysn
        { 
            get {return getProperty<string>("paysn");}
            // paysn and ordersn pass Int32.MaxValue, which is wider than the 45 and 150 limits of
            // the same columns in orders.
            set {setProperty("paysn",value,Int32.MaxValue);}
        }
         public string ordersn
        { 
            get {return getProperty<string>("ordersn");}
            set {setProperty("ordersn",value,Int32.MaxValue);}
        }
         /// <summary>
         /// orderamount is double, as in orders, so it carries the same floating-point rounding.
         /// </summary>
         public double orderamount
        { 
            get {return getProperty<double>("orderamount");}
            set {setProperty("orderamount",value);}
        }
         public string bankaccount
        { 
            get {return getProperty<string>("bankaccount");}
            set {setProperty("bankaccount",value,Int32.MaxValue);}
        }
         public string bankname
        { 
            get {return getProperty<string>("bankname");}
            set {setProperty("bankname",value,Int32.MaxValue);}
        }
         public string username
        { 
            get {return getProperty<string>("username");}
            // username is the only bounded text column here, at 150.
            set {setProperty("username",value,150);}
        }
         public string content
        { 
            get {return getProperty<string>("content");}
            set {setProperty("content",value,Int32.MaxValue);}
        }
         public Int64 userid
        { 
            get {return getProperty<Int64>("userid");}
            set {setProperty("userid",value);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         /// <summary>
         /// paytime and addtime are Int64 rather than DateTime.
         /// </summary>
         public Int64 paytime
        { 
            get {return getProperty<Int64>("paytime");}
            set {setProperty("paytime",value);}
        }
         public Int64 addtime
        { 
            get {return getProperty<Int64>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
