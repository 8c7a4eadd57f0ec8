/*
 * Drives SqlServerBackupRestore through backup, restore, copy and truncate on two scratch
 * databases with the same two tables, using MySQL syntax (AUTO_INCREMENT, GROUP_CONCAT). Rows are
 * changed after the backup, so the restore must put back a deleted row and an old value and remove
 * an added row. The checks read the data directly. Both databases and the backup file are removed
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVATRA.Pager;
using GALVATRA.Tests;
using Xunit;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>SqlServerBackupRestore on two scratch databases of its own, created and dropped here.</summary>
    public class SqlServerBackupRestoreTests
    {
        private const string A = "galvatra_libtest_a";
        private const string B = "galvatra_libtest_b";

        [Fact]
        public void BackupRestoreCopyAndTruncate()
        {
            string file = Path.Combine(Path.GetTempPath(), A + ".bak");
            Sql("DROP DATABASE IF EXISTS " + A);
            Sql("DROP DATABASE IF EXISTS " + B);
            try
            {
                foreach (string db in new[] { A, B })
                {
                    Sql("CREATE DATABASE " + db);
                    Sql("CREATE TABLE " + db + ".item (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50), price DECIMAL(10,2))");
                    Sql("CREATE TABLE " + db + ".tag (k VARCHAR(10) PRIMARY KEY, v TEXT)");
                }
                // The second row has Chinese text and a NULL price, so restore and copy must keep
                // non-ASCII text and nulls.
                Sql("INSERT INTO " + A + ".item (name, price) VALUES (@p0, 1.50), (@p1, NULL)", "first", "中文");
                Sql("INSERT INTO " + A + ".tag VALUES ('x', 'one')");

                var sbr = new SqlServerBackupRestore("127.0.0.1,3307", "galvatra", "galvatra");
                sbr.BackupDatabase(A, file);
                // A second backup goes to the file the first one left, so backing up over an
                // existing file must work.
                sbr.BackupDatabase(A, file);
                Sql("DELETE FROM " + A + ".item WHERE id = 1");
                Sql("UPDATE " + A + ".tag SET v = 'changed'");
                Sql("INSERT INTO " + A + ".tag VALUES ('y', 'new')");

                var percents = new List<int>();
                string message = null;
                sbr.PercentComplete += (s, e) => percents.Add(e.Percent);
                sbr.Complete += (s, e) => message = e.Message;
                sbr.RestoreDatabase(A, file);

                Assert.Equal("first", Scalar("SELECT name FROM " + A + ".item WHERE id = 1"));
                Assert.Equal(1.50m, Scalar("SELECT price FROM " + A + ".item WHERE id = 1"));
                Assert.Equal("中文", Scalar("SELECT name FROM " + A + ".item WHERE id = 2"));
                // Only 'one' across all tag rows means the added y row is gone and x has its old
                // value back.
                Assert.Equal("one", Scalar("SELECT GROUP_CONCAT(v) FROM " + A + ".tag"));
                Assert.NotEmpty(percents);
                // Progress must be reported and must end at 100, and Complete must have given a
                // message.
                Assert.Equal(100, percents[percents.Count - 1]);
                Assert.NotNull(message);

                sbr.CopyData(A, B);
                // CopyData fills B's existing tables from the restored A, keeping the ids 1 and 2.
                Assert.Equal("1:first,2:中文", Scalar("SELECT GROUP_CONCAT(id, ':', name ORDER BY id) FROM " + B + ".item"));
                Assert.Equal("x:one", Scalar("SELECT GROUP_CONCAT(k, ':', v) FROM " + B + ".tag"));

                sbr.TruncateDatabase(A);
                // Truncate empties A's tables but leaves them in place, and B keeps its two copied
                // rows. The counts come back as long.
                Assert.Equal(0L, Scalar("SELECT (SELECT COUNT(*) FROM " + A + ".item) + (SELECT COUNT(*) FROM " + A + ".tag)"));
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM " + B + ".item"));
            }
            finally
            {
                Sql("DROP DATABASE IF EXISTS " + A);
                Sql("DROP DATABASE IF EXISTS " + B);
                File.Delete(file);
            }
        }

        private static void Sql(string sql, params object[] args)
        {
            TestDb.ExecuteOnServer(sql, args);
        }

        private static object Scalar(string sql)
        {
            return TestDb.ScalarOnServer(sql);
        }
    }
}
