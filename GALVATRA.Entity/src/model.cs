/*
 * Maps a row of the model table to an entity on EntityBase. mid is registered as identity and
 * primary key, SetFieldNames lists eighteen columns, and each property reads or writes its value
 * by column name. Most columns are Int64 values named with an is prefix, two are text, and addtime
 * is the only DateTime property among these records.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class model: PWMIS.DataMap.Entity.EntityBase
	{
		public model()
		{
			//ORM Model for table 'model'
			base.TableName="model";
			// EntityMap stays at EntityMapType.None, as in every record in this set.
			base.EntityMap=EntityMapType.None;
			base.IdentityName="mid";
			base.PrimaryKeys.Add("mid");
		}
		
        protected override void SetFieldNames()
        {
			// Adding a column means adding its name here and a property whose get and set keys
			// spell it the same way, because nothing checks the two against each other at compile
			// time.
			PropertyNames=new string[]{"mid","lng","modelname","pagemax","pagesylte","isclass","lockin","isbase","istsn","isalbum","isextid","issid","isfgid","islinkdid","isorder","ismessage","ispurview","addtime"};
        }	
		
		
		 //Keys
         public Int64 mid
        { 
            get {return getProperty<Int64>("mid");}
            set {setProperty("mid",value);}
        }		

		 //Fields
         public string lng
        { 
            get {return getProperty<string>("lng");}
            // lng is limited to 150, whereas modelname below passes Int32.MaxValue.
            set {setProperty("lng",value,150);}
        }
         public string modelname
        { 
            get {return getProperty<string>("modelname");}
            set {setProperty("modelname",value,Int32.MaxValue);}
        }
         public Int64 pagemax
        { 
            get {return getProperty<Int64>("pagemax");}
            set {setProperty("pagemax",value);}
        }
         public Int64 pagesylte
        { 
            get {return getProperty<Int64>("pagesylte");}
            set {setProperty("pagesylte",value);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         public Int64 lockin
        { 
            get {return getProperty<Int64>("lockin");}
            set {setProperty("lockin",value);}
        }
         /// <summary>
         /// The is-prefixed columns from here down are Int64 rather than bool, so callers compare
         /// them against numbers, not against true or false.
         /// </summary>
         public Int64 isbase
        { 
            get {return getProperty<Int64>("isbase");}
            set {setProperty("isbase",value);}
        }
         public Int64 istsn
        { 
            get {return getProperty<Int64>("istsn");}
            set {setProperty("istsn",value);}
        }
         public Int64 isalbum
        { 
            get {return getProperty<Int64>("isalbum");}
            set {setProperty("isalbum",value);}
        }
         public Int64 isextid
        { 
            get {return getProperty<Int64>("isextid");}
            set {setProperty("isextid",value);}
        }
         public Int64 issid
        { 
            get {return getProperty<Int64>("issid");}
            set {setProperty("issid",value);}
        }
         public Int64 isfgid
        { 
            get {return getProperty<Int64>("isfgid");}
            set {setProperty("isfgid",value);}
        }
         public Int64 islinkdid
        { 
            get {return getProperty<Int64>("islinkdid");}
            set {setProperty("islinkdid",value);}
        }
         public Int64 isorder
        { 
            get {return getProperty<Int64>("isorder");}
            set {setProperty("isorder",value);}
        }
         public Int64 ismessage
        { 
            get {return getProperty<Int64>("ismessage");}
            set {setProperty("ismessage",value);}
        }
         public Int64 ispurview
        { 
            get {return getProperty<Int64>("ispurview");}
            set {setProperty("ispurview",value);}
        }
         /// <summary>
         /// addtime is DateTime here, while menubotton and the order tables keep addtime as Int64,
         /// so code that moves values between them must convert.
         /// </summary>
         public DateTime addtime
        { 
            get {return getProperty<DateTime>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
