// Stands in for ApplyUpdate.exe, the updater program that applies a downloaded update. This one applies nothing:
// it appends to ApplyUpdate.log beside itself when it was started, with which arguments, and which downloaded
// packages were waiting in the Update folder beside it (where UpdateController.DownloadUpdateAsync puts them).
using System;
using System.IO;

namespace ApplyUpdate
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string downloadFolder = Path.Combine(folder, "Update");
            string packages = Directory.Exists(downloadFolder)
                ? string.Join(" ", Array.ConvertAll(Directory.GetFiles(downloadFolder), Path.GetFileName))
                : string.Empty;

            File.AppendAllText(Path.Combine(folder, "ApplyUpdate.log"),
                DateTime.Now.ToString("s") + "\tstarted\targs: " + string.Join(" ", args) + "\tpackages: " + packages + Environment.NewLine);
        }
    }
}
