/*
 * Maps one row of the member_attr table to an object whose properties read and write column values
 * through the EntityBase property store rather than through backing fields. The constructor fixes
 * the table name, the identity column and the primary key, and SetFieldNames supplies the column
 * list. Each property passes its column name as a string key to getProperty or setProperty. Text
 * setters also pass a length limit, and the Int64 properties pass none.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class member_attr: PWMIS.DataMap.Entity.EntityBase
	{
		public member_attr()
		{
			//ORM Model for table 'member_attr'
			base.TableName="member_attr";
			base.EntityMap=EntityMapType.None;
			// maid is registered both as the identity column and as the only primary key, so
			// inserts and key lookups for this record both go through maid.
			base.IdentityName="maid";
			base.PrimaryKeys.Add("maid");
		}
		
        protected override void SetFieldNames()
        {
			// Every string key used by the accessors below must appear in this list, and the
			// compiler does not check them against each other. Renaming a column means changing
			// this array and the matching get and set keys together.
			PropertyNames=new string[]{"maid","lng","pid","typename","typeremark","attrname","inputtype","attrvalue","validatetext","attrsize","attrrow","attrlenther","isclass","isvalidate","isline"};
        }	
		
		
		 //Keys
         public Int64 maid
        { 
            get {return getProperty<Int64>("maid");}
            set {setProperty("maid",value);}
        }		

		 //Fields
         public string lng
        { 
            get {return getProperty<string>("lng");}
            // lng is capped at 150, while the text columns that pass Int32.MaxValue below are
            // given no practical limit.
            set {setProperty("lng",value,150);}
        }
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         public string typename
        { 
            get {return getProperty<string>("typename");}
            set {setProperty("typename",value,Int32.MaxValue);}
        }
         public string typeremark
        { 
            get {return getProperty<string>("typeremark");}
            set {setProperty("typeremark",value,Int32.MaxValue);}
        }
         public string attrname
        { 
            get {return getProperty<string>("attrname");}
            set {setProperty("attrname",value,Int32.MaxValue);}
        }
         public string inputtype
        { 
            get {return getProperty<string>("inputtype");}
            // inputtype is the only other bounded text column here, at 60.
            set {setProperty("inputtype",value,60);}
        }
         public string attrvalue
        { 
            get {return getProperty<string>("attrvalue");}
            set {setProperty("attrvalue",value,Int32.MaxValue);}
        }
         public string validatetext
        { 
            get {return getProperty<string>("validatetext");}
            set {setProperty("validatetext",value,Int32.MaxValue);}
        }
         public Int64 attrsize
        { 
            get {return getProperty<Int64>("attrsize");}
            set {setProperty("attrsize",value);}
        }
         public Int64 attrrow
        { 
            get {return getProperty<Int64>("attrrow");}
            set {setProperty("attrrow",value);}
        }
         public Int64 attrlenther
        { 
            get {return getProperty<Int64>("attrlenther");}
            set {setProperty("attrlenther",value);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         public Int64 isvalidate
        { 
            get {return getProperty<Int64>("isvalidate");}
            set {setProperty("isvalidate",value);}
        }
         public Int64 isline
        { 
            get {return getProperty<Int64>("isline");}
            set {setProperty("isline",value);}
        }
      		
	}
}
