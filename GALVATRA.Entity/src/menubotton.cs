/*
 * Maps a row of the menubotton table to an entity built on EntityBase. The constructor registers
 * mbid as identity and primary key, SetFieldNames supplies the thirteen column names, and each
 * property stores and fetches its value by that name. Text setters carry a per-column length: 30
 * for lng and typeclass, 75 for linkealias, and no practical limit for the rest.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class menubotton: PWMIS.DataMap.Entity.EntityBase
	{
		public menubotton()
		{
			//ORM Model for table 'menubotton'
			base.TableName="menubotton";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="mbid";
			base.PrimaryKeys.Add("mbid");
		}
		
        protected override void SetFieldNames()
        {
			// Each name here must match the key its property uses below; a name missing here or
			// misspelled there breaks the link between property and column.
			PropertyNames=new string[]{"mbid","lng","pid","linkealias","menuname","typeid","typename","typeclass","isclass","islockin","pic","urllink","addtime"};
        }	
		
		
		 //Keys
         public Int64 mbid
        { 
            get {return getProperty<Int64>("mbid");}
            set {setProperty("mbid",value);}
        }		

		 //Fields
         public string lng
        { 
            get {return getProperty<string>("lng");}
            // lng is limited to 30 here, whereas the column of the same name in member_attr and
            // model allows 150.
            set {setProperty("lng",value,30);}
        }
         public Int64 pid
        { 
            get {return getProperty<Int64>("pid");}
            set {setProperty("pid",value);}
        }
         public string linkealias
        { 
            get {return getProperty<string>("linkealias");}
            set {setProperty("linkealias",value,75);}
        }
         public string menuname
        { 
            get {return getProperty<string>("menuname");}
            set {setProperty("menuname",value,Int32.MaxValue);}
        }
         public Int64 typeid
        { 
            get {return getProperty<Int64>("typeid");}
            set {setProperty("typeid",value);}
        }
         public string typename
        { 
            get {return getProperty<string>("typename");}
            set {setProperty("typename",value,Int32.MaxValue);}
        }
         public string typeclass
        { 
            get {return getProperty<string>("typeclass");}
            set {setProperty("typeclass",value,30);}
        }
         public Int64 isclass
        { 
            get {return getProperty<Int64>("isclass");}
            set {setProperty("isclass",value);}
        }
         public Int64 islockin
        { 
            get {return getProperty<Int64>("islockin");}
            set {setProperty("islockin",value);}
        }
         public string pic
        { 
            get {return getProperty<string>("pic");}
            set {setProperty("pic",value,Int32.MaxValue);}
        }
         public string urllink
        { 
            get {return getProperty<string>("urllink");}
            set {setProperty("urllink",value,Int32.MaxValue);}
        }
         /// <summary>
         /// addtime is an Int64 here, unlike the DateTime addtime of model, so any conversion to a
         /// date happens outside this class.
         /// </summary>
         public Int64 addtime
        { 
            get {return getProperty<Int64>("addtime");}
            set {setProperty("addtime",value);}
        }
      		
	}
}
