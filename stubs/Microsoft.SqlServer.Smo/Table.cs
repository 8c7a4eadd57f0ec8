// Stand-in for SQL Server Management Objects (SMO): the tables of a database. MariaDB has no
// schemas inside a database, so every table is reported in SQL Server's default schema "dbo". A
// column is an identity column when MariaDB numbers it with AUTO_INCREMENT.
using System;
using System.Collections;
using System.Collections.Generic;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Table
    {
        private readonly Server server;
        private readonly string databaseName;

        internal Table(Server server, string databaseName, string name)
        {
            this.server = server;
            this.databaseName = databaseName;
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Each read queries MariaDB again and returns a plain List of Column, whereas SMO's
        /// Table.Columns is a ColumnCollection.
        /// </summary>
        public List<Column> Columns
        {
            get
            {
                List<Column> columns = new List<Column>();
                using (MySqlConnection conn = server.OpenConnection())
                using (MySqlCommand cmd = new MySqlCommand("SELECT COLUMN_NAME, EXTRA LIKE '%auto_increment%' FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = @db AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION", conn))
                {
                    cmd.Parameters.AddWithValue("@db", databaseName);
                    cmd.Parameters.AddWithValue("@table", Name);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            columns.Add(new Column { Name = reader.GetString(0), Identity = reader.GetInt32(1) == 1 });
                        }
                    }
                }
                return columns;
            }
        }

        public string Schema
        {
            get { return TransactSql.DefaultSchema; }
        }
    }

    public class TableCollection : IEnumerable<Table>
    {
        private readonly List<Table> tables = new List<Table>();

        internal TableCollection(Server server, string databaseName)
        {
            using (MySqlConnection conn = server.OpenConnection())
            using (MySqlCommand cmd = new MySqlCommand("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", conn))
            {
                cmd.Parameters.AddWithValue("@db", databaseName);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(new Table(server, databaseName, reader.GetString(0)));
                    }
                }
            }
        }

        public bool Contains(string name, string schema)
        {
            return this[name, schema] != null;
        }

        /// <summary>
        /// The table of that name and schema, or null when the database has none.
        /// </summary>
        public Table this[string name, string schema]
        {
            get
            {
                // Any schema other than "dbo" gives null for every name in this stub, whereas SMO
                // finds a table under whatever schema it actually belongs to.
                return string.Equals(schema, TransactSql.DefaultSchema, StringComparison.OrdinalIgnoreCase)
                    ? tables.Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
                    : null;
            }
        }

        public IEnumerator<Table> GetEnumerator()
        {
            return tables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Column
    {
        public string Name { get; internal set; }

        public bool Identity { get; internal set; }
    }
}
