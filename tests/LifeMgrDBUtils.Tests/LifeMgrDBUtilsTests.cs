/*
 * Integration tests that drive DBUtils, SetupFinishMain, ScriptDB and ScriptDBSmo against one live
 * SQL Server, then check the outcome with direct queries through Scalar. xUnit builds a new
 * instance for each test, so each test gets its own DBUtils, whose callback collects error
 * messages into mErrors, and its own temporary folder mTemp. CreateTestDb rebuilds DBUtilsTest
 * with two Item rows, so no test depends on another's leftovers. The setup test drops LifeMgrDB
 * and reinstalls it from the repository's backup file, which RepoFile finds by climbing up from
 * the build folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using LifeMgrDBUtils;
using LifeMgrUtils;
using Microsoft.SqlServer.Management.Smo;
using SetupFinish;
using Xunit;

// One server, and AppSettings on disk, shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LifeMgrDBUtils.Tests
{
    /// <summary>
    /// Against the SQL Server stand-in named by LIFEMGR_DATA_SOURCE (Windows sign-in through NTLM_USER_FILE).
    /// </summary>
    public class LifeMgrDBUtilsTests
    {
        /// <summary>
        /// CreateTestDb drops and recreates this database at the start of each test that uses it.
        /// </summary>
        private const string TestDb = "DBUtilsTest";
        /// <summary>
        /// Only messages flagged as errors are kept; the ExecuteNonQuery test checks that a -1
        /// result also reported one.
        /// </summary>
        private readonly List<string> mErrors = new List<string>();
        /// <summary>
        /// The trailing separator lets tests build paths by concatenation, as in mTemp +
        /// "schema.sql".
        /// </summary>
        private readonly string mTemp = Path.Combine(Path.GetTempPath(), "dbutils-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private readonly DBUtils mDbUtils;

        static LifeMgrDBUtilsTests()
        {
            // A failed restore shows a message box; without a display it throws instead of waiting for a click.
            Environment.SetEnvironmentVariable("DISPLAY", null);
        }

        public LifeMgrDBUtilsTests()
        {
            Directory.CreateDirectory(mTemp);
            // It is given no user or password, the same null pair Scalar passes to
            // GetConnectionString, so both reach the same server with the same sign-in.
            mDbUtils = new DBUtils(null, null, (msg, isError) => { if (isError) { mErrors.Add(msg); } });
        }

        [Fact]
        public void SetupFinishInstallsOnAnEmptyServerThenUpdates()
        {
            // The database is dropped first so the first RunMain meets a server without LifeMgrDB.
            if (mDbUtils.Database(LifeMgrDB.LifeMgrDBName) != null) { mDbUtils.DeleteDatabase(LifeMgrDB.LifeMgrDBName); }
            Directory.CreateDirectory(mTemp + "Database");
            // Setup is handed mTemp as its folder, so the backup it installs from must sit under
            // Database there.
            File.Copy(RepoFile("ShopMgr", "Database", "LifeMgrDBBackup.bak"), mTemp + Path.Combine("Database", "LifeMgrDBBackup.bak"));

            Assert.True(SetupFinishMain.RunMain(new[] { mTemp }));
            Assert.NotNull(mDbUtils.Database(LifeMgrDB.LifeMgrDBName));
            // Installing also creates the login LifeMgrDBApp; exactly one such server principal
            // must exist.
            Assert.Equal(1, Scalar("master", "SELECT COUNT(*) FROM sys.server_principals WHERE name = 'LifeMgrDBApp'"));

            // The file count is taken before the second run so that run can be shown to add at
            // least one backup.
            int backups = Directory.GetFiles(LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory).Length;
            StringWriter trace = new StringWriter();
            // The trace output is captured to compare where the two update messages appear.
            System.Diagnostics.TextWriterTraceListener listener = new System.Diagnostics.TextWriterTraceListener(trace);
            System.Diagnostics.Trace.Listeners.Add(listener);
            // The listener is removed in finally so the shared Trace.Listeners collection does not
            // keep writing into this test's StringWriter.
            try { Assert.True(SetupFinishMain.RunMain(new[] { mTemp })); }
            finally { System.Diagnostics.Trace.Listeners.Remove(listener); }
            Assert.True(Directory.GetFiles(LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory).Length > backups);
            // Exactly one 1.03 row means that update was logged once.
            Assert.Equal(1, Scalar(LifeMgrDB.LifeMgrDBName, "SELECT COUNT(*) FROM DBChangeLog WHERE ScriptVersion = 1.03"));
            // The updates run in version order.
            Assert.True(trace.ToString().IndexOf("from 1.01 to 1.02") < trace.ToString().IndexOf("from 1.01 to 1.03"));

            // A change log whose ScriptVersion is decimal, as update 1.03 creates it, is read too: nothing runs again.
            mDbUtils.ExecuteNonQuery("use " + LifeMgrDB.LifeMgrDBName + " drop table DBChangeLog " +
                                     "create table DBChangeLog (ScriptVersion decimal(5,2) not null, DateStart datetime not null, DateEnd datetime null) " +
                                     "insert DBChangeLog (ScriptVersion, DateStart) values (1.03, current_timestamp)");
            // The third run reads the rebuilt decimal change log; the count staying at 1 shows
            // 1.03 did not run again.
            Assert.True(SetupFinishMain.RunMain(new[] { mTemp }));
            Assert.Equal(1, Scalar(LifeMgrDB.LifeMgrDBName, "SELECT COUNT(*) FROM DBChangeLog WHERE ScriptVersion = 1.03"));
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheBackedUpRows()
        {
            CreateTestDb();
            string backup = mTemp + DBUtils.CreateBackupName(TestDb, "test");
            Assert.True(mDbUtils.BackupToFile(TestDb, backup));
            Assert.True(File.Exists(backup));
            // The row added after the backup makes 3, so getting back to 2 later proves the
            // restore happened.
            mDbUtils.ExecuteNonQuery("use " + TestDb + " insert Item (Name) values (N'after backup')");
            Assert.Equal(3, Scalar(TestDb, "SELECT COUNT(*) FROM Item"));

            // Without replace, the existing database keeps its rows (the failure's message box throws without a display).
            Record.Exception(() => mDbUtils.RestoreDatabase(TestDb, TestDb, backup, mTemp, mTemp, false));
            Assert.Equal(3, Scalar(TestDb, "SELECT COUNT(*) FROM Item"));

            // With replace set to true the restore overwrites the existing database.
            Assert.True(mDbUtils.RestoreDatabase(TestDb, TestDb, backup, mTemp, mTemp, true));

            Assert.Equal(2, Scalar(TestDb, "SELECT COUNT(*) FROM Item"));
        }

        [Fact]
        public void ExecuteNonQueryRunsEachGoBatchAndReturnsMinusOneOnError()
        {
            CreateTestDb();

            // The script holds two batches of one insert each, the second closed by a lowercase
            // go. The expected 2 is the sum of both inserts, and Item grows from 2 rows to 4.
            int rows = mDbUtils.ExecuteNonQuery("use " + TestDb + "\ninsert Item (Name) values (N'a')\nGO\nuse " + TestDb + "\ninsert Item (Name) values (N'b')\ngo");

            Assert.Equal(2, rows);
            Assert.Equal(4, Scalar(TestDb, "SELECT COUNT(*) FROM Item"));
            Assert.Empty(mErrors);
            // Inserting into a table that does not exist yields -1 and sends an error through the
            // callback.
            Assert.Equal(-1, mDbUtils.ExecuteNonQuery("use " + TestDb + " insert NoSuchTable (Name) values (N'x')"));
            Assert.NotEmpty(mErrors);
        }

        [Fact]
        public void CreateTableMakesATableOfTheLibrarysOwnColumns()
        {
            CreateTestDb();
            // This adds NoteID int and Body nvarchar(50); the trailing null is passed through
            // unchanged.
            mDbUtils.CreateTable(TestDb, "Note", new List<Column> { mDbUtils.CreateColumn("NoteID", DataType.Int, null, false, false),
                                                                    mDbUtils.CreateColumn("Body", DataType.NVarChar(50), null, false, true) }, null);

            // A one-row insert naming both columns shows the table exists with them.
            Assert.Equal(1, mDbUtils.ExecuteNonQuery("use " + TestDb + " insert Note (NoteID, Body) values (7, N'a')"));
            Assert.Equal(7, Scalar(TestDb, "SELECT NoteID FROM Note WHERE Body = N'a'"));
        }

        [Fact]
        public void ScriptsWriteTheSchemaAndRowsOfADatabase()
        {
            CreateTestDb();
            // The server name is taken from the DataSource of the default connection settings.
            string server = DBUtils.GetConnectionString(null, null).DataSource;
            bool success = false;
            string err = "";

            ScriptDBSmo.ScriptDBSchema(server, TestDb, null, null, true, mTemp + "schema.sql");
            string script = ScriptDB.CreateScript(server, TestDb, null, null, true, false, true, true, true, false,
                                                  mTemp + "script.sql", mTemp, ref success, ref err);

            // The two script writers format differently: the schema file uses lowercase create
            // table, the full script bracketed CREATE TABLE [dbo].[Item].
            Assert.Contains("create table Item", File.ReadAllText(mTemp + "schema.sql"));
            Assert.True(success);
            // The returned script and the file written must be identical.
            Assert.Equal(script, File.ReadAllText(mTemp + "script.sql"));
            Assert.Contains("CREATE TABLE [dbo].[Item]", script);
            // The row value N'second' shows data rows are scripted, not only the schema.
            Assert.Contains("N'second'", script);
        }

        [Fact]
        public void ConnectionStringUsesWindowsSignInUnlessBothUserAndPasswordAreGiven()
        {
            // An empty password means Windows sign-in even when a user is named.
            Assert.True(DBUtils.GetConnectionString("LifeMgrDBApp", "").IntegratedSecurity);
            SqlConnectionStringBuilder sql = DBUtils.GetConnectionString("LifeMgrDBApp", "pwd");
            Assert.False(sql.IntegratedSecurity);
            Assert.Equal("LifeMgrDBApp", sql.UserID);
            // The catalog defaults to the LifeMgrDB database.
            Assert.Equal(LifeMgrDB.LifeMgrDBName, sql.InitialCatalog);
        }

        /// <summary>
        /// A fresh test database holding table Item with two rows.
        /// </summary>
        private void CreateTestDb()
        {
            if (mDbUtils.Database(TestDb) != null) { mDbUtils.DeleteDatabase(TestDb); }
            mDbUtils.CreateDatabase(TestDb);
            mDbUtils.ExecuteNonQuery("use " + TestDb + " create table Item (ItemID int identity(1,1) not null primary key, Name nvarchar(50) not null) " +
                                     "insert Item (Name) values (N'first') insert Item (Name) values (N'second')");
        }

        /// <summary>
        /// Scalar opens its own connection in the given database and converts the first column of
        /// the first row to int.
        /// </summary>
        private static int Scalar(string database, string sql)
        {
            SqlConnectionStringBuilder b = DBUtils.GetConnectionString(null, null);
            b.InitialCatalog = database;
            using (SqlConnection conn = new SqlConnection(b.ConnectionString))
            {
                conn.Open();
                return Convert.ToInt32(new SqlCommand(sql, conn).ExecuteScalar());
            }
        }

        private static string RepoFile(params string[] parts)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // The walk climbs until a folder holds LifeMgrDBUtils, which is taken as the
            // repository root.
            while (!Directory.Exists(Path.Combine(dir.FullName, "LifeMgrDBUtils"))) { dir = dir.Parent; }
            return Path.Combine(dir.FullName, Path.Combine(parts));
        }
    }
}
