// Stand-in for SQL Server Management Objects (SMO): a backup device, here always a file, and the
// enumerations that SqlServerBackupRestore sets on a backup or a restore.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum DeviceType
    {
        File
    }

    public enum BackupActionType
    {
        Database
    }

    public enum RestoreActionType
    {
        Database
    }

    public enum BackupTruncateLogType
    {
        Truncate
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
    }
}
