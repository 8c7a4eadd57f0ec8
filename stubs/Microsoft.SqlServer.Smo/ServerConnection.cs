// Stand-in for SQL Server Management Objects (SMO), used by GALVATRA.Pager.SqlServerBackupRestore:
// the login to a server. SQL Server cannot be had here, so the "server" is the local MariaDB.
// The server name is read the way SQL Server writes it, "host" or "host,port"; a port not given
// comes from the connection string named "default" in the application's configuration file, if
// there is one, else MariaDB's own 3306. The login name and password are the MariaDB account.
using System.Configuration;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly string login;
        private readonly string password;

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance;
            login = userName;
            this.password = password;
        }

        internal string ServerInstance { get; private set; }

        /// <summary>
        /// A MariaDB connection string for this login, with no database chosen. Connections are not
        /// pooled, so that sessions ended by KillAllProcesses are never handed out again.
        /// </summary>
        internal string GetConnectionString()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["default"];
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(settings != null ? settings.ConnectionString : string.Empty);
            string[] parts = ServerInstance.Split(',');
            builder.Server = parts[0].Trim();
            if (parts.Length > 1)
            {
                builder.Port = uint.Parse(parts[1].Trim());
            }
            builder.Database = string.Empty;
            builder.UserID = login;
            builder.Password = password;
            builder.Pooling = false;
            return builder.ConnectionString;
        }
    }
}
