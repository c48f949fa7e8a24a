using System;
using System.Windows.Forms;
using LifeMgrDBUtils;
using LifeMgrUtils;

using DevExpress.XtraEditors;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using ShopMgr.Properties;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;


namespace ShopMgr
{
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
  public static partial class Global
  {

    public enum AppUserMode
    {
      BASIC,
      ADVANCED
    }

    public enum DepartmentToUse //: int
    {
      SELLERDEPARTMENTID = 0,
      DEPARTMENT1ID = 1,
      DEPARTMENT2ID = 2,
      DEPARTMENT3ID = 3,
      NO_FIELD= 4
    }

    public enum FileOperationPromptUserResult
    {
      CANCEL,
      COPY,
      MOVE,
      PASTE,
      PENDING,
      NONE,
      DELETE
    }

    public enum TableType
    {
      BINDINGSOURCE_INTERNAL=-2, //a pseudo BindingSource for Internal items such as Unit Types or Tags.
      BINDINGSOURCE=-1,
      NO_TYPE = 0,
      DEPARTMENT,
      PRODUCT,
      BRANDTYPE,
      SELLER,
      SHOPPINGITEM,
      PROJECT,
      SHOPPINGLIST,
      SHOPPINGTRIP,
      RETURNS,
      AISLE,
      BRAND,
      UNITS,
      TAG,
      /// <summary>
      /// TAG is 13, so the explicit 15 leaves 14 unused.
      /// </summary>
      LIST_RECURRING = 15,
      NONE = NO_TYPE, LIST = SHOPPINGLIST, CUT_NODE = 14 // other names; the unused 14: a cut Organizer node's image
    }


    public static FmSplashScreen SplashScreen = null;

    public readonly static Version AppVersionNumber = Assembly.GetExecutingAssembly().GetName().Version;


    public static bool InitDBConnectionSucceeded=false;
    public static MainForm MainForm;

    /// <summary>
    /// Each entry is a column name followed by two numbers, and each entry ends with ';'. There is
    /// no entry with 9 as its second field.
    /// </summary>
    public const string GDefaultColumnSettings = "tlcTreeNodeColumn,0,250;tlcAislesColumn,1,50;tlcQuantityColumn,2,40;tlcUnitColumn,3,60;tlcUnitPriceColumn,4,40;tlcTotalPriceColumn,5,40;tlcCouponColumn,6,40;" +
                                                 "tlcNotesColumn,7,120;tlcTagColumn,8,50;tlcPriceNotesColumn,10,120;";

    public const int GLIST_TYPE_TRIP = 2;

    public const int GTESTING_DB_RECORD = 0;   //the 'DatabaseID' of the initial testing data
    public const int GNO_DB_RECORD = 1;        //the 'DatabaseID' before any records are saved, needed to bypass ADO 'fullname is an empty string'
                                               // - this reserves the beginning of the sequence for both training and no records
    public const int TLV_RETURNS_NODE_DBID = 0;         //testing and empty node
    public const int NEW_NODE_NO_DB_REC = -5;         //custom client-side negative number for nodes that aren't saved into the DB yet.


    public static string GEmailSupportAddress = "Support@shop-support.example";

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]

    public static System.Boolean DesignTime = true;
    public static string FullAppPath = string.Empty;

    public static System.Drawing.Size gMainFormDefaultSize = new System.Drawing.Size( 1024, 768);

    public static string gOrganizerDockingLayoutXmlFile = "OrganizerDockSettings.xml";
    public static string gMainFormDockingLayoutXmlFile = "MainDockSettings.xml";

    public static bool WindowsShuttingDown = false;

    static Global() 
    {
      String CodeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
      // CodeBase is a file URI: its local path is the program's file, on Windows and under Mono.
      FullAppPath = Path.GetDirectoryName(new Uri(CodeBase).LocalPath);
    }


    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public static void InitApp()
    {
      try
      {
        Logger.TraceWriteLine("InitApp start. AppVersionNumber = " + AppVersionNumber.ToString());

        InitInstalledPath();

        // Both calls must come before any window is created, including the splash screen;
        // SetCompatibleTextRenderingDefault throws once a window exists.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

        AppUpdate.InitAppLifeUpdate();

        SplashScreen = new FmSplashScreen();
        SplashScreen.StartPosition = FormStartPosition.CenterScreen;
        SplashScreen.Show();
        // Pumps messages so the splash screen paints before the blocking settings and database
        // work that follows.
        Application.DoEvents();

        UpdateUserSettingsAtAppVersionChange();

        InitDBConnectionSucceeded = SqlServerMgr.InitDatabaseConnection();
        if (!InitDBConnectionSucceeded)  //errors are displayed to the user.
        {
          // The transition runs even when the database connection fails, so settings carry over
          // before the early return, and the main window is never shown.
          DoVersionTransition();
          AppUpdate.ShowCheckForUpdate();
          return;
        }
        DoVersionTransition();
        Setup.UninstallClickSetupTool();
      }
      catch (System.Exception ex)
      {
        // An exception during startup is only logged; execution still falls through to create and
        // run the main window.
        Logger.TraceWriteLine(Logger.FormatExceptionMsg("Global.InitApp", ex));
      }

      try
      {
        Logger.TraceWriteLine("InitApp showing MainForm.");
        MainForm = new MainForm();
        Application.Run(MainForm);

        Log.HistoryBufferForErrorLog("Application closed safely.");
      }
      catch (System.Exception ex)
      {
        // If the window was created before the failure, it is closed before the update check and
        // the exception log.
        if (MainForm != null)    //XP will throw an exception here due to .NET Framework 1.0/1.1, it seems to lose the setings for the Tree Priority nodes.
        {
          MainForm.CloseForm();
        }
        AppUpdate.ShowCheckForUpdate();
        Log.LogException(ex);
      }
    }

    

