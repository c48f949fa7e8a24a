namespace ShopMgr.User_Prompts
{
    partial class FmAppUpdate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCurrentVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblLatestVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblPublishDate = new DevExpress.XtraEditors.LabelControl();
            this.grpChangeNotes = new DevExpress.XtraEditors.GroupControl();
            this.memeChangeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.prgBrDownloadApply = new DevExpress.XtraEditors.ProgressBarControl();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCheckDownloadApply = new DevExpress.XtraEditors.SimpleButton();
            this.lblCurrentVersionNum = new DevExpress.XtraEditors.LabelControl();
            this.lblLatestVersionNum = new DevExpress.XtraEditors.LabelControl();
            this.lblPublishDateNum = new DevExpress.XtraEditors.LabelControl();
            this.lblFileSize = new DevExpress.XtraEditors.LabelControl();
            this.lblFileSizeNum = new DevExpress.XtraEditors.LabelControl();
            ( (System.ComponentModel.ISupportInitialize)( this.grpChangeNotes ) ).BeginInit();
            this.grpChangeNotes.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.memeChangeNotes.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.prgBrDownloadApply.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.Location = new System.Drawing.Point( 12, 12 );
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size( 79, 13 );
            this.lblCurrentVersion.TabIndex = 0;
            this.lblCurrentVersion.Text = "Current Version:";
            // 
            // lblLatestVersion
            // 
            this.lblLatestVersion.Location = new System.Drawing.Point( 12, 31 );
            this.lblLatestVersion.Name = "lblLatestVersion";
            this.lblLatestVersion.Size = new System.Drawing.Size( 72, 13 );
            this.lblLatestVersion.TabIndex = 1;
            this.lblLatestVersion.Text = "Latest Version:";
            // 
            // lblPublishDate
            // 
            this.lblPublishDate.Location = new System.Drawing.Point( 12, 50 );
            this.lblPublishDate.Name = "lblPublishDate";
            this.lblPublishDate.Size = new System.Drawing.Size( 94, 13 );
            this.lblPublishDate.TabIndex = 2;
            this.lblPublishDate.Text = "Publish Date (UTC):";
            // 
            // grpChangeNotes
            // 
            this.grpChangeNotes.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.grpChangeNotes.Controls.Add( this.memeChangeNotes );
            this.grpChangeNotes.Location = new System.Drawing.Point( 12, 93 );
            this.grpChangeNotes.Name = "grpChangeNotes";
            this.grpChangeNotes.Size = new System.Drawing.Size( 268, 118 );
            this.grpChangeNotes.TabIndex = 3;
            this.grpChangeNotes.Text = "New Features/Changes/Fixes";
            // 
            // memeChangeNotes
            // 
            this.memeChangeNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memeChangeNotes.Location = new System.Drawing.Point( 2, 20 );
            this.memeChangeNotes.Name = "memeChangeNotes";
            this.memeChangeNotes.OldEditValue = null;
            this.memeChangeNotes.Properties.ReadOnly = true;
            this.memeChangeNotes.Size = new System.Drawing.Size( 264, 96 );
            this.memeChangeNotes.TabIndex = 0;
            // 
            // prgBrDownloadApply
            // 
            this.prgBrDownloadApply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.prgBrDownloadApply.Location = new System.Drawing.Point( 12, 217 );
            this.prgBrDownloadApply.Name = "prgBrDownloadApply";
            this.prgBrDownloadApply.OldEditValue = 0;
            this.prgBrDownloadApply.Size = new System.Drawing.Size( 268, 18 );
            this.prgBrDownloadApply.TabIndex = 4;
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point( 205, 243 );
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.sBtnCancel.TabIndex = 1;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler( this.sBtnCancel_Click );
            // 
            // sBtnCheckDownloadApply
            // 
            this.sBtnCheckDownloadApply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.sBtnCheckDownloadApply.Location = new System.Drawing.Point( 79, 243 );
            this.sBtnCheckDownloadApply.Name = "sBtnCheckDownloadApply";
            this.sBtnCheckDownloadApply.Size = new System.Drawing.Size( 120, 23 );
            this.sBtnCheckDownloadApply.TabIndex = 0;
            this.sBtnCheckDownloadApply.Text = "---";
            this.sBtnCheckDownloadApply.Click += new System.EventHandler( this.sBtnCheckDownloadApply_Click );
            // 
            // lblCurrentVersionNum
            // 
            this.lblCurrentVersionNum.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblCurrentVersionNum.Location = new System.Drawing.Point( 217, 12 );
            this.lblCurrentVersionNum.Name = "lblCurrentVersionNum";
            this.lblCurrentVersionNum.Size = new System.Drawing.Size( 36, 13 );
            this.lblCurrentVersionNum.TabIndex = 7;
            this.lblCurrentVersionNum.Text = "x.x.x.x";
            // 
            // lblLatestVersionNum
            // 
            this.lblLatestVersionNum.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblLatestVersionNum.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.lblLatestVersionNum.Appearance.Options.UseFont = true;
            this.lblLatestVersionNum.Location = new System.Drawing.Point( 217, 32 );
            this.lblLatestVersionNum.Name = "lblLatestVersionNum";
            this.lblLatestVersionNum.Size = new System.Drawing.Size( 37, 13 );
            this.lblLatestVersionNum.TabIndex = 8;
            this.lblLatestVersionNum.Text = "x.x.x.x";
            // 
            // lblPublishDateNum
            // 
            this.lblPublishDateNum.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblPublishDateNum.Location = new System.Drawing.Point( 217, 50 );
            this.lblPublishDateNum.Name = "lblPublishDateNum";
            this.lblPublishDateNum.Size = new System.Drawing.Size( 38, 13 );
            this.lblPublishDateNum.TabIndex = 9;
            this.lblPublishDateNum.Text = "--/ --/ --";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point( 12, 69 );
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size( 42, 13 );
            this.lblFileSize.TabIndex = 10;
            this.lblFileSize.Text = "File Size:";
            // 
            // lblFileSizeNum
            // 
            this.lblFileSizeNum.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblFileSizeNum.Location = new System.Drawing.Point( 217, 69 );
            this.lblFileSizeNum.Name = "lblFileSizeNum";
            this.lblFileSizeNum.Size = new System.Drawing.Size( 23, 13 );
            this.lblFileSizeNum.TabIndex = 11;
            this.lblFileSizeNum.Text = "0 MB";
            // 
            // FmAppUpdate
            // 
            this.AcceptButton = this.sBtnCheckDownloadApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size( 292, 278 );
            this.Controls.Add( this.lblFileSizeNum );
            this.Controls.Add( this.lblFileSize );
            this.Controls.Add( this.lblPublishDateNum );
            this.Controls.Add( this.lblLatestVersionNum );
            this.Controls.Add( this.lblCurrentVersionNum );
            this.Controls.Add( this.sBtnCheckDownloadApply );
            this.Controls.Add( this.sBtnCancel );
            this.Controls.Add( this.prgBrDownloadApply );
            this.Controls.Add( this.grpChangeNotes );
            this.Controls.Add( this.lblPublishDate );
            this.Controls.Add( this.lblLatestVersion );
            this.Controls.Add( this.lblCurrentVersion );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 300, 305 );
            this.Name = "FmUpdating";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Updating";
            this.Load += new System.EventHandler( this.FmUpdating_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.grpChangeNotes ) ).EndInit();
            this.grpChangeNotes.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.memeChangeNotes.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.prgBrDownloadApply.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCurrentVersion;
        private DevExpress.XtraEditors.LabelControl lblLatestVersion;
        private DevExpress.XtraEditors.LabelControl lblPublishDate;
        private DevExpress.XtraEditors.GroupControl grpChangeNotes;
        private DevExpress.XtraEditors.ProgressBarControl prgBrDownloadApply;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.SimpleButton sBtnCheckDownloadApply;
        private DevExpress.XtraEditors.MemoEdit memeChangeNotes;
        private DevExpress.XtraEditors.LabelControl lblCurrentVersionNum;
        private DevExpress.XtraEditors.LabelControl lblLatestVersionNum;
        private DevExpress.XtraEditors.LabelControl lblPublishDateNum;
        private DevExpress.XtraEditors.LabelControl lblFileSize;
        private DevExpress.XtraEditors.LabelControl lblFileSizeNum;
    }
}
