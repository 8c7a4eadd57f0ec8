namespace GALVATRA.Model
{
    using System;
    using System.Runtime.InteropServices;
    using MySoft.Data;

    [Serializable]
    public class document_album : Entity
    {
        protected DateTime? _addtime;
        protected int _daid;
        protected int? _did;
        protected string _filedes;
        protected string _picfile;
        protected string _picname;

        protected override Field[] GetFields()
        {
            return new Field[] { _.daid, _.did, _.picname, _.filedes, _.picfile, _.addtime };
        }

        protected override Field GetIdentityField()
        {
            return _.daid;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.daid };
        }

        protected override Table GetTable()
        {
            return new Table<document_album>("document_album");
        }

        protected override object[] GetValues()
        {
            return new object[] { this._daid, this._did, this._picname, this._filedes, this._picfile, this._addtime };
        }

        protected override void SetValues(IRowReader reader)
        {
            if (!reader.IsDBNull(_.daid))
            {
                this._daid = reader.GetInt32(_.daid);
            }
            if (!reader.IsDBNull(_.did))
            {
                this._did = new int?(reader.GetInt32(_.did));
            }
            if (!reader.IsDBNull(_.picname))
            {
                this._picname = reader.GetString(_.picname);
            }
            if (!reader.IsDBNull(_.filedes))
            {
                this._filedes = reader.GetString(_.filedes);
            }
            if (!reader.IsDBNull(_.picfile))
            {
                this._picfile = reader.GetString(_.picfile);
            }
            if (!reader.IsDBNull(_.addtime))
            {
                this._addtime = new DateTime?(reader.GetDateTime(_.addtime));
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!typeof(document_album).IsAssignableFrom(obj.GetType()))
            {
                return false;
            }
            return (this == obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public DateTime? addtime
        {
            get
            {
                return this._addtime;
            }
            set
            {
                base.OnPropertyValueChange(_.addtime, this._addtime, value);
                this._addtime = value;
            }
        }

        public int daid
        {
            get
            {
                return this._daid;
            }
            set
            {
                base.OnPropertyValueChange(_.daid, this._daid, value);
                this._daid = value;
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

        public string filedes
        {
            get
            {
                return this._filedes;
            }
            set
            {
                base.OnPropertyValueChange(_.filedes, this._filedes, value);
                this._filedes = value;
            }
        }

        public string picfile
        {
            get
            {
                return this._picfile;
            }
            set
            {
                base.OnPropertyValueChange(_.picfile, this._picfile, value);
                this._picfile = value;
            }
        }

        public string picname
        {
            get
            {
                return this._picname;
            }
            set
            {
                base.OnPropertyValueChange(_.picname, this._picname, value);
                this._picname = value;
            }
        }

        public class _
        {
            public static AllField All = new AllField<document_album>();
            public static Field addtime = new Field<document_album>("addtime");
            public static Field daid = new Field<document_album>("daid");
            public static Field did = new Field<document_album>("did");
            public static Field filedes = new Field<document_album>("filedes");
            public static Field picfile = new Field<document_album>("picfile");
            public static Field picname = new Field<document_album>("picname");
        }
    }
}
