/*
 * Defines the mailsend_log record, one line of a mailing's send log, bound to the mailsend_log
 * table without an identity or primary key being set.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class mailsend_log : PWMIS.DataMap.Entity.EntityBase
    {
        public mailsend_log()
        {
            this.TableName = "mailsend_log";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "mlid",
                "msid",
                "sendmail",
                "sendtime"};
        }

        public long mlid
        {
            get { return getProperty<long>("mlid"); }
            set { this.setProperty("mlid", value); }
        }

        public long msid
        {
            get { return getProperty<long>("msid"); }
            // msid has the same name and type as mailsend.msid, so a log line can be matched to
            // its mailing through this field.
            set { this.setProperty("msid", value); }
        }

        public string sendmail
        {
            get { return getProperty<string>("sendmail"); }
            // sendmail takes int.MaxValue as its length.
            set { this.setProperty("sendmail", value, int.MaxValue); }
        }

        public long sendtime
        {
            get { return getProperty<long>("sendtime"); }
            set { this.setProperty("sendtime", value); }
        }
    }
}
