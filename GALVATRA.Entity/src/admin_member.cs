/*
 * Maps one row of the admin_member table for the PDF.NET mapper. The constructor names the table
 * and its key. SetFieldNames lists the column names. Each property reads or writes its value
 * through the base class using that same column name.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 管理员表 admin_member
	/// 管理员表
	/// </summary>
	[Serializable]
	public class admin_member : EntityBase
	{
		#region 构造函数和属性
		
		public admin_member():base()
		{          
			// The table name, map type and key are set in the constructor, so every new instance
			// carries them before any query is built from it.
			this.TableName="admin_member";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			// id is both the identity column and the only primary key, so a new row takes its id
			// from the database and later updates or deletes find the row by it.
			this.IdentityName="id";
			this.PrimaryKeys.Add("id");
		}
		
		protected override void SetFieldNames()
		{
			// The same strings are passed by the property accessors below, so renaming a column
			// here without renaming it there, or the other way round, leaves the two out of step.
			this.PropertyNames=new string[]{"id", "username", "password", "name", "sex", "intotime", "intime", "outtime", "ipadd", "hit", "powergroup", "inputclassid", "isclass"};
		}
		
		
		public long id
		{
			set{ setProperty("id",value);}
			get{return getProperty<long>("id");}
		}
		public string username
		{
			// The third argument is the length passed to the base class. 2147483647 is
			// Int32.MaxValue, while password and name below pass 150 and ipadd passes 255.
			set{ setProperty("username",value,2147483647);}
			get{return getProperty<string>("username");}
		}
		public string password
		{
			set{ setProperty("password",value,150);}
			get{return getProperty<string>("password");}
		}
		public string name
		{
			set{ setProperty("name",value,150);}
			get{return getProperty<string>("name");}
		}
		public long sex
		{
			set{ setProperty("sex",value);}
			get{return getProperty<long>("sex");}
		}
		public DateTime intotime
		{
			set{ setProperty("intotime",value);}
			get{return getProperty<DateTime>("intotime");}
		}
		public DateTime intime
		{
			set{ setProperty("intime",value);}
			get{return getProperty<DateTime>("intime");}
		}
		public DateTime outtime
		{
			set{ setProperty("outtime",value);}
			get{return getProperty<DateTime>("outtime");}
		}
		public string ipadd
		{
			set{ setProperty("ipadd",value,255);}
			get{return getProperty<string>("ipadd");}
		}
		public long hit
		{
			set{ setProperty("hit",value);}
			get{return getProperty<long>("hit");}
		}
		public long powergroup
		{
			set{ setProperty("powergroup",value);}
			get{return getProperty<long>("powergroup");}
		}
		public long inputclassid
		{
			set{ setProperty("inputclassid",value);}
			get{return getProperty<long>("inputclassid");}
		}
		public long isclass
		{
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
		}		
		
		 #endregion
	}
}
