using System;

namespace LifeMgrUtils
{
    /// <summary>
    /// Settings shared by the suite's programs (setup writes what ShopMgr and the uninstall tool
    /// read), kept in ProgramData\LifeMgr\AppSettings.xml through Config. Each read and write opens
    /// the file, so a value written by one process is seen by the next. A setting never written
    /// reads as its default: an empty string, or false.
    /// </summary>
    public static class AppSettings
    {
        private const string SettingsFileName = "AppSettings.xml";
        private static readonly object mLock = new object();

        public static string SetupPath
        {
            get { return GetString("SetupPath"); }
            set { SetString("SetupPath", value); }
        }

        public static string ClickSetupToolProductCode
        {
            get { return GetString("ClickSetupToolProductCode"); }
            set { SetString("ClickSetupToolProductCode", value); }
        }

        public static string InstalledPath
        {
            get { return GetString("InstalledPath"); }
            set { SetString("InstalledPath", value); }
        }

        public static string UserEmailAddress
        {
            get { return GetString("UserEmailAddress"); }
            set { SetString("UserEmailAddress", value); }
        }

        public static bool AutomaticallyReportErrors
        {
            get { return GetString("AutomaticallyReportErrors") == bool.TrueString; }
            set { SetString("AutomaticallyReportErrors", value.ToString()); }
        }

        public static bool AppUpdated
        {
            get { return GetString("AppUpdated") == bool.TrueString; }
            set { SetString("AppUpdated", value.ToString()); }
        }

        public static string VersionTransitionedTo
        {
            get { return GetString("VersionTransitionedTo"); }
            set { SetString("VersionTransitionedTo", value); }
        }

        /// <summary>
        /// The database application login's password, encrypted (DBUtils).
        /// </summary>
        public static string VersionData
        {
            get { return GetString("VersionData"); }
            set { SetString("VersionData", value); }
        }

        /// <summary>
        /// A state never written reads as Started.
        /// </summary>
        public static SetupStates SetupState
        {
            get
            {
                SetupStates state;
                Enum.TryParse(GetString("SetupState"), out state);
                return state;
            }
            set { SetString("SetupState", value.ToString()); }
        }

        /// <summary>
        /// The support server's FTP address that the logs are uploaded to; empty sends nothing.
        /// </summary>
        public static string FtpServerUri
        {
            get { return GetString("FtpServerUri"); }
            set { SetString("FtpServerUri", value); }
        }

        private static Config OpenConfig()
        {
            Config config = new Config();
            config.Initialize(LifeMgrPaths.ProgramDataAllUserLifeMgr + SettingsFileName);
            return config;
        }

        private static string GetString(string name)
        {
            lock (mLock)
            {
                string value = string.Empty;
                OpenConfig().GetConfigSetting(name, ref value);
                return value ?? string.Empty;
            }
        }

        private static void SetString(string name, string value)
        {
            lock (mLock)
            {
                Config config = OpenConfig();
                string current = string.Empty;
                // Creates the element first: Config saves only into an existing one.
                config.GetConfigSetting(name, ref current);
                config.SaveConfigSetting(name, value ?? string.Empty);
            }
        }
    }
}
