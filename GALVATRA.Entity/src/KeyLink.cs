/*
 * Defines the keylink record, binding the class to the keylink table with kid as identity and sole
 * primary key. Each property stores one field by name through the base class. keywordname and
 * linkurl are the text fields, and every other field apart from lng is a long.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class keylink : PWMIS.DataMap.Entity.EntityBase
    {
        public keylink()
        {
            this.TableName = "keylink";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "kid";
            // kid is both the identity and the only primary key, so a row is found by kid alone.
            this.PrimaryKeys.Add("kid");
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "kid",
                "lng",
                "pid",
                "mid",
                "tid",
                "hit",
                "keywordname",
                "linkurl",
                "islink",
                "istop",
                "isclass",
                "isreplace"};
        }

        public long kid
        {
            get { return getProperty<long>("kid"); }
            set { this.setProperty("kid", value); }
        }

        /// <summary>
        /// lng passes a length of 150, the same as lng.Lng and the lng field of the form and mail
        /// records.
        /// </summary>
        public string lng
        {
            get { return getProperty<string>("lng"); }
            set { this.setProperty("lng", value, 150); }
        }

        public long pid
        {
            get { return getProperty<long>("pid"); }
            set { this.setProperty("pid", value); }
        }

        public long mid
        {
            get { return getProperty<long>("mid"); }
            set { this.setProperty("mid", value); }
        }

        public long tid
        {
            get { return getProperty<long>("tid"); }
            set { this.setProperty("tid", value); }
        }

        public long hit
        {
            get { return getProperty<long>("hit"); }
            set { this.setProperty("hit", value); }
        }

        /// <summary>
        /// keywordname and linkurl pass int.MaxValue as their length.
        /// </summary>
        public string keywordname
        {
            get { return getProperty<string>("keywordname"); }
            set { this.setProperty("keywordname", value, int.MaxValue); }
        }

        public string linkurl
        {
            get { return getProperty<string>("linkurl"); }
            set { this.setProperty("linkurl", value, int.MaxValue); }
        }

        /// <summary>
        /// islink, istop, isclass and isreplace are stored as long values rather than bool, so
        /// callers compare them as numbers.
        /// </summary>
        public long islink
        {
            get { return getProperty<long>("islink"); }
            set { this.setProperty("islink", value); }
        }

        public long istop
        {
            get { return getProperty<long>("istop"); }
            set { this.setProperty("istop", value); }
        }

        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }

        public long isreplace
        {
            get { return getProperty<long>("isreplace"); }
            set { this.setProperty("isreplace", value); }
        }
    }
}
