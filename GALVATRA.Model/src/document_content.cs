namespace GALVATRA.Model
{
    using System;
    using System.Runtime.InteropServices;
    using MySoft.Data;

    [Serializable]
    public class document_content : Entity
    {
        protected string _content;
        protected int? _did;
        protected int _dcid;
        protected string _wapcontent;

        protected override Field[] GetFields()
        {
            return new Field[] { _.dcid, _.did, _.content, _.wapcontent };
        }

        protected override Field GetIdentityField()
        {
            return _.dcid;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.dcid };
        }

        protected override Table GetTable()
        {
            return new Table<document_content>("document_content");
        }

        protected override object[] GetValues()
        {
            return new object[] { this._dcid, this._did, this._content, this._wapcontent };
        }

        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.dcid))
            {
                this._dcid = reader.GetInt32(_.dcid);
            }
            if (!reader.IsDBNull(_.did))
            {
                this._did = new int?(reader.GetInt32(_.did));
            }
            if (!reader.IsDBNull(_.content))
            {
                this._content = reader.GetString(_.content);
            }
            if (!reader.IsDBNull(_.wapcontent))
            {
                this._wapcontent = reader.GetString(_.wapcontent);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!typeof(document_content).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }
            return (this == obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                base.OnPropertyValueChange(_.content, this._content, value);
                this._content = value;
            }
        }

        public int? did
        {
            get
            {
                return this._did;
            }
            set
            {
                base.OnPropertyValueChange(_.did, this._did, value);
                this._did = value;
            }
        }

        public int dcid
        {
            get
            {
                return this._dcid;
            }
            set
            {
                base.OnPropertyValueChange(_.dcid, this._dcid, value);
                this._dcid = value;
            }
        }

        public string wapcontent
        {
            get
            {
                return this._wapcontent;
            }
            set
            {
                base.OnPropertyValueChange(_.wapcontent, this._wapcontent, value);
                this._wapcontent = value;
            }
        }

        public class _
        {
            public static AllField All = new AllField<document_content>();
            public static Field content = new Field<document_content>("content");
            public static Field did = new Field<document_content>("did");
            public static Field dcid = new Field<document_content>("dcid");
            public static Field wapcontent = new Field<document_content>("wapcontent");
        }
    }
}
