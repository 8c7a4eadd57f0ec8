/*
 * Maps the two-column member_value table: mvid is its identity and primary key and userid is its
 * only data column. Both are Int64, and both are read and written by string key through
 * EntityBase, so neither setter passes a length.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
	[Serializable]
	public class member_value: PWMIS.DataMap.Entity.EntityBase
	{
		public member_value()
		{
			//ORM Model for table 'member_value'
			base.TableName="member_value";
			base.EntityMap=EntityMapType.None;
			base.IdentityName="mvid";
			base.PrimaryKeys.Add("mvid");
		}
		
        protected override void SetFieldNames()
        {
			PropertyNames=new string[]{"mvid","userid"};
        }	
		
		
		 //Keys
         public Int64 mvid
        { 
            get {return getProperty<Int64>("mvid");}
            set {setProperty("mvid",value);}
        }		

		 //Fields
         public Int64 userid
        { 
            get {return getProperty<Int64>("userid");}
            set {setProperty("userid",value);}
        }
      		
	}
}
