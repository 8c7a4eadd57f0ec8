/*
 * Maps a row of the vote_info table to a serializable entity. It holds an identity key, a vtid
 * column, a name, a stored count, ten fixed option columns, the columns X and Y, a numeric flag
 * and a language column. All values are kept in the base class under the names listed in
 * SetFieldNames.
 */
using System;
using PWMIS.DataMap.Entity;

namespace GALVATRA.Entity
{
    ///<summary>
    ///vote_info 的摘要说明。
    ///</summary>
    [Serializable]
    public class vote_info : PWMIS.DataMap.Entity.EntityBase
    {
        //构造函数
        public vote_info()
            : base()
        {
            base.TableName = "vote_info";
            base.EntityMap = PWMIS.Common.EntityMapType.Table;
            // viid is both identity column and sole primary key.
            base.IdentityName = "viid";
            base.PrimaryKeys.Add("viid");
        }

        ///<summary>
        ///设置属性的列映射
        ///</summary>
        protected override void SetFieldNames()
        {
            // Eighteen columns, ten of them the numbered option columns. Each string must match
            // its property's literal exactly.
            base.PropertyNames = new string[] { 
	"viid",
	"vtid",
	"votename",
	"votecount",
	"voteoption1",
	"voteoption2",
	"voteoption3",
	"voteoption4",
	"voteoption5",
	"voteoption6",
	"voteoption7",
	"voteoption8",
	"voteoption9",
	"voteoption10",
	"X",
	"Y",
	"isclass",
	"lng"
 };

        }

        //属性
		public long viid
		{
			get 
			{
				 return base.getProperty<long>("viid");
			}
			set 
			{
                base.setProperty("viid", value);
			}
		}

		/// <summary>
		/// vtid has the same name as the key of vote_typelist and as the vtid column of
		/// vote_result, but this class does not enforce any link between them.
		/// </summary>
		public long vtid
		{
			get 
			{
				 return base.getProperty<long>("vtid");
			}
			set 
			{
                base.setProperty("vtid", value);
			}
		}

		public string votename
		{
			get 
			{
				 return base.getProperty<string>("votename");
			}
			set 
			{
                base.setProperty("votename", value,int.MaxValue);
			}
		}

		/// <summary>
		/// votecount is a stored long, not computed from the option columns or from any result rows
		/// by this class.
		/// </summary>
		public long votecount
		{
			get 
			{
				 return base.getProperty<long>("votecount");
			}
			set 
			{
                base.setProperty("votecount", value);
			}
		}

		/// <summary>
		/// Options are ten fixed columns rather than a list, so this entity holds at most ten
		/// choices. An eleventh would need a new column, a new name in SetFieldNames and a new
		/// property.
		/// </summary>
		public string voteoption1
		{
			get 
			{
				 return base.getProperty<string>("voteoption1");
			}
			set 
			{
                // Each option passes int.MaxValue as its length, so option text is not
                // size-limited here.
                base.setProperty("voteoption1", value,int.MaxValue);
			}
		}

		public string voteoption2
		{
			get 
			{
				 return base.getProperty<string>("voteoption2");
			}
			set 
			{
                base.setProperty("voteoption2", value,int.MaxValue);
			}
		}

		public string voteoption3
		{
			get 
			{
				 return base.getProperty<string>("voteoption3");
			}
			set 
			{
                base.setProperty("voteoption3", value,int.MaxValue);
			}
		}

		public string voteoption4
		{
			get 
			{
				 return base.getProperty<string>("voteoption4");
			}
			set 
			{
                base.setProperty("voteoption4", value,int.MaxValue);
			}
		}

		public string voteoption5
		{
			get 
			{
				 return base.getProperty<string>("voteoption5");
			}
			set 
			{
                base.setProperty("voteoption5", value,int.MaxValue);
			}
		}

		public string voteoption6
		{
			get 
			{
				 return base.getProperty<string>("voteoption6");
			}
			set 
			{
                base.setProperty("voteoption6", value,int.MaxValue);
			}
		}

		public string voteoption7
		{
			get 
			{
				 return base.getProperty<string>("voteoption7");
			}
			set 
			{
                base.setProperty("voteoption7", value,int.MaxValue);
			}
		}

		public string voteoption8
		{
			get 
			{
				 return base.getProperty<string>("voteoption8");
			}
			set 
			{
                base.setProperty("voteoption8", value,int.MaxValue);
			}
		}

		public string voteoption9
		{
			get 
			{
				 return base.getProperty<string>("voteoption9");
			}
			set 
			{
                base.setProperty("voteoption9", value,int.MaxValue);
			}
		}

		public string voteoption10
		{
			get 
			{
				 return base.getProperty<string>("voteoption10");
			}
			set 
			{
                base.setProperty("voteoption10", value,int.MaxValue);
			}
		}

		/// <summary>
		/// X is mapped as an unbounded string, and Y below as a long. Both reach the base class
		/// under those exact one-letter names.
		/// </summary>
		public string X
		{
			get 
			{
				 return base.getProperty<string>("X");
			}
			set 
			{
                base.setProperty("X", value,int.MaxValue);
			}
		}

		public long Y
		{
			get 
			{
				 return base.getProperty<long>("Y");
			}
			set 
			{
                base.setProperty("Y", value);
			}
		}

		/// <summary>
		/// isclass is a long flag, as in the other entities.
		/// </summary>
		public long isclass
		{
			get 
			{
				 return base.getProperty<long>("isclass");
			}
			set 
			{
                base.setProperty("isclass", value);
			}
		}

		public string lng
		{
			get 
			{
				 return base.getProperty<string>("lng");
			}
			set 
			{
                // lng passes 150 as its length.
                base.setProperty("lng", value,150);
			}
		}



    }



}
