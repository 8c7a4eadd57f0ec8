/*
 * Maps one picture row of the document_album table, keyed by its own daid identity. Each row also
 * carries a did, so several pictures can sit under one document value. As in the other records,
 * every property forwards its column name to the EntityBase store.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class document_album:EntityBase
  {
  	    public document_album():base()
     	{  
          this.TableName="document_album";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="daid";         	         
          // daid alone is the key, so two rows with the same did are separate records. Deleting
          // one picture by daid leaves the others in place.
          this.PrimaryKeys.Add("daid");
        }
  	    protected override void SetFieldNames()
        {
            // The six names here must match the strings used by the properties below, character
            // for character.
            this.PropertyNames = new string[]{"daid","did","picname","filedes","picfile","addtime"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long daid
        {
             get
             {
                 return getProperty<long>("daid");
             }
             set
             {
                 setProperty("daid",value);
             }    
        }
             

		///<summary>
        /// 文档id
        ///</summary>	  
        public long did
        {
             get
             {
                 return getProperty<long>("did");
             }
             set
             {
                 // Not checked against the document table here, so a row can be built with any
                 // did, including zero.
                 setProperty("did",value);
             }    
        }
             

		///<summary>
        /// 图片名
        ///</summary>	  
        public string picname
        {
             get
             {
                 return getProperty<string>("picname");
             }
             set
             {
                 setProperty("picname",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 文件描述
        ///</summary>	  
        public string filedes
        {
             get
             {
                 return getProperty<string>("filedes");
             }
             set
             {
                 setProperty("filedes",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 图片路径
        ///</summary>	  
        public string picfile
        {
             get
             {
                 return getProperty<string>("picfile");
             }
             set
             {
                 // picname, filedes and picfile are independent strings; none is derived from
                 // another, and all are unbounded in this class.
                 setProperty("picfile",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 添加时间
        ///</summary>	  
        public DateTime addtime
        {
             get
             {
                 return getProperty<DateTime>("addtime");
             }
             set
             {
                 // Left to callers, since the constructor does not fill it.
                 setProperty("addtime",value);
             }    
        }
             
 }
}
