/*
 * Stands in for MySoft.Data: column descriptors (Field, Field<T>, AllField), table names (Table),
 * conditions (WhereClip), ordering (OrderByClip), update values (FieldValue, FieldValueCollection)
 * and SQLParameter. Every clip carries its SQL text for MySQL (backtick-quoted names) together with
 * the parameters its values became; values never go into the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace MySoft.Data
{
    /// <summary>
    /// A named value sent to the database as a MySqlParameter.
    /// </summary>
    [Serializable]
    public class SQLParameter
    {
        private static long counter;

        private SQLParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; private set; }

        internal object Value { get; private set; }

        // Names are unique in the process, so clips built apart can be joined without clashes.
        internal static SQLParameter Create(object value)
        {
            return new SQLParameter("@p" + Interlocked.Increment(ref counter), value);
        }

        internal static SQLParameter[] Concat(SQLParameter[] a, SQLParameter[] b)
        {
            SQLParameter[] all = new SQLParameter[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        internal static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
    }

    /// <summary>
    /// A table name, as returned by an entity's GetTable.
    /// </summary>
    [Serializable]
    public class Table
    {
        public Table(string tableName)
        {
            Name = tableName;
        }

        internal string Name { get; private set; }
    }

    [Serializable]
    public class Table<T> : Table where T : Entity
    {
        public Table(string tableName) : base(tableName)
        {
        }
    }

    /// <summary>
    /// A column (or a column expression such as <c>field + 1</c>). Comparisons give a WhereClip,
    /// Asc/Desc an OrderByClip, Set a FieldValue.
    /// </summary>
    [Serializable]
    public class Field
    {
        private readonly string name;
        private readonly string expression;
        private readonly SQLParameter[] parameters = new SQLParameter[0];

        public Field(string fieldName)
        {
            name = fieldName;
        }

        private Field(string expression, SQLParameter[] parameters)
        {
            this.expression = expression;
            this.parameters = parameters;
        }

        /// <summary>The column name.</summary>
        internal string Name
        {
            get { return name; }
        }

        /// <summary>The table that qualifies the column, or null for a bare column name.</summary>
        protected virtual string TableName
        {
            get { return null; }
        }

        internal string Sql
        {
            get
            {
                if (expression != null) return expression;
                string table = TableName;
                return table == null ? SQLParameter.Quote(name) : SQLParameter.Quote(table) + "." + SQLParameter.Quote(name);
            }
        }

        public OrderByClip Asc
        {
            get { return new OrderByClip(Sql + " ASC"); }
        }

        public OrderByClip Desc
        {
            get { return new OrderByClip(Sql + " DESC"); }
        }

        public FieldValue Set(object value)
        {
            return new FieldValue(this, value);
        }

        public WhereClip Contains(string value)
        {
            SQLParameter p = SQLParameter.Create("%" + value + "%");
            return new WhereClip(Sql + " LIKE " + p.Name, SQLParameter.Concat(parameters, new[] { p }));
        }

        /// <summary>
        /// col IN (...). Arrays and lists among the values are opened up, so In(int[]) and
        /// In(new object[] { intArray }) both list the integers. No values gives a false condition.
        /// </summary>
        public WhereClip In(params object[] values)
        {
            List<SQLParameter> ps = new List<SQLParameter>(parameters);
            List<string> names = new List<string>();
            AddValues(values, ps, names);
            if (names.Count == 0) return new WhereClip("1=0", parameters);
            return new WhereClip(Sql + " IN (" + string.Join(",", names.ToArray()) + ")", ps.ToArray());
        }

        private static void AddValues(IEnumerable values, List<SQLParameter> ps, List<string> names)
        {
            foreach (object value in values)
            {
                if (value is IEnumerable && !(value is string))
                {
                    AddValues((IEnumerable)value, ps, names);
                }
                else
                {
                    SQLParameter p = SQLParameter.Create(value);
                    ps.Add(p);
                    names.Add(p.Name);
                }
            }
        }

        /// <summary>The SQL for a value on the right of an operator: another column or a parameter.</summary>
        internal static string ValueSql(object value, List<SQLParameter> ps)
        {
            Field field = value as Field;
            if ((object)field != null)
            {
                ps.AddRange(field.parameters);
                return field.Sql;
            }
            SQLParameter p = SQLParameter.Create(value);
            ps.Add(p);
            return p.Name;
        }

        private static WhereClip Compare(Field left, string op, object right)
        {
            List<SQLParameter> ps = new List<SQLParameter>(left.parameters);
            string sql = left.Sql + " " + op + " " + ValueSql(right, ps);
            return new WhereClip(sql, ps.ToArray());
        }

        public static WhereClip operator ==(Field left, object right)
        {
            if (right == null) return new WhereClip(left.Sql + " IS NULL", left.parameters);
            return Compare(left, "=", right);
        }

        public static WhereClip operator !=(Field left, object right)
        {
            if (right == null)
            {
                // setField != null && ... reads this as "the Field reference is not null".
                if ((object)left == null) return new WhereClip("1=0", new SQLParameter[0], false);
                return new WhereClip(left.Sql + " IS NOT NULL", left.parameters, true);
            }
            return Compare(left, "<>", right);
        }

        public static WhereClip operator <(Field left, object right)
        {
            return Compare(left, "<", right);
        }

        public static WhereClip operator >(Field left, object right)
        {
            return Compare(left, ">", right);
        }

        public static WhereClip operator <=(Field left, object right)
        {
            return Compare(left, "<=", right);
        }

        public static WhereClip operator >=(Field left, object right)
        {
            return Compare(left, ">=", right);
        }

        /// <summary>An expression such as <c>bbs._.replynum + 1</c>, usable as an update value.</summary>
        public static Field operator +(Field left, object right)
        {
            List<SQLParameter> ps = new List<SQLParameter>(left.parameters);
            string sql = "(" + left.Sql + " + " + ValueSql(right, ps) + ")";
            return new Field(sql, ps.ToArray());
        }
    }

    /// <summary>
    /// A column of entity T, written as `table`.`column` so that joined queries stay unambiguous.
    /// </summary>
    [Serializable]
    public class Field<T> : Field where T : Entity
    {
        public Field(string fieldName) : base(fieldName)
        {
        }

        /// <summary>Only the column name is used; propertyName names the entity's property.</summary>
        public Field(string propertyName, string fieldName) : base(fieldName)
        {
        }

        protected override string TableName
        {
            get { return Entity.TableOf(typeof(T)); }
        }
    }

    /// <summary>All columns of a table (`table`.*).</summary>
    [Serializable]
    public class AllField : Field
    {
        public AllField() : base("*")
        {
        }
    }

    [Serializable]
    public class AllField<T> : AllField where T : Entity
    {
        protected override string TableName
        {
            get { return Entity.TableOf(typeof(T)); }
        }
    }

    /// <summary>
    /// A WHERE condition. None is the empty condition and vanishes under &amp;, &amp;&amp;, | and ||.
    /// </summary>
    [Serializable]
    public class WhereClip
    {
        public static readonly WhereClip None = new WhereClip(null, new SQLParameter[0]);

        private readonly string sql;
        private readonly SQLParameter[] parameters;
        private readonly bool truth;

        /// <summary>A raw condition, used as given.</summary>
        public WhereClip(string where) : this(where, new SQLParameter[0])
        {
        }

        internal WhereClip(string sql, SQLParameter[] parameters) : this(sql, parameters, true)
        {
        }

        internal WhereClip(string sql, SQLParameter[] parameters, bool truth)
        {
            this.sql = sql;
            this.parameters = parameters;
            this.truth = truth;
        }

        internal bool IsNone
        {
            get { return string.IsNullOrEmpty(sql); }
        }

        internal string Sql
        {
            get { return sql; }
        }

        internal SQLParameter[] Parameters
        {
            get { return parameters; }
        }

        private static WhereClip Join(WhereClip left, WhereClip right, string op)
        {
            if ((object)left == null || left.IsNone) return right ?? None;
            if ((object)right == null || right.IsNone) return left;
            return new WhereClip("(" + left.sql + ") " + op + " (" + right.sql + ")", SQLParameter.Concat(left.parameters, right.parameters));
        }

        public static WhereClip operator &(WhereClip left, WhereClip right)
        {
            return Join(left, right, "AND");
        }

        public static WhereClip operator |(WhereClip left, WhereClip right)
        {
            return Join(left, right, "OR");
        }

        // Never short-circuit, so && and || always combine both sides.
        public static bool operator true(WhereClip clip)
        {
            return false;
        }

        public static bool operator false(WhereClip clip)
        {
            return false;
        }

        /// <summary>
        /// In a bool context a clip from <c>field != null</c> tells whether the Field reference was
        /// not null; any other clip is true.
        /// </summary>
        public static implicit operator bool(WhereClip clip)
        {
            return (object)clip != null && clip.truth;
        }
    }

    /// <summary>
    /// An ORDER BY list. None is empty and vanishes under &amp; and &amp;&amp;.
    /// </summary>
    [Serializable]
    public class OrderByClip
    {
        public static readonly OrderByClip None = new OrderByClip(null);

        private readonly string sql;

        /// <summary>A raw order, such as "addtime desc", used as given.</summary>
        public OrderByClip(string orderBy)
        {
            sql = orderBy;
        }

        internal bool IsNone
        {
            get { return string.IsNullOrEmpty(sql); }
        }

        internal string Sql
        {
            get { return sql; }
        }

        public static OrderByClip operator &(OrderByClip left, OrderByClip right)
        {
            if ((object)left == null || left.IsNone) return right ?? None;
            if ((object)right == null || right.IsNone) return left;
            return new OrderByClip(left.sql + ", " + right.sql);
        }

        public static bool operator true(OrderByClip clip)
        {
            return false;
        }

        public static bool operator false(OrderByClip clip)
        {
            return false;
        }
    }

    /// <summary>A column with the value to write into it (Field.Set, FieldValueCollection).</summary>
    [Serializable]
    public class FieldValue
    {
        public FieldValue(Field field, object value)
        {
            Field = field;
            Value = value;
        }

        internal Field Field { get; private set; }

        internal object Value { get; private set; }
    }

    /// <summary>Columns and values of entity T for Insert and Update.</summary>
    public class FieldValueCollection<T> where T : Entity
    {
        private readonly IDictionary<Field, object> values;

        public FieldValueCollection(IDictionary<Field, object> values)
        {
            this.values = values;
        }

        public List<FieldValue> ToList()
        {
            List<FieldValue> list = new List<FieldValue>();
            foreach (KeyValuePair<Field, object> pair in values)
            {
                list.Add(new FieldValue(pair.Key, pair.Value));
            }
            return list;
        }
    }
}
