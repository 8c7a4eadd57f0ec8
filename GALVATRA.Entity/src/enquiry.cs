/*
 * Maps one price enquiry header row of the enquiry table: an enquiry number, the customer and
 * contact details, the address held as a set of long codes plus text, the request text, a status
 * and a reply. It is keyed by the eid identity. enquiry_info rows carry an eid column of the same
 * name and type for the individual item lines. All values go through the EntityBase store. None
 * are filled in by the constructor, so enquirysn, addtime and isclass are set by callers.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class enquiry:EntityBase
  {
  	    public enquiry():base()
     	{  
          this.TableName="enquiry";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="eid";         	         
          // eid is the sole key; enquiry_info rows use a column of the same name, so changing an
          // eid after lines are written leaves their eid values untouched.
          this.PrimaryKeys.Add("eid");
        }
  	    protected override void SetFieldNames()
        {
            // Twenty names, each equal to the string used by its property below.
            this.PropertyNames = new string[]{"eid","enquirysn","userid","linkman","sex","country","province","city","district","address","zipcode","tel","fax","mobile","email","content","isclass","addtime","edittime","editresult"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long eid
        {
             get
             {
                 return getProperty<long>("eid");
             }
             set
             {
                 setProperty("eid",value);
             }    
        }
             

		///<summary>
        /// 询价单号
        ///</summary>	  
        public string enquirysn
        {
             get
             {
                 return getProperty<string>("enquirysn");
             }
             set
             {
                 // Stored with a length of 150; this class neither generates the number nor checks
                 // that it is unique.
                 setProperty("enquirysn",value,150);
             }    
        }
             

		///<summary>
        /// 客户编号
        ///</summary>	  
        public long userid
        {
             get
             {
                 return getProperty<long>("userid");
             }
             set
             {
                 // A long held without a lookup; zero is stored like any other value.
                 setProperty("userid",value);
             }    
        }
             

		///<summary>
        /// 联系人
        ///</summary>	  
        public string linkman
        {
             get
             {
                 return getProperty<string>("linkman");
             }
             set
             {
                 setProperty("linkman",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 性别
        ///</summary>	  
        public long sex
        {
             get
             {
                 return getProperty<long>("sex");
             }
             set
             {
                 // Kept as a long code rather than text, and any long is accepted.
                 setProperty("sex",value);
             }    
        }
             

		///<summary>
        /// 国家
        ///</summary>	  
        public long country
        {
             get
             {
                 return getProperty<long>("country");
             }
             set
             {
                 // country, province, city and district are each long codes set independently.
                 // Nothing here checks that a city lies within the province.
                 setProperty("country",value);
             }    
        }
             

		///<summary>
        /// 省（州）
        ///</summary>	  
        public long province
        {
             get
             {
                 return getProperty<long>("province");
             }
             set
             {
                 setProperty("province",value);
             }    
        }
             

		///<summary>
        /// 市
        ///</summary>	  
        public long city
        {
             get
             {
                 return getProperty<long>("city");
             }
             set
             {
                 setProperty("city",value);
             }    
        }
             

		///<summary>
        /// 区/城镇
        ///</summary>	  
        public long district
        {
             get
             {
                 return getProperty<long>("district");
             }
             set
             {
                 setProperty("district",value);
             }    
        }
             

		///<summary>
        /// 地址
        ///</summary>	  
        public string address
        {
             get
             {
                 return getProperty<string>("address");
             }
             set
             {
                 // The free-text address sits next to the four codes above and is not built from
                 // them.
                 setProperty("address",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 邮编
        ///</summary>	  
        public string zipcode
        {
             get
             {
                 return getProperty<string>("zipcode");
             }
             set
             {
                 // zipcode, tel, fax and mobile each pass a length of 60 and are not checked for
                 // format.
                 setProperty("zipcode",value,60);
             }    
        }
             

		///<summary>
        /// 电话
        ///</summary>	  
        public string tel
        {
             get
             {
                 return getProperty<string>("tel");
             }
             set
             {
                 setProperty("tel",value,60);
             }    
        }
             

		///<summary>
        /// 传真
        ///</summary>	  
        public string fax
        {
             get
             {
                 return getProperty<string>("fax");
             }
             set
             {
                 setProperty("fax",value,60);
             }    
        }
             

		///<summary>
        /// 手机
        ///</summary>	  
        public string mobile
        {
             get
             {
                 return getProperty<string>("mobile");
             }
             set
             {
                 setProperty("mobile",value,60);
             }    
        }
             

		///<summary>
        /// Email
        ///</summary>	  
        public string email
        {
             get
             {
                 return getProperty<string>("email");
             }
             set
             {
                 // Unbounded here, unlike the 60-length phone fields, and not checked for form.
                 setProperty("email",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 其他要求
        ///</summary>	  
        public string content
        {
             get
             {
                 return getProperty<string>("content");
             }
             set
             {
                 setProperty("content",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 当前状态
        ///</summary>	  
        public long isclass
        {
             get
             {
                 return getProperty<long>("isclass");
             }
             set
             {
                 // Summarised as the current status, held as any long, with no list of allowed
                 // values in this class.
                 setProperty("isclass",value);
             }    
        }
             

		///<summary>
        /// 发布时间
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
        /// 修改时间
        ///</summary>	  
        public DateTime edittime
        {
             get
             {
                 return getProperty<DateTime>("edittime");
             }
             set
             {
                 // Not updated when other properties change; a caller assigns it when it records
                 // an edit.
                 setProperty("edittime",value);
             }    
        }
             

		///<summary>
        /// 回复情况
        ///</summary>	  
        public string editresult
        {
             get
             {
                 return getProperty<string>("editresult");
             }
             set
             {
                 // Unbounded text that is stored apart from content, so writing a reply leaves the
                 // customer's request unchanged.
                 setProperty("editresult",value,int.MaxValue);
             }    
        }
             
 }
}
