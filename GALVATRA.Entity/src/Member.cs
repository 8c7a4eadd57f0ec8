/*
 * Defines the member record for a site member, bound to the member table with userid as identity
 * and sole primary key. Its properties cover login data, contact and location fields, counters and
 * a status flag, each stored under its own name through the base class's getProperty and
 * setProperty. form_value and mailinvite_list also carry a userid field, held there as a plain
 * long.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class member : PWMIS.DataMap.Entity.EntityBase
    {
        public member()
        {
            this.TableName = "member";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "userid";
            this.PrimaryKeys.Add("userid");
        }

        protected override void SetFieldNames()
        {
            // The list has 27 entries, all lowercase, and each key used by a property below is one
            // of them.
            this.PropertyNames = new string[] {
                "userid",
                "username",
                "password",
                "email",
                "question",
                "answer",
                "sex",
                "birthday",
                "country",
                "province",
                "city",
                "district",
                "alias",
                "address",
                "zipcode",
                "tel",
                "mobile",
                "qq",
                "msn",
                "integral",
                "visitcount",
                "lastip",
                "addtime",
                "lasttime",
                "mcid",
                "fax",
                "isclass"};
        }

        public long userid
        {
            get { return getProperty<long>("userid"); }
            set { this.setProperty("userid", value); }
        }

        public string username
        {
            get { return getProperty<string>("username"); }
            set { this.setProperty("username", value, int.MaxValue); }
        }

        public string password
        {
            get { return getProperty<string>("password"); }
            set { this.setProperty("password", value, int.MaxValue); }
        }

        public string email
        {
            get { return getProperty<string>("email"); }
            set { this.setProperty("email", value, int.MaxValue); }
        }

        public string question
        {
            get { return getProperty<string>("question"); }
            set { this.setProperty("question", value, int.MaxValue); }
        }

        public string answer
        {
            get { return getProperty<string>("answer"); }
            set { this.setProperty("answer", value, int.MaxValue); }
        }

        /// <summary>
        /// sex is a long here, whereas form_value keeps Sex as a string.
        /// </summary>
        public long sex
        {
            get { return getProperty<long>("sex"); }
            set { this.setProperty("sex", value); }
        }

        /// <summary>
        /// birthday is a DateTime, whereas form_value keeps Birthday as a string of length 250.
        /// </summary>
        public DateTime birthday
        {
            get { return getProperty<DateTime>("birthday"); }
            set { this.setProperty("birthday", value); }
        }

        /// <summary>
        /// country, province, city and district are stored as longs rather than as text.
        /// </summary>
        public long country
        {
            get { return getProperty<long>("country"); }
            set { this.setProperty("country", value); }
        }

        public long province
        {
            get { return getProperty<long>("province"); }
            set { this.setProperty("province", value); }
        }

        public long city
        {
            get { return getProperty<long>("city"); }
            set { this.setProperty("city", value); }
        }

        public long district
        {
            get { return getProperty<long>("district"); }
            set { this.setProperty("district", value); }
        }

        public string alias
        {
            get { return getProperty<string>("alias"); }
            set { this.setProperty("alias", value, int.MaxValue); }
        }

        public string address
        {
            get { return getProperty<string>("address"); }
            set { this.setProperty("address", value, int.MaxValue); }
        }

        public string zipcode
        {
            get { return getProperty<string>("zipcode"); }
            // zipcode passes 60 as its length, tel and mobile pass 90, and lastip passes 33.
            set { this.setProperty("zipcode", value, 60); }
        }

        public string tel
        {
            get { return getProperty<string>("tel"); }
            set { this.setProperty("tel", value, 90); }
        }

        public string mobile
        {
            get { return getProperty<string>("mobile"); }
            set { this.setProperty("mobile", value, 90); }
        }

        public long qq
        {
            get { return getProperty<long>("qq"); }
            set { this.setProperty("qq", value); }
        }

        public string msn
        {
            get { return getProperty<string>("msn"); }
            set { this.setProperty("msn", value, int.MaxValue); }
        }

        /// <summary>
        /// integral and visitcount are longs, so raising either one through its property means a
        /// getProperty read followed by a separate setProperty write on the object.
        /// </summary>
        public long integral
        {
            get { return getProperty<long>("integral"); }
            set { this.setProperty("integral", value); }
        }

        public long visitcount
        {
            get { return getProperty<long>("visitcount"); }
            set { this.setProperty("visitcount", value); }
        }

        public string lastip
        {
            get { return getProperty<string>("lastip"); }
            set { this.setProperty("lastip", value, 33); }
        }

        /// <summary>
        /// addtime and lasttime are DateTime values, the same type that logs and form_value use for
        /// addtime.
        /// </summary>
        public DateTime addtime
        {
            get { return getProperty<DateTime>("addtime"); }
            set { this.setProperty("addtime", value); }
        }

        public DateTime lasttime
        {
            get { return getProperty<DateTime>("lasttime"); }
            set { this.setProperty("lasttime", value); }
        }

        public long mcid
        {
            get { return getProperty<long>("mcid"); }
            set { this.setProperty("mcid", value); }
        }

        /// <summary>
        /// fax takes int.MaxValue as its length, unlike the 90 given to tel and mobile.
        /// </summary>
        public string fax
        {
            get { return getProperty<string>("fax"); }
            set { this.setProperty("fax", value, int.MaxValue); }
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
