/*
 * Builds a T-SQL script of one SQL Server database through the SqlAdmin wrapper, saves it to a
 * file and returns its text. CreateScript connects, copies its options into static fields and then
 * appends the sections in a fixed order: the database, drops and table creates; then table data;
 * then keys, checks, defaults and indexes; then stored procedures. Each helper catches its own
 * exceptions and passes them to LogException, which sets the shared mScriptFailed flag.
 * CreateScript checks that flag after disconnecting and discards the whole script if any section
 * failed.
 */
using System;
using LifeMgrUtils;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SqlAdmin;

namespace LifeMgrDBUtils {
	public class ScriptDB {
		#region Class variables

		private static bool mScriptTableData;
		private static bool mScriptComments;
		private static string mSelectedDBName;
		/// <summary>
		/// Set only by LogException. It is reset at the start of each CreateScript call, because
		/// these static fields are shared by every call.
		/// </summary>
		private static bool mScriptFailed;

		#endregion


		#region Public Methods

		/// <summary>
		/// Returns the script text and sets success to true only after the file is written. If the
		/// database is not found, scripting fails or the save dialog is cancelled, it sets errMsg
		/// and returns an empty string, leaving success false.
		/// </summary>
		public static string CreateScript(string sqlServerName, string selectedDBName, string userName, string password,
			bool scriptDatabase, bool scriptDrop, bool scriptTableSchema, 
			bool scriptStoredProcedures, bool scriptTableData, bool scriptComments,
			string saveScriptPath, string saveFolder, ref bool success, ref string errMsg) {

			success = false;

			mScriptTableData = scriptTableData;
			mScriptComments = scriptComments;
			mSelectedDBName = selectedDBName;
			mScriptFailed = false;

			string saveFileName = string.Empty;

			SqlServer sqlSvr = new SqlServer(sqlServerName, userName, password);
			sqlSvr.Connect();

			// A null lookup here is reported as a connection error, after disconnecting.
			SqlDatabase db = sqlSvr.Databases[mSelectedDBName];
			if (db == null) {
				sqlSvr.Disconnect();
				errMsg = "connection error";
				return string.Empty;
			}

			StringBuilder scriptResult = new StringBuilder();
			// This capacity is only preallocated, so longer scripts still grow the builder as
			// needed.
			scriptResult.EnsureCapacity(400000);

			scriptResult.Append(string.Format("/* Generated on {0} */\r\n\r\n", DateTime.Now.ToString()));
			scriptResult.Append(@"/* Options selected: ");
			if (scriptDatabase) scriptResult.Append(@"database ");
			if (scriptDrop) scriptResult.Append(@"drop-commands ");
			if (scriptTableSchema) scriptResult.Append(@"table-schema ");
			if (mScriptTableData) scriptResult.Append(@"table-data ");
			if (scriptStoredProcedures) scriptResult.Append(@"stored-procedures ");
			if (mScriptComments) scriptResult.Append(@"comments ");
			scriptResult.Append(@" */");
			scriptResult.Append("\r\n\r\n");

			SqlStoredProcedureCollection sprocs = db.StoredProcedures;
			SqlTableCollection tables = db.Tables;

			// Tables are created before the data section, while keys, checks, defaults and indexes
			// come after it. The rows are therefore inserted into tables that have only their
			// columns.
			if (scriptTableSchema) {
				ScriptDBSchema(scriptDatabase, scriptDrop, scriptTableSchema, 
					scriptStoredProcedures, db, scriptResult, sprocs, tables);
			}


			if (mScriptTableData) {
				ScriptTableData(ref scriptResult, tables);
			}


			if (scriptTableSchema) {
				Script_KeysChecksDefaultsIndexes(scriptResult, tables);
				ScriptStoredProcedures(sprocs, scriptResult);
			}

			sqlSvr.Disconnect();

			// Any exception logged by a helper lands here. The partial script is dropped and no
			// file is written.
			if (mScriptFailed) {
				errMsg = @"Scripting failed; see log.";
				return string.Empty;
			}

			scriptResult.Append(@"/*-----END SCRIPT------*/");
			string script = scriptResult.ToString();


			// For example, machine PC1, database Sales and both schema and data give
			// "PC1_Sales_SchemaAndData_SqlAdmin_" followed by the timestamp text. With neither
			// schema nor data, the middle part is omitted.
			saveFileName = System.Environment.MachineName + "_"
				+ selectedDBName + "_";
			if (scriptTableSchema && mScriptTableData) {
				saveFileName += "SchemaAndData_";
			}
			else if (mScriptTableData) {
				saveFileName += "Data_";
			}
			else if (scriptTableSchema) {
				saveFileName += "Schema_";
			}

			saveFileName += "SqlAdmin_";

			saveFileName += FileUtils.GetDateTimeForFilename(DateTime.Now);

			// A blank or whitespace-only path opens a dialog starting in saveFolder. Any other
			// value is used as the target file as given.
			if (saveScriptPath.Trim().Length == 0) {
				SaveFileDialog saveDlg = new SaveFileDialog();
				saveDlg.Filter = @"Sql files (*.sql)|*.sql|All files (*.*)|*.*";
				saveDlg.FileName = saveFileName;
				saveDlg.InitialDirectory = saveFolder;
				saveDlg.RestoreDirectory = true;
				if (saveDlg.ShowDialog() == DialogResult.OK) {
					saveFileName = saveDlg.FileName;
				}
				else {
					errMsg = @"User Cancelled operation.";
					return string.Empty;
				}
			}
			else {
				saveFileName = saveScriptPath;
			}

			// An existing file at this path is overwritten. Exceptions from opening or writing the
			// file are not caught here and reach the caller.
			StreamWriter sw = new StreamWriter(saveFileName);
			if (sw != null) {
				sw.Write(script);
				sw.Flush();
				sw.Close();
			}
			success = true;
			return script;
		}

