/*
 * Stands in for MySoft.Data: DbSession (the connection named "default" in the application's
 * config, MariaDB/MySQL through MySqlConnector), DbTrans, and the query sections that From,
 * GetPage and FromSql return. All values go to the database as MySqlParameters; raw SQL that the
 * callers pass (FromSql, new WhereClip(...), creator joins) is used as given.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace MySoft.Data
{
    public class DbSession
    {
        private static DbSession defaultSession;

        private readonly string connectionString;
        private readonly MySqlConnection connection;
        private readonly MySqlTransaction transaction;

        private DbSession(string connectionString)
        {
            // TINYINT(1) stays a number and zero dates read as DateTime.MinValue, so the entity
            // readers (GetInt32, GetDateTime) work on any integer or date column.
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString);
            builder.TreatTinyAsBoolean = false;
            builder.ConvertZeroDateTime = true;
            this.connectionString = builder.ConnectionString;
        }

        private DbSession(MySqlConnection connection, MySqlTransaction transaction)
        {
            this.connection = connection;
            this.transaction = transaction;
        }

        /// <summary>The session over the connection string named "default".</summary>
        public static DbSession Default
        {
            get
            {
                if (defaultSession == null)
                {
                    defaultSession = new DbSession(ConfigurationManager.ConnectionStrings["default"].ConnectionString);
                }
                return defaultSession;
            }
        }

        public DbTrans BeginTrans()
        {
            MySqlConnection conn = new MySqlConnection(connectionString);
            conn.Open();
            MySqlTransaction tran = conn.BeginTransaction();
            return new DbTrans(new DbSession(conn, tran), conn, tran);
        }

        public FromSection<T> From<T>() where T : Entity, new()
        {
            return new FromSection<T>(this);
        }

        public QuerySection From(QueryCreator creator)
        {
            return new QuerySection(this, creator.FromSql, creator.FromParameters, creator.FieldsSql, creator.Where, creator.Order);
        }

        public SqlSection FromSql(string sql)
        {
            return new SqlSection(this, sql);
        }

        /// <summary>
        /// An attached entity: UPDATE of the columns set since it was loaded or created, keyed by
        /// its primary key. Otherwise: INSERT of the columns set (all of them after Detach), then
        /// the new identity is read back into the entity, which is then attached.
        /// </summary>
        public int Save<T>(T entity) where T : Entity
        {
            IDictionary<string, object> values = entity.ToDictionary();
            Field identity = entity.IdentityField;
            string identityName = (object)identity == null ? null : identity.Name;
            List<string> keys = new List<string>();
            if (entity.IsAttached)
            {
                foreach (Field key in entity.PrimaryKeyFields)
                {
                    keys.Add(key.Name);
                }
            }
            List<FieldValue> sets = new List<FieldValue>();
            foreach (string column in entity.ChangedColumns)
            {
                object value;
                if (keys.Contains(column) || column == identityName || !values.TryGetValue(column, out value)) continue;
                sets.Add(new FieldValue(new Field(column), value));
            }
            if (entity.IsAttached)
            {
                if (sets.Count == 0) return 0;
                WhereClip where = WhereClip.None;
                foreach (string key in keys)
                {
                    where = where & (new Field(key) == values[key]);
                }
                int updated = Update(entity.TableName, sets, where);
                entity.ChangedColumns.Clear();
                return updated;
            }
            long newId;
            int inserted = Insert(entity.TableName, sets, out newId);
            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (identityName != null) row[identityName] = newId;
            entity.Load(row);
            return inserted;
        }

        public int Insert<T>(IEnumerable<FieldValue> values) where T : Entity
        {
            long newId;
            return Insert(Entity.TableOf(typeof(T)), values, out newId);
        }

        public int Update<T>(Field field, object value, WhereClip where) where T : Entity
        {
            return Update<T>(new FieldValue[] { new FieldValue(field, value) }, where);
        }

        public int Update<T>(Field[] fields, object[] values, WhereClip where) where T : Entity
        {
            List<FieldValue> list = new List<FieldValue>();
            for (int i = 0; i < fields.Length; i++)
            {
                list.Add(new FieldValue(fields[i], values[i]));
            }
            return Update<T>(list, where);
        }

        public int Update<T>(FieldValue value, WhereClip where) where T : Entity
        {
            return Update<T>(new FieldValue[] { value }, where);
        }

        public int Update<T>(IEnumerable<FieldValue> values, WhereClip where) where T : Entity
        {
            return Update(Entity.TableOf(typeof(T)), values, where);
        }

        public int Delete<T>(WhereClip where) where T : Entity
        {
            return Delete(Entity.TableOf(typeof(T)), where);
        }

        public int Count<T>(WhereClip where) where T : Entity
        {
            return Convert.ToInt32(Aggregate<T>("COUNT(*)", where));
        }

        public bool Exists<T>(WhereClip where) where T : Entity
        {
            return Count<T>(where) > 0;
        }

        public TResult Max<T, TResult>(Field field) where T : Entity
        {
            return Max<T, TResult>(field, WhereClip.None);
        }

        /// <summary>The largest value, or default(TResult) (0 for int) when no row matches.</summary>
        public TResult Max<T, TResult>(Field field, WhereClip where) where T : Entity
        {
            return QuerySection.Convert<TResult>(Aggregate<T>("MAX(" + field.Sql + ")", where));
        }

        public TResult Min<T, TResult>(Field field, WhereClip where) where T : Entity
        {
            return QuerySection.Convert<TResult>(Aggregate<T>("MIN(" + field.Sql + ")", where));
        }

        public int Execute(InsertCreator creator)
        {
            long newId;
            return Insert(creator.table, creator.values, out newId);
        }

        public int Execute(UpdateCreator creator)
        {
            return Update(creator.table, creator.values, creator.where);
        }

        public int Execute(DeleteCreator creator)
        {
            return Delete(creator.table, creator.where);
        }

        // INSERT of the given columns; newId is the identity the new row was given.
        private int Insert(string table, IEnumerable<FieldValue> values, out long newId)
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            List<string> columns = new List<string>();
            List<string> sqls = new List<string>();
            foreach (FieldValue fv in values)
            {
                columns.Add(SQLParameter.Quote(fv.Field.Name));
                sqls.Add(Field.ValueSql(fv.Value, ps));
            }
            string sql = "INSERT INTO " + SQLParameter.Quote(table) + " (" + string.Join(", ", columns.ToArray()) + ") VALUES (" + string.Join(", ", sqls.ToArray()) + ")";
            long id = 0;
            int inserted = Run(sql, ps, cmd =>
            {
                int n = cmd.ExecuteNonQuery();
                id = cmd.LastInsertedId;
                return n;
            });
            newId = id;
            return inserted;
        }

        // UPDATE of the given columns on the rows matching where; a value may be a Field expression.
        private int Update(string table, IEnumerable<FieldValue> values, WhereClip where)
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            List<string> sets = new List<string>();
            foreach (FieldValue fv in values)
            {
                sets.Add(fv.Field.Sql + " = " + Field.ValueSql(fv.Value, ps));
            }
            return ExecuteNonQuery("UPDATE " + SQLParameter.Quote(table) + " SET " + string.Join(", ", sets.ToArray()) + WhereSql(where, ps), ps);
        }

        private int Delete(string table, WhereClip where)
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            return ExecuteNonQuery("DELETE FROM " + SQLParameter.Quote(table) + WhereSql(where, ps), ps);
        }

        private object Aggregate<T>(string expression, WhereClip where) where T : Entity
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            string sql = "SELECT " + expression + " FROM " + SQLParameter.Quote(Entity.TableOf(typeof(T))) + WhereSql(where, ps);
            return ExecuteScalar(sql, ps);
        }

        internal static string WhereSql(WhereClip where, List<SQLParameter> ps)
        {
            if ((object)where == null || where.IsNone) return "";
            ps.AddRange(where.Parameters);
            return " WHERE " + where.Sql;
        }

        // Runs one command, on the transaction's connection or on a pooled connection of its own.
        private TResult Run<TResult>(string sql, IEnumerable<SQLParameter> ps, Func<MySqlCommand, TResult> work)
        {
            MySqlConnection conn = connection;
            if (conn == null)
            {
                conn = new MySqlConnection(connectionString);
                conn.Open();
            }
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn, transaction))
                {
                    foreach (SQLParameter p in ps)
                    {
                        cmd.Parameters.Add(new MySqlParameter(p.Name, p.Value ?? DBNull.Value));
                    }
                    return work(cmd);
                }
            }
            finally
            {
                if (connection == null) conn.Dispose();
            }
        }

        internal int ExecuteNonQuery(string sql, IEnumerable<SQLParameter> ps)
        {
            return Run(sql, ps, cmd => cmd.ExecuteNonQuery());
        }

        internal object ExecuteScalar(string sql, IEnumerable<SQLParameter> ps)
        {
            return Run(sql, ps, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// The result as a table. Of repeated column names (document.*, document_attr.*) the first
        /// wins; small integer columns (TINYINT, SMALLINT) become Int32 columns.
        /// </summary>
        internal SourceTable ReadTable(string sql, IEnumerable<SQLParameter> ps)
        {
            return Run(sql, ps, cmd =>
            {
                SourceTable table = new SourceTable();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    List<int> ordinals = new List<int>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        if (table.Columns.Contains(name)) continue;
                        Type type = reader.GetFieldType(i);
                        if (type == typeof(sbyte) || type == typeof(byte) || type == typeof(short) || type == typeof(ushort)) type = typeof(int);
                        table.Columns.Add(name, type);
                        ordinals.Add(i);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int c = 0; c < ordinals.Count; c++)
                        {
                            object value = reader.GetValue(ordinals[c]);
                            row[c] = value is DBNull || table.Columns[c].DataType.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, table.Columns[c].DataType);
                        }
                        table.Rows.Add(row);
                    }
                }
                return table;
            });
        }
    }

    /// <summary>A transaction from BeginTrans: Save inside it, then Commit, or Rollback on a failure;
    /// Dispose closes its connection.</summary>
    public class DbTrans
    {
        private readonly DbSession session;
        private readonly MySqlConnection connection;
        private readonly MySqlTransaction transaction;

        internal DbTrans(DbSession session, MySqlConnection connection, MySqlTransaction transaction)
        {
            this.session = session;
            this.connection = connection;
            this.transaction = transaction;
        }

        public int Save<T>(T entity) where T : Entity
        {
            return session.Save(entity);
        }

        public void Commit()
        {
            transaction.Commit();
            connection.Dispose();
        }

        public void Rollback()
        {
            transaction.Rollback();
            connection.Dispose();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    /// <summary>A raw SQL statement from FromSql.</summary>
    public class SqlSection
    {
        private readonly DbSession session;
        private readonly string sql;

        internal SqlSection(DbSession session, string sql)
        {
            this.session = session;
            this.sql = sql;
        }

        public int Execute()
        {
            return session.ExecuteNonQuery(sql, new SQLParameter[0]);
        }
    }

    /// <summary>One page of a query's result (ToTablePage).</summary>
    public class DataPage<T>
    {
        internal DataPage(T dataSource)
        {
            DataSource = dataSource;
        }

        public T DataSource { get; private set; }
    }

    /// <summary>
    /// A SELECT over a table or joined tables (From(QueryCreator)): whole result, first rows,
    /// pages counted from 1, a row count or the first value.
    /// </summary>
    public class QuerySection
    {
        internal readonly DbSession session;
        internal readonly string from;
        internal readonly SQLParameter[] fromParameters;
        internal string fields;
        internal bool distinct;
        internal WhereClip where;
        internal OrderByClip order;

        internal QuerySection(DbSession session, string from, SQLParameter[] fromParameters, string fields, WhereClip where, OrderByClip order)
        {
            this.session = session;
            this.from = from;
            this.fromParameters = fromParameters;
            this.fields = fields;
            this.where = where;
            this.order = order;
        }

        internal string ToSql(List<SQLParameter> ps, int offset, int count)
        {
            ps.AddRange(fromParameters);
            string sql = "SELECT " + (distinct ? "DISTINCT " : "") + fields + " FROM " + from + DbSession.WhereSql(where, ps);
            if (!order.IsNone) sql += " ORDER BY " + order.Sql;
            if (count >= 0) sql += " LIMIT " + offset + ", " + count;
            return sql;
        }

        internal SourceTable Table(int offset, int count)
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            return session.ReadTable(ToSql(ps, offset, count), ps);
        }

        public SourceTable ToTable()
        {
            return Table(0, -1);
        }

        /// <summary>The first top rows.</summary>
        public SourceTable ToTable(int top)
        {
            return Table(0, top);
        }

        public PageSection GetPage(int pageSize)
        {
            return new PageSection(this, pageSize);
        }

        /// <summary>Page pageIndex (from 1) of pageSize rows.</summary>
        public DataPage<DataTable> ToTablePage(int pageSize, int pageIndex)
        {
            return new DataPage<DataTable>(Table((pageIndex - 1) * pageSize, pageSize));
        }

        public int Count()
        {
            List<SQLParameter> ps = new List<SQLParameter>(fromParameters);
            string sql = "SELECT COUNT(*) FROM " + from + DbSession.WhereSql(where, ps);
            return System.Convert.ToInt32(session.ExecuteScalar(sql, ps));
        }

        /// <summary>The first column of the first row, or default(T) when there is none.</summary>
        public T ToScalar<T>()
        {
            List<SQLParameter> ps = new List<SQLParameter>();
            return Convert<T>(session.ExecuteScalar(ToSql(ps, 0, 1), ps));
        }

        internal static T Convert<T>(object value)
        {
            if (value == null || value is DBNull) return default(T);
            if (value is T) return (T)value;
            return (T)System.Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }
    }

    /// <summary>A query over the table of entity T, giving entities (attached) or a table.</summary>
    public class FromSection<T> : QuerySection where T : Entity, new()
    {
        internal FromSection(DbSession session)
            : base(session, SQLParameter.Quote(Entity.TableOf(typeof(T))), new SQLParameter[0], null, WhereClip.None, OrderByClip.None)
        {
            fields = FieldList(new T().Fields);
        }

        private static string FieldList(Field[] list)
        {
            string[] sqls = new string[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                sqls[i] = list[i].Sql;
            }
            return string.Join(", ", sqls);
        }

        public FromSection<T> Where(WhereClip where)
        {
            this.where = this.where & where;
            return this;
        }

        public FromSection<T> OrderBy(OrderByClip order)
        {
            this.order = this.order & order;
            return this;
        }

        /// <summary>Only these columns; none given means all of the entity's columns.</summary>
        public FromSection<T> Select(params Field[] fields)
        {
            if (fields.Length > 0) this.fields = FieldList(fields);
            return this;
        }

        public FromSection<T> Distinct()
        {
            distinct = true;
            return this;
        }

        internal SourceList<T> List(int offset, int count)
        {
            SourceList<T> list = new SourceList<T>();
            foreach (DataRow row in Table(offset, count).Rows)
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (DataColumn column in row.Table.Columns)
                {
                    values[column.ColumnName] = row[column];
                }
                T entity = new T();
                entity.Load(values);
                list.Add(entity);
            }
            return list;
        }

        public SourceList<T> ToList()
        {
            return List(0, -1);
        }

        /// <summary>The rows from startIndex (from 0) up to, not including, endIndex.</summary>
        public SourceList<T> ToList(int startIndex, int endIndex)
        {
            return List(startIndex, endIndex - startIndex);
        }

        /// <summary>The first matching entity, or null.</summary>
        public T ToSingle()
        {
            SourceList<T> list = List(0, 1);
            return list.Count == 0 ? null : list[0];
        }

        public new PageSection<T> GetPage(int pageSize)
        {
            return new PageSection<T>(this, pageSize);
        }
    }

    /// <summary>Pages of pageSize rows, counted from 1.</summary>
    public class PageSection
    {
        internal readonly QuerySection query;
        internal readonly int pageSize;

        internal PageSection(QuerySection query, int pageSize)
        {
            this.query = query;
            this.pageSize = pageSize;
        }

        public SourceTable ToTable(int pageIndex)
        {
            return query.Table((pageIndex - 1) * pageSize, pageSize);
        }
    }

    public class PageSection<T> : PageSection where T : Entity, new()
    {
        internal PageSection(FromSection<T> query, int pageSize) : base(query, pageSize)
        {
        }

        public SourceList<T> ToList(int pageIndex)
        {
            return ((FromSection<T>)query).List((pageIndex - 1) * pageSize, pageSize);
        }
    }
}
