/*
 * Maps the album_file table, keyed by the identity column afid. amid shares its name with the key
 * column of album_images. Each property stores its value in the base class under the column name
 * listed in SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;
using PWMIS.DataMap.SqlExpression;

namespace GALVATRA.Entity
{
	/// <summary>
	/// 相册文件表 album_file
	/// 相册文件表
	/// </summary>
	[Serializable]
	public class album_file : EntityBase
	{
		#region 构造函数和属性
		
		public album_file():base()
		{          
			this.TableName="album_file";
			EntityMap=PWMIS.Common.EntityMapType.Table;
			this.IdentityName="afid";
			this.PrimaryKeys.Add("afid");
		}
		
		protected override void SetFieldNames()
		{
			this.PropertyNames=new string[]{"afid", "amid", "fiid", "filetitle", "filedes", "filename", "filepath", "iswidth", "addtime"};
		}
		
		
		public long afid
		{
			set{ setProperty("afid",value);}
			get{return getProperty<long>("afid");}
		}
		public long amid
		{
			set{ setProperty("amid",value);}
			get{return getProperty<long>("amid");}
		}
		public long fiid
		{
			set{ setProperty("fiid",value);}
			get{return getProperty<long>("fiid");}
		}
		public string filetitle
		{
			set{ setProperty("filetitle",value,2147483647);}
			get{return getProperty<string>("filetitle");}
		}
		public string filedes
		{
			set{ setProperty("filedes",value,2147483647);}
			get{return getProperty<string>("filedes");}
		}
		public string filename
		{
			// filename and filepath are separate columns, and both pass Int32.MaxValue as their
			// length.
			set{ setProperty("filename",value,2147483647);}
			get{return getProperty<string>("filename");}
		}
		public string filepath
		{
			set{ setProperty("filepath",value,2147483647);}
			get{return getProperty<string>("filepath");}
		}
		/// <summary>
		/// iswidth is a long, not a bool, so any integer can be stored; nothing here limits it to 0
		/// or 1.
		/// </summary>
		public long iswidth
		{
			set{ setProperty("iswidth",value);}
			get{return getProperty<long>("iswidth");}
		}
		public DateTime addtime
		{
			set{ setProperty("addtime",value);}
			get{return getProperty<DateTime>("addtime");}
		}		
		
		 #endregion
	}
}
