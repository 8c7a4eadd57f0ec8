/*
 * Maps a row of the SecurityCenter table to a serializable entity that records a file path, a
 * remark, a time, a numeric type, a user name and an IP address. Unlike the two order entities, it
 * names ID as both identity column and primary key.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///SecurityCenter 的摘要说明。
    ///</summary>
    [Serializable]
    public class SecurityCenter : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public SecurityCenter()
            : base()
        {
            base.TableName = "SecurityCenter";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // ID is marked as the identity column and then added as the only key.
            base.IdentityName = "ID";
            base.PrimaryKeys.Add("ID");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // These names must stay in step with the literals used by the properties below.
            base.PropertyNames = new string[] { 
	"ID",
	"FilePath",
	"Remark",
	"UpDateTime",
	"Type",
	"UserName",
	"IP"
 };

        }

        //属性
		public long ID
		{
			get 
			{
				 return base.getProperty<long>("ID");
			}
			set 
			{
                base.setProperty("ID", value);
			}
		}

		public string FilePath
		{
			get 
			{
				 return base.getProperty<string>("FilePath");
			}
			set 
			{
                base.setProperty("FilePath", value,255);
			}
		}

		public string Remark
		{
			get 
			{
				 return base.getProperty<string>("Remark");
			}
			set 
			{
                base.setProperty("Remark", value,int.MaxValue);
			}
		}

		/// <summary>
		/// UpDateTime is a DateTime, and this class fills in no value itself, so callers must set
		/// it.
		/// </summary>
		public DateTime UpDateTime
		{
			get 
			{
				 return base.getProperty<DateTime>("UpDateTime");
			}
			set 
			{
                base.setProperty("UpDateTime", value);
			}
		}

		public long Type
		{
			get 
			{
				 return base.getProperty<long>("Type");
			}
			set 
			{
                base.setProperty("Type", value);
			}
		}

		public string UserName
		{
			get 
			{
				 return base.getProperty<string>("UserName");
			}
			set 
			{
                // UserName and IP both pass 50 as their length, shorter than the 150 used for
                // username in orders_shipreceipt.
                base.setProperty("UserName", value,50);
			}
		}

		public string IP
		{
			get 
			{
				 return base.getProperty<string>("IP");
			}
			set 
			{
                base.setProperty("IP", value,50);
			}
		}



    }



}
