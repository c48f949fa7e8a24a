using System;
using System.Reflection;
using System.Windows.Forms;

namespace ShopMgr
{
    /// <summary>
    /// Plays a tutorial video in Windows Media Player, hosted as its ActiveX control. Videos
    /// creates it (LoadWMP); the tutorial path that runs today opens the HTML pages instead.
    /// </summary>
    public partial class FmVideoPlayer : ShopMgrBaseClassXtraForm
    {
        /// <summary>
        /// The Windows Media Player control (class ID of WMPlayer.OCX), reached late-bound.
        /// </summary>
        public class WindowsMediaPlayerHost : AxHost
        {
            public WindowsMediaPlayerHost() : base("6bf52a52-394a-11d3-b153-00c04f79faa6") { }

            /// <summary>
            /// The media the player opens and plays.
            /// </summary>
            public string URL
            {
                get { return (string)GetOcx().GetType().InvokeMember("URL", BindingFlags.GetProperty, null, GetOcx(), null); }
                set { GetOcx().GetType().InvokeMember("URL", BindingFlags.SetProperty, null, GetOcx(), new object[] { value }); }
            }
        }

        public FmVideoPlayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the player and starts the video file.
        /// </summary>
        public void PlayVideo(string pVideoPath)
        {
            Show();
            wmpPlayer.URL = pVideoPath;
        }

        private void FmVideoPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The player is kept for the next video: closing by the user only hides it and stops
            // the playing one.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                wmpPlayer.URL = string.Empty;
                Hide();
            }
        }
    }
}
