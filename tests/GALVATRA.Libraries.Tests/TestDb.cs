using System.Data;
using MySqlConnector;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>Sets up and removes the rows and scratch databases that the tests need, straight through MySqlConnector.</summary>
    public static class TestDb
    {
        public const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=galvatra;User ID=galvatra;Password=galvatra;CharSet=utf8mb4;TreatTinyAsBoolean=false;";

        // no database chosen and no pooling, so that a restore ending the sessions on a scratch database ends none of ours
        public const string ServerConnectionString = "Server=127.0.0.1;Port=3307;User ID=galvatra;Password=galvatra;CharSet=utf8mb4;Pooling=false;";

        public static object Scalar(string sql, params object[] args)
        {
            return Scalar(ConnectionString, sql, args);
        }

        public static object Scalar(string connectionString, string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            return Execute(ConnectionString, sql, args);
        }

        public static int Execute(string connectionString, string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>Runs an INSERT and returns the id it generated.</summary>
        public static int Insert(string sql, params object[] args)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                var cmd = Command(conn, sql, args);
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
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
