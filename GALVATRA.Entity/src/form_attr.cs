/*
 * Maps one row of the form_attr table, which describes one custom form field. The row holds the
 * group it belongs to, a parent id, its label and note, the variable name, the input type with its
 * values, a validation text, three size numbers and three flags. It is keyed by the faid identity.
 * All values are passed through the EntityBase store without checks, so the meaning of each
 * combination is left to the code that renders or validates the form.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class form_attr:EntityBase
  {
  	    public form_attr():base()
     	{  
          this.TableName="form_attr";       	         
          this.EntityMap=EntityMapType.Table;       	      
          this.IdentityName="faid";         	         
          // faid alone is the key, so this class does not prevent two fields of one group from
          // sharing an attrname.
          this.PrimaryKeys.Add("faid");
        }
  	    protected override void SetFieldNames()
        {
            // Fifteen names; attrlenther must keep this spelling in both the list and its
            // property, or the two will not match.
            this.PropertyNames = new string[]{"faid","fgid","pid","typename","typeremark","attrname","inputtype","attrvalue","validatetext","attrsize","attrrow","attrlenther","isclass","isvalidate","isline"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long faid
        {
             get
             {
                 return getProperty<long>("faid");
             }
             set
             {
                 setProperty("faid",value);
             }    
        }
             

		///<summary>
        /// 对应附加模板ID
        ///</summary>	  
        public long fgid
        {
             get
             {
                 return getProperty<long>("fgid");
             }
             set
             {
                 // The same long column name appears on document, where it is also a plain long
                 // with no check.
                 setProperty("fgid",value);
             }    
        }
             

		///<summary>
        /// 父类ID
        ///</summary>	  
        public long pid
        {
             get
             {
                 return getProperty<long>("pid");
             }
             set
             {
                 // A parent id stored without any check, so a row could name itself or a missing
                 // row as parent.
                 setProperty("pid",value);
             }    
        }
             

		///<summary>
        /// 表单名称
        ///</summary>	  
        public string typename
        {
             get
             {
                 return getProperty<string>("typename");
             }
             set
             {
                 setProperty("typename",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 名称注解
        ///</summary>	  
        public string typeremark
        {
             get
             {
                 return getProperty<string>("typeremark");
             }
             set
             {
                 setProperty("typeremark",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 变量名
        ///</summary>	  
        public string attrname
        {
             get
             {
                 return getProperty<string>("attrname");
             }
             set
             {
                 // Unbounded text with no check that the name is unique or valid as a variable.
                 setProperty("attrname",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 类型
        ///</summary>	  
        public string inputtype
        {
             get
             {
                 return getProperty<string>("inputtype");
             }
             set
             {
                 // The only finite length in this record, 60.
                 setProperty("inputtype",value,60);
             }    
        }
             

		///<summary>
        /// 类型关联的值
        ///</summary>	  
        public string attrvalue
        {
             get
             {
                 return getProperty<string>("attrvalue");
             }
             set
             {
                 // Unbounded; this class does not split it into options or tie its format to
                 // inputtype.
                 setProperty("attrvalue",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 验证规则
        ///</summary>	  
        public string validatetext
        {
             get
             {
                 return getProperty<string>("validatetext");
             }
             set
             {
                 // Stored as text and never run or parsed here.
                 setProperty("validatetext",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 输入框宽度
        ///</summary>	  
        public long attrsize
        {
             get
             {
                 return getProperty<long>("attrsize");
             }
             set
             {
                 // attrsize, attrrow and attrlenther are plain longs with no range check, so zero
                 // or negative values are stored as given.
                 setProperty("attrsize",value);
             }    
        }
             

		///<summary>
        /// 多行文本行数
        ///</summary>	  
        public long attrrow
        {
             get
             {
                 return getProperty<long>("attrrow");
             }
             set
             {
                 setProperty("attrrow",value);
             }    
        }
             

		///<summary>
        /// 输入长度
        ///</summary>	  
        public long attrlenther
        {
             get
             {
                 return getProperty<long>("attrlenther");
             }
             set
             {
                 setProperty("attrlenther",value);
             }    
        }
             

		///<summary>
        /// 是否背景色
        ///</summary>	  
        public long isclass
        {
             get
             {
                 return getProperty<long>("isclass");
             }
             set
             {
                 // Another long flag; its summary differs from the isclass columns on other
                 // records, and each table keeps its own.
                 setProperty("isclass",value);
             }    
        }
             

		///<summary>
        /// 是否验证必填
        ///</summary>	  
        public long isvalidate
        {
             get
             {
                 return getProperty<long>("isvalidate");
             }
             set
             {
                 // Any long is stored; nothing here ties it to validatetext being set.
                 setProperty("isvalidate",value);
             }    
        }
             

		///<summary>
        /// 全占一行
        ///</summary>	  
        public long isline
        {
             get
             {
                 return getProperty<long>("isline");
             }
             set
             {
                 // Like the other flags it accepts any long, and this class does not interpret it.
                 setProperty("isline",value);
             }    
        }
             
 }
}