		private static void ScriptDBSchema(bool scriptDatabase, bool scriptDrop, bool scriptTableSchema, bool scriptStoredProcedures, 
			SqlDatabase database, StringBuilder scriptResult,
			SqlStoredProcedureCollection sprocs, SqlTableCollection tables) {

			try {
				if (scriptDatabase) {
					// Each optional flag contributes 0 when its option is off, so only the
					// selected script types are combined.
					scriptResult.Append(database.Script(SqlScriptType.Create | (scriptDrop ? SqlScriptType.Drop : 0) | (mScriptComments ? SqlScriptType.Comments : 0)));
				}

				scriptResult.Append(string.Format("\r\nuse [{0}]\r\nGO\r\n\r\n", mSelectedDBName));

				// Procedure drops are only emitted when drop commands are also selected, and they
				// come before the table drops.
				if (scriptStoredProcedures) {
					if (scriptDrop) {
						for (int i = 0; i < sprocs.Count; i++) {
							if (sprocs[i].StoredProcedureType == SqlObjectType.UserDefined) {
								scriptResult.Append(sprocs[i].Script(SqlScriptType.Drop | (mScriptComments ? SqlScriptType.Comments : 0)));
							}
						}
					}
				}

				if (scriptTableSchema) {
					if (scriptDrop) {
						for (int i = 0; i < tables.Count; i++) {
							if (tables[i].TableType == SqlObjectType.UserDefined) {
								scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.Drop | (mScriptComments ? SqlScriptType.Comments : 0)));
							}
						}
					}
				}

