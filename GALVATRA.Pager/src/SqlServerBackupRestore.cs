/*
 * Wraps one SMO Server connection to run full backups to a file, restores from such a file,
 * emptying every table of a database, and copying rows between two databases on that server. Each
 * operation looks the database up by name in the server's Databases collection. Restores pass
 * SMO's progress and completion notifications on through this class's own PercentComplete and
 * Complete events, so callers subscribe before calling RestoreDatabase. Truncating and copying
 * each build one T-SQL script and run it with a single ExecuteNonQuery.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
namespace GALVATRA.Pager
{
    public class SqlServerBackupRestore
    {
        /// <summary>
        /// Built once in the constructor and shared by every method, so all operations target the
        /// one server named there.
        /// </summary>
        private Server sqlServer;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverName">数据库服务器名</param>
        /// <param name="userName">登录名</param>
        /// <param name="password">密码</param>
        public SqlServerBackupRestore(string serverName, string userName, string password)
        {
            //创建连接对象
            ServerConnection connection = new ServerConnection(serverName, userName, password);
            sqlServer = new Server(connection);
        }

        #endregion

        #region 数据库备份

        /// <summary>
        /// 指定数据库完整备份
        /// </summary>
        /// <param name="databaseName">要备份的数据库名</param>
        /// <param name="destinationPath">备份文件存放完整路径</param>
        public void BackupDatabase(string databaseName, string destinationPath)
        {
            //创建数据库备份对象
            Backup bk = new Backup();
            //备份对象的备份类型设置为full表示此备份为完全备份，log表示日志备份
            bk.Action = BackupActionType.Database;
            // The description carries the date of the run, formatted with the current culture's
            // short date pattern.
            bk.BackupSetDescription = "ArchiveDataBase:" + DateTime.Now.ToShortDateString();
            bk.BackupSetName = "Archive";
            bk.Database = databaseName;

            //创建逻辑备份设备对象
            BackupDeviceItem bdi = new BackupDeviceItem(destinationPath, DeviceType.File);
            Database database = sqlServer.Databases[databaseName];
            // Initialize asks for the media to be initialized, so existing backup sets in
            // destinationPath are overwritten instead of appended to.
            bk.Initialize = true;
            bk.SkipTapeHeader = true;
            //指定是否校验备份，如校验则会增大备份集的体积
            bk.Checksum = true;
            //指定当遇到损坏的数据页时是否继续备份
            bk.ContinueAfterError = true;
            //将逻辑备份设备添加到备份对象中
            bk.Devices.Add(bdi);
            //增量备份设置 增量备份仅备份自上次完整备份以来发生更改的数据库部分。
            bk.Incremental = false;
            //假定备份集在备份介质上只保存三天，三天以后将被改写
            bk.ExpirationDate = DateTime.Now.AddDays(3);
            //指定备份完成后是否截断事务日志的尾部
            bk.LogTruncation = BackupTruncateLogType.Truncate;
            //指定备份任务开始后，是否覆盖原有备份集中的内容
            bk.FormatMedia = false;
            // Runs synchronously and returns only when the backup has finished; failures surface
            // as exceptions from this call.
            bk.SqlBackup(sqlServer);
          
        }
        #endregion

        #region 数据库还原

        /// <summary>
        /// 将指定备份文件还原到数据库
        /// </summary>
        /// <param name="databaseName">要还原的数据库名</param>
        /// <param name="filePath">备份文件存放完整路径</param>
        public void RestoreDatabase(string databaseName, string filePath)
        {
            Restore res = new Restore();
            BackupDeviceItem bkDevice = new BackupDeviceItem(filePath, DeviceType.File);
            res.Devices.Add(bkDevice);
            res.Database = databaseName;
            Database database = sqlServer.Databases[databaseName];
            // Ending every session on the database lets the replacing restore get exclusive
            // access; a database that doesn't exist yet has no sessions, so the call is skipped.
            if (database != null)
            {
                sqlServer.KillAllProcesses(databaseName);
            }
            //指定为数据库还原操作
            res.Action = RestoreActionType.Database;
            database = sqlServer.Databases[databaseName];
            //指定覆盖还原同名数据库 
            res.ReplaceDatabase = true;
            // The handlers must be attached before SqlRestore runs, because that call raises the
            // events while it works.
            res.Complete += new ServerMessageEventHandler(sqlRestore_Complete);
            //设置完成进度通知所需的执行的百分比间隔数 
            res.PercentCompleteNotification = 10;
            //将还原的进度通知事件指向进度通知方法 
            res.PercentComplete += new PercentCompleteEventHandler(sqlRestore_PercentComplete);
            //执行还原数据库操作
            res.SqlRestore(sqlServer);
            //恢复数据库为正常状态
            sqlServer.Databases.Refresh();
            database = sqlServer.Databases[databaseName];
            // The database is fetched again after the restore, then set online, and Refresh
            // reloads the server object's cached state so later lookups see the restored database.
            database.SetOnline(); 
            sqlServer.Refresh();
        }

        /// <summary>
        /// 将指定备份文件还原到数据库
        /// </summary>
        /// <param name="databaseName">要还原的数据库名</param>
        /// <param name="filePath">备份文件存放完整路径</param>
        /// <param name="dataFilePath">使用备份中数据库文件的路径</param>
        /// <param name="logFilePath">使用备份中日志文件的路径</param>
        public void RestoreDatabase(string databaseName, string filePath, string dataFilePath, string logFilePath)
        {

            Restore res = new Restore();
            BackupDeviceItem bkDevice = new BackupDeviceItem(filePath, DeviceType.File);
            res.Devices.Add(bkDevice);
            res.Database = databaseName;
           
            Database database = sqlServer.Databases[databaseName];
            if (database != null)
            {
                sqlServer.KillAllProcesses(databaseName);
            }
            //指定为数据库还原操作
            res.Action = RestoreActionType.Database;

            // The parts are joined with no separator, so both directories must end in one:
            // dataFilePath "D:\Data\" and databaseName "Shop" give "D:\Data\Shop.mdf" and, with
            // the same logFilePath, "D:\Data\Shop_Log.ldf".
            string strMdfFilePath = dataFilePath + databaseName + ".mdf";
            string strLdfFilePath = logFilePath + databaseName + "_Log.ldf";

            database = sqlServer.Databases[databaseName];
            RelocateFile relocateFilemdf = new RelocateFile(databaseName, strMdfFilePath);
            
            // RelocateFile takes the logical file name from the backup, so this overload requires
            // the backup's data file to be named databaseName and its log file databaseName +
            // "_log", or the restore fails.
            res.RelocateFiles.Add(new RelocateFile(databaseName, strMdfFilePath));
            res.RelocateFiles.Add(new RelocateFile(databaseName+"_log", strLdfFilePath));

            //指定覆盖还原同名数据库 
            res.ReplaceDatabase = true;
           
            res.Complete += new ServerMessageEventHandler(sqlRestore_Complete);
            //设置完成进度通知所需的执行的百分比间隔数 
            res.PercentCompleteNotification = 10;
            //将还原的进度通知事件指向进度通知方法 
            res.PercentComplete += new PercentCompleteEventHandler(sqlRestore_PercentComplete);
            //执行还原数据库操作

            res.SqlRestore(sqlServer);
           

            //恢复数据库为正常状态
            database = sqlServer.Databases[databaseName];
            database.SetOnline(); 
            sqlServer.Refresh();
        }

        /// <summary>
        /// 更新还原数据库的进度
        /// </summary>
        public event EventHandler<PercentCompleteEventArgs> PercentComplete;
        /// <summary>
        /// Passes SMO's notification on unchanged, so sender is SMO's Restore object, not this
        /// class; with no subscriber it does nothing.
        /// </summary>
        private void sqlRestore_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            if (PercentComplete != null)
                PercentComplete(sender, e);
        }

        /// <summary>
        /// 返回还原数据库是否成功
        /// </summary>
        public event EventHandler<ServerMessageEventArgs> Complete;
        private void sqlRestore_Complete(object sender, ServerMessageEventArgs e)
        {
            if (Complete != null)
                Complete(sender, e);
        }
        #endregion

        #region 整理数据库
        /// <summary>
        /// Collects the name of every table in the database and hands them to TrancateData as one
        /// script; throws when the database isn't on the server. SQL Server rejects TRUNCATE TABLE
        /// on a table that a foreign key references, which makes the batch fail.
        /// </summary>
        public void TruncateDatabase(string databaseName)
        {

            Database db = sqlServer.Databases[databaseName];
            if (db == null)
                throw new Exception("Specified Database not found the server " + sqlServer.Name);

            List<string> can_tablenames = new List<string>();
            foreach (Table tb in db.Tables)
                can_tablenames.Add(QuoteName(tb.Schema) + "." + QuoteName(tb.Name));

            TrancateData(can_tablenames.ToArray(), databaseName);
        }

        public void CopyData(string sourceDatabase, string destinationDataBase)
        {

            Database sdb = sqlServer.Databases[sourceDatabase];
            Database ddb = sqlServer.Databases[destinationDataBase];

            if (ddb == null || sdb == null)
                throw new Exception("Specified Database not found the server " + sqlServer.Name);

            StringBuilder sb = new StringBuilder(string.Empty);
            // Switching the context to the destination lets each INSERT name its target with two
            // parts while the source is reached with three.
            sb.AppendLine("USE " + QuoteName(destinationDataBase) + ";");
            sb.AppendLine("");
            foreach (Table tb in sdb.Tables)
            {
                // Only tables present with the same name and schema in both databases are copied;
                // the rest are skipped without notice.
                if (ddb.Tables.Contains(tb.Name, tb.Schema))
                {
                    // Source "Old", schema dbo and table Users give "INSERT INTO [dbo].[Users] (cols)
                    // SELECT cols FROM [Old].[dbo].[Users]", where cols lists the destination's
                    // columns, which the source must also have; IDENTITY_INSERT is switched on
                    // around the insert when the destination has an identity column.
                    Table dtb = ddb.Tables[tb.Name, tb.Schema];
                    bool hasIdentity = false;
                    List<string> cols = new List<string>();
                    foreach (Column col in dtb.Columns)
                    {
                        cols.Add(QuoteName(col.Name));
                        if (col.Identity)
                            hasIdentity = true;
                    }
                    string colList = string.Join(", ", cols.ToArray());
                    if (hasIdentity)
                        sb.AppendLine("SET IDENTITY_INSERT " + QuoteName(tb.Schema) + "." + QuoteName(tb.Name) + " ON;");
                    sb.AppendFormat("INSERT INTO {1}.{2} ({3}) \n SELECT {3} FROM {0}.{1}.{2}", QuoteName(sourceDatabase), QuoteName(tb.Schema), QuoteName(tb.Name), colList);
                    sb.AppendLine();
                    if (hasIdentity)
                        sb.AppendLine("SET IDENTITY_INSERT " + QuoteName(tb.Schema) + "." + QuoteName(tb.Name) + " OFF;");
                }
            }
            //执行
            ddb.ExecuteNonQuery(sb.ToString());
        }

        /// <summary>
        /// Builds a USE line followed by one TRUNCATE TABLE line per name, then runs the whole
        /// script once. Names go into the script exactly as passed, so any brackets or schema
        /// prefix must come from the caller.
        /// </summary>
        public void TrancateData(string[] tableNames, string databaseName)
        {
            //清空指定表的数据
            StringBuilder sb_zj = new StringBuilder(string.Empty);
            sb_zj.AppendFormat("USE {0};", QuoteName(databaseName));
            sb_zj.AppendLine();
            foreach (string ds in tableNames)
            {
                sb_zj.AppendFormat("TRUNCATE TABLE {0}", ds);
                sb_zj.AppendLine();
            }
            Database db = sqlServer.Databases[databaseName];
            db.ExecuteNonQuery(sb_zj.ToString());
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles each closing bracket, so "a]b" becomes
        /// "[a]]b]"; null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
        #endregion
    }
}
