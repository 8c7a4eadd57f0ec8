// Stand-in for SQL Server Management Objects (SMO): the server, here the local MariaDB reached
// through a ServerConnection. Its databases are MariaDB databases, looked up afresh on each access.
using Microsoft.SqlServer.Management.Common;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        private readonly ServerConnection connection;

        public Server(ServerConnection connection)
        {
            this.connection = connection;
            Databases = new DatabaseCollection(this);
        }

        public string Name
        {
            get { return connection.ServerInstance; }
        }

        public DatabaseCollection Databases { get; private set; }

        /// <summary>
        /// Ends every other session whose current database is databaseName.
        /// </summary>
        public void KillAllProcesses(string databaseName)
        {
            using (MySqlConnection conn = OpenConnection())
            {
                var ids = new System.Collections.Generic.List<long>();
                using (MySqlCommand cmd = new MySqlCommand("SELECT ID FROM information_schema.PROCESSLIST WHERE DB = @db AND ID <> CONNECTION_ID()", conn))
                {
                    cmd.Parameters.AddWithValue("@db", databaseName);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ids.Add(reader.GetInt64(0));
                        }
                    }
                }
                foreach (long id in ids)
                {
                    using (MySqlCommand kill = new MySqlCommand("KILL @id", conn))
                    {
                        kill.Parameters.AddWithValue("@id", id);
                        kill.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Databases and tables are read from the server on every access, so there is no cached
        /// state to reload.
        /// </summary>
        public void Refresh()
        {
        }

        internal MySqlConnection OpenConnection()
        {
            MySqlConnection conn = new MySqlConnection(connection.GetConnectionString());
            conn.Open();
            return conn;
        }
    }
}
