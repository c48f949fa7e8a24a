/*
 * Opens tutorial pages stored under the application folder. Each TutorialVideos value indexes
 * VideoPaths, which holds the relative page paths in the same order as the enum. ShowVideo joins
 * Global.FullAppPath, TutorialVideoPath and that relative path, then starts a process on the file
 * if it exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LifeMgrUtils;
using System.Runtime.InteropServices;
using System.Threading;

namespace ShopMgr
{
    public static class Videos
    {
// STRINGS AND ENUM FOR VIDEO PATHS AND TUTORIALS MENU
        public static string TutorialVideoPath = @"\Videos\Tutorials\";
        /// <summary>
        /// Unlike the other entries, this path has no leading backslash and points directly into
        /// the tutorial folder.
        /// </summary>
        public static string TutorialMenuFile = "ShopMgrAll.html";
        private static string QuickOverview = @"\Quick Overview\Quick Overview.html";
        private static string CreateLists = @"\Create Lists\Create Lists.html";
        private static string CreateSellers = @"\Create Sellers\Create Sellers.html";
        private static string AddMultipleItems = @"\Add Multiple Items\Add Multiple Items.html";
        private static string Columns = @"\Columns\Columns.html";
        private static string Notes = @"\Notes\Notes.html";
        private static string Navigation = @"\Navigation\Navigation.html";
        private static string ChangeItems = @"\Change Items\Change Items.html";
        private static string ProductsAndBrandTypes = @"\Products and BrandTypes\Products and BrandTypes.html";
        private static string RevisionBar = @"\Revision bar\Revision bar.html";
        private static string Departments = @"\Departments\Departments.html";
        private static string History = @"\History\History.html";
        private static string SkinsAndColors = @"\Skins and Colors\Skins and Colors.html";
        private static string ExportList = @"\Export List\Export List.html";
        private static string Updates = @"\Updates.mp4\Updates.html";
        /// <summary>
        /// Member order must match VideoPaths entry for entry, because ShowVideo uses the enum's
        /// integer value as the array index. For example, Columns is 5 and picks the sixth path.
        /// </summary>
        public enum TutorialVideos
        {
            TutorialMenuFile,
            QuickOverview,
            CreateLists,
            CreateSellers,
            AddMultipleItems,
            Columns,
            Notes,
            Navigation,
            ChangeItems,
            ProductsAndBrandTypes,
            RevisionBar,
            Departments,
            History,
            SkinsAndColors,
            ExportList,
            Updates,
        };
        /// <summary>
        /// Static fields are initialized in textual order, so these strings are already set when
        /// the array is built. Moving this declaration above them would fill the array with nulls.
        /// </summary>
        private readonly static string[] VideoPaths = new string[] { TutorialMenuFile,
            QuickOverview, CreateLists, CreateSellers, AddMultipleItems, Columns, Notes,
            Navigation, ChangeItems, ProductsAndBrandTypes, RevisionBar, Departments, History,
            SkinsAndColors, ExportList, Updates};
// ---------------------------------------------

        private static FmVideoPlayer mVideoPlayer = null;
        private static Thread mInitWMPVideoThread = null;
        private static int INIT_VIDEO_THREAD_TIMEOUT = 10000;   // 10 sec's

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);   
        public static void InitWMPVideo_Thread()
        {
        }

        private static void LoadWMP()
        {
            mVideoPlayer = new FmVideoPlayer();
        }
        public static bool ShowVideo(TutorialVideos pVideo)
        {
            try
            {
                // A value without a matching entry throws IndexOutOfRangeException, which is
                // logged and reported as false. A missing file still returns true, because the
                // string overload simply returns.
                Videos.ShowVideo( Videos.VideoPaths[(int)pVideo] );
                return true;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }
        public static void ShowVideo(string videoFilename)
        {
            // For example, QuickOverview gives FullAppPath + "\Videos\Tutorials\" + "\Quick
            // Overview\Quick Overview.html".
            string videoPath = Global.FullAppPath + TutorialVideoPath + videoFilename;
            // A missing file is ignored without any message or exception.
            if (!System.IO.File.Exists(videoPath))
                return;

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            // The page file itself is the process target, with no arguments and no named program.
            info.FileName = videoPath;

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo = info;
            // Exceptions from Start are not caught here. When the call comes through the
            // TutorialVideos overload, they are logged and that overload returns false.
            process.Start();
        }
    }
}
