using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace LifeMgrUtils
{
    /// <summary>
    /// File and folder helpers for the setup programs, the database library and ShopMgr's logs.
    /// </summary>
    public static class FileUtils
    {
        #region Names

        public static string GetMachineName_UserName_EmailAddress()
        {
            return OsUtils.GetMachineNameUserId() + ", EmailAddress = " + AppSettings.UserEmailAddress;
        }

        /// <summary>
        /// Example: 13 Dec 2026 22:05:01.123 gives "2026-12-13_22-05-01-123".
        /// </summary>
        public static string GetDateTimeForFilename(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd_HH-mm-ss-fff");
        }

        /// <summary>
        /// Appends the folder separator (a backslash on Windows) unless the path ends with one.
        /// </summary>
        public static string TerminateWithBackslash(string path)
        {
            return path.EndsWith("\\") || path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        public static string RemoveInvalidFileNameChars(string fileName)
        {
            return new string(fileName.Where(c => Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0).ToArray());
        }

        #endregion

        #region Files

        public static List<string> GetFiles(string directory, string searchPattern)
        {
            return new List<string>(Directory.GetFiles(directory, searchPattern));
        }

        /// <summary>
        /// Deletes the file of the list that was written longest ago, and removes it from the list.
        /// </summary>
        public static void DeleteOldestFileInList(List<string> files)
        {
            if (files.Count == 0)
            {
                return;
            }
            string oldest = files.OrderBy(f => File.GetLastWriteTime(f)).First();
            File.Delete(oldest);
            files.Remove(oldest);
        }

        /// <summary>
        /// Writes the whole stream to the file, replacing it.
        /// </summary>
        public static void ExtractResource(Stream resource, string filePath)
        {
            using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                resource.CopyTo(file);
            }
        }

        #endregion

        #region Access rights

        /// <summary>
        /// Gives the SQL Server service's account (Network Service) full control of the folder.
        /// </summary>
        public static bool SetDirectoryAccessForSqlServer(string directory, ref string errorMsg)
        {
            return SetDirectoryAccess(directory, WellKnownSidType.NetworkServiceSid, ref errorMsg);
        }

        public static bool SetDirectoryAccessForAllUsers(string directory, ref string errorMsg)
        {
            return SetDirectoryAccess(directory, WellKnownSidType.BuiltinUsersSid, ref errorMsg);
        }

        public static bool SetFileAccessPermissionsFullControl(string filePath, WellKnownSidType sidType, ref string errorMsg)
        {
            try
            {
                FileSecurity security = File.GetAccessControl(filePath);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(sidType, null), FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(filePath, security);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = Logger.FormatExceptionMsg("SetFileAccessPermissionsFullControl " + filePath, ex);
                return false;
            }
        }

        private static bool SetDirectoryAccess(string directory, WellKnownSidType sidType, ref string errorMsg)
        {
            try
            {
                DirectorySecurity security = Directory.GetAccessControl(directory);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(sidType, null), FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                Directory.SetAccessControl(directory, security);
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = Logger.FormatExceptionMsg("SetDirectoryAccess " + directory, ex);
                return false;
            }
        }

        #endregion

        #region NTFS compression

        private const uint FSCTL_SET_COMPRESSION = 0x9C040;
        private const uint GENERIC_READ_WRITE = 0xC0000000;
        private const uint FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint mode, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle handle, uint code, ref short inBuffer, int inSize, IntPtr outBuffer, int outSize, out int returned, IntPtr overlapped);

        /// <summary>
        /// Clears NTFS compression of the folder, its files and subfolders. Only what is compressed
        /// is touched, so on a file system without compression nothing is done and true returned.
        /// </summary>
        public static bool UnCompressDirectoryAndChildrenNtfs(string directory)
        {
            try
            {
                bool ok = UncompressFileNTFS(directory);
                foreach (string entry in Directory.GetFileSystemEntries(directory, "*", SearchOption.AllDirectories))
                {
                    ok &= UncompressFileNTFS(entry);
                }
                return ok;
            }
            catch (Exception ex)
            {
                Logger.LogInternalException("UnCompressDirectoryAndChildrenNtfs " + directory, ex);
                return false;
            }
        }

        /// <summary>
        /// Clears NTFS compression of one file or folder; true when it is (now) uncompressed.
        /// </summary>
        public static bool UncompressFileNTFS(string path)
        {
            if ((File.GetAttributes(path) & FileAttributes.Compressed) == 0)
            {
                return true;
            }
            using (SafeFileHandle handle = CreateFile(path, GENERIC_READ_WRITE, 0, IntPtr.Zero, (uint)FileMode.Open, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero))
            {
                short format = 0;   // COMPRESSION_FORMAT_NONE
                int returned;
                return !handle.IsInvalid && DeviceIoControl(handle, FSCTL_SET_COMPRESSION, ref format, sizeof(short), IntPtr.Zero, 0, out returned, IntPtr.Zero);
            }
        }

        /// <summary>
        /// True when the folder or anything in it is NTFS compressed; false for a missing folder.
        /// </summary>
        public static bool IsCompressedDirectoryAndChildren(string directory)
        {
            if (!Directory.Exists(directory))
            {
                return false;
            }
            return new[] { directory }.Concat(Directory.GetFileSystemEntries(directory, "*", SearchOption.AllDirectories))
                .Any(entry => (File.GetAttributes(entry) & FileAttributes.Compressed) != 0);
        }

        /// <summary>
        /// SQL Server will not run from a compressed folder: uncompresses its program folder
        /// (Program Files\Microsoft SQL Server) when it exists, and returns it.
        /// </summary>
        public static DirectoryInfo UncompressSqlServerDirectory()
        {
            DirectoryInfo sqlServerDir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft SQL Server"));
            if (sqlServerDir.Exists)
            {
                UnCompressDirectoryAndChildrenNtfs(sqlServerDir.FullName);
            }
            return sqlServerDir;
        }

        #endregion
    }
}
