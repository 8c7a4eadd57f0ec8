/*
 * Defines the lngpack record, one entry of a language pack, bound to the lngpack table with lpid
 * as identity and primary key. Its properties read and write fields by name through the base
 * class.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class lngpack : PWMIS.DataMap.Entity.EntityBase
    {
        public lngpack()
        {
            this.TableName = "lngpack";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "lpid";
            this.PrimaryKeys.Add("lpid");
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "lpid",
                "pid",
                "lng",
                "title",
                "keycode",
                "langstr",
                "lockin",
                "typeid"};
        }

        public long lpid
        {
            get { return getProperty<long>("lpid"); }
            set { this.setProperty("lpid", value); }
        }

        public long pid
        {
            get { return getProperty<long>("pid"); }
            set { this.setProperty("pid", value); }
        }

        public string lng
        {
            get { return getProperty<string>("lng"); }
            set { this.setProperty("lng", value, 150); }
        }

        public string title
        {
            get { return getProperty<string>("title"); }
            set { this.setProperty("title", value, int.MaxValue); }
        }

        public string keycode
        {
            // keycode passes a length of 150, the same as lng, while title and langstr take
            // int.MaxValue.
            get { return getProperty<string>("keycode"); }
            set { this.setProperty("keycode", value, 150); }
        }

        public string langstr
        {
            get { return getProperty<string>("langstr"); }
            set { this.setProperty("langstr", value, int.MaxValue); }
        }

        /// <summary>
        /// lockin also appears in the lng record with the same long type.
        /// </summary>
        public long lockin
        {
            get { return getProperty<long>("lockin"); }
            set { this.setProperty("lockin", value); }
        }

        /// <summary>
        /// typeid is a long.
        /// </summary>
        public long typeid
        {
            get { return getProperty<long>("typeid"); }
            set { this.setProperty("typeid", value); }
        }
    }
}
