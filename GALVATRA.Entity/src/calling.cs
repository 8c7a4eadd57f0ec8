/*
 * Maps the calling table of text entries, keyed by the identity column cid. Each row holds a name
 * and code string plus type and style numbers. Every value is read and written through the base
 * class under the name listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 文字管理 calling
	/// 文字管理
	/// </summary>
	[Serializable]
	public class calling : EntityBase
	{
		#region 构造函数和属性
		
		public calling():base()
		{          
			this.TableName="calling";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="cid";
			this.PrimaryKeys.Add("cid");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"cid", "pid", "lng", "type", "style", "name", "code", "addtime", "isclass"};
		}
		
		
				/// <summary>
		/// 主键编号
		/// </summary>
		public long cid
		{
			set{ setProperty("cid",value);}
			get{return getProperty<long>("cid");}
		}
		/// <summary>
		/// 父级编号
		/// </summary>
		public long pid
		{
			set{ setProperty("pid",value);}
			get{return getProperty<long>("pid");}
		}
		/// <summary>
		/// 语言包
		/// </summary>
		public string lng
		{
			set{ setProperty("lng",value,150);}
			get{return getProperty<string>("lng");}
		}
		/// <summary>
		/// 分类
		/// </summary>
		public long type
		{
			set{ setProperty("type",value);}
			get{return getProperty<long>("type");}
		}
		/// <summary>
		/// 展示类型 2标识 1文字 0类
		/// </summary>
		public long style
		{
			// type and style are both longs and the setter accepts any value. Only 0, 1 and 2
			// match the listed style meanings.
			set{ setProperty("style",value);}
			get{return getProperty<long>("style");}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string name
		{
			set{ setProperty("name",value,2147483647);}
			get{return getProperty<string>("name");}
		}
		/// <summary>
		/// 代码
		/// </summary>
		public string code
		{
			set{ setProperty("code",value,2147483647);}
			get{return getProperty<string>("code");}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime addtime
		{
			set{ setProperty("addtime",value);}
			get{return getProperty<DateTime>("addtime");}
		}
		/// <summary>
		/// 是否启用
		/// 用1 不用 0
		/// </summary>
		public long isclass
		{
			// Here isclass means 1 for in use and 0 for not, as in bbs_typelist. In bbs, isclass
			// is a 1 to 5 status, so the same column name does not carry one meaning across
			// tables.
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
		}		
		
		 #endregion
	}
}
