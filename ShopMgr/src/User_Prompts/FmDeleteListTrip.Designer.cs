namespace ShopMgr.User_Prompts
{
   partial class FmDeleteListTrip
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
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
            this.lblDeletingShopItems = new DevExpress.XtraEditors.LabelControl();
            this.lstDeleteShopItems = new DevExpress.XtraEditors.ListBoxControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeleteShopItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeletingShopItems
            // 
            this.lblDeletingShopItems.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeletingShopItems.Location = new System.Drawing.Point( 12, 12 );
            this.lblDeletingShopItems.Name = "lblDeletingShopItems";
            this.lblDeletingShopItems.Size = new System.Drawing.Size( 330, 26 );
            this.lblDeletingShopItems.TabIndex = 3;
            this.lblDeletingShopItems.Text = "You are deleting a list.  The following shopping items in this list will also be" +
                " deleted:";
            // 
            // lstDeleteShopItems
            // 
            this.lstDeleteShopItems.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lstDeleteShopItems.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstDeleteShopItems.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.lstDeleteShopItems.Location = new System.Drawing.Point( 12, 47 );
            this.lstDeleteShopItems.Name = "lstDeleteShopItems";
            this.lstDeleteShopItems.Size = new System.Drawing.Size( 330, 90 );
            this.lstDeleteShopItems.TabIndex = 1;
            // 
            // sBtnDone
            // 
            this.sBtnDone.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.sBtnDone.Location = new System.Drawing.Point( 158, 150 );
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size( 75, 23 );
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Delete List";
            this.sBtnDone.Click += new System.EventHandler( this.sBtnDone_Click );
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point( 267, 150 );
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.sBtnCancel.TabIndex = 0;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler( this.sBtnCancel_Click );
            // 
            // FmDeleteListTrip
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size( 354, 185 );
            this.Controls.Add( this.sBtnCancel );
            this.Controls.Add( this.sBtnDone );
            this.Controls.Add( this.lstDeleteShopItems );
            this.Controls.Add( this.lblDeletingShopItems );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 362, 212 );
            this.Name = "FmDeleteListTrip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete List";
            this.Load += new System.EventHandler( this.FmDeleteList_Load );
            ((System.ComponentModel.ISupportInitialize)(this.lstDeleteShopItems)).EndInit();
            this.ResumeLayout( false );

      }

      #endregion

      private DevExpress.XtraEditors.LabelControl lblDeletingShopItems;
      private DevExpress.XtraEditors.ListBoxControl lstDeleteShopItems;
      private DevExpress.XtraEditors.SimpleButton sBtnDone;
      private DevExpress.XtraEditors.SimpleButton sBtnCancel;
   }
}
