/*
 * Maps the admin_powergroup table, keyed by the identity column id. It holds a name, a list string
 * and a long delclass, each stored in the base class under its column name.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 管理组 admin_powergroup
	/// 管理组
	/// </summary>
	[Serializable]
	public class admin_powergroup : EntityBase
	{
		#region 构造函数和属性
		
		public admin_powergroup():base()
		{          
			this.TableName="admin_powergroup";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="id";
			this.PrimaryKeys.Add("id");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"id", "powername", "powerlist", "delclass"};
		}
		
		
		public long id
		{
			set{ setProperty("id",value);}
			get{return getProperty<long>("id");}
		}
		public string powername
		{
			// Both string columns pass Int32.MaxValue as their length, so neither sets a shorter
			// limit than the other.
			set{ setProperty("powername",value,2147483647);}
			get{return getProperty<string>("powername");}
		}
		public string powerlist
		{
			set{ setProperty("powerlist",value,2147483647);}
			get{return getProperty<string>("powerlist");}
		}
		public long delclass
		{
			set{ setProperty("delclass",value);}
			get{return getProperty<long>("delclass");}
		}		
		
		 #endregion
	}
}
