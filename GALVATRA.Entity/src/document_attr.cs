/*
 * Maps one row of the document_attr table, a wide set of optional extra fields linked to a did. It
 * keeps job fields such as jobnum and WorkLife alongside product fields such as LightSource and
 * Weight. Each row carries all 31 columns, and those a given document does not use simply stay
 * unset. Properties forward to the EntityBase store the same way as in document, and every text
 * column but csimg is unbounded in this class.
 */
using System;
using PWMIS.Common;
using PWMIS.DataMap;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
  [Serializable]
  public class document_attr:EntityBase
  {
  	    public document_attr():base()
     	{  
          this.TableName="document_attr";       	         
          this.EntityMap=EntityMapType.Table;       	      
          // datid is the identity column, not did, so the table key is independent of the document
          // link.
          this.IdentityName="datid";         	         
          // Because did is not a key, nothing in this class stops two attribute rows from sharing
          // one did.
          this.PrimaryKeys.Add("datid");
        }
  	    protected override void SetFieldNames()
        {
            // The mixed casing, for example TaoBaoLink next to downloadurl, must be kept exactly
            // as written. Each string here has to equal the one its property passes to getProperty
            // and setProperty.
            this.PropertyNames = new string[]{"datid","did","downloadurl","jobnum","TaoBaoLink","JobAddress","PositionType","WorkLife","DegreeRequired","indexcontent","pic","video","Installation","recommendlevel","InstructionSheet","Generalsafetyprecautions","Specification","siteurl","LightSource","Power","Size","ProtectionGrade","Weight","Outerpackingsize","Environment","Fileformat","Area","UseProduct","QualitativeMaterial","Colors","csimg"};
            
        }                    

		///<summary>
        /// ID
        ///</summary>	  
        public long datid
        {
             get
             {
                 return getProperty<long>("datid");
             }
             set
             {
                 setProperty("datid",value);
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
                 // Plain long with no lookup; a value of zero or one with no matching document is
                 // stored as given.
                 setProperty("did",value);
             }    
        }
             

		///<summary>
        /// 下载地址
        ///</summary>	  
        public string downloadurl
        {
             get
             {
                 return getProperty<string>("downloadurl");
             }
             set
             {
                 setProperty("downloadurl",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 职位代码
        ///</summary>	  
        public string jobnum
        {
             get
             {
                 return getProperty<string>("jobnum");
             }
             set
             {
                 // jobnum, JobAddress, PositionType, WorkLife and DegreeRequired are all free text
                 // with no length limit from this class. Even WorkLife is text, not a number of
                 // years.
                 setProperty("jobnum",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 相关淘宝链接
        ///</summary>	  
        public string TaoBaoLink
        {
             get
             {
                 return getProperty<string>("TaoBaoLink");
             }
             set
             {
                 // Stored as text with no format check; the property name's casing is the column
                 // name used below.
                 setProperty("TaoBaoLink",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 工作地址
        ///</summary>	  
        public string JobAddress
        {
             get
             {
                 return getProperty<string>("JobAddress");
             }
             set
             {
                 setProperty("JobAddress",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 职位类型
        ///</summary>	  
        public string PositionType
        {
             get
             {
                 return getProperty<string>("PositionType");
             }
             set
             {
                 setProperty("PositionType",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 工作年限
        ///</summary>	  
        public string WorkLife
        {
             get
             {
                 return getProperty<string>("WorkLife");
             }
             set
             {
                 setProperty("WorkLife",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 学历要求
        ///</summary>	  
        public string DegreeRequired
        {
             get
             {
                 return getProperty<string>("DegreeRequired");
             }
             set
             {
                 setProperty("DegreeRequired",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 索引网页
        ///</summary>	  
        public string indexcontent
        {
             get
             {
                 return getProperty<string>("indexcontent");
             }
             set
             {
                 // Unbounded text; this class does not split or parse its contents.
                 setProperty("indexcontent",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 相关图片
        ///</summary>	  
        public string pic
        {
             get
             {
                 return getProperty<string>("pic");
             }
             set
             {
                 // This pic is a separate column from document.pic; the two records do not share
                 // the value.
                 setProperty("pic",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 相关视频
        ///</summary>	  
        public string video
        {
             get
             {
                 return getProperty<string>("video");
             }
             set
             {
                 setProperty("video",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 安装方式
        ///</summary>	  
        public string Installation
        {
             get
             {
                 return getProperty<string>("Installation");
             }
             set
             {
                 setProperty("Installation",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 推荐级别
        ///</summary>	  
        public string recommendlevel
        {
             get
             {
                 return getProperty<string>("recommendlevel");
             }
             set
             {
                 // Kept as text, so a value such as "10" sorts before "9" when compared as
                 // strings.
                 setProperty("recommendlevel",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 产品说明书
        ///</summary>	  
        public string InstructionSheet
        {
             get
             {
                 return getProperty<string>("InstructionSheet");
             }
             set
             {
                 // InstructionSheet, Generalsafetyprecautions and Specification are unbounded
                 // strings that this class never interprets.
                 setProperty("InstructionSheet",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 产品一般使用注意事项
        ///</summary>	  
        public string Generalsafetyprecautions
        {
             get
             {
                 return getProperty<string>("Generalsafetyprecautions");
             }
             set
             {
                 setProperty("Generalsafetyprecautions",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 产品规格
        ///</summary>	  
        public string Specification
        {
             get
             {
                 return getProperty<string>("Specification");
             }
             set
             {
                 setProperty("Specification",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 参数站地址
        ///</summary>	  
        public string siteurl
        {
             get
             {
                 return getProperty<string>("siteurl");
             }
             set
             {
                 // Stored as given; this class checks no address form.
                 setProperty("siteurl",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 光源
        ///</summary>	  
        public string LightSource
        {
             get
             {
                 return getProperty<string>("LightSource");
             }
             set
             {
                 setProperty("LightSource",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 功率
        ///</summary>	  
        public string Power
        {
             get
             {
                 return getProperty<string>("Power");
             }
             set
             {
                 // Power, Size and Weight are strings, not numbers, so any unit or wording a
                 // caller writes is kept as is. Comparing them as text orders "100" before "20".
                 setProperty("Power",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 尺寸
        ///</summary>	  
        public string Size
        {
             get
             {
                 return getProperty<string>("Size");
             }
             set
             {
                 setProperty("Size",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 防护等级
        ///</summary>	  
        public string ProtectionGrade
        {
             get
             {
                 return getProperty<string>("ProtectionGrade");
             }
             set
             {
                 setProperty("ProtectionGrade",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 重量
        ///</summary>	  
        public string Weight
        {
             get
             {
                 return getProperty<string>("Weight");
             }
             set
             {
                 setProperty("Weight",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 外包装尺寸
        ///</summary>	  
        public string Outerpackingsize
        {
             get
             {
                 return getProperty<string>("Outerpackingsize");
             }
             set
             {
                 // Outerpackingsize is text just like Size, and the two are not derived from each
                 // other.
                 setProperty("Outerpackingsize",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 环境
        ///</summary>	  
        public string Environment
        {
             // Inside this class the name Environment means this property, not System.Environment.
             // Code added here that needs the system class must write System.Environment in full.
             get
             {
                 return getProperty<string>("Environment");
             }
             set
             {
                 setProperty("Environment",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 文件格式
        ///</summary>	  
        public string Fileformat
        {
             get
             {
                 return getProperty<string>("Fileformat");
             }
             set
             {
                 // Fileformat, Area, UseProduct, QualitativeMaterial and Colors are unbounded text
                 // with no allowed-value list in this class.
                 setProperty("Fileformat",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 适用地区
        ///</summary>	  
        public string Area
        {
             get
             {
                 return getProperty<string>("Area");
             }
             set
             {
                 setProperty("Area",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 适用产品
        ///</summary>	  
        public string UseProduct
        {
             get
             {
                 return getProperty<string>("UseProduct");
             }
             set
             {
                 setProperty("UseProduct",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 出质料
        ///</summary>	  
        public string QualitativeMaterial
        {
             get
             {
                 return getProperty<string>("QualitativeMaterial");
             }
             set
             {
                 setProperty("QualitativeMaterial",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 颜色
        ///</summary>	  
        public string Colors
        {
             get
             {
                 return getProperty<string>("Colors");
             }
             set
             {
                 setProperty("Colors",value,int.MaxValue);
             }    
        }
             

		///<summary>
        /// 错误缩略图
        ///</summary>	  
        public string csimg
        {
             get
             {
                 return getProperty<string>("csimg");
             }
             set
             {
                 // 250 is the only finite length in this record, so csimg is the one text column
                 // here with a set cap.
                 setProperty("csimg",value,250);
             }    
        }
             
 }
}
