/*
 * Shows a read-only, word-wrapped RTF help file taken from the help folder under the application
 * path. A button plays the tutorial video chosen by Video. RtfFileName and Video must be set
 * before the form loads or the button is clicked. On load, the dialog places itself near the
 * top-left of the screen and moves its owner, or the main form if there is none, next to it when
 * they fit. Errors during loading are logged and not thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace ShopMgr
{
	public class FmHelpDialog : DevExpress.XtraEditors.XtraForm
	{
		DevExpress.XtraEditors.SimpleButton btnShowVideo;
        DevExpress.XtraEditors.SimpleButton btnClose;
		System.Windows.Forms.RichTextBox rtb;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds a name relative to the help folder, not a full path, and stays empty until
		/// RtfFileName is set.
		/// </summary>
		string myRtfFilePath = string.Empty;
        Videos.TutorialVideos myTutorialVideo;

        public FmHelpDialog( Form owner )
        {
            Owner = owner;
            InitForm();
        }

        public FmHelpDialog()
        {
            InitForm();
        }

        void InitForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            Icon = ImagesShopMgr.HelpIcon;
            btnShowVideo.Image = ImagesShopMgr.ShowMe;

            rtb.WordWrap = true;
            rtb.ReadOnly = true;
            rtb.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            // The Load handler is attached here, outside InitializeComponent, so both constructors
            // get it.
            Load += new EventHandler(FmHelpDialog_Load);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtb = new System.Windows.Forms.RichTextBox();
			this.btnShowVideo = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();

			// rtb
			this.rtb.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.rtb.Location = new System.Drawing.Point(0, 0);
			this.rtb.Name = "rtb";
			this.rtb.Size = new System.Drawing.Size(827, 389);
			this.rtb.TabIndex = 0;
			this.rtb.Text = "";
			
			// btnShowVideo
			this.btnShowVideo.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnShowVideo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnShowVideo.Location = new System.Drawing.Point(355, 393);
			this.btnShowVideo.Name = "btnShowVideo";
			this.btnShowVideo.Size = new System.Drawing.Size(75, 23);
			this.btnShowVideo.TabIndex = 1;
			this.btnShowVideo.Text = "     Show Me ...";
			this.btnShowVideo.Click += new System.EventHandler(this.btnShowMe_Click);
			
			// btnClose
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnClose.Location = new System.Drawing.Point(229, 393);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			
			// FmHelpDialog
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(827, 424);
			this.Controls.Add(btnClose);
			this.Controls.Add(btnShowVideo);
			this.Controls.Add(rtb);
			this.Name = "FmHelpDialog";
			this.Text = "HelpDialog";
			this.ResumeLayout(false);
		}
		#endregion

		void FmHelpDialog_Load( object sender, EventArgs e )
		{
            try
            {
    			// For example, RtfFileName "Orders.rtf" resolves to FullAppPath +
    			// "\help\Orders.rtf". A missing file is logged and the dialog still opens, with an
    			// empty text box.
    			string filePath = Global.FullAppPath + "\\help\\" + myRtfFilePath;
    			if ( System.IO.File.Exists( filePath ) ) rtb.LoadFile( filePath );
    			else 
    			{
    				Log.LogError("Path <" + filePath + "> does not exist" );
    			}
    
    			// Set my position
    			StartPosition = FormStartPosition.Manual;
    			// StartPosition is set to Manual first so this Location is used as given.
    			Location = new Point( 0, 200 );
    
    			// Move the owner to the right
    			if ( Owner == null ) Owner = Global.MainForm;
    
    			if( Owner != null )
    			{
    				if ( this.Width + Owner.Width <= Screen.PrimaryScreen.WorkingArea.Width ) 
    				{
    					// If the two widths fit side by side, for example 800 + 900 <= 1920, the
    					// owner's left edge is placed at the dialog's right edge.
    					Owner.Location = new Point( this.Right, this.Top );
    				}
    				else if ( this.Height + Owner.Height <= Screen.PrimaryScreen.WorkingArea.Height ) 
    				{
    					// When only the heights fit, the dialog moves to (200, 0) and the owner
    					// goes directly below it. If neither fits, the owner stays where it is.
    					Location = new Point( 200, 0 );
    					Owner.Location = new Point( this.Left, this.Bottom );
    				}
    			}
            }
            catch( Exception ex )
            {
                Log.LogException( ex );
            }
		}

		#region Public Properties

		public string RtfFileName
		{
			get { return myRtfFilePath; }
			set { myRtfFilePath = value; }
		}
        
        internal Videos.TutorialVideos Video
        {
            get { return myTutorialVideo; }
            set { myTutorialVideo = value; }
        }
		#endregion

		void btnClose_Click( object sender, EventArgs e )
		{
            Close();
		}

		void btnShowMe_Click( object sender, EventArgs e )
		{
			// Plays whatever Video holds, which is the enum's default value if it was never set.
			Videos.ShowVideo( myTutorialVideo );
		}
	}
}
