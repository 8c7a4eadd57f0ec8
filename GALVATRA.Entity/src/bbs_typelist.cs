/*
 * Maps the bbs_typelist table of board sections, keyed by the identity column btid, which bbs rows
 * carry in their own btid column. Most columns are long switches with meanings given per property.
 * The rest are page sizes, mail text and a purview string, all read and written through the base
 * class under the names listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 模块分类 bbs_typelist
	/// 模块分类
	/// </summary>
	[Serializable]
	public class bbs_typelist : EntityBase
	{
		#region 构造函数和属性
		
		public bbs_typelist():base()
		{          
			this.TableName="bbs_typelist";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="btid";
			this.PrimaryKeys.Add("btid");
		}
		
		protected override void SetFieldNames()
		{
			// Nineteen columns are listed here. Each name must match the string its property
			// passes to setProperty and getProperty.
			this.PropertyNames=new string[]{"btid", "pid", "lng", "typename", "content", "purview", "ispage", "isclass", "addtime", "pagemax", "listmax", "isaddclass", "ismail", "putmail", "mailcode", "ismenu", "isseccode", "inputtime", "iswap"};
		}
		
		
				/// <summary>
		/// 主键编号
		/// </summary>
		public long btid
		{
			set{ setProperty("btid",value);}
			get{return getProperty<long>("btid");}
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
		/// 分类名称
		/// </summary>
		public string typename
		{
			set{ setProperty("typename",value,2147483647);}
			get{return getProperty<string>("typename");}
		}
		/// <summary>
		/// 栏目说明
		/// </summary>
		public string content
		{
			set{ setProperty("content",value,2147483647);}
			get{return getProperty<string>("content");}
		}
		/// <summary>
		/// 权限级别
		/// </summary>
		public string purview
		{
			// purview is a string of length 150, not a long, so any level it holds compares as
			// text unless the reader parses it.
			set{ setProperty("purview",value,150);}
			get{return getProperty<string>("purview");}
		}
		/// <summary>
		/// 单例模型 1开启 0关闭
		/// </summary>
		public long ispage
		{
			set{ setProperty("ispage",value);}
			get{return getProperty<long>("ispage");}
		}
		/// <summary>
		/// 使用状态 1启动 0关闭
		/// </summary>
		public long isclass
		{
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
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
		/// 前端分页数量，4的倍数
		/// </summary>
		public long pagemax
		{
			// The setter does not check the multiple-of-4 rule for pagemax or listmax. A value
			// such as 10 is stored as given, so any code that needs 8 or 12 must round the value
			// before assigning it.
			set{ setProperty("pagemax",value);}
			get{return getProperty<long>("pagemax");}
		}
		/// <summary>
		/// 后端分页数量，4的倍数
		/// </summary>
		public long listmax
		{
			set{ setProperty("listmax",value);}
			get{return getProperty<long>("listmax");}
		}
		/// <summary>
		/// 增加分类页面 1可以增加 0不能增加
		/// </summary>
		public long isaddclass
		{
			set{ setProperty("isaddclass",value);}
			get{return getProperty<long>("isaddclass");}
		}
		/// <summary>
		/// 是否发邮件 0发 1不发
		/// </summary>
		public long ismail
		{
			// ismail reverses the convention of the other switches: 0 means send and 1 means
			// don't. A test written as ismail == 1 therefore selects sections that send no mail.
			set{ setProperty("ismail",value);}
			get{return getProperty<long>("ismail");}
		}
		/// <summary>
		/// 邮件自由发送
		/// </summary>
		public string putmail
		{
			set{ setProperty("putmail",value,2147483647);}
			get{return getProperty<string>("putmail");}
		}
		/// <summary>
		/// 格式
		/// </summary>
		public string mailcode
		{
			set{ setProperty("mailcode",value,2147483647);}
			get{return getProperty<string>("mailcode");}
		}
		/// <summary>
		/// 头部导航
		/// </summary>
		public long ismenu
		{
			set{ setProperty("ismenu",value);}
			get{return getProperty<long>("ismenu");}
		}
		/// <summary>
		/// 验证码 1启用 0关闭
		/// </summary>
		public long isseccode
		{
			set{ setProperty("isseccode",value);}
			get{return getProperty<long>("isseccode");}
		}
		/// <summary>
		/// 内容时间
		/// </summary>
		public long inputtime
		{
			// inputtime is a long, unlike the DateTime addtime, so it holds a number rather than a
			// date value.
			set{ setProperty("inputtime",value);}
			get{return getProperty<long>("inputtime");}
		}
		/// <summary>
		/// 是否启用独立域名 1启用 0关闭
		/// </summary>
		public long iswap
		{
			set{ setProperty("iswap",value);}
			get{return getProperty<long>("iswap");}
		}		
		
		 #endregion
	}
}
