/*
 * Maps one row of the advert_type table: atid, lng, a name, a content string, width and height,
 * and the isclass and iscode numbers. It follows the same pattern as the advert record. Static
 * Field descriptors in _ name the columns, setters report changes through OnPropertyValueChange
 * before storing, and overrides give the base Entity the table name, the atid key, and matching
 * column and value arrays. SetValues copies only the non-null columns from a row reader.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
    [Serializable]
    public class advert_type : Entity
    {
        /// <summary>
        /// 广告类型表
        /// </summary>
        public class _
        {
            public _() { }
            public static AllField All = new AllField<advert_type>();
            public static Field atid = new Field<advert_type>("atid");
            public static Field lng = new Field<advert_type>("lng");
            public static Field adtypename = new Field<advert_type>("adtypename");
            /// <summary>
            /// content is one string column, stored and returned as it is with no parsing here.
            /// </summary>
            public static Field content = new Field<advert_type>("content");
            public static Field width = new Field<advert_type>("width");
            public static Field height = new Field<advert_type>("height");
            public static Field isclass = new Field<advert_type>("isclass");
            public static Field iscode = new Field<advert_type>("iscode");
        }

        #region Private Variables
        protected int _atid;
        protected string _lng;
        protected string _adtypename;
        protected string _content;
        /// <summary>
        /// width and height are plain nullable ints. Nothing here checks their range, so 0 or a
        /// negative number is stored just as it is given.
        /// </summary>
        protected int? _width;
        protected int? _height;
        protected int? _isclass;
        protected int? _iscode;
        #endregion

        #region Public Properties
        /// <summary>
        ///  ID  
        /// </summary>
        public int atid
        {
            get { return _atid; }
            // The change is reported while _atid still holds the old value, so the notification
            // gets both old and new.
            set { OnPropertyValueChange(_.atid, _atid, value); _atid = value; }
        }
        /// <summary>
        ///  语言  
        /// </summary>
        public string lng
        {
            get { return _lng; }
            set { OnPropertyValueChange(_.lng, _lng, value); _lng = value; }
        }
        /// <summary>
        ///  名称  
        /// </summary>
        public string adtypename
        {
            get { return _adtypename; }
            set { OnPropertyValueChange(_.adtypename, _adtypename, value); _adtypename = value; }
        }
        /// <summary>
        ///  内容  
        /// </summary>
        public string content
        {
            get { return _content; }
            set { OnPropertyValueChange(_.content, _content, value); _content = value; }
        }
        /// <summary>
        ///  宽度  
        /// </summary>
        public int? width
        {
            get { return _width; }
            set { OnPropertyValueChange(_.width, _width, value); _width = value; }
        }
        /// <summary>
        ///  高度  
        /// </summary>
        public int? height
        {
            get { return _height; }
            set { OnPropertyValueChange(_.height, _height, value); _height = value; }
        }
        /// <summary>
        ///  标志  
        /// </summary>
        public int? isclass
        {
            get { return _isclass; }
            set { OnPropertyValueChange(_.isclass, _isclass, value); _isclass = value; }
        }
        /// <summary>
        ///  词条  
        /// </summary>
        public int? iscode
        {
            get { return _iscode; }
            set { OnPropertyValueChange(_.iscode, _iscode, value); _iscode = value; }
        }
        #endregion
        protected override Table GetTable()
        {
            // The table name for this type; it must match the database table.
            return new Table<advert_type>("advert_type");
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// True only when obj is this very instance. Two advert_type objects with the same atid
        /// compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!typeof(advert_type).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;

            return false;
        }

        /// <summary>
        /// atid is both the identity field and the only primary-key field. advert rows carry a
        /// column of the same name.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.atid;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.atid };
        }

        protected override Field[] GetFields()
        {
            // The column order fixes each value's position: atid at 0, width at 4, height at 5 and
            // iscode at 7. GetValues must keep the same order.
            return new Field[] { _.atid, _.lng, _.adtypename, _.content, _.width, _.height, _.isclass, _.iscode };
        }

        protected override object[] GetValues()
        {
            return new object[] { _atid, _lng, _adtypename, _content, _width, _height, _isclass, _iscode };
        }

        protected override void SetValues(IRowReader reader)
        {
            // A null column is skipped, so its field keeps the value it already had: 0 for _atid
            // and null for the others on a new object.
            if (!reader.IsDBNull(_.atid)) _atid = reader.GetInt32(_.atid);
            if (!reader.IsDBNull(_.lng)) _lng = reader.GetString(_.lng);
            if (!reader.IsDBNull(_.adtypename)) _adtypename = reader.GetString(_.adtypename);
            if (!reader.IsDBNull(_.content)) _content = reader.GetString(_.content);
            if (!reader.IsDBNull(_.width)) _width = reader.GetInt32(_.width);
            if (!reader.IsDBNull(_.height)) _height = reader.GetInt32(_.height);
            if (!reader.IsDBNull(_.isclass)) _isclass = reader.GetInt32(_.isclass);
            if (!reader.IsDBNull(_.iscode)) _iscode = reader.GetInt32(_.iscode);
        }
    }
}
