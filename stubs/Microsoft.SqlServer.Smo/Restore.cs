// Stand-in for SQL Server Management Objects (SMO): restoring a database from a backup file made by
// Backup. SqlRestore reads the file, replaces the MariaDB database of that name with the backed-up
// tables and rows, raises PercentComplete each time another PercentCompleteNotification percent of
// the tables and rows is in place, and raises Complete when it is done. MariaDB keeps its own
// files, so a RelocateFile only has to name a logical file the backup holds.
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public class PercentCompleteEventArgs : EventArgs
    {
        public PercentCompleteEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; private set; }
    }

    public class RelocateFile
    {
        public RelocateFile(string logicalFileName, string physicalFileName)
        {
            LogicalFileName = logicalFileName;
        }

        public string LogicalFileName { get; private set; }
    }

    public class Restore
    {
        public Restore()
        {
            Devices = new BackupDeviceList();
            RelocateFiles = new List<RelocateFile>();
        }

        public BackupDeviceList Devices { get; private set; }

        public string Database { get; set; }

        public RestoreActionType Action { get; set; }

        public bool ReplaceDatabase { get; set; }

        public List<RelocateFile> RelocateFiles { get; private set; }

        public int PercentCompleteNotification { get; set; }

        public event PercentCompleteEventHandler PercentComplete;

        public event ServerMessageEventHandler Complete;

        public void SqlRestore(Server srv)
        {
            BackupFile backup = BackupFile.Read(Devices[0].Name);
            foreach (RelocateFile relocate in RelocateFiles)
            {
                if (!backup.LogicalFiles.Exists(f => string.Equals(f, relocate.LogicalFileName, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new InvalidOperationException("Logical file '" + relocate.LogicalFileName + "' is not part of the backup in " + Devices[0].Name);
                }
            }
            int total = backup.RowCount + backup.Tables.Count;
            int reported = 0;
            Action<int> progress = done =>
            {
                int percent = total == 0 ? 100 : done * 100 / total;
                int step = PercentCompleteNotification > 0 ? PercentCompleteNotification : 100;
                while (reported + step <= percent)
                {
                    reported += step;
                    if (PercentComplete != null)
                    {
                        PercentComplete(this, new PercentCompleteEventArgs(reported));
                    }
                }
            };
            backup.Load(srv, Database, progress);
            progress(total);
            if (Complete != null)
            {
                Complete(this, new ServerMessageEventArgs("RESTORE DATABASE " + Database + " successfully processed " + backup.Tables.Count + " tables and " + backup.RowCount + " rows."));
            }
        }
    }
}
