// Stand-in for SQL Server Management Objects (SMO): a full database backup. SqlBackup writes every
// table of the MariaDB database (its CREATE TABLE statement and all its rows, read in one
// consistent snapshot) to each file device, in the file format of BackupFile. A file holds one
// backup set and is overwritten, as Initialize = true asks, once that set has expired or when
// SkipTapeHeader skips the expiry check. The expiry and the settings that have no MariaDB
// counterpart (checksum, continue after error, log truncation, media format) are kept in the
// file's header as given.
using System;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Backup
    {
        public Backup()
        {
            Devices = new BackupDeviceList();
        }

        public BackupActionType Action { get; set; }

        public string BackupSetDescription { get; set; }

        public string BackupSetName { get; set; }

        public string Database { get; set; }

        public BackupDeviceList Devices { get; private set; }

        public bool Initialize { get; set; }

        public bool SkipTapeHeader { get; set; }

        public bool Checksum { get; set; }

        public bool ContinueAfterError { get; set; }

        public bool Incremental { get; set; }

        public DateTime ExpirationDate { get; set; }

        public BackupTruncateLogType LogTruncation { get; set; }

        public bool FormatMedia { get; set; }

        public void SqlBackup(Server srv)
        {
            if (srv.Databases[Database] == null)
            {
                throw new InvalidOperationException("Database '" + Database + "' does not exist on server " + srv.Name);
            }
            foreach (BackupDeviceItem device in Devices)
            {
                if (!SkipTapeHeader && BackupFile.Expires(device.Name) > DateTime.Now)
                {
                    throw new InvalidOperationException("The backup set on " + device.Name + " has not expired and cannot be overwritten");
                }
                BackupFile.Write(srv, this, device.Name);
            }
        }
    }
}
