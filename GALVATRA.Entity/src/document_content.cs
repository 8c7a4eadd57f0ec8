/*
 * Maps one row of the document_content table, which holds a body text against a did. Its key is
 * its own dcid identity, so the text lives in a separate row from the document record.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class document_content:EntityBase
  {
  	    public document_content():base()
     	{  
          this.TableName="document_content";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="dcid";         	         
          // dcid, not did, is the key, so this class does not limit a document to one body row.
          this.PrimaryKeys.Add("dcid");
        }
  	    protected override void SetFieldNames()
        {
            this.PropertyNames = new string[]{"dcid","did","content"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long dcid
        {
             get
             {
                 return getProperty<long>("dcid");
             }
             set
             {
                 setProperty("dcid",value);
             }    
        }
             

		///<summary>
        /// 文档ID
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
        /// 内容详细
        ///</summary>	  
        public string content
        {
             get
             {
                 return getProperty<string>("content");
             }
             set
             {
                 // Unbounded here; the database column is the only limit on how much text fits.
                 setProperty("content",value,int.MaxValue);
             }    
        }
             
 }
}
