// Stand-in for the suite's full installer: the Windows Installer bootstrapper (setup.exe) and its
// package (SetupFullInstall.msi) that SetupStart embeds, extracts into the setup folder and starts.
// Windows Installer is not on this machine; this program only records that it was started.
using System;
using System.IO;

namespace SetupFullInstall
{
    public static class SetupFullInstall
    {
        /// <summary>
        /// Appends one line (time and arguments) to SetupFullInstall.log beside this program.
        /// </summary>
        static void Main(string[] args)
        {
            string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupFullInstall.log");
            File.AppendAllText(logPath, DateTime.Now + " SetupFullInstall started, arguments: <" + string.Join(" ", args) + ">" + Environment.NewLine);
        }
    }
}
