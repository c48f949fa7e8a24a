/*
 * Holds the application database's name and backs that database up to a file. BackupDb derives the
 * file name from the machine and the connection's catalog, opens a DBUtils with the connection's
 * credentials and hands off to BackupToFile. BackupToDefaultUserLocation does the same with the
 * current user's product backup directory.
 */
using System;
using LifeMgrUtils;
using System.Data.SqlClient;

namespace LifeMgrDBUtils
{
    public static class LifeMgrDB
    {
        public static readonly string LifeMgrLogicalName = "LifeMgr";
        public static readonly string LifeMgrDBName = "LifeMgr";

        #region Methods - BackupData ===============================================

        public static bool BackupToDefaultUserLocation(LogMsgDelegate pLogMsgDelegate,
                                                       SqlConnectionStringBuilder sqlConn)
        {
            return BackupDb(pLogMsgDelegate, sqlConn,
                            LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory);
        }

        public static bool BackupDb(LogMsgDelegate pLogMsgDelegate, SqlConnectionStringBuilder sqlConn, 
                                    string directoryForBackup)
        {
            string dbName = sqlConn.InitialCatalog;

            directoryForBackup = FileUtils.TerminateWithBackslash(directoryForBackup);
            // For example directory "C:\B", machine PC1 and catalog LifeMgr give
            // "C:\B\PC1_LifeMgr_DBBackup.bak". The name has no time stamp, and BackupToFile
            // overwrites the file's contents, so each backup replaces the previous one.
            string fileName = directoryForBackup + Environment.MachineName + "_" + dbName + "_DBBackup"; 
            
            fileName += ".bak";

            // An empty user ID or password makes DBUtils use Windows integrated security.
            DBUtils dbUtils = new DBUtils(sqlConn.UserID, sqlConn.Password, pLogMsgDelegate);
            return dbUtils.BackupToFile(dbName, fileName);
        }
        #endregion
    }
}
