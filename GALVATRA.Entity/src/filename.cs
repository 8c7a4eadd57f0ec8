/*
 * Maps one row of the filename table, which records an uploaded file. The row holds who uploaded
 * it, a title, a stored name, an extension type and path, an upload time, a picture flag, a
 * download count and a size. It is keyed by the fiid identity and uses the same EntityBase
 * forwarding as the other records.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class filename:EntityBase
  {
  	    public filename():base()
     	{  
          this.TableName="filename";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="fiid";         	         
          // fiid alone is the key, so two rows may hold the same path and name.
          this.PrimaryKeys.Add("fiid");
        }
  	    protected override void SetFieldNames()
        {
            // The lowercase "filename" entry here is the column behind the FileName property
            // below.
            this.PropertyNames = new string[]{"fiid","username","filetitle","filename","filetype","filepath","addtime","iswidth","downclick","filesize"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long fiid
        {
             get
             {
                 return getProperty<long>("fiid");
             }
             set
             {
                 setProperty("fiid",value);
             }    
        }
             

		///<summary>
        /// 上传用户
        ///</summary>	  
        public string username
        {
             get
             {
                 return getProperty<string>("username");
             }
             set
             {
                 // The uploader is held as a name string, not a numeric id.
                 setProperty("username",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 文件标题
        ///</summary>	  
        public string filetitle
        {
             get
             {
                 return getProperty<string>("filetitle");
             }
             set
             {
                 setProperty("filetitle",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 保存文件名
        ///</summary>	  
        public string FileName
        {
             // C# forbids a member with the same name as its enclosing type, so the property is
             // FileName. The column string stays "filename", and code must use FileName while SQL
             // and PropertyNames use the lowercase column.
             get
             {
                 return getProperty<string>("filename");
             }
             set
             {
                 setProperty("filename",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 扩展类型
        ///</summary>	  
        public string filetype
        {
             get
             {
                 return getProperty<string>("filetype");
             }
             set
             {
                 // Given a length of 150; this class does not check it against the end of
                 // FileName.
                 setProperty("filetype",value,150);
             }    
        }
             

		///<summary>
        /// 路径
        ///</summary>	  
        public string filepath
        {
             get
             {
                 return getProperty<string>("filepath");
             }
             set
             {
                 setProperty("filepath",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 上传时间
        ///</summary>	  
        public DateTime addtime
        {
             get
             {
                 return getProperty<DateTime>("addtime");
             }
             set
             {
                 setProperty("addtime",value);
             }    
        }
             

		///<summary>
        /// 是否图片
        ///</summary>	  
        public long iswidth
        {
             get
             {
                 return getProperty<long>("iswidth");
             }
             set
             {
                 // A long flag like the others in these records; any value is accepted and none is
                 // derived from filetype.
                 setProperty("iswidth",value);
             }    
        }
             

		///<summary>
        /// 下载次数
        ///</summary>	  
        public long downclick
        {
             get
             {
                 return getProperty<long>("downclick");
             }
             set
             {
                 // The setter replaces the count, so recording one more download means reading
                 // downclick and assigning it plus one, for example 5 becomes 6.
                 setProperty("downclick",value);
             }    
        }
             

		///<summary>
        /// 文件大小
        ///</summary>	  
        public double filesize
        {
             get
             {
                 return getProperty<double>("filesize");
             }
             set
             {
                 // Stored as a double; this class sets no unit, so callers have to agree on one
                 // when they write and read it.
                 setProperty("filesize",value);
             }    
        }
             
 }
}
