using System.Data;
using MySqlConnector;

namespace GALVATRA.Tests
{
    /// <summary>Reads and writes the test database directly, to set up and check what the site did.</summary>
    public static class TestDb
    {
        public const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=galvatra;User ID=galvatra;Password=galvatra;CharSet=utf8mb4;TreatTinyAsBoolean=false;";

        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        public static DataTable Table(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                var table = new DataTable();
                table.Load(Command(conn, sql, args).ExecuteReader());
                return table;
            }
        }

        // values are passed as @p0, @p1, ...
        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }
    }
}
