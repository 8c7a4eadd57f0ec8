/*
 * Maps the config table of site settings, keyed by the identity column id. Each row holds a value
 * string alongside description, type, button, group and form control columns. All of them are read
 * and written through the base class under the names listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 系统核心表 config
	/// 系统核心表
	/// </summary>
	[Serializable]
	public class config : EntityBase
	{
		#region 构造函数和属性
		
		public config():base()
		{          
			this.TableName="config";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="id";
			this.PrimaryKeys.Add("id");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"id", "pid", "valname", "content", "str", "value", "valtype", "bottonname", "groupid", "isline", "isselect"};
		}
		
		
				/// <summary>
		/// 主键编号
		/// </summary>
		public long id
		{
			set{ setProperty("id",value);}
			get{return getProperty<long>("id");}
		}
		/// <summary>
		/// 父级分类
		/// </summary>
		public long pid
		{
			set{ setProperty("pid",value);}
			get{return getProperty<long>("pid");}
		}
		/// <summary>
		/// 保存数据
		/// </summary>
		public string valname
		{
			// valname, valtype and isselect pass shorter lengths of 90, 30 and 45; the other
			// string columns pass Int32.MaxValue.
			set{ setProperty("valname",value,90);}
			get{return getProperty<string>("valname");}
		}
		/// <summary>
		/// 说明
		/// </summary>
		public string content
		{
			set{ setProperty("content",value,2147483647);}
			get{return getProperty<string>("content");}
		}
		/// <summary>
		/// 配置说明
		/// </summary>
		public string str
		{
			set{ setProperty("str",value,2147483647);}
			get{return getProperty<string>("str");}
		}
		/// <summary>
		/// 格式 关键词|模型|格式
		/// </summary>
		public string value
		{
			// Inside this setter, the bare value is the C# implicit setter parameter, while the
			// string "value" names the column. The property and the parameter therefore share a
			// name without clashing.
			set{ setProperty("value",value,2147483647);}
			get{return getProperty<string>("value");}
		}
		/// <summary>
		/// 值
		/// </summary>
		public string valtype
		{
			set{ setProperty("valtype",value,30);}
			get{return getProperty<string>("valtype");}
		}
		/// <summary>
		/// 按钮名
		/// </summary>
		public string bottonname
		{
			set{ setProperty("bottonname",value,2147483647);}
			get{return getProperty<string>("bottonname");}
		}
		/// <summary>
		/// 分类
		/// </summary>
		public long groupid
		{
			set{ setProperty("groupid",value);}
			get{return getProperty<long>("groupid");}
		}
		/// <summary>
		/// 换行 1 不换行
		/// </summary>
		public long isline
		{
			// isline is a long and the setter accepts any value, so what values other than 1 mean
			// is left to the code that reads it.
			set{ setProperty("isline",value);}
			get{return getProperty<long>("isline");}
		}
		/// <summary>
		/// 表单控件
		/// </summary>
		public string isselect
		{
			set{ setProperty("isselect",value,45);}
			get{return getProperty<string>("isselect");}
		}		
		
		 #endregion
	}
}
