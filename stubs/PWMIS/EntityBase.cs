// Stand-in for PDF.NET (PWMIS): the base class of the entities in GALVATRA.Entity. An entity keeps
// its column values in a store keyed by column name; its properties read and write that store
// through getProperty and setProperty. While an OQL is built over an entity, every getProperty
// call also notes the column it read, so that an OQL method given `entity.did` knows the column.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PWMIS.DataMap.Entity
{
    [Serializable]
    public abstract class EntityBase
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> primaryKeys = new List<string>();

        /// <summary>
        /// Columns read through getProperty since an OQL was set over this entity; null when none is.
        /// </summary>
        [NonSerialized]
        internal List<string> ReadFields;

        protected EntityBase()
        {
            SetFieldNames();
        }

        /// <summary>
        /// The table the entity's rows live in.
        /// </summary>
        public string TableName { get; protected set; }

        public PWMIS.Common.EntityMapType EntityMap { get; protected set; }

        /// <summary>
        /// The column whose value the database assigns on insert.
        /// </summary>
        public string IdentityName { get; protected set; }

        public List<string> PrimaryKeys
        {
            get { return primaryKeys; }
        }

        /// <summary>
        /// The entity's columns, filled in by SetFieldNames.
        /// </summary>
        public string[] PropertyNames { get; protected set; }

        protected virtual void SetFieldNames()
        {
        }

        protected T getProperty<T>(string propertyName)
        {
            if (ReadFields != null)
            {
                ReadFields.Add(propertyName);
            }
            object value;
            if (!values.TryGetValue(propertyName, out value) || value == null || value is DBNull)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        protected void setProperty(string propertyName, object value)
        {
            values[propertyName] = value;
        }

        /// <summary>
        /// Sets a text column that holds at most maxLength characters; a longer value is cut to that length.
        /// </summary>
        protected void setProperty(string propertyName, string value, int maxLength)
        {
            if (value != null && value.Length > maxLength)
            {
                value = value.Substring(0, maxLength);
            }
            values[propertyName] = value;
        }

        internal void SetValue(string propertyName, object value)
        {
            values[propertyName] = value;
        }
    }
}
