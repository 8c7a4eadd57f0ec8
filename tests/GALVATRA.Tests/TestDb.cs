using System;
using System.Data;
using MySqlConnector;

namespace GALVATRA.Tests
{
    /// <summary>
    /// Reads and writes the test database directly, to set up and check what the site and the libraries
    /// did, and creates and drops scratch databases through the server.
    /// </summary>
    public static class TestDb
    {
        public const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=galvatra;User ID=galvatra;Password=galvatra;CharSet=utf8mb4;TreatTinyAsBoolean=false;";

        // no database chosen and no pooling, so that a restore ending the sessions on a scratch database ends none of ours
        private const string ServerConnectionString = "Server=127.0.0.1;Port=3307;User ID=galvatra;Password=galvatra;CharSet=utf8mb4;Pooling=false;";

        public static object Scalar(string sql, params object[] args)
        {
            return Run(ConnectionString, sql, args, cmd => cmd.ExecuteScalar());
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(ConnectionString, sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public static DataTable Table(string sql, params object[] args)
        {
            return Run(ConnectionString, sql, args, cmd =>
            {
                var table = new DataTable();
                table.Load(cmd.ExecuteReader());
                return table;
            });
        }

        /// <summary>Runs an INSERT and returns the id it generated.</summary>
        public static int Insert(string sql, params object[] args)
        {
            return Run(ConnectionString, sql, args, cmd =>
            {
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
            });
        }

        /// <summary>Scalar on the server with no database chosen (the statement names its database).</summary>
        public static object ScalarOnServer(string sql, params object[] args)
        {
            return Run(ServerConnectionString, sql, args, cmd => cmd.ExecuteScalar());
        }

        /// <summary>Execute on the server with no database chosen (the statement names its database).</summary>
        public static int ExecuteOnServer(string sql, params object[] args)
        {
            return Run(ServerConnectionString, sql, args, cmd => cmd.ExecuteNonQuery());
        }

        // values are passed as @p0, @p1, ...
        private static T Run<T>(string connectionString, string sql, object[] args, Func<MySqlCommand, T> use)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return use(cmd);
            }
        }
    }
}
