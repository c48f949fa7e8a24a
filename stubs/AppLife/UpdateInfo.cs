// Stands in for the description of an available update that the updater controller's update server returns. Here the
// update location is a folder: an update in it is the file Update.xml, naming the version, the date it was posted
// (UTC), the package file beside it and, as its text, a summary of the changes:
//   <Update Version="1.1.0.0" PostedDateUtc="2026-12-01" Package="ShopMgr-1.1.0.0.zip">What changed.</Update>
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Kjs.AppLife.Update.Controller
{
    /// <summary>
    /// An update that the update location holds.
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// The file in the update location that describes its update.
        /// </summary>
        public const string ManifestFileName = "Update.xml";

        public Version Version { get; private set; }

        public DateTime PostedDateUtc { get; private set; }

        /// <summary>
        /// Size of the package file in bytes.
        /// </summary>
        public long FileSize { get; private set; }

        public string SimpleSummary { get; private set; }

        /// <summary>
        /// Full path of the package file in the update location.
        /// </summary>
        internal string PackagePath { get; private set; }

        /// <summary>
        /// Reads the update that the folder location holds, or returns null when it holds none (no Update.xml).
        /// A location that is not set or not found, or a manifest that names no readable version, date or package,
        /// throws.
        /// </summary>
        internal static UpdateInfo Read(string location)
        {
            if (string.IsNullOrEmpty(location))
                throw new InvalidOperationException("No update location is set.");
            if (!Directory.Exists(location))
                throw new DirectoryNotFoundException("The update location '" + location + "' was not found.");

            string manifestPath = Path.Combine(location, ManifestFileName);
            if (!File.Exists(manifestPath))
                return null;

            XElement manifest = XDocument.Load(manifestPath).Root;
            string packagePath = Path.Combine(location, (string)manifest.Attribute("Package"));

            return new UpdateInfo
            {
                Version = new Version((string)manifest.Attribute("Version")),
                PostedDateUtc = DateTime.Parse((string)manifest.Attribute("PostedDateUtc"), CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal),
                FileSize = new FileInfo(packagePath).Length,
                SimpleSummary = manifest.Value.Trim(),
                PackagePath = packagePath
            };
        }
    }
}
