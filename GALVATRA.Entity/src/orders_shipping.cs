/*
 * Maps a row of orders_shipping to an entity with eleven columns, each read and written by name
 * through EntityBase. As with orders_pay, the constructor sets only the table name and map type
 * and registers no identity column or primary key.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class orders_shipping: PWMIS.DataMap.Entity.EntityBase
	{
		public orders_shipping()
		{
			//ORM Model for table 'orders_shipping'
			base.TableName="orders_shipping";
			base.EntityMap=EntityMapType.None;
		}
		
        protected override void SetFieldNames()
        {
			// osid heads the list and shares its name with the osid column of orders.
			PropertyNames=new string[]{"osid","pid","title","content","price","markup","isclass","iscash","isinsure","insureper","addtime"};
        }	
		
		
		 //Fields
         public Int64 osid
        { 
            get {return getProperty<Int64>("osid");}
            set {setProperty("osid",value);}
        }
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         public string title
        { 
            get {return getProperty<string>("title");}
            // title and content pass Int32.MaxValue and so have no practical limit.
            set {setProperty("title",value,Int32.MaxValue);}
        }
         public string content
        { 
            get {return getProperty<string>("content");}
            set {setProperty("content",value,Int32.MaxValue);}
        }
         /// <summary>
         /// price is double while markup and insureper are Int64, so arithmetic that mixes them
         /// converts the Int64 values to double.
         /// </summary>
         public double price
        { 
            get {return getProperty<double>("price");}
            set {setProperty("price",value);}
        }
         public Int64 markup
        { 
            get {return getProperty<Int64>("markup");}
            set {setProperty("markup",value);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         public Int64 iscash
        { 
            get {return getProperty<Int64>("iscash");}
            set {setProperty("iscash",value);}
        }
         public Int64 isinsure
        { 
            get {return getProperty<Int64>("isinsure");}
            set {setProperty("isinsure",value);}
        }
         public Int64 insureper
        { 
            get {return getProperty<Int64>("insureper");}
            set {setProperty("insureper",value);}
        }
         /// <summary>
         /// addtime is Int64 here, as in the other order tables.
         /// </summary>
         public Int64 addtime
        { 
            get {return getProperty<Int64>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
