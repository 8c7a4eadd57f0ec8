/*
 * Stands in for MySoft.Data: the Entity base of the GALVATRA.Model entities, IEntityBase and IRowReader.
 * An entity records which columns were set (OnPropertyValueChange, from construction on); Attach
 * makes the next Save an UPDATE of those columns, Detach makes it an INSERT of every column.
 * Entities read from the database come back attached with nothing recorded.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MySoft.Data
{
    /// <summary>An entity seen as column names and values.</summary>
    public interface IEntityBase
    {
        IDictionary<string, object> ToDictionary();
    }

    /// <summary>One row of a result, read by column.</summary>
    public interface IRowReader
    {
        bool IsDBNull(Field field);
        int GetInt32(Field field);
        string GetString(Field field);
        DateTime GetDateTime(Field field);
        double GetDouble(Field field);
    }

    /// <summary>
    /// A row held as column name to value. A column the row lacks reads as null, so a query that
    /// selected only some columns leaves the other members of the entity as they were.
    /// </summary>
    internal class RowReader : IRowReader
    {
        private readonly IDictionary<string, object> values;

        public RowReader(IDictionary<string, object> values)
        {
            this.values = values;
        }

        private object Value(Field field)
        {
            object value;
            values.TryGetValue(field.Name, out value);
            return value;
        }

        public bool IsDBNull(Field field)
        {
            object value = Value(field);
            return value == null || value is DBNull;
        }

        public int GetInt32(Field field)
        {
            return Convert.ToInt32(Value(field));
        }

        public string GetString(Field field)
        {
            return Convert.ToString(Value(field));
        }

        public DateTime GetDateTime(Field field)
        {
            return Convert.ToDateTime(Value(field));
        }

        public double GetDouble(Field field)
        {
            return Convert.ToDouble(Value(field));
        }
    }

    [Serializable]
    public abstract class Entity : IEntityBase
    {
        private static readonly Dictionary<Type, string> tables = new Dictionary<Type, string>();

        private bool attached;
        private List<string> changedColumns = new List<string>();

        protected abstract Table GetTable();

        protected abstract Field[] GetFields();

        protected abstract object[] GetValues();

        protected abstract void SetValues(IRowReader reader);

        protected virtual Field GetIdentityField()
        {
            return null;
        }

        /// <summary>Defaults to the identity column, when there is one.</summary>
        protected virtual Field[] GetPrimaryKeyFields()
        {
            Field identity = GetIdentityField();
            return (object)identity == null ? new Field[0] : new Field[] { identity };
        }

        /// <summary>Called by each property setter; the column is written by the next Save.</summary>
        protected void OnPropertyValueChange(Field field, object oldValue, object newValue)
        {
            if (!changedColumns.Contains(field.Name)) changedColumns.Add(field.Name);
        }

        /// <summary>The next Save updates the row whose primary key this entity holds.</summary>
        public void Attach()
        {
            attached = true;
        }

        /// <summary>The next Save inserts this entity as a new row, with every column but the identity.</summary>
        public void Detach()
        {
            attached = false;
            foreach (Field field in GetFields())
            {
                if (!changedColumns.Contains(field.Name)) changedColumns.Add(field.Name);
            }
        }

        /// <summary>
        /// This entity as T when it is one (As&lt;IEntityBase&gt;()); otherwise a new T whose
        /// writable properties take the values of this entity's properties of the same name.
        /// </summary>
        public T As<T>()
        {
            if (this is T) return (T)(object)this;
            T target = Activator.CreateInstance<T>();
            foreach (PropertyInfo to in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo from = GetType().GetProperty(to.Name, BindingFlags.Public | BindingFlags.Instance);
                if (from == null || !to.CanWrite || from.GetIndexParameters().Length > 0) continue;
                object value = from.GetValue(this, null);
                if (value == null) continue;
                Type type = Nullable.GetUnderlyingType(to.PropertyType) ?? to.PropertyType;
                to.SetValue(target, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
            }
            return target;
        }

        public IDictionary<string, object> ToDictionary()
        {
            Field[] fields = GetFields();
            object[] values = GetValues();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            for (int i = 0; i < fields.Length; i++)
            {
                dict[fields[i].Name] = values[i];
            }
            return dict;
        }

        // What DbSession needs from the protected members.

        internal string TableName
        {
            get { return GetTable().Name; }
        }

        internal bool IsAttached
        {
            get { return attached; }
        }

        internal Field[] Fields
        {
            get { return GetFields(); }
        }

        internal Field IdentityField
        {
            get { return GetIdentityField(); }
        }

        internal Field[] PrimaryKeyFields
        {
            get { return GetPrimaryKeyFields(); }
        }

        internal List<string> ChangedColumns
        {
            get { return changedColumns; }
        }

        /// <summary>Fills the entity from a row and marks it as saved (attached, nothing changed).</summary>
        internal void Load(IDictionary<string, object> row)
        {
            SetValues(new RowReader(row));
            attached = true;
            changedColumns.Clear();
        }

        internal static string TableOf(Type entityType)
        {
            lock (tables)
            {
                string name;
                if (!tables.TryGetValue(entityType, out name))
                {
                    name = ((Entity)Activator.CreateInstance(entityType)).GetTable().Name;
                    tables[entityType] = name;
                }
                return name;
            }
        }
    }
}
