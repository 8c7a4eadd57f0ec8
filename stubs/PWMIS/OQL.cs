// Stand-in for PDF.NET (PWMIS): OQL, the query object that GALVATRA.BLL builds over an entity.
// A method given entity properties (Where, OrderBy, Update, Condition.IN) learns their columns from
// the reads the entity noted while the arguments were evaluated, and their values from the
// arguments themselves. The query becomes one MySQL statement whose values are parameters.
using System;
using System.Collections.Generic;
using System.Text;
using MySqlConnector;
using PWMIS.DataMap.SqlExpression;

namespace PWMIS.DataMap.Entity
{
    public class OQL
    {
        private readonly EntityBase entity;
        private string[] selectFields;
        private readonly List<string> where = new List<string>();
        private readonly List<string> orderBy = new List<string>();
        private readonly List<string> updateFields = new List<string>();
        private readonly List<object> parameters = new List<object>();
        private int pageSize = -1;
        private int pageIndex;

        public OQL(EntityBase entity)
        {
            this.entity = entity;
            entity.ReadFields = new List<string>();
        }

        public static OQL From(EntityBase entity)
        {
            return new OQL(entity);
        }

        /// <summary>
        /// The columns to read: names (one argument may hold a comma list, as "filepath,did") or "*";
        /// none at all means every column of the entity.
        /// </summary>
        public OQL Select(params string[] fields)
        {
            selectFields = fields.Length > 0 ? string.Join(",", fields).Split(',') : entity.PropertyNames;
            return this;
        }

        /// <summary>
        /// Each argument is an entity property; the row must hold that property's current value.
        /// </summary>
        public OQL Where(params object[] fields)
        {
            string[] names = TakeFields(fields.Length);
            for (int i = 0; i < names.Length; i++)
            {
                where.Add(Quote(names[i]) + " = " + AddParameter(fields[i]));
            }
            return this;
        }

        public OQL Where(OQLCondition condition)
        {
            where.Add(condition.Sql);
            return this;
        }

        public OQLCondition Condition
        {
            get { return new OQLCondition(this); }
        }

        /// <summary>
        /// Sorts by an entity property, "asc" or "desc"; calls chain into further sort keys.
        /// </summary>
        public OQL OrderBy(object field, string orderType)
        {
            string name = TakeFields(1)[0];
            orderBy.Add(Quote(name) + (string.Equals(orderType, "desc", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC"));
            return this;
        }

        /// <summary>
        /// Makes the query an update that writes the given entity properties' current values.
        /// </summary>
        public OQL Update(params object[] fields)
        {
            string[] names = TakeFields(fields.Length);
            for (int i = 0; i < names.Length; i++)
            {
                updateFields.Add(Quote(names[i]) + " = " + AddParameter(fields[i]));
            }
            return this;
        }

        /// <summary>
        /// Reads one page of pageSize rows; pageIndex counts from 0.
        /// </summary>
        public OQL Limit(int pageSize, int pageIndex)
        {
            this.pageSize = pageSize;
            this.pageIndex = pageIndex;
            return this;
        }

        public OQL END
        {
            get { return this; }
        }

        internal string[] TakeFields(int count)
        {
            List<string> read = entity.ReadFields;
            if (read.Count < count)
            {
                throw new InvalidOperationException("OQL over table " + entity.TableName + " expects " + count + " property reads of its entity, found " + read.Count);
            }
            string[] names = read.GetRange(read.Count - count, count).ToArray();
            read.Clear();
            return names;
        }

        internal string AddParameter(object value)
        {
            parameters.Add(value);
            return "@p" + (parameters.Count - 1);
        }

        internal static string Quote(string name)
        {
            return name == "*" ? name : "`" + name.Replace("`", "``") + "`";
        }

        internal MySqlCommand CreateCommand(MySqlConnection connection)
        {
            StringBuilder sql = new StringBuilder();
            if (updateFields.Count > 0)
            {
                sql.Append("UPDATE ").Append(Quote(entity.TableName)).Append(" SET ").Append(string.Join(", ", updateFields));
            }
            else
            {
                List<string> columns = new List<string>();
                foreach (string name in selectFields)
                {
                    columns.Add(Quote(name));
                }
                sql.Append("SELECT ").Append(string.Join(", ", columns)).Append(" FROM ").Append(Quote(entity.TableName));
            }
            if (where.Count > 0)
            {
                sql.Append(" WHERE ").Append(string.Join(" AND ", where));
            }
            if (orderBy.Count > 0)
            {
                sql.Append(" ORDER BY ").Append(string.Join(", ", orderBy));
            }
            MySqlCommand command = connection.CreateCommand();
            for (int i = 0; i < parameters.Count; i++)
            {
                command.Parameters.AddWithValue("@p" + i, parameters[i]);
            }
            if (pageSize >= 0)
            {
                sql.Append(" LIMIT @limit OFFSET @offset");
                command.Parameters.AddWithValue("@limit", pageSize);
                command.Parameters.AddWithValue("@offset", pageSize * pageIndex);
            }
            command.CommandText = sql.ToString();
            return command;
        }
    }
}
