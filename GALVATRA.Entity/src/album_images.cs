/*
 * Maps the album_images table, keyed by the identity column amid, which album_file rows carry in
 * their own amid column. Each row holds text, a pic string, a creation time and two long flags,
 * all read and written through the base class by column name.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 相册表 album_images
	/// 相册表
	/// </summary>
	[Serializable]
	public class album_images : EntityBase
	{
		#region 构造函数和属性
		
		public album_images():base()
		{          
			this.TableName="album_images";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="amid";
			this.PrimaryKeys.Add("amid");
		}
		
		protected override void SetFieldNames()
		{
			// pid and lng use the same column names and types as in advert and the other content
			// tables here, with lng again limited to 150.
			this.PropertyNames=new string[]{"amid", "pid", "lng", "title", "content", "pic", "addtime", "isclass", "istop"};
		}
		
		
		public long amid
		{
			set{ setProperty("amid",value);}
			get{return getProperty<long>("amid");}
		}
		public long pid
		{
			set{ setProperty("pid",value);}
			get{return getProperty<long>("pid");}
		}
		public string lng
		{
			set{ setProperty("lng",value,150);}
			get{return getProperty<string>("lng");}
		}
		public string title
		{
			set{ setProperty("title",value,2147483647);}
			get{return getProperty<string>("title");}
		}
		public string content
		{
			set{ setProperty("content",value,2147483647);}
			get{return getProperty<string>("content");}
		}
		public string pic
		{
			set{ setProperty("pic",value,2147483647);}
			get{return getProperty<string>("pic");}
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
		/// <summary>
		/// isclass and istop are longs like the other flags in this set, so callers compare them
		/// against integers rather than booleans.
		/// </summary>
		public long istop
		{
			set{ setProperty("istop",value);}
			get{return getProperty<long>("istop");}
		}		
		
		 #endregion
	}
}