    private static void DoVersionTransition()
    {
      try
      {
        // The transition runs once per assembly version; after it records the current version,
        // later starts return here.
        if (AppSettings.VersionTransitionedTo == AppVersionNumber.ToString())
          return; 

        // An empty recorded version means no earlier transition ever ran, so AppUpdated stays
        // unset on a first run and is set only when moving from one recorded version to another.
        if (AppSettings.VersionTransitionedTo.Length > 0)
          AppSettings.AppUpdated = true;

          TransitionRegistrySettings();

        AppSettings.VersionTransitionedTo = AppVersionNumber.ToString();   //do this LAST, otherwise the rest of it won't take.
      }
      catch (System.Exception ex)
      {
        Logger.TraceWriteLine(Logger.FormatExceptionMsg("DoVersionTransition", ex));
      }
    }

    private static void TransitionRegistrySettings()
    {
      try
      {
        // The registry email is cleared after copying, so later transitions don't copy it again.
        if (RegistryUtils.UserEmailAddress.Trim().Length> 0)
        {
          AppSettings.UserEmailAddress = RegistryUtils.UserEmailAddress;
          RegistryUtils.UserEmailAddress = string.Empty;
          Logger.TraceWriteLine("Set AppSettings.UserEmailAddress = RegistryUtils.UserEmailAddress ");
        }

        if (!RegistryUtils.AutomaticallyReportErrors)   //Default is true
        {
          AppSettings.AutomaticallyReportErrors = false;
          Logger.TraceWriteLine("Set AppSettings.AutomaticallyReportErrors = RegistryUtils.AutomaticallyReportErrors ");
        }
        else
        {
          AppSettings.AutomaticallyReportErrors = true;
        }

      }
      catch (System.Exception ex)
      {
        Logger.TraceWriteLine(Logger.FormatExceptionMsg("TransitionRegistrySettings", ex));
      }
    }


    private static void InitInstalledPath()  //no need to clean up custom registry keys of the older path names since they're not in use.
    {
      try
      {
        // The path is recorded only when running as shopmgrrun.exe off a dev machine. The
        // case-insensitive compare avoids rewriting the setting when only letter case differs.
        if (Application.ExecutablePath.ToLower().Contains("shopmgrrun.exe") && !DevFlags.IsDevMachine)
        {
          string TmpInstalledPath = Path.GetDirectoryName(Application.ExecutablePath);
          if (AppSettings.InstalledPath.ToLower() != TmpInstalledPath.ToLower())
          {
            AppSettings.InstalledPath = TmpInstalledPath;
          }
        }
      }
      catch(System.Exception ex)
      {
        Log.LogException(ex);
      }

    }

    private static bool VerifyObfuscation()
    {
      if (DevFlags.VerifyObfuscation)
      {
        Type ff = typeof(Global);
        if (ff.GetMethod("TestDLLObfuscation") != null)
        {
          DevExpress.XtraEditors.XtraMessageBox.Show("There was an error in the application, and it cannot run.  Please contact support.", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
          return false;
        }
      }
      return true;
    }

    internal static void ShowRunAsDialog()
    {
      XtraMessageBox.Show("For VISTA and Windows 7: Start the application using SHIFT/RIGHT CLICK/'RunAs', or ... " +
                          "\nDisable Microsoft UAC and try launching the application again. "+
                          "\n\n To disable UAC: Windows Start button, Control Panel, search for 'User Account Control', and disable it.",
                            LifeMgrPaths.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    static void UpdateUserSettingsAtAppVersionChange()
    {
      try
      {
        // Upgrade is skipped while DesignTime is true. Clearing and saving CallUpgrade keeps
        // Upgrade from running again on later starts of the same version.
        if (!DesignTime && Settings.Default.CallUpgrade)
        {
          Settings.Default.Upgrade();
          // Save settings
          Settings.Default.CallUpgrade = false;
          Settings.Default.Save();
        }
      }
      catch (System.Exception ex)
      {
        Log.LogException(ex);
      }
    
    }

    public static void TestDLLObfuscation()
    {

    }


    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public static void CloseApp()
    {
      // Timers are stopped before the shutdown check so they stop even when Windows is shutting
      // down.
      SqlServerMgr.StopSqlKeepAlive();
      Log.StopTimers();    //needed to stop it from throwing further errors.
      if (MainForm != null)
        MainForm.StopTimers();   //needed to stop last mem log and others.

      // During a Windows shutdown, the backup and log upload are skipped.
      if (Global.WindowsShuttingDown)
        return;

      try
      {
        AppUpdate.Close();  // NOTE:  This is probably not needed anymore due to serveral places calling AppUpdate.Close() - exe should NOT be running at this point.


        // The backup needs a working database connection as well as both flags.
        if (DevFlags.BackupAtClose && Settings.Default.BackupDBAtClose && InitDBConnectionSucceeded)
        {   //This sometimes crashes if DB connection string is bad with 'system.dll cannot find the source file'
          ShopMgrDB.BackupDBData();    //takes care of user settings dialog.
        }

        Log.CloseLogsAndSendToWebsite();  //messages here are sent to the log file.
      }
      catch (System.Exception)  //no worries, just continue on - the app is closing.
      {
      }
    }
  }
}
