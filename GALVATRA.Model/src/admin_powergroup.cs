/*
 * Maps one row of the admin_powergroup table, holding a group's name, its powerlist text and a
 * delclass number. It follows the same pattern as the other record types. Static Field descriptors
 * in _ name the columns, and setters report each change through OnPropertyValueChange before
 * storing it. Overrides give the base Entity the table name, the id key, and matching column and
 * value arrays. SetValues copies only the non-null columns from a row reader.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
    [Serializable]
    public class admin_powergroup : Entity
    {
        /// <summary>
        /// ADMIN权限组
        /// </summary>
        public class _
        {
            public _() { }
            public static AllField All = new AllField<admin_powergroup>();
            public static Field id = new Field<admin_powergroup>("id");
            public static Field powername = new Field<admin_powergroup>("powername");
            /// <summary>
            /// powerlist maps to one string column. This class stores and returns the text as it is
            /// and never parses or checks its contents.
            /// </summary>
            public static Field powerlist = new Field<admin_powergroup>("powerlist");
            public static Field delclass = new Field<admin_powergroup>("delclass");
        }

        #region Private Variables
        protected int _id;
        protected string _powername;
        protected string _powerlist;
        /// <summary>
        /// delclass is nullable, so a null column and the value 0 stay distinct here.
        /// </summary>
        protected int? _delclass;
        #endregion

        #region Public Properties
        /// <summary>
        ///  ID  
        /// </summary>
        public int id
        {
            get { return _id; }
            // The old value is passed before the field is overwritten, so the change notification
            // sees both values.
            set { OnPropertyValueChange(_.id, _id, value); _id = value; }
        }
        /// <summary>
        ///  权限组名称  
        /// </summary>
        public string powername
        {
            get { return _powername; }
            set { OnPropertyValueChange(_.powername, _powername, value); _powername = value; }
        }
        /// <summary>
        ///  权限列表  
        /// </summary>
        public string powerlist
        {
            get { return _powerlist; }
            set { OnPropertyValueChange(_.powerlist, _powerlist, value); _powerlist = value; }
        }
        /// <summary>
        ///  标志  
        /// </summary>
        public int? delclass
        {
            get { return _delclass; }
            set { OnPropertyValueChange(_.delclass, _delclass, value); _delclass = value; }
        }
        #endregion
        protected override Table GetTable()
        {
            return new Table<admin_powergroup>("admin_powergroup");
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// True only for the same instance. A different object with the same id is unequal, and
        /// null or another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!typeof(admin_powergroup).IsAssignableFrom(obj.GetType())) return false;
            if ((object)this == obj) return true;

            return false;
        }

        /// <summary>
        /// id is both the identity field and the only primary-key field.
        /// </summary>
        protected override Field GetIdentityField()
        {
            return _.id;
        }

        protected override Field[] GetPrimaryKeyFields()
        {
            return new Field[] { _.id };
        }

        protected override Field[] GetFields()
        {
            // The four columns must stay in the same order as the values in GetValues, with id at
            // 0 and delclass at 3.
            return new Field[] { _.id, _.powername, _.powerlist, _.delclass };
        }

        protected override object[] GetValues()
        {
            return new object[] { _id, _powername, _powerlist, _delclass };
        }

        protected override void SetValues(IRowReader reader)
        {
            // A null column is skipped, so the field keeps its current value. On a new object that
            // is 0 for _id and null for the rest.
            if (!reader.IsDBNull(_.id)) _id = reader.GetInt32(_.id);
            if (!reader.IsDBNull(_.powername)) _powername = reader.GetString(_.powername);
            if (!reader.IsDBNull(_.powerlist)) _powerlist = reader.GetString(_.powerlist);
            if (!reader.IsDBNull(_.delclass)) _delclass = reader.GetInt32(_.delclass);
        }
    }
}
