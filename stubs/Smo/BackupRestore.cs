// Stands in for SQL Server Management Objects' Backup and Restore (Microsoft.SqlServer.Management.Smo):
// each sends BACKUP DATABASE / RESTORE DATABASE through the server's connection, so the server's
// progress messages arrive through ServerConnection.InfoMessage.
using System.Collections.Generic;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// DeviceType has only File in this stub, and DeviceList writes every device as DISK; real SMO
    /// also offers logical, tape, pipe, virtual device and URL targets.
    /// </summary>
    public enum DeviceType { File }
    public enum BackupActionType { Database }
    public enum RestoreActionType { Database }

    public class BackupDeviceItem
    {
        public string Name { get; private set; }
        public DeviceType DeviceType { get; private set; }

        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }
    }

    public class RelocateFile
    {
        public string LogicalFileName { get; private set; }
        public string PhysicalFileName { get; private set; }

        public RelocateFile(string logicalFileName, string physicalFileName)
        {
            LogicalFileName = logicalFileName;
            PhysicalFileName = physicalFileName;
        }
    }

    public abstract class BackupRestoreBase
    {
        public List<BackupDeviceItem> Devices { get; private set; }
        public string Database { get; set; }
        public int PercentCompleteNotification { get; set; }

        protected BackupRestoreBase()
        {
            Devices = new List<BackupDeviceItem>();
        }

        /// <summary>
        /// "DISK = @d0, DISK = @d1": the files, as parameters.
        /// </summary>
        protected string DeviceList(List<object> args)
        {
            List<string> parts = new List<string>();
            foreach (BackupDeviceItem d in Devices)
            {
                parts.Add("DISK = @d" + parts.Count);
                args.Add("@d" + (parts.Count - 1));
                args.Add(d.Name);
            }
            return string.Join(", ", parts.ToArray());
        }

        protected string Options(List<string> options)
        {
            if (PercentCompleteNotification > 0) { options.Add("STATS = " + PercentCompleteNotification); }
            return options.Count == 0 ? "" : " WITH " + string.Join(", ", options.ToArray());
        }
    }

    public class Backup : BackupRestoreBase
    {
        /// <summary>
        /// Action is never read, so SqlBackup always writes BACKUP DATABASE; in real SMO, Log and
        /// Files are further choices that change the statement.
        /// </summary>
        public BackupActionType Action { get; set; }
        /// <summary>
        /// Overwrites the file's earlier backups (WITH INIT).
        /// </summary>
        public bool Initialize { get; set; }

        public void SqlBackup(Server srv)
        {
            List<object> args = new List<object>();
            List<string> options = new List<string>();
            if (Initialize) { options.Add("INIT"); }
            string sql = "BACKUP DATABASE " + ServerConnection.Quote(Database) + " TO " + DeviceList(args) + Options(options);
            srv.Execute(null, sql, args.ToArray());
        }
    }

    public class Restore : BackupRestoreBase
    {
        /// <summary>
        /// As with Backup, Action is never read here, so SqlRestore always restores the whole
        /// database, unlike real SMO's Log and Files choices.
        /// </summary>
        public RestoreActionType Action { get; set; }
        public bool ReplaceDatabase { get; set; }
        public List<RelocateFile> RelocateFiles { get; private set; }

        public Restore()
        {
            RelocateFiles = new List<RelocateFile>();
        }

        public void SqlRestore(Server srv)
        {
            List<object> args = new List<object>();
            string sql = "RESTORE DATABASE " + ServerConnection.Quote(Database) + " FROM " + DeviceList(args);
            List<string> options = new List<string>();
            foreach (RelocateFile f in RelocateFiles)
            {
                options.Add("MOVE @l" + options.Count + " TO @p" + options.Count);
                args.AddRange(new object[] { "@l" + (options.Count - 1), f.LogicalFileName, "@p" + (options.Count - 1), f.PhysicalFileName });
            }
            if (ReplaceDatabase) { options.Add("REPLACE"); }
            srv.Execute(null, sql + Options(options), args.ToArray());
        }
    }
}
