/*
 * Stands in for MySoft.Data and MySoft: the result containers SourceList<T> and SourceTable, the
 * in-memory sort SortComparer<T> over SortProperty (namespace MySoft), and the namespaces that
 * the callers import without using anything from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace MySoft.Data
{
    /// <summary>A list of entities; FindAll and Sort give a new SourceList.</summary>
    [Serializable]
    public class SourceList<T> : List<T>
    {
        public SourceList()
        {
        }

        public SourceList(IEnumerable<T> items) : base(items)
        {
        }

        public new SourceList<T> FindAll(Predicate<T> match)
        {
            return new SourceList<T>(base.FindAll(match));
        }

        /// <summary>A sorted copy (stable: equal items keep their order).</summary>
        public SourceList<T> Sort(MySoft.SortComparer<T> comparer)
        {
            return new SourceList<T>(this.OrderBy(item => item, comparer));
        }
    }

    public class SourceTable : DataTable
    {
        public SourceTable()
        {
        }

        /// <summary>A copy of the columns and rows of table.</summary>
        public SourceTable(DataTable table)
        {
            TableName = table.TableName;
            foreach (DataColumn column in table.Columns)
            {
                Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in table.Rows)
            {
                ImportRow(row);
            }
        }
    }
}

namespace MySoft
{
    /// <summary>An entity property to sort by, ascending (Asc) or descending (Desc).</summary>
    [Serializable]
    public class SortProperty
    {
        private readonly string propertyName;
        private readonly bool descending;

        public SortProperty(string propertyName) : this(propertyName, false)
        {
        }

        private SortProperty(string propertyName, bool descending)
        {
            this.propertyName = propertyName;
            this.descending = descending;
        }

        public SortProperty Asc
        {
            get { return new SortProperty(propertyName, false); }
        }

        public SortProperty Desc
        {
            get { return new SortProperty(propertyName, true); }
        }

        internal string PropertyName
        {
            get { return propertyName; }
        }

        internal bool Descending
        {
            get { return descending; }
        }
    }

    /// <summary>Compares items by the values of the given properties, in order; null sorts first.</summary>
    public class SortComparer<T> : IComparer<T>
    {
        private readonly SortProperty[] properties;

        public SortComparer(params SortProperty[] properties)
        {
            this.properties = properties;
        }

        public int Compare(T x, T y)
        {
            foreach (SortProperty sort in properties)
            {
                PropertyInfo property = typeof(T).GetProperty(sort.PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                int result = Comparer<object>.Default.Compare(property.GetValue(x, null), property.GetValue(y, null));
                if (result != 0) return sort.Descending ? -result : result;
            }
            return 0;
        }
    }
}

namespace MySoft.Data.SqlClient
{
    internal class Placeholder
    {
    }
}

namespace MySoft.Data.Linq
{
    internal class Placeholder
    {
    }
}

namespace MySoft.Data.Linq.Extension
{
    internal class Placeholder
    {
    }
}

namespace MySoft.Data.Provider
{
    internal class Placeholder
    {
    }
}

namespace MySoft.Web.TemplateEngine
{
    internal class Placeholder
    {
    }
}
