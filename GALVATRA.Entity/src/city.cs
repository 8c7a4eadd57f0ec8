/*
 * Maps the city table with five columns. Each property is read and written through the base class
 * under the name listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 地区分类 city
	/// 地区分类
	/// </summary>
	[Serializable]
	public class city : EntityBase
	{
		#region 构造函数和属性
		
		public city():base()
		{          
			this.TableName="city";
			// Unlike the other entities here, no identity column or primary key is registered, so
			// the mapper treats id like any other column and has no key to find a row by.
			EntityMap=PWMIS.Common.EntityMapType.Table;
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"id", "parentid", "cityname", "regiontype", "agencyid"};
		}
		
		
		public long id
		{
			set{ setProperty("id",value);}
			get{return getProperty<long>("id");}
		}
		public long parentid
		{
			set{ setProperty("parentid",value);}
			get{return getProperty<long>("parentid");}
		}
		public string cityname
		{
			set{ setProperty("cityname",value,2147483647);}
			get{return getProperty<string>("cityname");}
		}
		public long regiontype
		{
			set{ setProperty("regiontype",value);}
			get{return getProperty<long>("regiontype");}
		}
		public long agencyid
		{
			set{ setProperty("agencyid",value);}
			get{return getProperty<long>("agencyid");}
		}		
		
		 #endregion
	}
}
