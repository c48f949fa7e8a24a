/*
 * Starts the program the way Main does, through Global.InitApp and Global.CloseApp on an STA
 * thread of its own, without the WithMainForm setup. Before the start the test saves
 * LastShown_ListIDs as "1,3" and deletes the dock layout and backup files, so anything found
 * afterwards was written by this run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using LifeMgrUtils;
using ShopMgr.Properties;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    public class StartTests
    {
        /// <summary>The texts of the list tabs the main window shows.</summary>
        internal static string[] TabTexts(MainForm form)
        {
            XtraTabControl tabs = LifeMgrDatabase.Field<XtraTabControl>(form.TabbedLists, "xtTbViewedLists");
            return tabs.TabPages.Cast<XtraTabPage>().Select(p => p.Text.Trim()).ToArray();
        }

        [Fact]
        public void InitAppShowsTheLastShownListsFromTheDatabaseAndCloseAppSavesAndBacksUp()
        {
            // Restore resets the settings first; the list IDs are saved after it so InitApp reads
            // "1,3".
            LifeMgrDatabase.Restore();
            Settings.Default.LastShown_ListIDs = "1,3";
            Settings.Default.Save();
            string dockLayout = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gMainFormDockingLayoutXmlFile;
            string backup = LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory + Environment.MachineName + "_LifeMgr_DBBackup.bak";
            // With both files gone, File.Exists and the backup read below prove that CloseApp
            // wrote them.
            File.Delete(dockLayout);
            File.Delete(backup);
            string[] shown = null;
            // InitApp runs on a thread of its own, as the program's Main does; once the main window is up,
            // its tabs are read and it is closed (FmUserFeedback is answered at the close).
            LifeMgrDatabase.OnNewThread(() =>
            {
                // The timer is created on the thread that runs InitApp, so it ticks in that
                // thread's message loop once the program is running.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    // Skips ticks until the main window exists and is visible.
                    if (Global.MainForm == null || !Global.MainForm.Visible) return;
                    closer.Stop();
                    shown = TabTexts(Global.MainForm);
                    // Answer is set up before the Close call because closing shows FmUserFeedback.
                    LifeMgrDatabase.Answer<FmUserFeedback>(fm => fm.Close());
                    Global.MainForm.Close();
                };
                closer.Start();
                Global.InitApp();
                Global.CloseApp();
            });

            // List 1 shows as "<None>" and list 3 as "Get Next"; "Get Now" is a list that is not
            // among the saved IDs.
            Assert.Contains("<None>", shown);
            Assert.Contains("Get Next", shown);
            Assert.DoesNotContain("Get Now", shown);
            // Reload reads the saved user settings again, so the assert checks what CloseApp
            // saved.
            Settings.Default.Reload();
            Assert.Equal("1,3", Settings.Default.LastShown_ListIDs);
            Assert.True(File.Exists(dockLayout));
            Assert.Contains("CREATE TABLE [dbo].[ShoppingItem]", File.ReadAllText(backup));
            // The same cleanup as LifeMgrDatabase.Close, which this path does not run.
            SqlServerMgr.StopSqlKeepAlive();
            Global.MainForm = null;
        }
    }
}
