/*
 * Maps a row of orders_pay to an entity through EntityBase, reading and writing each of its ten
 * columns by name. The constructor sets only the table name and map type, and unlike most records
 * here it registers no identity column and no primary key.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class orders_pay: PWMIS.DataMap.Entity.EntityBase
	{
		public orders_pay()
		{
			//ORM Model for table 'orders_pay'
			base.TableName="orders_pay";
			base.EntityMap=EntityMapType.None;
		}
		
        protected override void SetFieldNames()
        {
			// opid heads the column list and shares its name with the opid column of orders and
			// orders_payreceipt.
			PropertyNames=new string[]{"opid","pid","payname","paycontent","paycode","payis","payplugver","pluglist","isclass","addtime"};
        }	
		
		
		 //Fields
         public Int64 opid
        { 
            get {return getProperty<Int64>("opid");}
            set {setProperty("opid",value);}
        }
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         public string payname
        { 
            get {return getProperty<string>("payname");}
            set {setProperty("payname",value,Int32.MaxValue);}
        }
         public string paycontent
        { 
            get {return getProperty<string>("paycontent");}
            set {setProperty("paycontent",value,Int32.MaxValue);}
        }
         public string paycode
        { 
            get {return getProperty<string>("paycode");}
            // paycode and payplugver are limited to 60, while payname, paycontent and pluglist
            // pass Int32.MaxValue.
            set {setProperty("paycode",value,60);}
        }
         /// <summary>
         /// payis is Int64, like the is-prefixed columns.
         /// </summary>
         public Int64 payis
        { 
            get {return getProperty<Int64>("payis");}
            set {setProperty("payis",value);}
        }
         public string payplugver
        { 
            get {return getProperty<string>("payplugver");}
            set {setProperty("payplugver",value,60);}
        }
         public string pluglist
        { 
            get {return getProperty<string>("pluglist");}
            set {setProperty("pluglist",value,Int32.MaxValue);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         public Int64 addtime
        { 
            get {return getProperty<Int64>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
