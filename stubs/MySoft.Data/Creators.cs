/*
 * Stands in for MySoft.Data: QueryCreator, InsertCreator, UpdateCreator and DeleteCreator, which
 * describe statements over raw table and column names (the dynamic columns of document_attr,
 * member_value and form_value) for DbSession.From and DbSession.Execute to run. Values become
 * parameters; join conditions are used as given.
 */
using System.Collections.Generic;

namespace MySoft.Data
{
    /// <summary>A SELECT over a table and LEFT JOINed tables, passed to DbSession.From.</summary>
    public class QueryCreator
    {
        private string table;
        private readonly List<string> joins = new List<string>();
        private readonly List<SQLParameter> joinParameters = new List<SQLParameter>();
        private readonly List<string> fields = new List<string>();
        private WhereClip where = WhereClip.None;
        private OrderByClip order = OrderByClip.None;

        public static QueryCreator NewCreator()
        {
            return new QueryCreator();
        }

        public QueryCreator From(string tableName)
        {
            table = tableName;
            return this;
        }

        /// <summary>LEFT JOIN tableName ON condition (raw SQL).</summary>
        public QueryCreator Join(string tableName, string condition, params SQLParameter[] parameters)
        {
            joins.Add(" LEFT JOIN " + SQLParameter.Quote(tableName) + " ON " + condition);
            joinParameters.AddRange(parameters);
            return this;
        }

        /// <summary>A column (or "*") of the given table.</summary>
        public QueryCreator AddField(string tableName, string fieldName)
        {
            fields.Add(SQLParameter.Quote(tableName) + "." + (fieldName == "*" ? "*" : SQLParameter.Quote(fieldName)));
            return this;
        }

        public QueryCreator AddField(string fieldName)
        {
            fields.Add(fieldName == "*" ? "*" : SQLParameter.Quote(fieldName));
            return this;
        }

        public QueryCreator AddWhere(WhereClip clip)
        {
            where = where & clip;
            return this;
        }

        /// <summary>A raw condition, used as given.</summary>
        public QueryCreator AddWhere(string condition)
        {
            return AddWhere(new WhereClip(condition));
        }

        public QueryCreator AddWhere(string fieldName, object value)
        {
            return AddWhere(new Field(fieldName) == value);
        }

        public QueryCreator AddOrder(OrderByClip clip)
        {
            order = order & clip;
            return this;
        }

        internal string FromSql
        {
            get { return SQLParameter.Quote(table) + string.Concat(joins.ToArray()); }
        }

        internal SQLParameter[] FromParameters
        {
            get { return joinParameters.ToArray(); }
        }

        internal string FieldsSql
        {
            get { return fields.Count == 0 ? "*" : string.Join(", ", fields.ToArray()); }
        }

        internal WhereClip Where
        {
            get { return where; }
        }

        internal OrderByClip Order
        {
            get { return order; }
        }
    }

    /// <summary>An INSERT of named columns, passed to DbSession.Execute.</summary>
    public class InsertCreator
    {
        internal string table;
        internal readonly List<FieldValue> values = new List<FieldValue>();

        public static InsertCreator NewCreator()
        {
            return new InsertCreator();
        }

        public InsertCreator From(string tableName)
        {
            table = tableName;
            return this;
        }

        /// <summary>Sets a column's value; a column given twice keeps the last value.</summary>
        public InsertCreator AddInsert(string fieldName, object value)
        {
            RemoveInsert(fieldName);
            values.Add(new FieldValue(new Field(fieldName), value));
            return this;
        }

        public InsertCreator AddInsert(IDictionary<string, object> columns)
        {
            foreach (KeyValuePair<string, object> pair in columns)
            {
                AddInsert(pair.Key, pair.Value);
            }
            return this;
        }

        public InsertCreator RemoveInsert(string fieldName)
        {
            values.RemoveAll(fv => string.Equals(fv.Field.Name, fieldName, System.StringComparison.OrdinalIgnoreCase));
            return this;
        }
    }

    /// <summary>An UPDATE of named columns, passed to DbSession.Execute.</summary>
    public class UpdateCreator
    {
        internal string table;
        internal readonly List<FieldValue> values = new List<FieldValue>();
        internal WhereClip where = WhereClip.None;

        public static UpdateCreator NewCreator()
        {
            return new UpdateCreator();
        }

        public UpdateCreator From(string tableName)
        {
            table = tableName;
            return this;
        }

        public UpdateCreator AddUpdate(string fieldName, object value)
        {
            values.Add(new FieldValue(new Field(fieldName), value));
            return this;
        }

        public UpdateCreator AddWhere(string fieldName, object value)
        {
            where = where & (new Field(fieldName) == value);
            return this;
        }
    }

    /// <summary>A DELETE by named columns, passed to DbSession.Execute.</summary>
    public class DeleteCreator
    {
        internal string table;
        internal WhereClip where = WhereClip.None;

        public static DeleteCreator NewCreator()
        {
            return new DeleteCreator();
        }

        public DeleteCreator From(string tableName)
        {
            table = tableName;
            return this;
        }

        public DeleteCreator AddWhere(string fieldName, object value)
        {
            where = where & (new Field(fieldName) == value);
            return this;
        }
    }
}
