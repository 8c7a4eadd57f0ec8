/*
 * Maps a row of member_class to an entity: mcid is the identity and primary key, SetFieldNames
 * names the six columns, and every property reads or writes its column by string key through
 * EntityBase.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class member_class: PWMIS.DataMap.Entity.EntityBase
	{
		public member_class()
		{
			//ORM Model for table 'member_class'
			base.TableName="member_class";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="mcid";
			base.PrimaryKeys.Add("mcid");
		}
		
        protected override void SetFieldNames()
        {
			// The spelling here must agree with the string keys in the accessors, because those
			// keys are the only link between a property and its column.
			PropertyNames=new string[]{"mcid","rankname","isinter","integra","isclass","lockin"};
        }	
		
		
		 //Keys
         public Int64 mcid
        { 
            get {return getProperty<Int64>("mcid");}
            set {setProperty("mcid",value);}
        }		

		 //Fields
         public string rankname
        { 
            get {return getProperty<string>("rankname");}
            // Passing Int32.MaxValue gives rankname no effective length limit.
            set {setProperty("rankname",value,Int32.MaxValue);}
        }
         public Int64 isinter
        { 
            get {return getProperty<Int64>("isinter");}
            set {setProperty("isinter",value);}
        }
         public Int64 integra
        { 
            get {return getProperty<Int64>("integra");}
            set {setProperty("integra",value);}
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
      		
	}
}
