/*
 * Defines the mailsend record for one mailing, bound to the mailsend table with no identity or
 * primary key set in its constructor. title and content are text fields, and sendhow, sendtime,
 * isclass and addtime are stored as longs.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class mailsend : PWMIS.DataMap.Entity.EntityBase
    {
        public mailsend()
        {
            this.TableName = "mailsend";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "msid",
                "lng",
                "title",
                "content",
                "sendhow",
                "sendtime",
                "isclass",
                "addtime"};
        }

        /// <summary>
        /// msid is listed as an ordinary field, because the constructor does not name it as a key.
        /// </summary>
        public long msid
        {
            get { return getProperty<long>("msid"); }
            set { this.setProperty("msid", value); }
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

        public string content
        {
            get { return getProperty<string>("content"); }
            set { this.setProperty("content", value, int.MaxValue); }
        }

        /// <summary>
        /// sendhow and sendtime are longs, and sendtime has the same name and type in mailsend_log.
        /// </summary>
        public long sendhow
        {
            get { return getProperty<long>("sendhow"); }
            set { this.setProperty("sendhow", value); }
        }

        public long sendtime
        {
            get { return getProperty<long>("sendtime"); }
            set { this.setProperty("sendtime", value); }
        }

        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }

        /// <summary>
        /// addtime is a long, like the invite records and unlike member and logs.
        /// </summary>
        public long addtime
        {
            get { return getProperty<long>("addtime"); }
            set { this.setProperty("addtime", value); }
        }
    }
}
