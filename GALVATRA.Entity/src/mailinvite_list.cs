/*
 * Defines the mailinvite_list record, one invited contact, bound to the mailinvite_list table.
 * Unlike most records here, the constructor sets neither IdentityName nor a primary key, so this
 * class marks no field as the row key. mlvlid is listed as an ordinary field, and mlvid shares its
 * name with the field in mailinvite_type.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class mailinvite_list : PWMIS.DataMap.Entity.EntityBase
    {
        public mailinvite_list()
        {
            this.TableName = "mailinvite_list";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "mlvlid",
                "mlvid",
                "userid",
                "name",
                "sex",
                "email",
                "tel",
                "address",
                "isclass",
                "addtime"};
        }

        public long mlvlid
        {
            get { return getProperty<long>("mlvlid"); }
            set { this.setProperty("mlvlid", value); }
        }

        public long mlvid
        {
            get { return getProperty<long>("mlvid"); }
            set { this.setProperty("mlvid", value); }
        }

        public long userid
        {
            get { return getProperty<long>("userid"); }
            set { this.setProperty("userid", value); }
        }

        public string name
        {
            get { return getProperty<string>("name"); }
            // name and tel pass a length of 240, while email and address take int.MaxValue.
            set { this.setProperty("name", value, 240); }
        }

        /// <summary>
        /// sex is a long here, as in member, but a string in form_value.
        /// </summary>
        public long sex
        {
            get { return getProperty<long>("sex"); }
            set { this.setProperty("sex", value); }
        }

        public string email
        {
            get { return getProperty<string>("email"); }
            set { this.setProperty("email", value, int.MaxValue); }
        }

        public string tel
        {
            get { return getProperty<string>("tel"); }
            set { this.setProperty("tel", value, 240); }
        }

        public string address
        {
            get { return getProperty<string>("address"); }
            set { this.setProperty("address", value, int.MaxValue); }
        }

        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }

        /// <summary>
        /// addtime is a long here, not the DateTime used by form_value, logs and member, so moving
        /// a value between them needs a conversion.
        /// </summary>
        public long addtime
        {
            get { return getProperty<long>("addtime"); }
            set { this.setProperty("addtime", value); }
        }
    }
}
