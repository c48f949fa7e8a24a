/*
 * Collects a seller's name, online flag and notes in a modal dialog, either for a new seller or
 * for an edit of an existing one. The caller sets SellerName, OnlineSeller, SellerNotes, EditMode
 * and EditSellerID before showing the form, and Load copies them into the editors. On an OK close
 * the name is checked against the non-deleted rows of the seller table. Only when the name is
 * unique are the edited values copied back into the properties for the caller to read. Return and
 * Escape in most controls close the dialog with OK or Cancel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using LifeMgrUtils;
using ShopMgr.DB;
using ShopMgr.User_Prompts;

namespace ShopMgr
{
    public class FmNewSeller : ShopMgrBaseClassXtraForm
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txteSellerName;
        private DevExpress.XtraEditors.MemoEdit memeSellerNotes;
        private DevExpress.XtraEditors.LabelControl lblSellerName;
        private DevExpress.XtraEditors.CheckButton chkbOnlineSeller;
        private DevExpress.XtraEditors.LabelControl lblSellerNotes;
        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.CheckEdit chkeAssignDefaultAisles;
        private DevExpress.XtraEditors.LabelControl lblHelpForAutoCreateDefaultDepartments;

        private string mSellerName = string.Empty;
        private bool mOnlineSeller;
        private string mSellerNotes = string.Empty;
        /// <summary>
        /// -1 marks a new seller. It goes into the NOT clause of the duplicate filter, where it
        /// only excludes a row whose primary ID is -1, so every matching name counts as a
        /// duplicate.
        /// </summary>
        private int mEditSellerID = -1;

        /// <summary>
        /// This will indicate that the control should assign the default aisles
        /// </summary>
        public bool CreateDefaultAisles
        {
            // Reads and writes the check box directly rather than a backing field, so the value is
            // whatever the user left checked.
            get { return this.chkeAssignDefaultAisles.Checked; }
            set { this.chkeAssignDefaultAisles.Checked = value; }
        }// public bool CreateDefaultAisles
        /// <summary>
        /// If it's a edit then set this field with the SellerID that is being edited.
        /// </summary>
        public int EditSellerID
        {
            get { return mEditSellerID; }
            set { mEditSellerID = value; }
        }// public int EditSellerID
        /// <summary>
        /// Indicates to the form that this is an edit and not a new seller.
        /// Default is false.
        /// </summary>
        public bool EditMode { get; set; }
        public string SellerName
        {
            get { return mSellerName; }
            set { mSellerName = value; }
        }// public string SellerName

        public bool OnlineSeller
        {
            get { return mOnlineSeller; }
            set { mOnlineSeller = value; }
        }// public bool OnlineSeller

        public string SellerNotes
        {
            get { return mSellerNotes; }
            set { mSellerNotes = value; }
        }// public string SellerNotes

        #endregion

        #region Constructors and Destructors

        public FmNewSeller()
        {
            // Required Windows Form Designer support
            InitializeComponent();

            // Current design of the aplication has the web site field moved to a
            // grid cell to handle more then one site address.
            chkbOnlineSeller.Visible = false;

            // Fill the control indicating that a default aisle
            // should be added by default.
            chkeAssignDefaultAisles.Checked = false;

            // Action a help description.
            lblHelpForAutoCreateDefaultDepartments.Text = ShopMgr.Strings.AssignDefaultDepartments_Help;

            if (!Global.DesignTime)
            {
                // Starts a new seller with the name Get_Unique_NewName produces. An edit caller
                // overwrites it before Load copies SellerName into the text box.
                SellerName = ShopMgr.DB.GlobalDBaccess.gSellerTable.Get_Unique_NewName();

                // Add a enter key and key escape handle onto most controls.
                ArrayList loControlList = TreeListViewUtilities.GetControlList(
                    this.Controls,
                    new Type[] { typeof(RichTextBox), typeof(DevExpress.XtraEditors.MemoEdit) },
                    false, // no actual parent control object needed.
                    TreeListViewUtilities.ControlListMode.EXCLUDE_TYPES);
                // Every control except RichTextBox and MemoEdit editors gets the Return/Escape
                // handler, so pressing Return inside the notes memo does not close the dialog.
                foreach (Control control in loControlList)
                {
                    control.KeyDown += new KeyEventHandler(formControl_KeyDown);
                }
            }
        }// public FmNewSeller()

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
        #endregion

        #region Event Methods

        private void FmNewSeller_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewSeller_Load'");
            // Load runs when the form is shown, so the properties must be set before then. Values
            // set afterwards never reach the editors.
            this.txteSellerName.Text = SellerName;
            this.chkbOnlineSeller.Checked = OnlineSeller;
            this.memeSellerNotes.Text = SellerNotes;

            // Edits cannot have a default aisle feature
            if (EditMode)
            {
                // Hiding the check box leaves CreateDefaultAisles at whatever it holds, which is
                // false from the constructor unless the caller set it.
                this.chkeAssignDefaultAisles.Visible = false;
                this.lblHelpForAutoCreateDefaultDepartments.Visible = false;
            }
        }// private void FmNewSeller_Load(object sender, EventArgs e)

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }// private void sBtnDone_Click(object sender, EventArgs e)

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }// private void sBtnCancel_Click(object sender, EventArgs e)

        // Check for key parsing 'Escape'
        void formControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Return acts like Done. DialogResult OK makes FormClosing run the duplicate-name
            // check, which can still cancel the close.
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Escape closes with Cancel, which skips validation and leaves the properties at the
            // values they had before the dialog opened.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
        }// void formControl_KeyDown(object sender, KeyEventArgs e)

        private void FmNewSeller_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewSeller_FormClosing'");
            // A Cancel close skips both the check and the copy-back, so the caller still sees the
            // original property values.
            if (this.DialogResult == DialogResult.OK)
            {
                // Make sure that the name is a unique field for the current database info.
                string lsNormalizedFieldName = this.txteSellerName.Text.Replace("'", "''");
                // Matches non-deleted rows with the same name whose primary ID differs from
                // mEditSellerID, so an edited seller that keeps its own name is not counted as its
                // own duplicate.
                DataRow[] loDuplicateCheck =
                    GlobalDBaccess.gSellerTable.Select_NonDeleted(
                        "SellerName = '" + lsNormalizedFieldName + "' AND NOT(" +
                        Strings.DBSellerTablePrimaryIDfield + " = '" + mEditSellerID.ToString() + "')");
                if (loDuplicateCheck.Length > 0)
                {
                    Utilities.ShowDuplicateFieldName(ShopMgr.Strings.SellerName);
                    this.txteSellerName.Focus();
                    this.txteSellerName.SelectAll();
                    // Cancelling keeps the form open with the name selected for correction, and
                    // the properties are not updated.
                    e.Cancel = true;
                    return;
                }//if (loDuplicateCheck.Length > 0)

                // The properties change only here, after the name has passed the uniqueness check.
                SellerName = this.txteSellerName.Text;
                // The constructor hides the online check box, so this normally returns the value
                // Load copied in.
                OnlineSeller = this.chkbOnlineSeller.Checked;
                SellerNotes = this.memeSellerNotes.Text;
            }//if (this.DialogResult == DialogResult.OK)
        }// private void FmNewSeller_FormClosing(object sender, FormClosingEventArgs e)

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txteSellerName = new DevExpress.XtraEditors.TextEdit();
            this.memeSellerNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblSellerName = new DevExpress.XtraEditors.LabelControl();
            this.chkbOnlineSeller = new DevExpress.XtraEditors.CheckButton();
            this.lblSellerNotes = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkeAssignDefaultAisles = new DevExpress.XtraEditors.CheckEdit();
            this.lblHelpForAutoCreateDefaultDepartments = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txteSellerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeSellerNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeAssignDefaultAisles.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txteSellerName
            // 
            this.txteSellerName.Location = new System.Drawing.Point(12, 31);
            this.txteSellerName.Name = "txteSellerName";
            this.txteSellerName.OldEditValue = null;
            this.txteSellerName.Size = new System.Drawing.Size(156, 20);
            this.txteSellerName.TabIndex = 0;
            // 
            // memeSellerNotes
            // 
            this.memeSellerNotes.Location = new System.Drawing.Point(12, 85);
            this.memeSellerNotes.Name = "memeSellerNotes";
            this.memeSellerNotes.OldEditValue = null;
            this.memeSellerNotes.Size = new System.Drawing.Size(429, 75);
            this.memeSellerNotes.TabIndex = 2;
            // 
            // lblSellerName
            // 
            this.lblSellerName.Location = new System.Drawing.Point(12, 12);
            this.lblSellerName.Name = "lblSellerName";
            this.lblSellerName.Size = new System.Drawing.Size(27, 13);
            this.lblSellerName.TabIndex = 5;
            this.lblSellerName.Text = "Name";
            // 
            // chkbOnlineSeller
            // 
            this.chkbOnlineSeller.Location = new System.Drawing.Point(205, 28);
            this.chkbOnlineSeller.Name = "chkbOnlineSeller";
            this.chkbOnlineSeller.Size = new System.Drawing.Size(75, 23);
            this.chkbOnlineSeller.TabIndex = 1;
            this.chkbOnlineSeller.Text = "Online Seller";
            // 
            // lblSellerNotes
            // 
            this.lblSellerNotes.Location = new System.Drawing.Point(12, 66);
            this.lblSellerNotes.Name = "lblSellerNotes";
            this.lblSellerNotes.Size = new System.Drawing.Size(28, 13);
            this.lblSellerNotes.TabIndex = 6;
            this.lblSellerNotes.Text = "Notes";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(231, 176);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 3;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(323, 176);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 4;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // chkeAssignDefaultAisles
            // 
            this.chkeAssignDefaultAisles.Location = new System.Drawing.Point(12, 210);
            this.chkeAssignDefaultAisles.Name = "chkeAssignDefaultAisles";
            this.chkeAssignDefaultAisles.OldEditValue = false;
            this.chkeAssignDefaultAisles.Properties.Caption = "Automatically create default departments.";
            this.chkeAssignDefaultAisles.Size = new System.Drawing.Size(326, 18);
            this.chkeAssignDefaultAisles.TabIndex = 7;
            this.chkeAssignDefaultAisles.ToolTip = "This will add default aisles for the new seller.";
            // 
            // lblHelpForAutoCreateDefaultDepartments
            // 
            this.lblHelpForAutoCreateDefaultDepartments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHelpForAutoCreateDefaultDepartments.Location = new System.Drawing.Point(14, 227);
            this.lblHelpForAutoCreateDefaultDepartments.Name = "lblHelpForAutoCreateDefaultDepartments";
            this.lblHelpForAutoCreateDefaultDepartments.Size = new System.Drawing.Size(412, 13);
            this.lblHelpForAutoCreateDefaultDepartments.TabIndex = 8;
            this.lblHelpForAutoCreateDefaultDepartments.Text = "(Check this if you want to automatically ...";
            // 
            // FmNewSeller
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(450, 292);
            this.Controls.Add(this.lblHelpForAutoCreateDefaultDepartments);
            this.Controls.Add(this.chkeAssignDefaultAisles);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.lblSellerNotes);
            this.Controls.Add(this.chkbOnlineSeller);
            this.Controls.Add(this.lblSellerName);
            this.Controls.Add(this.memeSellerNotes);
            this.Controls.Add(this.txteSellerName);
            this.Name = "FmNewSeller";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Seller";
            this.Load += new System.EventHandler(this.FmNewSeller_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewSeller_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txteSellerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeSellerNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeAssignDefaultAisles.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }// private void InitializeComponent()
        #endregion // Windows Form Designer generated code
    }// public class FmNewSeller : ShopMgrBaseClassXtraForm
}// namespace ShopMgr
