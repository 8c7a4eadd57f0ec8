// Stand-in for PDF.NET (PWMIS): AdoHelper, the database access object GALVATRA.BLL hands to every
// query; here it holds a MySQL connection string and opens connections to MariaDB with it.
using MySqlConnector;

namespace PWMIS.DataProvider.Data
{
    public class AdoHelper
    {
        public AdoHelper(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        internal MySqlConnection OpenConnection()
        {
            MySqlConnection connection = new MySqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
