/*
 * Holds process-wide switches that start at their default values and are changed only when a
 * marker file exists at a path relative to the current working directory. The static constructor
 * reads it once, before any member is first used. The file's first line becomes
 * DbConnectionString. Each of the next four lines flips one flag only when, after trimming, it
 * equals the exact token checked for.
 */
using System;
using System.IO;

namespace LifeMgrUtils
{
    public static class DevFlags
    {
        public static bool IsDevMachine = false;
        public static bool ShowTestDBData = false;
        public static bool BackupAtClose = true;
        public static bool SendErrorsToWebsite = true;
        public static bool VerifyObfuscation = true;
        public static string DbConnectionString;

        static DevFlags()
        {
            StreamReader sr = null;
            try
            {
                string pathToIsDevMachine = @"..\LifeMgrUtils\IsDevMachine.txt";
                if (File.Exists(pathToIsDevMachine))
                {
                    // this is the flag that the code looks at to see if it is a developers' machine or not.
                    DevFlags.IsDevMachine = true;
                    sr = new StreamReader(pathToIsDevMachine);
                    // When the file has fewer lines, ReadLine returns null and Trim throws. The
                    // empty catch then keeps the flags already set and leaves the rest at their
                    // defaults.
                    DevFlags.DbConnectionString = sr.ReadLine().Trim();
                    string line = sr.ReadLine().Trim();
                    if (line == "ShowTestDBData_True")
                        DevFlags.ShowTestDBData = true;

                    string line2 = sr.ReadLine().Trim();
                    if (line2 == "BackupAtClose_False")
                        DevFlags.BackupAtClose = false;

                    string line3 = sr.ReadLine().Trim();
                    if (line3 == "SendErrorsToWebsite_False")
                        DevFlags.SendErrorsToWebsite = false;

                    string line4 = sr.ReadLine().Trim();
                    if (line4 == "VerifyObfuscation_False")
                        DevFlags.VerifyObfuscation = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
    }
}
