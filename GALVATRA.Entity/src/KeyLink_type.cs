/*
 * Defines the keylink_type record, a keyword group bound to the keylink_type table with ktid as
 * identity and primary key. It stores its fields by name through the base class.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class keylink_type : PWMIS.DataMap.Entity.EntityBase
    {
        public keylink_type()
        {
            this.TableName = "keylink_type";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "ktid";
            this.PrimaryKeys.Add("ktid");
        }

        protected override void SetFieldNames()
        {
            // ktid does not appear in keylink's field list, so nothing in keylink itself refers to
            // a group under that name.
            this.PropertyNames = new string[] {
                "ktid",
                "lng",
                "mid",
                "tid",
                "keytypename",
                "keyworklist",
                "description",
                "isclass"};
        }

        public long ktid
        {
            get { return getProperty<long>("ktid"); }
            set { this.setProperty("ktid", value); }
        }

        public string lng
        {
            get { return getProperty<string>("lng"); }
            // lng passes a length of 60 here, while the other records pass 150 for their lng
            // field.
            set { this.setProperty("lng", value, 60); }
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

        public string keytypename
        {
            get { return getProperty<string>("keytypename"); }
            set { this.setProperty("keytypename", value, int.MaxValue); }
        }

        /// <summary>
        /// keyworklist keeps this exact spelling in both the field list and the accessor keys. It
        /// is stored as a single string with int.MaxValue as its length.
        /// </summary>
        public string keyworklist
        {
            get { return getProperty<string>("keyworklist"); }
            set { this.setProperty("keyworklist", value, int.MaxValue); }
        }

        public string description
        {
            get { return getProperty<string>("description"); }
            set { this.setProperty("description", value, int.MaxValue); }
        }

        /// <summary>
        /// isclass is a long, as in every other record that has it.
        /// </summary>
        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }
    }
}
