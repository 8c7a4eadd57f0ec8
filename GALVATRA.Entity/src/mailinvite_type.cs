/*
 * Defines the mailinvite_type record bound to the mailinvite_type table, holding a title and
 * content for each lng value. As with mailinvite_list, its constructor sets no identity or primary
 * key, which leaves mlvid as an ordinary listed field.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class mailinvite_type : PWMIS.DataMap.Entity.EntityBase
    {
        public mailinvite_type()
        {
            this.TableName = "mailinvite_type";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
        }

        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "mlvid",
                "lng",
                "title",
                "content",
                "purview",
                "isclass",
                "addtime"};
        }

        public long mlvid
        {
            get { return getProperty<long>("mlvid"); }
            set { this.setProperty("mlvid", value); }
        }

        public string lng
        {
            get { return getProperty<string>("lng"); }
            // lng passes a length of 150, matching the other mail records.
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
        /// purview is a long here but a string of length 150 in form_group.
        /// </summary>
        public long purview
        {
            get { return getProperty<long>("purview"); }
            set { this.setProperty("purview", value); }
        }

        public long isclass
        {
            get { return getProperty<long>("isclass"); }
            set { this.setProperty("isclass", value); }
        }

        /// <summary>
        /// addtime is a long, matching mailinvite_list and mailsend rather than the DateTime
        /// records.
        /// </summary>
        public long addtime
        {
            get { return getProperty<long>("addtime"); }
            set { this.setProperty("addtime", value); }
        }
    }
}
