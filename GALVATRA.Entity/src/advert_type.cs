/*
 * Maps the advert_type table, keyed by the identity column atid, the same column name advert uses
 * on its own rows. The properties hold a name, content, width, height and two long flags, each
 * read and written through the base class by column name.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 广告分类 advert_type
	/// 广告分类
	/// </summary>
	[Serializable]
	public class advert_type : EntityBase
	{
		#region 构造函数和属性
		
		public advert_type():base()
		{          
			this.TableName="advert_type";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="atid";
			this.PrimaryKeys.Add("atid");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"atid", "lng", "adtypename", "content", "width", "height", "isclass", "iscode"};
		}
		
		
		public long atid
		{
			set{ setProperty("atid",value);}
			get{return getProperty<long>("atid");}
		}
		public string lng
		{
			set{ setProperty("lng",value,150);}
			get{return getProperty<string>("lng");}
		}
		public string adtypename
		{
			set{ setProperty("adtypename",value,2147483647);}
			get{return getProperty<string>("adtypename");}
		}
		public string content
		{
			set{ setProperty("content",value,2147483647);}
			get{return getProperty<string>("content");}
		}
		/// <summary>
		/// width and height are stored as plain longs; the setter applies no unit or range check.
		/// </summary>
		public long width
		{
			set{ setProperty("width",value);}
			get{return getProperty<long>("width");}
		}
		public long height
		{
			set{ setProperty("height",value);}
			get{return getProperty<long>("height");}
		}
		public long isclass
		{
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
		}
		public long iscode
		{
			set{ setProperty("iscode",value);}
			get{return getProperty<long>("iscode");}
		}		
		
		 #endregion
	}
}
