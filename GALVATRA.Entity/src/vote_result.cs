/*
 * Maps a row of the vote_result table to a serializable entity. The row holds an identity key, a
 * vtid column, three unbounded text columns, the submitter's address string and a DateTime add
 * time. It has no count columns; each row is one stored record.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///vote_result 的摘要说明。
    ///</summary>
    [Serializable]
    public class vote_result : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public vote_result()
            : base()
        {
            base.TableName = "vote_result";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // vrid is both identity column and sole primary key.
            base.IdentityName = "vrid";
            base.PrimaryKeys.Add("vrid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Seven columns, in the same order as the properties below.
            base.PropertyNames = new string[] { 
	"vrid",
	"vtid",
	"topic",
	"qt",
	"comment",
	"addip",
	"addtime"
 };

        }

        //属性
		public long vrid
		{
			get 
			{
				 return base.getProperty<long>("vrid");
			}
			set 
			{
                base.setProperty("vrid", value);
			}
		}

		/// <summary>
		/// vtid shares its name with the key of vote_typelist, but the class does not check that
		/// such a row exists.
		/// </summary>
		public long vtid
		{
			get 
			{
				 return base.getProperty<long>("vtid");
			}
			set 
			{
                base.setProperty("vtid", value);
			}
		}

		public string topic
		{
			get 
			{
				 return base.getProperty<string>("topic");
			}
			set 
			{
                // topic, qt and comment all pass int.MaxValue, so none is size-limited here.
                base.setProperty("topic", value,int.MaxValue);
			}
		}

		public string qt
		{
			get 
			{
				 return base.getProperty<string>("qt");
			}
			set 
			{
                base.setProperty("qt", value,int.MaxValue);
			}
		}

		public string comment
		{
			get 
			{
				 return base.getProperty<string>("comment");
			}
			set 
			{
                base.setProperty("comment", value,int.MaxValue);
			}
		}

		public string addip
		{
			get 
			{
				 return base.getProperty<string>("addip");
			}
			set 
			{
                // addip passes 150 as its length, well above the 50 that SecurityCenter allows for
                // IP.
                base.setProperty("addip", value,150);
			}
		}

		public DateTime addtime
		{
			get 
			{
				 return base.getProperty<DateTime>("addtime");
			}
			set 
			{
                // addtime is a DateTime that this class never fills in itself.
                base.setProperty("addtime", value);
			}
		}



    }



}
