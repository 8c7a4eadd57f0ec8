using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class lng : PWMIS.DataMap.Entity.EntityBase
    {
        public lng()
        {
            this.TableName = "lng";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "id";
            this.PrimaryKeys.Add("id");
        }

        protected override void SetFieldNames()
        {
            // The lowercase "lng" in this list is the key the Lng property reads and writes.
            // Renaming the property would leave the stored field name unchanged.
            this.PropertyNames = new string[] {
                "id",
                "pid",
                "lng",
                "lngtitle",
                "url",
                "lockin",
                "iswap",
                "isopen",
                "isuptype",
                "ispack",
                "packname",
                "sitename",
                "keyword",
                "description",
                "copyright"};
        }

        public long id
        {
            get { return getProperty<long>("id"); }
            set { this.setProperty("id", value); }
        }

        public long pid
        {
            get { return getProperty<long>("pid"); }
            set { this.setProperty("pid", value); }
        }

        /// <summary>
        /// The length of 150 matches what most other records pass for their own lng field,
        /// keylink_type being the exception with 60.
        /// </summary>
        public string Lng
        {
            get { return getProperty<string>("lng"); }
            set { this.setProperty("lng", value, 150); }
        }

        public string lngtitle
        {
            get { return getProperty<string>("lngtitle"); }
            set { this.setProperty("lngtitle", value, int.MaxValue); }
        }

        public string url
        {
            get { return getProperty<string>("url"); }
            set { this.setProperty("url", value, int.MaxValue); }
        }

        /// <summary>
        /// lockin, iswap, isopen, isuptype and ispack are stored as long values, not bool.
        /// </summary>
        public long lockin
        {
            get { return getProperty<long>("lockin"); }
            set { this.setProperty("lockin", value); }
        }

        public long iswap
        {
            get { return getProperty<long>("iswap"); }
            set { this.setProperty("iswap", value); }
        }

        public long isopen
        {
            get { return getProperty<long>("isopen"); }
            set { this.setProperty("isopen", value); }
        }

        public long isuptype
        {
            get { return getProperty<long>("isuptype"); }
            set { this.setProperty("isuptype", value); }
        }

        public long ispack
        {
            get { return getProperty<long>("ispack"); }
            set { this.setProperty("ispack", value); }
        }

        public string packname
        {
            get { return getProperty<string>("packname"); }
            set { this.setProperty("packname", value, int.MaxValue); }
        }

        public string sitename
        {
            get { return getProperty<string>("sitename"); }
            set { this.setProperty("sitename", value, int.MaxValue); }
        }

        public string keyword
        {
            get { return getProperty<string>("keyword"); }
            set { this.setProperty("keyword", value, int.MaxValue); }
        }

        public string description
        {
            get { return getProperty<string>("description"); }
            set { this.setProperty("description", value, int.MaxValue); }
        }

        public string copyright
        {
            get { return getProperty<string>("copyright"); }
            set { this.setProperty("copyright", value, int.MaxValue); }
        }
    }
}
