// Stand-in for SQL Server Management Objects (SMO): a database on the server, here a MariaDB
// database of the same name, and the server's collection of them.
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    public class DatabaseCollection
    {
        private readonly Server server;

        internal DatabaseCollection(Server server)
        {
            this.server = server;
        }

        /// <summary>
        /// The database of that name, or null when the server has none.
        /// </summary>
        public Database this[string name]
        {
            get
            {
                using (MySqlConnection conn = server.OpenConnection())
                using (MySqlCommand cmd = new MySqlCommand("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", conn))
                {
                    cmd.Parameters.AddWithValue("@name", name);
                    object found = cmd.ExecuteScalar();
                    return found == null ? null : new Database(server, (string)found);
                }
            }
        }

        /// <summary>
        /// Every lookup reads the server afresh, so there is no cached list to reload.
        /// </summary>
        public void Refresh()
        {
        }
    }

    public class Database
    {
        private readonly Server server;

        internal Database(Server server, string name)
        {
            this.server = server;
            Name = name;
        }

        public string Name { get; private set; }

        public TableCollection Tables
        {
            get { return new TableCollection(server, Name); }
        }

        /// <summary>
        /// Runs a Transact-SQL script in this database; see TransactSql for what it understands.
        /// </summary>
        public void ExecuteNonQuery(string sqlCommand)
        {
            using (MySqlConnection conn = server.OpenConnection())
            {
                conn.ChangeDatabase(Name);
                foreach (string statement in TransactSql.Statements(sqlCommand))
                {
                    using (MySqlCommand cmd = new MySqlCommand(statement, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// A MariaDB database has no offline state: it is online as soon as a restore has loaded it.
        /// </summary>
        public void SetOnline()
        {
        }
    }
}
