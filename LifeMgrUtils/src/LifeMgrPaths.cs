using System;
using System.IO;

namespace LifeMgrUtils
{
    /// <summary>
    /// The folders the suite keeps its files in. Each folder path ends with a separator, so a file
    /// name can be appended to it, and the folder is created when it is first asked for.
    /// </summary>
    public static class LifeMgrPaths
    {
        public const string ProductName = "ShopMgr";

        /// <summary>
        /// All users' data: settings, database files, dock layouts (ProgramData\LifeMgr\).
        /// </summary>
        public static string ProgramDataAllUserLifeMgr
        {
            get { return Folder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LifeMgr"); }
        }

        /// <summary>
        /// The user's own files: exports (My Documents\ShopMgr\).
        /// </summary>
        public static string MyDocumentsCurrentUserProductName
        {
            get { return Folder(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ProductName); }
        }

        /// <summary>
        /// Where the user's database backups go (My Documents\ShopMgr\Backup\).
        /// </summary>
        public static string MyDocumentsCurrentUserProductNameBackupDirectory
        {
            get { return Folder(MyDocumentsCurrentUserProductName, "Backup"); }
        }

        /// <summary>
        /// The error, master data, feedback and setup logs (ProgramData\LifeMgr\Logs\).
        /// </summary>
        public static string LogPath
        {
            get { return Folder(ProgramDataAllUserLifeMgr, "Logs"); }
        }

        private static string Folder(string parent, string name)
        {
            string path = Path.Combine(parent, name);
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}
