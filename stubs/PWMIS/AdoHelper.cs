// Stand-in for PDF.NET (PWMIS): AdoHelper, the database access object GALVATRA.BLL hands to every
// query; here it holds a MySQL connection string and opens connections to MariaDB with it.
using MySqlConnector;

namespace PWMIS.DataProvider.Data
{
    public class AdoHelper
    {
        private readonly string connectionString;

        public AdoHelper(string connectionString)
        {
            this.connectionString = connectionString;
        }

        internal MySqlConnection OpenConnection()
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            connection.Open();
            return connection;
        }
    }
}
