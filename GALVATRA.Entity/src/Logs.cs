/*
 * Defines the logs record for admin actions, bound to the logs table with id as identity and
 * primary key, holding who acted, from which address, when, and what was done.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class logs : PWMIS.DataMap.Entity.EntityBase
    {
        public logs()
        {
            this.TableName = "logs";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "id";
            this.PrimaryKeys.Add("id");
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "id",
                "username",
                "onlineip",
                "addtime",
                "actions",
                "remarks"};
        }

        public long id
        {
            get { return getProperty<long>("id"); }
            set { this.setProperty("id", value); }
        }

        public string username
        {
            get { return getProperty<string>("username"); }
            set { this.setProperty("username", value, int.MaxValue); }
        }

        public string onlineip
        {
            get { return getProperty<string>("onlineip"); }
            // onlineip passes 255 as its length, unlike the 33 used for ipadd in form_value and
            // lastip in member.
            set { this.setProperty("onlineip", value, 255); }
        }

        /// <summary>
        /// addtime is a DateTime here, as in form_value and member, not a long as in the mail
        /// records.
        /// </summary>
        public DateTime addtime
        {
            get { return getProperty<DateTime>("addtime"); }
            set { this.setProperty("addtime", value); }
        }

        public string actions
        {
            get { return getProperty<string>("actions"); }
            // actions and remarks both take int.MaxValue as their length.
            set { this.setProperty("actions", value, int.MaxValue); }
        }

        public string remarks
        {
            get { return getProperty<string>("remarks"); }
            set { this.setProperty("remarks", value, int.MaxValue); }
        }
    }
}
