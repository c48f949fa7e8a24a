/*
 * Writes a CREATE script for the non-system objects of one database to a text file. ScriptDBSchema
 * creates the file and connects to the server with Windows or SQL authentication. It then walks
 * stored procedures, tables, views, user-defined functions and user-defined data types in that
 * order, and ScriptObject writes each object between separator lines followed by GO. The writer
 * and a running object count are static fields shared by these methods, so ScriptObject only works
 * while ScriptDBSchema has the file open.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Security.Principal;
using System.Security.Permissions;
using System.IO;

namespace LifeMgrDBUtils
{
    public class ScriptDBSmo
    {
        /// <summary>
        /// Grows by one for each object written and is never reset, so it accumulates across calls
        /// in the same process.
        /// </summary>
        private static int totalObjectsScripted = 0;
        /// <summary>
        /// Assigned by ScriptDBSchema and used by the helpers; it is closed, but not cleared, when
        /// scripting ends.
        /// </summary>
        static StreamWriter streamWriterForScript; 
        
        public static void ScriptDBSchema(string serverName, string dbName, string userName, string pwd, bool useWindowsAuthentication, string outputPathAndName)
        {
            Server server = null;

            try
            {
                // create the file containing the CREATE statements scripted for DB objects
                string outputDir = System.IO.Path.GetDirectoryName(outputPathAndName);
                if (!string.IsNullOrEmpty(outputDir)) CreateDirectory(outputDir);
                FileInfo fileInfo = new FileInfo(outputPathAndName);
                // CreateText below truncates an existing file, so the script always starts empty.
                if (!fileInfo.Exists)
                {
                    FileStream fi1 = fileInfo.Create();
                    fi1.Close();
                }
                streamWriterForScript = fileInfo.CreateText();

                //Connect to the given instance of SQL Server. 
                server = new Server(serverName);

                // Makes SMO load every property of each object when its collection is read, so the
                // IsSystemObject lookup in ScriptObject needs no extra queries.
                server.SetDefaultInitFields(true);

                // With Windows authentication, the user name and password arguments are ignored.
                server.ConnectionContext.LoginSecure = useWindowsAuthentication;
                if (!useWindowsAuthentication)
                {
                    server.ConnectionContext.Login = userName;
                    server.ConnectionContext.Password = pwd;
                }
                server.ConnectionContext.Connect();

                //Define the required scripting options. 
                ScriptingOptions scriptingOptions = new ScriptingOptions();
                scriptingOptions.AllowSystemObjects = false;
                scriptingOptions.DriForeignKeys = true;
                scriptingOptions.Indexes = true;
                // Adds keys, constraints and defaults to each table's script.
                scriptingOptions.DriAll = true;

                // Null when no database has that name, which makes the first loop throw; the
                // finally block still closes the file and disconnects.
                Database db = server.Databases[dbName];

                //Iterate through the objects in the collections. 
                foreach (StoredProcedure item in db.StoredProcedures)
                {
                    ScriptObject(scriptingOptions, item);
                }

                foreach (Table item in db.Tables)
                {
                    ScriptObject(scriptingOptions, item);
                }

                foreach (View item in db.Views)
                {
                    ScriptObject(scriptingOptions, item);
                }

                foreach (UserDefinedFunction item in db.UserDefinedFunctions)
                {
                    ScriptObject(scriptingOptions, item);
                }

                foreach (UserDefinedDataType item in db.UserDefinedDataTypes)
                {
                    ScriptObject(scriptingOptions, item);
                }

            }
            finally
            {
                if (streamWriterForScript != null)
                {
                    streamWriterForScript.Close();
                }
                if (server != null && server.ConnectionContext.IsOpen)
                {
                    server.ConnectionContext.Disconnect();
                }
            }
        }

        private static void ScriptObject(ScriptingOptions scriptingOptions, ScriptSchemaObjectBase databaseObject)
        {
            bool isSystemObject = true;
            // if this object has an IsSystemObject property, ignore system objects; some descendents of 
            // SqlSmoObject (like UserDefinedDataType) do not have an IsSystemObject property.
            try
            {
                isSystemObject = (bool)databaseObject.Properties["IsSystemObject"].Value;
            }
            catch
            {
                // An object whose property lookup throws is treated as a user object and scripted.
                isSystemObject = false;
            }

            if (!isSystemObject)
            {
                // Each block is a header carrying the object name, the object's script lines, a GO
                // batch separator and a footer; the "\n" inside WriteLine adds a blank line after
                // each marker.
                streamWriterForScript.WriteLine("---------------" + databaseObject.Name + "-----------------------------\n");
                WriteStringCollectionToFile(((IScriptable)databaseObject).Script(scriptingOptions));
                streamWriterForScript.WriteLine("GO\n");
                streamWriterForScript.WriteLine("--------------------------------------------\n\n");
                totalObjectsScripted++;
            }
        }

        private static void WriteStringCollectionToFile(System.Collections.Specialized.StringCollection script)
        {
            foreach (string s in script)
            {
                streamWriterForScript.WriteLine(s);
            }
        }

        /// <summary>
        /// Creates the directory, including missing parents, only when it does not exist yet.
        /// </summary>
        private static void CreateDirectory(string directoryPath)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);

            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
        }
    }
}