				// Creates follow all drops, so a rerun of the script replaces existing user
				// tables.
				if (scriptTableSchema) {
					for (int i = 0; i < tables.Count; i++) {
						if (tables[i].TableType == SqlObjectType.UserDefined) {
							scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.Create | (mScriptComments ? SqlScriptType.Comments : 0)));
						}
					}
				}
			}
			catch (Exception ex) {
				// Exceptions are logged, which marks the script as failed for CreateScript.
				LogException("", ex);
			}
		}

		/// <summary>
		/// Emits a delete followed by the data script for each user table. Constraint checking and
		/// triggers are switched off for every table while this runs.
		/// </summary>
		private static void ScriptTableData(ref StringBuilder scriptResult, SqlTableCollection tables) {
			try {
				scriptResult.Append(string.Format("\r\nuse [{0}]\r\nGO\r\n\r\n", mSelectedDBName));

				scriptResult.Append("\nEXEC sp_MSForEachTable 'ALTER TABLE ? NOCHECK CONSTRAINT ALL'");
				scriptResult.Append("\nEXEC sp_MSForEachTable 'ALTER TABLE ? DISABLE TRIGGER ALL'\n");

				for (int i = 0; i < tables.Count; i++) {
					if (tables[i].TableType == SqlObjectType.UserDefined) {
						scriptResult.Append(
							@"DELETE FROM [" + mSelectedDBName + @"].[dbo].[" + tables[i].Name + "]\n"); // just in case data was there before
						scriptResult.Append(tables[i].ScriptData(mScriptComments ? SqlScriptType.Comments : 0));
					}
				}

			}
			catch (Exception ex) {
				LogException("", ex);
			}
			finally {
				// Because this is in finally, the re-enable statements are appended even after an
				// exception, so the disable statements are always paired.
				scriptResult.Append("\nEXEC sp_MSForEachTable 'ALTER TABLE ? CHECK CONSTRAINT ALL'");
				scriptResult.Append("\nEXEC sp_MSForEachTable 'ALTER TABLE ? ENABLE TRIGGER ALL'\n");
			}
		}

		/// <summary>
		/// Separate passes make all primary keys, unique keys and indexes precede every foreign key
		/// in the script. Check constraints and defaults follow last.
		/// </summary>
		private static void Script_KeysChecksDefaultsIndexes(StringBuilder scriptResult, SqlTableCollection tables) {
			try {
				for (int i = 0; i < tables.Count; i++) {
					if (tables[i].TableType == SqlObjectType.UserDefined) {
						scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.PrimaryKey | SqlScriptType.Unique | SqlScriptType.Indexes |
							(mScriptComments ? SqlScriptType.Comments : 0)));
					}
				}

				for (int i = 0; i < tables.Count; i++) {
					if (tables[i].TableType == SqlObjectType.UserDefined) {
						scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.ForeignKey |
							(mScriptComments ? SqlScriptType.Comments : 0)));
					}
				}

				for (int i = 0; i < tables.Count; i++) {
					if (tables[i].TableType == SqlObjectType.UserDefined) {
						scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.Check |
							(mScriptComments ? SqlScriptType.Comments : 0)));
					}
				}

				for (int i = 0; i < tables.Count; i++) {
					if (tables[i].TableType == SqlObjectType.UserDefined) {
						scriptResult.Append(tables[i].ScriptSchema(SqlScriptType.Default |
							(mScriptComments ? SqlScriptType.Comments : 0)));
					}
				}
			}
			catch (Exception ex) {
				LogException("", ex);
			}
		}

		/// <summary>
		/// Appends a create for each user-defined procedure, placed after all table objects in the
		/// script.
		/// </summary>
		private static void ScriptStoredProcedures(SqlStoredProcedureCollection sprocs,
			StringBuilder scriptResult) {
			try {
				string spScript = string.Empty;
				for (int i = 0; i < sprocs.Count; i++) {
					if (sprocs[i].StoredProcedureType == SqlObjectType.UserDefined) {
						spScript = sprocs[i].Script(SqlScriptType.Create | (mScriptComments ? SqlScriptType.Comments : 0));
						scriptResult.Append(spScript);
						spScript = "";
					}
				}

			}
			catch (Exception ex) {
				LogException("", ex);
			}
		}

		/// <summary>
		/// Every caller passes an empty errMsg, so the logged text is the exception source and
		/// message.
		/// </summary>
		private static void LogException(string errMsg, Exception ex) {
			mScriptFailed = true;
			LogMsg(@"ScriptDB exception " + errMsg + ". " + ex.Source + ": " + ex.Message);
		}

		private static void LogMsg(string logMsg) {
			LifeMgrUtils.Logger.TraceWriteLine(logMsg);
		}
		#endregion
	}
}
