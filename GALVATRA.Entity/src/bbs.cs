/*
 * Maps the bbs table of message-board posts, keyed by the identity column bid. btid shares its
 * name with the key column of bbs_typelist, and upbid is a second long id column on the same row.
 * Contact fields, counters, two timestamps, a status code and an IP string are each read and
 * written through the base class under the name listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 留言表 bbs
	/// 留言表
	/// </summary>
	[Serializable]
	public class bbs : EntityBase
	{
		#region 构造函数和属性
		
		public bbs():base()
		{          
			this.TableName="bbs";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			// bid is both the identity column and the only primary key, so a new post takes its
			// bid from the database and later updates find the row by it.
			this.IdentityName="bid";
			this.PrimaryKeys.Add("bid");
		}
		
		protected override void SetFieldNames()
		{
			// Twenty-two columns are listed here. Adding a column means adding its name to this
			// list and adding a property that passes the same string to setProperty and
			// getProperty.
			this.PropertyNames=new string[]{"bid", "btid", "upbid", "adminid", "userid", "lng", "title", "content", "username", "email", "qq", "msn", "address", "tel", "mobile", "replynum", "click", "addtime", "retime", "isclass", "istop", "ipadd"};
		}
		
		
				/// <summary>
		/// 主键编号
		/// </summary>
		public long bid
		{
			set{ setProperty("bid",value);}
			get{return getProperty<long>("bid");}
		}
		/// <summary>
		/// 类别编号
		/// </summary>
		public long btid
		{
			set{ setProperty("btid",value);}
			get{return getProperty<long>("btid");}
		}
		/// <summary>
		/// 模块编号
		/// </summary>
		public long upbid
		{
			set{ setProperty("upbid",value);}
			get{return getProperty<long>("upbid");}
		}
		/// <summary>
		/// 管理编号
		/// </summary>
		public long adminid
		{
			set{ setProperty("adminid",value);}
			get{return getProperty<long>("adminid");}
		}
		/// <summary>
		/// 编号
		/// </summary>
		public long userid
		{
			set{ setProperty("userid",value);}
			get{return getProperty<long>("userid");}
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
		/// 标题
		/// </summary>
		public string title
		{
			set{ setProperty("title",value,2147483647);}
			get{return getProperty<string>("title");}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string content
		{
			set{ setProperty("content",value,2147483647);}
			get{return getProperty<string>("content");}
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string username
		{
			set{ setProperty("username",value,2147483647);}
			get{return getProperty<string>("username");}
		}
		/// <summary>
		/// 邮箱
		/// </summary>
		public string email
		{
			set{ setProperty("email",value,2147483647);}
			get{return getProperty<string>("email");}
		}
		/// <summary>
		/// QQ
		/// </summary>
		public string qq
		{
			// qq and ipadd are the only columns here that pass a length of 33. tel, mobile and lng
			// pass 150, and the remaining strings pass Int32.MaxValue.
			set{ setProperty("qq",value,33);}
			get{return getProperty<string>("qq");}
		}
		/// <summary>
		/// MSN
		/// </summary>
		public string msn
		{
			set{ setProperty("msn",value,2147483647);}
			get{return getProperty<string>("msn");}
		}
		/// <summary>
		/// 联系地址
		/// </summary>
		public string address
		{
			set{ setProperty("address",value,2147483647);}
			get{return getProperty<string>("address");}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string tel
		{
			set{ setProperty("tel",value,150);}
			get{return getProperty<string>("tel");}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string mobile
		{
			set{ setProperty("mobile",value,150);}
			get{return getProperty<string>("mobile");}
		}
		/// <summary>
		/// 回复数量
		/// </summary>
		public long replynum
		{
			// replynum and click are stored values, not worked out here, so whatever code records
			// a reply or a view must set the new count and save the entity.
			set{ setProperty("replynum",value);}
			get{return getProperty<long>("replynum");}
		}
		/// <summary>
		/// 阅读数量
		/// </summary>
		public long click
		{
			set{ setProperty("click",value);}
			get{return getProperty<long>("click");}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime addtime
		{
			set{ setProperty("addtime",value);}
			get{return getProperty<DateTime>("addtime");}
		}
		/// <summary>
		/// 最后回复
		/// </summary>
		public DateTime retime
		{
			set{ setProperty("retime",value);}
			get{return getProperty<DateTime>("retime");}
		}
		/// <summary>
		/// 状态 1审核中 2审核过 3禁止发布 4甲级内容 5已回复
		/// </summary>
		public long isclass
		{
			// The status codes are documented but not enforced. The setter accepts any long, so a
			// value such as 7 is stored just like 1 to 5.
			set{ setProperty("isclass",value);}
			get{return getProperty<long>("isclass");}
		}
		/// <summary>
		/// 置顶
		/// </summary>
		public long istop
		{
			set{ setProperty("istop",value);}
			get{return getProperty<long>("istop");}
		}
		/// <summary>
		/// IP
		/// </summary>
		public string ipadd
		{
			set{ setProperty("ipadd",value,33);}
			get{return getProperty<string>("ipadd");}
		}		
		
		 #endregion
	}
}
