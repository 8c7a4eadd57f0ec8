/*
 * Defines the form_group record. Its constructor binds the class to the form_group table and names
 * fgid as both the identity and the sole primary key. Each property reads or writes one stored
 * field by name through the base class's getProperty and setProperty. The strings in SetFieldNames
 * and the keys inside the accessors refer to the same fields, so they must stay spelled alike.
 */
using System;

namespace GALVATRA.Entity
{
    /// <summary>
    /// [Serializable] lets runtime serializers handle instances, but only when the EntityBase base
    /// type is serializable too.
    /// </summary>
    [Serializable]
    public class form_group : PWMIS.DataMap.Entity.EntityBase
    {
        public form_group()
        {
            this.TableName = "form_group";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            // fgid is set as the identity and is the only entry added to PrimaryKeys, so it alone
            // identifies a row for this class.
            this.IdentityName = "fgid";
            this.PrimaryKeys.Add("fgid");
        }

        /// <summary>
        /// Lists every field of the record, and each accessor below uses one of these exact strings
        /// as its key.
        /// </summary>
        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "fgid",
                "pid",
                "lng",
                "formgroupname",
                "formcode",
                "content",
                "successtext",
                "template",
                "emailatt",
                "addtime",
                "isclass",
                "ismenu",
                "isseccode",
                "ismail",
                "mailcode",
                "putmail",
                "inputtime",
                "purview"};
        }

        public long fgid
        {
            get { return getProperty<long>("fgid"); }
            set { this.setProperty("fgid", value); }
        }

        public long pid
        {
            get { return getProperty<long>("pid"); }
            set { this.setProperty("pid", value); }
        }

        public string lng
        {
            get { return getProperty<string>("lng"); }
            // The third argument to setProperty is a length. It is 150 for lng and purview, 240
            // for formcode, and int.MaxValue for the free-text fields such as content,
            // successtext, template and emailatt.
            set { this.setProperty("lng", value, 150); }
        }

        public string formgroupname
        {
            get { return getProperty<string>("formgroupname"); }
            set { this.setProperty("formgroupname", value, int.MaxValue); }
        }

        public string formcode
        {
            get { return getProperty<string>("formcode"); }
            set { this.setProperty("formcode", value, 240); }
        }

        public string content
        {
            get { return getProperty<string>("content"); }
            set { this.setProperty("content", value, int.MaxValue); }
        }

        public string successtext
        {
            get { return getProperty<string>("successtext"); }
            set { this.setProperty("successtext", value, int.MaxValue); }
        }

        public string template
        {
            get { return getProperty<string>("template"); }
            set { this.setProperty("template", value, int.MaxValue); }
        }

        public string emailatt
        {
            get { return getProperty<string>("emailatt"); }
            set { this.setProperty("emailatt", value, int.MaxValue); }
        }

        /// <summary>
        /// addtime is held as a DateTime, while inputtime further down is a long, so the two cannot
        /// be assigned to each other without conversion.
        /// </summary>
        public DateTime addtime
        {
            get { return getProperty<DateTime>("addtime"); }
            set { this.setProperty("addtime", value); }
        }

        /// <summary>
        /// isclass, ismenu, isseccode and ismail are stored as long values rather than bool, so
        /// callers test them as numbers.
        /// </summary>
        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }

        public long ismenu
        {
            get { return getProperty<long>("ismenu"); }
            set { this.setProperty("ismenu", value); }
        }

        public long isseccode
        {
            get { return getProperty<long>("isseccode"); }
            set { this.setProperty("isseccode", value); }
        }

        public long ismail
        {
            get { return getProperty<long>("ismail"); }
            set { this.setProperty("ismail", value); }
        }

        /// <summary>
        /// mailcode and putmail are free-text strings passed with int.MaxValue as their length,
        /// separate from the numeric ismail field.
        /// </summary>
        public string mailcode
        {
            get { return getProperty<string>("mailcode"); }
            set { this.setProperty("mailcode", value, int.MaxValue); }
        }

        public string putmail
        {
            get { return getProperty<string>("putmail"); }
            set { this.setProperty("putmail", value, int.MaxValue); }
        }

        public long inputtime
        {
            get { return getProperty<long>("inputtime"); }
            set { this.setProperty("inputtime", value); }
        }

        /// <summary>
        /// purview here is a string with length 150, whereas mailinvite_type keeps a field of the
        /// same name as a long.
        /// </summary>
        public string purview
        {
            get { return getProperty<string>("purview"); }
            set { this.setProperty("purview", value, 150); }
        }
    }
}
