/*
 * Asks the user a yes/no question whose text comes from MessageString, with an Always Switch check
 * box preset from AlwaysSwitch. Both properties must be set before the form is shown, because Load
 * copies them into the controls. Yes stores the check box state back into AlwaysSwitch and returns
 * DialogResult.Yes. No returns DialogResult.No and leaves AlwaysSwitch as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ShopMgr.User_Prompts
{
    public class FmSwitchToTripList : ShopMgrBaseClassXtraForm
    {
        #region Member Variables
        // Host arguments.
        public bool AlwaysSwitch
        {
            get { return mAlwaysSwitch; }
            set { mAlwaysSwitch = value; }
        }// public bool AlwaysSwitch
        public string MessageString
        {
            get { return messageString; }
            set { messageString = value; }
        }// public string MessageString
        // Local variables
        private System.ComponentModel.IContainer components;
        private SimpleButton sBtnYes;
        private SimpleButton sBtnNo;
        private LabelControl lblSwitchTo;
        private CheckEdit chkeAlwaysSwitch;
        private bool mAlwaysSwitch;
        private string messageString = string.Empty;

        #endregion // Member Variables

        #region Constructors and Destructors
        public FmSwitchToTripList()
        {
            InitializeComponent();
        }// public FmSwitchToTripList()

        /// <summary>
        /// When the form is disposing also dispose of the contents.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }// protected override void Dispose(bool disposing)

        #endregion // Constructors and Destructors

        #region Form Event Methods

        private void FmSwitchToTripList_Load(object sender, EventArgs e)
        {
            chkeAlwaysSwitch.Checked = AlwaysSwitch;
            // Load always replaces the designer's default label text, so an unset MessageString
            // leaves the label blank.
            lblSwitchTo.Text = messageString;
        }// private void FmSwitchToTripList_Load(object sender, EventArgs e)

        private void sBtnYes_Click(object sender, EventArgs e)
        {
            // Only the Yes path saves the check box state, so ticking Always Switch and then
            // pressing No leaves AlwaysSwitch unchanged.
            AlwaysSwitch = chkeAlwaysSwitch.Checked;
            DialogResult = DialogResult.Yes;
            Close();
        }// private void sBtnYes_Click(object sender, EventArgs e)

        private void sBtnNo_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler through the form's CancelButton, so it too ends
            // with DialogResult.No.
            DialogResult = DialogResult.No;
            Close();
        }// private void sBtnNo_Click(object sender, EventArgs e)

        #endregion // Form Event Methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sBtnYes = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnNo = new DevExpress.XtraEditors.SimpleButton();
            this.lblSwitchTo = new DevExpress.XtraEditors.LabelControl();
            this.chkeAlwaysSwitch = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeAlwaysSwitch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sBtnYes
            // 
            this.sBtnYes.Location = new System.Drawing.Point(201, 72);
            this.sBtnYes.Name = "sBtnYes";
            this.sBtnYes.Size = new System.Drawing.Size(75, 23);
            this.sBtnYes.TabIndex = 0;
            this.sBtnYes.Text = "Yes";
            this.sBtnYes.Click += new System.EventHandler(this.sBtnYes_Click);
            // 
            // sBtnNo
            // 
            this.sBtnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnNo.Location = new System.Drawing.Point(282, 72);
            this.sBtnNo.Name = "sBtnNo";
            this.sBtnNo.Size = new System.Drawing.Size(75, 23);
            this.sBtnNo.TabIndex = 1;
            this.sBtnNo.Text = "No";
            this.sBtnNo.Click += new System.EventHandler(this.sBtnNo_Click);
            // 
            // lblSwitchTo
            // 
            this.lblSwitchTo.Appearance.Options.UseTextOptions = true;
            this.lblSwitchTo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSwitchTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSwitchTo.Location = new System.Drawing.Point(14, 11);
            this.lblSwitchTo.Name = "lblSwitchTo";
            this.lblSwitchTo.Size = new System.Drawing.Size(344, 53);
            this.lblSwitchTo.TabIndex = 2;
            this.lblSwitchTo.Text = "The Shopping Trip specified for the new shopping item(s) is different then the cu" +
                "rrently viewed shopping trip.  Do you want to change the viewed shopping trip?";
            // 
            // chkeAlwaysSwitch
            // 
            this.chkeAlwaysSwitch.Location = new System.Drawing.Point(12, 70);
            this.chkeAlwaysSwitch.Name = "chkeAlwaysSwitch";
            this.chkeAlwaysSwitch.OldEditValue = false;
            this.chkeAlwaysSwitch.Properties.Caption = "Always Switch";
            this.chkeAlwaysSwitch.Size = new System.Drawing.Size(97, 18);
            this.chkeAlwaysSwitch.TabIndex = 3;
            // 
            // FmSwitchToTripList
            // 
            this.AcceptButton = this.sBtnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnNo;
            this.ClientSize = new System.Drawing.Size(369, 107);
            this.Controls.Add(this.chkeAlwaysSwitch);
            this.Controls.Add(this.lblSwitchTo);
            this.Controls.Add(this.sBtnNo);
            this.Controls.Add(this.sBtnYes);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(377, 134);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(377, 134);
            this.Name = "FmSwitchToTripList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Switch To ?";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FmSwitchToTripList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkeAlwaysSwitch.Properties)).EndInit();
            this.ResumeLayout(false);

        }// private void InitializeComponent()
        #endregion // Windows Form Designer generated code
    }// public class FmSwitchToTripList : ShopMgrBaseClassXtraForm
}// namespace ShopMgr.User_Prompts
