/*
 * Finishes database setup after the program's files are installed. InstallOrUpdateDB starts SQL
 * Server Express and builds the shared myDbUtils. If the LifeMgr database is absent, it restores
 * one from the bundled backup; otherwise it applies the embedded update scripts that are newer
 * than the version recorded in DBChangeLog. RunDBSqlUpdates can also be called on its own, and
 * creates myDbUtils when it is still null. Failures are logged and returned as false rather than
 * thrown.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Microsoft.SqlServer.Management.Smo;

using LifeMgrDBUtils;
using LifeMgrUtils;
using SetupFinish.Properties;

namespace SetupFinish
{
	static class DBSetup
	{
		private static DBUtils myDbUtils;

		/// <summary>
		/// Returns true only if the chosen branch, restore or update, reports success.
		/// </summary>
		public static bool InstallOrUpdateDB()
		{
			try 
			{
                SetupLog.Log(@"SetupFinish.DBSetup.InstallOrUpdateDB start ...");

                SetupLog.Log("sqlExpressInstalled = " + SqlServerUtils.SqlExpressInstalled);
                SetupLog.Log("installedPath = " + AppSettings.InstalledPath);
				DateTime dtNow = DateTime.Now;

                SetupLog.Log("SetupFinish started at " + dtNow);

				string connString = "SetupFinish.InstallOrUpdateDB Set connection string.";
				SetupLog.Log(connString);
				// The server is started before DBUtils is built and asked for the database, so the
				// lookup has a running instance to connect to.
				SqlServerUtils.StartSqlExpressIfNotRunning(LogWithIsError);
				myDbUtils = new DBUtils(null, null, LogWithIsError);

                // A null result means no database of this name exists, which is treated as a fresh
                // install and handled by restoring the bundled backup.
                Microsoft.SqlServer.Management.Smo.Database database = myDbUtils.Database(LifeMgrDB.LifeMgrDBName);

                bool retVal = false;
				if (database == null)
				{
					retVal = CreateNewDBFromRestore();
				}
				else
				{
                    retVal = RunDBSqlUpdates();
				}
				return retVal;
			}
			catch (Exception exc)
			{
                // Any exception, including one from starting the server, becomes a false return,
                // which RunMain reports as a failed setup.
                SetupLog.LogError("Exception in SetupFinish.Main: " + exc.Source + " : " + exc.Message + ". " + exc.StackTrace);
                return false;
			}
		}

        public static bool RunDBSqlUpdates()
        {
            try
            {
                string dbConnectionString = string.Empty;
                SetupLog.Log("Starting SetupFinish.RunDBSqlUpdates()");

                // On the AppLifeUpdate path InstallOrUpdateDB is never called, so myDbUtils is
                // still null here.
                if (myDbUtils == null)
                {
                    myDbUtils = new DBUtils(null, null, LogWithIsError);
                }

                // Get current DB version from database
                double dbVersion = 0.0;
                SqlConnection sqlConnection = null;
                try
                {
                    SetupLog.Log("DBSetup getLastScriptVersion from database");
                    SqlConnectionStringBuilder builder = DBUtils.GetConnectionString(null, null);
                    // The catalog is set explicitly so the DBChangeLog query reads the LifeMgr
                    // database, not the server's default one.
                    builder.InitialCatalog = LifeMgrDB.LifeMgrDBName;
                    dbConnectionString = builder.ConnectionString;

                    sqlConnection = new SqlConnection(dbConnectionString);
                    sqlConnection.Open();
                    SqlCommand command = new SqlCommand(@"Select ScriptVersion from DBChangeLog", sqlConnection);
                    SqlDataReader reader = command.ExecuteReader();
                    if (null != reader)
                    {
                        // Keeps the largest ScriptVersion across all rows; an empty table leaves
                        // dbVersion at 0.0.
                        while (reader.Read())
                        {
                            // ScriptVersion is float in the shipped database and decimal(5,2) where
                            // update 1.03 created DBChangeLog.
                            double val = Convert.ToDouble(reader.GetValue(0));
                            if (val > dbVersion)
                            {
                                dbVersion = val;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // If reading DBChangeLog fails (before update 1.03 there is none), dbVersion
                    // stays 0.0, so every script with a parsable version will run.
                    SetupLog.LogError("DBSetup reading DBChangeLog: " + exc.Message);
                    if (null != sqlConnection)
                    {
                        sqlConnection.Close();
                    }
                }

                SetupLog.Log("DBSetup get resource script for update embedded resources");

                // Get all update resources, for all versions of the DB
                // Only run required updates of the DB for the current version
                ResourceManager manager = Resources.ResourceManager;
                System.Globalization.CultureInfo culInfo =
                   System.Globalization.CultureInfo.InvariantCulture;
                // Loads the whole invariant resource set, and every entry in it is treated as an
                // update script whose key carries its version.
                ResourceSet set = manager.GetResourceSet(culInfo, true, true);
                // Ordered by key, "LifeMgrDBUpdate_1_02" before "LifeMgrDBUpdate_1_03", so each
                // update runs after the ones it builds on.
                System.Collections.SortedList sortedSet = new System.Collections.SortedList(System.Collections.Generic.Comparer<string>.Create(StringLogicalComparer.Compare));
                foreach (System.Collections.DictionaryEntry entry in set)
                    sortedSet.Add(entry.Key, entry.Value);
                System.Collections.IDictionaryEnumerator dictEnum = sortedSet.GetEnumerator();
                while (dictEnum.MoveNext())
                {
                    string key = (string)dictEnum.Key;
                    // For "LifeMgrDBUpdate_1_03" the first underscore is at 15, so the substring
                    // is "1_03", which becomes "1.03" and parses to 1.03. A key with no underscore
                    // gives 0 here and keeps the whole key.
                    int pos = key.IndexOf('_');
                    pos += 1;
                    string versionStr = key.Substring(pos);
                    double updateVersion = 0.0;
                    versionStr = versionStr.Replace('_', '.');
                    try
                    {
                        // A key that does not parse leaves updateVersion at 0.0, which is never
                        // greater than dbVersion, so that script never runs.
                        updateVersion = double.Parse(versionStr, culInfo);
                    }
                    catch
                    {
                    }

                    // dbVersion is not raised after a script runs, so each newer script gets its
                    // own backup first. Scripts run in ascending key order.
                    if (updateVersion > dbVersion)
                    {
                        // For example, with dbVersion 1.02 the key "LifeMgrDBUpdate_1_03" gives
                        // 1.03 > 1.02, so it runs, while "LifeMgrDBUpdate_1_02" is skipped.
                        SetupLog.Log("Updating existing database from " + dbVersion + " to " + updateVersion);

                        SetupLog.Log("Backing up database before updating");
                        // BackupDB swallows its own errors, so the script still runs when the
                        // backup fails.
                        BackupDB();

                        SetupLog.Log("dbUpdateScriptName = " + key + ". connString = " + ConnectionStringForLog(dbConnectionString));

                        // The USE prefix makes the script run against the LifeMgr database
                        // whatever catalog myDbUtils connects to. If this throws, the outer catch
                        // returns false and later scripts are not run.
                        myDbUtils.ExecuteNonQuery("USE " + LifeMgrDB.LifeMgrDBName + "\n" + (string)dictEnum.Value);
                    }
                    else
                    {
                        SetupLog.Log("Database ScriptVersion (" + dbVersion + " >= " + updateVersion + ". No changes to database made.");
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                SetupLog.LogError("Exception during Install: " + exc.Source + ": " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Drops the Password key so credentials are not written to the setup log.
        /// </summary>
        private static string ConnectionStringForLog(string connString)
        {
            SqlConnectionStringBuilder logBuilder = new SqlConnectionStringBuilder(connString);
            logBuilder.Remove("Password");
            return logBuilder.ConnectionString;
        }

        private static void BackupDB()
        {
            try
            {
                // The timestamp goes into the file name, so each backup made during one run gets
                // its own file unless two fall in the same timestamp.
                string dateTimeNow = FileUtils.GetDateTimeForFilename(DateTime.Now);
                string backupFilename = DBUtils.CreateBackupName(LifeMgrDB.LifeMgrDBName, dateTimeNow);
                string fullBackupPath = LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory + backupFilename;
                SetupLog.Log("Backup databaseName " + LifeMgrDB.LifeMgrDBName + " to " + fullBackupPath);
                myDbUtils.BackupToFile(LifeMgrDB.LifeMgrDBName, fullBackupPath);
            }
            catch (Exception e)
            {
                SetupLog.LogError("BackupDB exception: " + e.Message + ". " + e.Source + ". " + e.StackTrace);
            }
        }

		public static bool CreateNewDBFromRestore()
		{
			try
			{
				// The two parts are joined by plain concatenation, so InstalledPath must already
				// end with a directory separator.
				string dbBackupPath = AppSettings.InstalledPath + Path.Combine("Database", @"LifeMgrDBBackup.bak");
                SetupLog.Log("SetupFinish dbBackupPath to use for restore = " + dbBackupPath);
                // Relies on myDbUtils set by InstallOrUpdateDB. If it is null, the exception is
                // caught and reported as a failed restore. No LifeMgr database exists here, so
                // replacing only overwrites database files left behind by an earlier install.
                bool restoreOK = myDbUtils.RestoreDatabase(LifeMgrDB.LifeMgrLogicalName, LifeMgrDB.LifeMgrDBName, dbBackupPath, 
                    LifeMgrPaths.ProgramDataAllUserLifeMgr, LifeMgrPaths.ProgramDataAllUserLifeMgr, true);
				// A false result is shown to the user as well as logged, the same as an exception.
				if (!restoreOK)
				{
					ShowDbRestoreFailedMsg();
					return false;
				}

				// The authentication mode is set and the user added before the server is reset, as
				// SQL Server applies an authentication mode change only on restart.
				SqlServerUtils.SetSqlServerAuthenticationMode(true, LogWithIsError);
				myDbUtils.AddSqlServerUser(LogWithIsError);
				SqlServerUtils.ResetSqlServer(LogWithIsError);
				SetupLog.Log("Database restore succeeded.");
			}
			catch (Exception exc)
			{
				SetupLog.LogError("CreateNewDBFromRestore exception: " + exc.Message + exc.StackTrace);
				ShowDbRestoreFailedMsg();
				return false;
			}
			return true;
		}

		private static void ShowDbRestoreFailedMsg()
		{
			// The message names the missing SQL Server Express install when that is the likely
			// cause.
			string errMsg = "Database did not install (dbRestoreFailed) ";
			if (!SqlServerUtils.SqlExpressInstalled)
			{
				errMsg += "(Sql Server Express did not install) ";
			}
			errMsg += ". Contact Support@vendor.example";
			SetupLog.LogError(errMsg);
			// MessageBox.Show is modal, so setup waits here until the user dismisses the box.
			MessageBox.Show(errMsg);
		}

		// SqlInfoMessageEventHandler callback signature.
		public static void SqlInfoEventHandler(object obj, SqlInfoMessageEventArgs args)
		{
			string logMsg = args.Source + " " + args.Message;
			// Any entry in Errors makes the whole message an error, even when the rest are
			// informational.
			bool isError = (args.Errors.Count > 0 ? true : false);

			LogWithIsError(logMsg, isError);
		}

		/// <summary>
		/// Logs a message either as an error or as plain information.
		/// </summary>
        private static void LogWithIsError(string logMsg, bool isError)
		{
			if (isError)
			{
                SetupLog.LogError(logMsg);
			}
			else
			{
                SetupLog.Log(logMsg);
			}
		}


	}

}
