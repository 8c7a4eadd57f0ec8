// Stand-in for SQL Server Management Objects (SMO): the tables of a database. MariaDB has no
// schemas inside a database, so every table is reported in SQL Server's default schema "dbo".
using System;
using System.Collections;
using System.Collections.Generic;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Table
    {
        internal Table(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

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
                        tables.Add(new Table(reader.GetString(0)));
                    }
                }
            }
        }

        public bool Contains(string name, string schema)
        {
            return string.Equals(schema, TransactSql.DefaultSchema, StringComparison.OrdinalIgnoreCase)
                && tables.Exists(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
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
}
