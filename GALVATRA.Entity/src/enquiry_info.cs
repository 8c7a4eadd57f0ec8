/*
 * Maps one item line of an enquiry: the eid of its header, the did of the item asked about, a tsn
 * and title kept on the line itself, a quantity and a note. Its own eiid identity is the key.
 * Values go through the EntityBase store, and nothing here copies tsn or title from another
 * record.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class enquiry_info:EntityBase
  {
  	    public enquiry_info():base()
     	{  
          this.TableName="enquiry_info";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="eiid";         	         
          // eiid alone is the key, so one eid can have many lines and the same did can appear
          // twice in one enquiry.
          this.PrimaryKeys.Add("eiid");
        }
  	    protected override void SetFieldNames()
        {
            this.PropertyNames = new string[]{"eiid","eid","did","tsn","title","amount","comment"};
            
        }                    

		///<summary>
        /// 明细ID
        ///</summary>	  
        public long eiid
        {
             get
             {
                 return getProperty<long>("eiid");
             }
             set
             {
                 setProperty("eiid",value);
             }    
        }
             

		///<summary>
        /// 询价单ID
        ///</summary>	  
        public long eid
        {
             get
             {
                 return getProperty<long>("eid");
             }
             set
             {
                 // Not checked against the enquiry table here; a line can be built for any eid.
                 setProperty("eid",value);
             }    
        }
             

		///<summary>
        /// 产品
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
        /// 型号
        ///</summary>	  
        public string tsn
        {
             get
             {
                 return getProperty<string>("tsn");
             }
             set
             {
                 // Its own 150-length copy, independent of document.tsn; a later change there does
                 // not reach this line.
                 setProperty("tsn",value,150);
             }    
        }
             

		///<summary>
        /// 自动
        ///</summary>	  
        public string title
        {
             get
             {
                 return getProperty<string>("title");
             }
             set
             {
                 setProperty("title",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 采购量
        ///</summary>	  
        public long amount
        {
             get
             {
                 return getProperty<long>("amount");
             }
             set
             {
                 // Any long is stored, including zero or a negative quantity; nothing here bounds
                 // it.
                 setProperty("amount",value);
             }    
        }
             

		///<summary>
        /// 备注
        ///</summary>	  
        public string comment
        {
             get
             {
                 return getProperty<string>("comment");
             }
             set
             {
                 // Unbounded text, separate from the enquiry header's content column.
                 setProperty("comment",value,int.MaxValue);
             }    
        }
             
 }
}
