/*
 * Wraps an SMO Server for one SQL Server instance (by default the local SQL Express one) and logs
 * each step through a caller-supplied delegate. The constructor builds the Server with SQL or
 * Windows authentication and points it at master. The other instance methods reuse that one
 * connection to manage databases, tables, backups and restores, and to run raw SQL. Most failures
 * are caught and logged, then turned into false, -1, null or an empty result rather than thrown.
 * Static members build connection strings for the application database from an encrypted password
 * kept in AppSettings.VersionData, which the static constructor fills before first use.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Collections.Specialized;
using System.Data.SqlClient;
using LifeMgrUtils;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using Index = Microsoft.SqlServer.Management.Smo.Index;

namespace LifeMgrDBUtils
{
    public class DBUtils : IDisposable
    {
        #region Member Data

        private Server mSqlServer = null;
        private const bool FlagAsErrorIfChangePermissionsFails = false; 

        // Possible server connection strings are: 
        // ".\SQLEXPRESS", "localhost[\\SQLExpress]" (create LifeMgrDBApp user first), @"C:\Documents and Settings\[user]", 
        // [MachineName]\SQLEXPRESS, @"C:\Program Files[86]\Microsoft SQL Server\MSSQL.1\MSSQL\DATA\LifeMgr.MDF
        private static readonly string sqlExpressLocalInstanceString = Environment.GetEnvironmentVariable("LIFEMGR_DATA_SOURCE") ?? @".\SQLEXPRESS"; 

        public string DBName
        {
            get { return mDBName; }
            set { mDBName = value; }
        }

        private string mDBName = "";

        /// <summary>
        /// True whenever Init got as far as assigning a Server; it does not check that the server
        /// or any database can be reached.
        /// </summary>
        public bool IsExistingDatabase
        {
            get
            {
                if (mSqlServer != null) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Builds a new builder from the live connection string on each call, so edits to the
        /// returned object do not change the connection; throws if Init failed before mSqlServer
        /// was set.
        /// </summary>
        public SqlConnectionStringBuilder ConnectionData
        {
            get
            {
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(mSqlServer.ConnectionContext.SqlConnectionObject.ConnectionString);
                return b;
            }
        }

        /// <summary>
        /// Optional; when null, LogMsg drops every message.
        /// </summary>
        private LogMsgDelegate myLogMsgDelegate;
        #endregion

        /// <summary>
        /// Runs before any DBUtils member is used, so AppSettings.VersionData already holds an
        /// encrypted password when GetEncryptedPwdConnectionString decrypts it.
        /// </summary>
        static DBUtils()
        {
            SetVersionData();
        }

        /// <summary>
        /// Never throws: Init logs any failure, and if building the Server failed the instance has
        /// no Server, which IsExistingDatabase then reports as false.
        /// </summary>
        public DBUtils(string userName, string password, LogMsgDelegate logMsgDelegate)
        {
            Init(sqlExpressLocalInstanceString, userName, password, logMsgDelegate);
        }

        #region Methods - Server Management  ===========================================================

        private void Init(string serverName, string userName, string password, LogMsgDelegate logMsgDelegate)
        {
            try
            {
                // Stored before anything that can throw, so the catch below can still log through
                // it.
                myLogMsgDelegate = logMsgDelegate;
                mSqlServer = GetServer(serverName, userName, password);
                mSqlServer.ConnectionContext.DatabaseName = "master";

                // Routes the server's informational and PRINT messages into the same log through
                // SqlInfoMessageHandler.
                mSqlServer.ConnectionContext.InfoMessage += new SqlInfoMessageEventHandler(SqlInfoMessageHandler);
                LogServerInfo("DBUtils.Init complete:");
            }
            catch (Exception ex)
            {
                LogException("DBUtils constructor ", ex);
            }
        }

        /// <summary>
        /// Chooses Windows integrated security when either the user name or the password is null or
        /// empty, so ("app", "") still logs in as the current Windows user; otherwise it uses SQL
        /// authentication with both values.
        /// </summary>
        private static Server GetServer(string serverName, string userName, string password)
        {
            ServerConnection conn = null;

            bool loginInfoEmpty = String.IsNullOrEmpty(userName) || String.IsNullOrEmpty(password);
            if (loginInfoEmpty)
            {
                conn = new ServerConnection(serverName); // Integrated security
            }
            else 
            {
                conn = new ServerConnection(serverName, userName, password); // SQL Authentication 
            }

            return new Microsoft.SqlServer.Management.Smo.Server(conn);
        }

        /// <summary>
        /// Appends the context database, user ID, open state and the application database's active
        /// connection count to the given text; any failure, such as a null server, is logged as an
        /// error instead of thrown.
        /// </summary>
        private void LogServerInfo(string logMsg)
        {
            try
            {
                string nl = Environment.NewLine;
                logMsg += nl + "mSqlServer.ConnectionContext.DatabaseName = " + mSqlServer.ConnectionContext.DatabaseName;
                logMsg += nl + "mSqlServer.ConnectionString.UserID = " + ConnectionData.UserID;
                logMsg += nl + "mSqlServer.ConnectionContext.IsOpen = " + mSqlServer.ConnectionContext.IsOpen;
                logMsg += nl + GetActiveDBConnectionCount();

                LogMsg(logMsg, false);
            }
            catch (Exception ex)
            {
                LogMsg(Logger.FormatExceptionMsg("LogServerInfo", ex), true);
            }
        }

        /// <summary>
        /// Returns an empty string when the count cannot be read, so LogServerInfo adds only a
        /// blank line.
        /// </summary>
        private string GetActiveDBConnectionCount()
        {
            try
            {
                return "mSqlServer.GetActiveDBConnectionCount(LifeMgrDBName) = " +
                       mSqlServer.GetActiveDBConnectionCount(LifeMgrDB.LifeMgrDBName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Names come back in collection order; any failure is logged and gives an empty array.
        /// </summary>
        public string[] GetDatabaseNames(string sqlServerName)
        {
            try
            {
                DatabaseCollection databases = mSqlServer.Databases;
                string[] rtn = new string[databases.Count];

                for (int i = 0; i < databases.Count; ++i)
                {
                    rtn[i] = databases[i].Name;
                }
                return rtn;
            }
            catch (Exception e)
            {
                LogException("GetDatabaseNames ", e);
                return new string[0];
            }
        }

        public void AddBackupDevice(string name)
        {
            BackupDevice device = new BackupDevice(mSqlServer, name);
            mSqlServer.BackupDevices.Add(device);
        }

        public void AttachDatabase(string databaseName, StringCollection files, AttachOptions options)
        {
            mSqlServer.AttachDatabase(databaseName, files, options);
        }

        public string GetServerVersion(string serverName)
        {
            return mSqlServer.PingSqlServerVersion(serverName).ToString();
        }

        public int CountActiveConnections(string database)
        {
            return mSqlServer.GetActiveDBConnectionCount(database);
        }

        public DatabaseCollection GetDatabases()
        {
            return mSqlServer.Databases;
        }

        /// <summary>
        /// Returns null when the indexer throws instead of passing the exception on.
        /// </summary>
        public Database Database(string dbName)
        {
            Database db = null;
            try
            {
                db = mSqlServer.Databases[dbName];
            }
            catch (Exception)
            {}
            return db;
        }

        /// <summary>
        /// SMO's KillDatabase ends open connections before dropping the database; errors are not
        /// caught here and reach the caller.
        /// </summary>
        public void DeleteDatabase(string databaseName)
        {
            mSqlServer.KillDatabase(databaseName);
        }

        public void RenameDatabase(string oldName, string newName)
        {
            // Throws NullReferenceException when Database returned null for oldName.
            Database theDatabase = Database(oldName);
            theDatabase.Rename(newName);
        }

        /// <summary>
        /// Errors are logged and swallowed, so the caller cannot tell a failed detach from a
        /// successful one.
        /// </summary>
        public void DetachDatabase(string databaseName, bool updateStatistics, bool removeFullTextIndex)
        {
            try
            {
                mSqlServer.DetachDatabase(databaseName, updateStatistics, removeFullTextIndex);
            }
            catch (Exception ex)
            {
                LogException("DetachDatabase exception: ", ex);
            }
        }

        public void CreateDatabase(string databaseName)
        {
            Database db = new Database(mSqlServer, databaseName);
            db.Create();
        }

        /// <summary>
        /// The database must already exist on the server. Columns are added in list order, and
        /// indexList may be null for a table without indexes; nothing reaches the server until
        /// Create at the end.
        /// </summary>
        public void CreateTable(string databaseName, string table, List<Column> columnList, List<Index> indexList)
        {
            Database myDatabase = mSqlServer.Databases[databaseName];

            Table newTable = new Table(myDatabase, table);
            foreach (Column c in columnList)
            {
                newTable.Columns.Add(c);
            }
            if (indexList != null)
            {
                foreach (Index i in indexList)
                {
                    newTable.Indexes.Add(i);
                }
            }
            newTable.Create();
        }

        /// <summary>
        /// Returns a Column with no parent; CreateTable later adds it to a Table.
        /// </summary>
        public Column CreateColumn(string name, DataType type, string @default, bool isIdentity, bool nullable)
        {
            Column c = new Column();
            c.Name = name;
            c.DataType = type;
            c.Default = @default;
            c.Identity = isIdentity;
            c.Nullable = nullable;
            return c;
        }

        /// <summary>
        /// Key columns follow the order of columnNameList, so {"A","B"} gives an index keyed on A
        /// and then B; CreateTable attaches the index to a table.
        /// </summary>
        public Index CreateIndex(string name, bool isClustered, IndexKeyType type, string[] columnNameList)
        {
            Index i = new Index();
            i.Name = name;
            i.IndexKeyType = type;
            i.IsClustered = isClustered;
            foreach (string s in columnNameList)
            {
                i.IndexedColumns.Add(new IndexedColumn(i, s));
            }
            return i;
        }

        #region Backup and Restore functions

        /// <summary>
        /// Builds "&lt;machine&gt;_&lt;db&gt;_&lt;stamp&gt;.bak"; for example machine PC1, database
        /// LifeMgr and stamp X give "PC1_LifeMgr_X.bak". The stamp is used exactly as passed.
        /// </summary>
        public static string CreateBackupName(string dbName, string dateTimeForBackupName)
        {
            string result;

            result = System.Environment.MachineName + "_" + dbName + "_"; 
            result += dateTimeForBackupName;
            result += ".bak";
            return result;
        }

        /// <summary>
        /// The server process writes the file, so the target directory's access is adjusted first;
        /// a failure there is only logged, and the backup is still attempted. Returns false on any
        /// exception.
        /// </summary>
        public bool BackupToFile(string databaseName, string backupPathAndName)
        {
            try
            {
                // Holds the directory part of the path, for example "C:\B\x.bak" gives "C:\B".
                string file = Path.GetDirectoryName(backupPathAndName);
                string err = "";
                FileUtils.SetDirectoryAccessForSqlServer(file, ref err);
                if (err.Length > 0) { LogMsg(err, true); }

                Backup backup = new Backup();
                BackupDeviceItem deviceItem = new BackupDeviceItem(backupPathAndName, DeviceType.File);
                backup.Devices.Add(deviceItem);
                backup.Database = databaseName;
                backup.Action = BackupActionType.Database;
                // Overwrites any backup sets already in the file instead of appending to them.
                backup.Initialize = true;

                LogServerInfo("DBUtils.BackupToFile. Before backup.SqlBackup(mSqlServer).");
                backup.SqlBackup(mSqlServer);
                return true;
            }
            catch (Exception ex)
            {
                LogException("BackupToFile Exception: ", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes/destroys the old database located in the Documents and Settings
        /// directory and puts a new empty database in the old database's place.
        /// </summary>
        public bool RestoreDatabase(string logicalDBName, string newDatabaseName, string backupFilePath, 
                                    string directoryForNewDbFile, string directoryForNewLogFile, 
                                    bool replaceExistingDatabase)
        {
            try
            {
                LogMsg("RestoreDatabase start.", false);

                // An error happens during SqlRestore if backfile is compressed Ntfs. 
                if (File.Exists(backupFilePath))
                {
                    FileUtils.UncompressFileNTFS(backupFilePath);
                }

                Restore r = new Restore();
                BackupDeviceItem bdi = new BackupDeviceItem(backupFilePath, DeviceType.File);
                r.Devices.Add(bdi);
                // The name the restored database gets on the server, which may differ from the
                // name stored in the backup.
                r.Database = newDatabaseName;

                // Only the data directory is made absolute; the log directory is used as given.
                directoryForNewDbFile = Path.GetFullPath(directoryForNewDbFile);
                CreateDirectoryAndSetPermissions(directoryForNewDbFile);
                CreateDirectoryAndSetPermissions(directoryForNewLogFile);
                
                // For example newDatabaseName "LifeMgr" and data directory "C:\Data" give
                // "C:\Data\LifeMgr.mdf", and the log file is named "LifeMgr_Log.ldf".
                // logicalDBName and logicalDBName + "_log" must match the logical file names
                // inside the backup for the relocation to apply.
                string newDBName = directoryForNewDbFile + "\\" + newDatabaseName + ".mdf";
                string newLDFName = directoryForNewLogFile + "\\" + newDatabaseName + "_Log.ldf";
                r.RelocateFiles.Add(new RelocateFile(logicalDBName, newDBName));
                r.RelocateFiles.Add(new RelocateFile(logicalDBName + "_log", newLDFName));

                // When false, the restore does not overwrite an existing database of the same
                // name.
                r.ReplaceDatabase = replaceExistingDatabase;
                r.PercentCompleteNotification = 10;

                r.Action = RestoreActionType.Database;   // Creates a new database

                // Closes idle pooled ADO.NET connections in this process so they do not hold the
                // database open during the restore.
                System.Data.SqlClient.SqlConnection.ClearAllPools();

                // The error "Exclusive access could not be obtained..." happens when creating new db. 
                // This happens because LifeMgrDB. is being accessed
                //      1. By the VS debugger (Perhaps only when it is localhost\SQLEXPRESS)
                //      2. By other sqlClient apps.
                LogServerInfo("DBUtils.RestoreDatabase. Before sqlRestore.SqlRestore(mSqlServer)");
                r.SqlRestore(mSqlServer);
                LogMsg("SqlRestore finished.", false);
                

                // If the backup name has directory named with the machine name, then it is from another 
                // machine. The access and uncompress directory permission will be wrong. Set them again. 
                CreateDirectoryAndSetPermissions(directoryForNewDbFile);
                CreateDirectoryAndSetPermissions(directoryForNewLogFile);

                // If the restore resulted in compressed file, decompress it.
                FileUtils.UncompressFileNTFS(newDBName);
                FileUtils.UncompressFileNTFS(newLDFName);

                // Grants full control on both restored files so the server and local users can
                // open them.
                SetFileAccessPermissionsFullControl(newDBName);
                SetFileAccessPermissionsFullControl(newLDFName);
            }
            catch (Exception ex)
            {
                // Uses the inner exception's full text when there is one, logs it as an error,
                // shows it in a message box and returns false.
                string innerMsg = ex.InnerException != null ? ex.InnerException.ToString() : ex.Message;
                string msg = "LifeMgrDBUtils.DBUtils.RestoreDatabase() error: \n" + innerMsg + ". " + ex.StackTrace;
                LogMsg(msg, true);
                System.Windows.Forms.MessageBox.Show(msg);
                return false;
            }
            LogMsg("LifeMgrDBUtils.DBUtils.SqlRestore complete.", false);
            LogMsg("LifeMgrDBUtils.DBUtils.RestoreDatabase end.", false);
            
            return true;
        }

        /// <summary>
        /// Grants full control to BUILTIN\Users and then to NetworkService. Each failure is logged
        /// as a non-error, and the second grant runs even if the first failed.
        /// </summary>
        private void SetFileAccessPermissionsFullControl(string filePath)
        {
            string errorMsg = "";
            bool success = FileUtils.SetFileAccessPermissionsFullControl(filePath, WellKnownSidType.BuiltinUsersSid, ref errorMsg);
            if (!success) { LogMsg(errorMsg, false); }
            success = FileUtils.SetFileAccessPermissionsFullControl(filePath, WellKnownSidType.NetworkServiceSid, ref errorMsg);
            if (!success) { LogMsg(errorMsg, false); }
        }

        /// <summary>
        /// Creates the directory when it is missing, grants SQL Server and all-users access, and
        /// removes NTFS compression from it and its children. Every step runs even if an earlier
        /// one failed; only a failure to uncompress is logged as an error.
        /// </summary>
        private void CreateDirectoryAndSetPermissions(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            string errMsg = "";
            bool success = FileUtils.SetDirectoryAccessForSqlServer(dir, ref errMsg);
            if (!success) { LogMsg(errMsg, false); }

            success = FileUtils.SetDirectoryAccessForAllUsers(dir, ref errMsg);
            if (!success) { LogMsg(errMsg, false); }

            success = FileUtils.UnCompressDirectoryAndChildrenNtfs(dir);
            if (!success) { LogMsg("UnCompressDirectoryAndChildrenNtfs " + dir + "failed.", true); }
        }

        #endregion

        #endregion

        #region Execute Query ...  ==========================================================================

        /// <summary>
        /// Returns the count from the main statement; the result of the separate "GO" call is
        /// discarded.
        /// </summary>
        public int ExecuteNonQueryWithGo(string sqlQuery)
        {
            int result = ExecuteNonQuery(sqlQuery);
            ExecuteNonQuery("GO"); // Be sure smo client is not locking Db in some way. 
            return result;

        }
        
        /// <summary>
        /// Logs the server state, then runs the text by one of two routes. Returns the server's
        /// affected-row count, or -1 when anything throws.
        /// </summary>
        public int ExecuteNonQuery(string sqlQuery)
        {
            try
            {
                LogServerInfo("DBUtils.ExecuteNonQuery start:");

                // A case-insensitive substring test: "go" found after the first two characters
                // sends the text through SMO, which splits batches on GO. "CREATE LOGIN ...\nGO"
                // qualifies, and so does any text containing those letters later on, such as
                // "category". The bare "GO" from ExecuteNonQueryWithGo is at index 0, so it takes
                // the SqlCommand route.
                bool sqlContainsGOCommand = sqlQuery.ToLower().IndexOf("go") > 1;
                int result = 0; 

                if (sqlContainsGOCommand)
                {
                    //  If a GO command is used, the close() statement in the finally block would throw an exception.
                    result = mSqlServer.ConnectionContext.ExecuteNonQuery(sqlQuery);
                }
                else
                {
                    // Borrows the SMO connection's SqlConnection and opens it for this one
                    // command; the finally block closes it again whatever happens.
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = mSqlServer.ConnectionContext.SqlConnectionObject;

                    try
                    {
                        sqlCommand.Connection.Open();
                        sqlCommand.CommandText = sqlQuery;
                        result = sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        LogException("ExecuteQuery ", ex);
                        return -1;
                    }
                    finally
                    {
                        sqlCommand.Connection.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogException("ExecuteQuery ", ex);
                return -1;
            }
        }

        /// <summary>
        /// Does not open the SMO connection, so that connection must already be open. Exceptions
        /// propagate, and the caller owns the returned reader and must close it.
        /// </summary>
        public SqlDataReader ReadData(string sqlQuery)
        {
            SqlDataReader reader = null;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = mSqlServer.ConnectionContext.SqlConnectionObject;
            sqlCommand.CommandText = sqlQuery;
            reader = sqlCommand.ExecuteReader();

            return reader;
        }

        #endregion

        #region Exception and Logging ...  ==================================================================

        // Never let an exception propogate out of this method 
        private void SqlInfoMessageHandler(object sender, SqlInfoMessageEventArgs e)
        {
            // Joins the source, the message text and each server error into one entry and logs it
            // as a non-error.
            string msg = e.Source + " " + e.Message + ". ";
            msg +=SqlServerUtils.GetSqlErrorMsgs(e.Errors);
            LogMsg(msg, false);
        }

        /// <summary>
        /// Appends the SQL Server error details taken from ex to the caller's text before
        /// formatting.
        /// </summary>
        private void LogException(string logMsg, Exception ex)
        {
            string sqlErrors = LifeMgrUtils.SqlServerUtils.GetSqlErrorMsgs(ex);
            LogMsg(Logger.FormatExceptionMsg(logMsg + sqlErrors, ex), true);
        }

        /// <summary>
        /// Every message gets the "DBUtil " prefix and has "SqlError" renamed to "SqlMsg", so
        /// "SqlError 5" becomes "DBUtil SqlMsg 5"; without a delegate the message is dropped.
        /// </summary>
        private void LogMsg(string logMsg, bool isError)
        {
            logMsg = "DBUtil " + logMsg.Replace("SqlError", "SqlMsg");

            if (myLogMsgDelegate != null) 
            { 
                myLogMsgDelegate(logMsg, isError); 
            }
        }
        #endregion

        #region Connection string ........................ 
        /// <summary>
        /// Create the connection string used by Server.ConnectionContext instance
        /// </summary>
        public static SqlConnectionStringBuilder GetEncryptedPwdConnectionString(LogMsgDelegate logMsgDelegate)
        {
            SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
      
            try
            {
                // Decrypts the stored password for the fixed login LifeMgrDBApp. If decryption
                // fails, DecryptString yields an empty password, and GetConnectionString then
                // falls back to integrated security.
                System.Security.SecureString secureString = ShopMgr.Security.DecryptString(AppSettings.VersionData);
                string insecureString = ShopMgr.Security.ToInsecureString(secureString);

                connectionBuilder = GetConnectionString("LifeMgrDBApp", insecureString);

                return connectionBuilder;
            }
            catch (Exception ex)
            {
                // On an exception, the empty builder is returned and the failure is logged as a
                // non-error.
                if (logMsgDelegate != null)
                {
                    logMsgDelegate(Logger.FormatExceptionMsg("Could not get NamePwdSqlConnection string ", ex), false);
                }
                return connectionBuilder;
            }
        }

        /// <summary>
        /// Uses SQL authentication only when both the user name and the password are non-empty; the
        /// catalog is always the application database. For example ("LifeMgrDBApp", "") gives a
        /// Windows-authenticated connection to LifeMgr.
        /// </summary>
        public static SqlConnectionStringBuilder GetConnectionString(string userName, string sqlPwd)
        {
            // Data base must be local! If DB is (local)\SQLEXPRESS, line below must be same.
            
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = DBUtils.sqlExpressLocalInstanceString; 

            bool loginInfoExists = !String.IsNullOrEmpty(userName) && !String.IsNullOrEmpty(sqlPwd);
            if (loginInfoExists)
            {
                builder.UserID = userName;
                builder.Password = sqlPwd;
                builder.IntegratedSecurity = false;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            builder.InitialCatalog = LifeMgrDB.LifeMgrDBName;

            return builder;
        }

        /// <summary>
        /// Make sure the app login credentials are set. They are needed if the user name 
        /// falls back to one of the App Credentials.
        /// </summary>
        public bool AddSqlServerUser(LogMsgDelegate logMsg)
        {
            try
            {
                LogMsg("AddSqlServerUser start.", false);
                
                // Takes the password from the same encrypted setting as the application's
                // connection strings. Single quotes are doubled so the password stays inside the
                // N'...' literal.
                string pwd = GetEncryptedPwdConnectionString(logMsg).Password;
                // Both statements end with "\nGO", which sends them through the SMO route of
                // ExecuteNonQuery. That method reports failure by returning -1, which is not
                // checked here, so a login that already exists still gives true.
                string query = "CREATE LOGIN [LifeMgrDBApp] WITH PASSWORD=N'" + pwd.Replace("'", "''") + 
                                "', DEFAULT_DATABASE=[" + LifeMgrDB.LifeMgrDBName + "], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=ON\nGO";
                ExecuteNonQuery(query);
                
                // Adds the login to the sysadmin server role.
                query = "EXEC sys.sp_addsrvrolemember @loginame = N'LifeMgrDBApp', @rolename = N'sysadmin'\nGO";
                ExecuteNonQuery(query);
                
                LogMsg("AddSqlServerUser complete.", false);
                return true; 
            }
            catch (Exception ex)
            {
                logMsg(Logger.FormatExceptionMsg("AddSqlServerUser", ex), true);
                return false; 
            }
        }

        /// <summary>
        /// Called from the static constructor. Only when the setting is empty does it encrypt a
        /// built-in password with Security.EncryptString and store the Base64 result; an existing
        /// value is kept.
        /// </summary>
        private static void SetVersionData()
        {
            if (AppSettings.VersionData.Length == 0)
            {
                System.Security.SecureString secureString = ShopMgr.Security.ToSecureString("APP_PASSWORD_PLACEHOLDER");
                string encryptString = ShopMgr.Security.EncryptString(secureString);
                AppSettings.VersionData = encryptString;
            }
        }
        #endregion Connection string ....................

        #region IDisposable Members

        void IDisposable.Dispose()
        {
        }

        #endregion
    }
}
