/*
 * Maps a row of menulink to an entity: mlid is the identity and sole primary key, and the other
 * nine columns are read and written through EntityBase by their column names. Numeric columns such
 * as pid, type and topmlid are Int64. The text columns loadfun and classname carry limits of 90
 * and 150, while menuname and linkurl are unbounded.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class menulink: PWMIS.DataMap.Entity.EntityBase
	{
		public menulink()
		{
			//ORM Model for table 'menulink'
			base.TableName="menulink";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="mlid";
			base.PrimaryKeys.Add("mlid");
		}
		
        protected override void SetFieldNames()
        {
			// This array is the entity's column list; the string key in every accessor below must
			// match an entry in it.
			PropertyNames=new string[]{"mlid","pid","type","topmlid","menuname","linkurl","isshow","loadfun","classname","ismenu"};
        }	
		
		
		 //Keys
         public Int64 mlid
        { 
            get {return getProperty<Int64>("mlid");}
            set {setProperty("mlid",value);}
        }		

		 //Fields
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         public Int64 type
        { 
            get {return getProperty<Int64>("type");}
            set {setProperty("type",value);}
        }
         public Int64 topmlid
        { 
            get {return getProperty<Int64>("topmlid");}
            set {setProperty("topmlid",value);}
        }
         public string menuname
        { 
            get {return getProperty<string>("menuname");}
            set {setProperty("menuname",value,Int32.MaxValue);}
        }
         public string linkurl
        { 
            get {return getProperty<string>("linkurl");}
            set {setProperty("linkurl",value,Int32.MaxValue);}
        }
         public Int64 isshow
        { 
            get {return getProperty<Int64>("isshow");}
            set {setProperty("isshow",value);}
        }
         public string loadfun
        { 
            get {return getProperty<string>("loadfun");}
            // loadfun accepts text up to the 90 passed as its length.
            set {setProperty("loadfun",value,90);}
        }
         public string classname
        { 
            get {return getProperty<string>("classname");}
            set {setProperty("classname",value,150);}
        }
         public Int64 ismenu
        { 
            get {return getProperty<Int64>("ismenu");}
            set {setProperty("ismenu",value);}
        }
      		
	}
}
