/*
 * Maps a row of model_att to an entity: aid is its identity and sole primary key, and the other
 * seventeen columns are reached by column name through getProperty and setProperty. Its columns
 * overlap member_attr's (typename, typeremark, attrname, inputtype, attrvalue, validatetext,
 * attrsize, attrrow, attrlenther, isvalidate and isclass). It also adds mid, issearch, lockin,
 * islockin and issys, and places validatetext after isvalidate.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class model_att: PWMIS.DataMap.Entity.EntityBase
	{
		public model_att()
		{
			//ORM Model for table 'model_att'
			base.TableName="model_att";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="aid";
			base.PrimaryKeys.Add("aid");
		}
		
        protected override void SetFieldNames()
        {
			// The column order here differs from member_attr's, so code that copies between the
			// two records has to match columns by name rather than by position.
			PropertyNames=new string[]{"aid","pid","mid","typename","typeremark","attrname","inputtype","attrvalue","attrsize","attrrow","attrlenther","isvalidate","validatetext","isclass","issearch","lockin","islockin","issys"};
        }	
		
		
		 //Keys
         public Int64 aid
        { 
            get {return getProperty<Int64>("aid");}
            set {setProperty("aid",value);}
        }		

		 //Fields
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         /// <summary>
         /// mid shares its name with the identity column of model.
         /// </summary>
         public Int64 mid
        { 
            get {return getProperty<Int64>("mid");}
            set {setProperty("mid",value);}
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
            // inputtype is limited to 45 here, against 60 for the column of the same name in
            // member_attr, so a value that fits member_attr can exceed this limit.
            set {setProperty("inputtype",value,45);}
        }
         public string attrvalue
        { 
            get {return getProperty<string>("attrvalue");}
            set {setProperty("attrvalue",value,Int32.MaxValue);}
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
         public Int64 isvalidate
        { 
            get {return getProperty<Int64>("isvalidate");}
            set {setProperty("isvalidate",value);}
        }
         public string validatetext
        { 
            get {return getProperty<string>("validatetext");}
            set {setProperty("validatetext",value,Int32.MaxValue);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         /// <summary>
         /// issearch, lockin, islockin and issys have no counterpart in member_attr.
         /// </summary>
         public Int64 issearch
        { 
            get {return getProperty<Int64>("issearch");}
            set {setProperty("issearch",value);}
        }
         public Int64 lockin
        { 
            get {return getProperty<Int64>("lockin");}
            set {setProperty("lockin",value);}
        }
         public Int64 islockin
        { 
            get {return getProperty<Int64>("islockin");}
            set {setProperty("islockin",value);}
        }
         /// <summary>
         /// issys is the last entry of the column list and, like the other is-prefixed columns, is
         /// Int64 rather than bool.
         /// </summary>
         public Int64 issys
        { 
            get {return getProperty<Int64>("issys");}
            set {setProperty("issys",value);}
        }
      		
	}
}
