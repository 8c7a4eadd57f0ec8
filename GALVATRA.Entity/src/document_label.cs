/*
 * Maps one row of the document_label table: a named block tied to a language through lng and to a
 * template through mid. The dlid identity is the only key. Its properties forward to the
 * EntityBase store like the other records.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class document_label:EntityBase
  {
  	    public document_label():base()
     	{  
          this.TableName="document_label";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="dlid";         	         
          this.PrimaryKeys.Add("dlid");
        }
  	    protected override void SetFieldNames()
        {
            // Four columns only; no did is stored, so these rows are not linked to a single
            // document by this class.
            this.PropertyNames = new string[]{"dlid","lng","mid","labelname"};
            
        }                    

		///<summary>
        /// 标块ID
        ///</summary>	  
        public long dlid
        {
             get
             {
                 return getProperty<long>("dlid");
             }
             set
             {
                 setProperty("dlid",value);
             }    
        }
             

		///<summary>
        /// 发布语言
        ///</summary>	  
        public string lng
        {
             get
             {
                 return getProperty<string>("lng");
             }
             set
             {
                 // Same 150 length as the lng column of document and document_message.
                 setProperty("lng",value,150);
             }    
        }
             

		///<summary>
        /// 对应模板ID
        ///</summary>	  
        public long mid
        {
             get
             {
                 return getProperty<long>("mid");
             }
             set
             {
                 // A long held without any check that the template exists.
                 setProperty("mid",value);
             }    
        }
             

		///<summary>
        /// 标块名称
        ///</summary>	  
        public string labelname
        {
             get
             {
                 return getProperty<string>("labelname");
             }
             set
             {
                 setProperty("labelname",value,int.MaxValue);
             }    
        }
             
 }
}
