/*
 * Maps one visitor comment row of the document_message table. The row holds the comment, an
 * optional reply with its time and flag, who wrote it, and two vote counts. It is keyed by its own
 * dmid identity and carries the did of the item it belongs to. Every value passes through the
 * EntityBase store, and no property sets another, so reply text, reply flag and reply time must
 * each be written by the caller.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class document_message:EntityBase
  {
  	    public document_message():base()
     	{  
          this.TableName="document_message";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="dmid";         	         
          // dmid is the sole key, so many comments can share one did.
          this.PrimaryKeys.Add("dmid");
        }
  	    protected override void SetFieldNames()
        {
            // Fifteen names, each matching a property string below exactly.
            this.PropertyNames = new string[]{"dmid","did","userid","adminid","ipadd","lng","name","content","recontent","isreply","isclass","addtime","retime","support","oppose"};
            
        }                    

		///<summary>
        /// 评论留言ID
        ///</summary>	  
        public long dmid
        {
             get
             {
                 return getProperty<long>("dmid");
             }
             set
             {
                 setProperty("dmid",value);
             }    
        }
             

		///<summary>
        /// 对应文档ID
        ///</summary>	  
        public long did
        {
             get
             {
                 return getProperty<long>("did");
             }
             set
             {
                 setProperty("did",value);
             }    
        }
             

		///<summary>
        /// 用户ID
        ///</summary>	  
        public long userid
        {
             get
             {
                 return getProperty<long>("userid");
             }
             set
             {
                 // userid and adminid are plain longs; this class checks neither against a user
                 // table.
                 setProperty("userid",value);
             }    
        }
             

		///<summary>
        /// 最后者管理员ID
        ///</summary>	  
        public long adminid
        {
             get
             {
                 return getProperty<long>("adminid");
             }
             set
             {
                 setProperty("adminid",value);
             }    
        }
             

		///<summary>
        /// IP地址
        ///</summary>	  
        public string ipadd
        {
             get
             {
                 return getProperty<string>("ipadd");
             }
             set
             {
                 // The third argument passes a length of 33 for the address text.
                 setProperty("ipadd",value,33);
             }    
        }
             

		///<summary>
        /// 发布语言ID
        ///</summary>	  
        public string lng
        {
             get
             {
                 return getProperty<string>("lng");
             }
             set
             {
                 // Despite its summary calling it an ID, lng here is a 150-length string, like the
                 // lng column elsewhere.
                 setProperty("lng",value,150);
             }    
        }
             

		///<summary>
        /// 留言者
        ///</summary>	  
        public string name
        {
             get
             {
                 return getProperty<string>("name");
             }
             set
             {
                 setProperty("name",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 评论内容
        ///</summary>	  
        public string content
        {
             get
             {
                 return getProperty<string>("content");
             }
             set
             {
                 // content and recontent are unbounded in this class; the reply text goes in
                 // recontent, so the original comment is not overwritten.
                 setProperty("content",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 回复评论
        ///</summary>	  
        public string recontent
        {
             get
             {
                 return getProperty<string>("recontent");
             }
             set
             {
                 setProperty("recontent",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 是否已经回复
        ///</summary>	  
        public long isreply
        {
             get
             {
                 return getProperty<long>("isreply");
             }
             set
             {
                 // Writing recontent does not change this flag; a caller that stores a reply sets
                 // isreply and retime itself.
                 setProperty("isreply",value);
             }    
        }
             

		///<summary>
        /// 是否保密
        ///</summary>	  
        public long isclass
        {
             get
             {
                 return getProperty<long>("isclass");
             }
             set
             {
                 // The same column name as document.isclass, but its summary gives it a different
                 // meaning; the two are separate columns in separate tables.
                 setProperty("isclass",value);
             }    
        }
             

		///<summary>
        /// 发表时间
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
        /// 回复时间
        ///</summary>	  
        public DateTime retime
        {
             get
             {
                 return getProperty<DateTime>("retime");
             }
             set
             {
                 // Unset until a caller assigns it, since nothing here copies addtime or the
                 // current time into it.
                 setProperty("retime",value);
             }    
        }
             

		///<summary>
        /// 支持数
        ///</summary>	  
        public long support
        {
             get
             {
                 return getProperty<long>("support");
             }
             set
             {
                 // The setter replaces the count, so adding a vote means reading the number,
                 // adding one and writing it back, for example 7 becomes 8. oppose below works the
                 // same way.
                 setProperty("support",value);
             }    
        }
             

		///<summary>
        /// 反对数
        ///</summary>	  
        public long oppose
        {
             get
             {
                 return getProperty<long>("oppose");
             }
             set
             {
                 setProperty("oppose",value);
             }    
        }
             
 }
}
