/*
 * Maps the advert table for the mapper, with adid as the identity column and primary key. atid
 * shares its name with the key column of advert_type. Each property stores its value in the base
 * class under the column name listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 广告管理 advert
	/// 广告
	/// </summary>
	[Serializable]
	public class advert : EntityBase
	{
		#region 构造函数和属性
		
		public advert():base()
		{          
			this.TableName="advert";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			// The key column is adid rather than id, so any lookup or update by key has to use
			// that name.
			this.IdentityName="adid";
			this.PrimaryKeys.Add("adid");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"adid", "pid", "atid", "lng", "title", "filename", "url", "adtype", "click", "istime", "starttime", "endtime", "addtime", "isclass"};
		}
		
		
		public long adid
		{
			set{ setProperty("adid",value);}
			get{return getProperty<long>("adid");}
		}
		public long pid
		{
			set{ setProperty("pid",value);}
			get{return getProperty<long>("pid");}
		}
		public long atid
		{
			set{ setProperty("atid",value);}
			get{return getProperty<long>("atid");}
		}
		public string lng
		{
			// lng is the only string column here that passes a length of 150; title, filename and
			// url pass Int32.MaxValue.
			set{ setProperty("lng",value,150);}
			get{return getProperty<string>("lng");}
		}
		public string title
		{
			set{ setProperty("title",value,2147483647);}
			get{return getProperty<string>("title");}
		}
		public string filename
		{
			set{ setProperty("filename",value,2147483647);}
			get{return getProperty<string>("filename");}
		}
		public string url
		{
			set{ setProperty("url",value,2147483647);}
			get{return getProperty<string>("url");}
		}
		public long adtype
		{
			set{ setProperty("adtype",value);}
			get{return getProperty<long>("adtype");}
		}
		public long click
		{
			set{ setProperty("click",value);}
			get{return getProperty<long>("click");}
		}
		/// <summary>
		/// istime is a plain long and the setter accepts any value. The entity never compares
		/// starttime or endtime with the current time itself.
		/// </summary>
		public long istime
		{
			set{ setProperty("istime",value);}
			get{return getProperty<long>("istime");}
		}
		public DateTime starttime
		{
			set{ setProperty("starttime",value);}
			get{return getProperty<DateTime>("starttime");}
		}
		/// <summary>
		/// The DateTime properties are value types, so reading one always yields a DateTime struct
		/// and never null.
		/// </summary>
		public DateTime endtime
		{
			set{ setProperty("endtime",value);}
			get{return getProperty<DateTime>("endtime");}
		}
		public DateTime addtime
		{
			set{ setProperty("addtime",value);}
			get{return getProperty<DateTime>("addtime");}
		}
		public long isclass
		{
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
		}		
		
		 #endregion
	}
}
