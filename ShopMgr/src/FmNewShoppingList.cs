/*
 * Dialog that collects a shopping list's name and notes, plus a recurring flag when a new list is
 * being created. The constructor seeds a unique default name. Load copies the public properties
 * into the editors. FormClosing copies the edited text back only when the dialog closes with OK
 * and the name passes the uniqueness check. Callers set EditMode, EditListID, name and notes
 * before showing the dialog, then read ShoppingListName and ShoppingListNotes after it returns OK.
 */
namespace ShopMgr
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using LifeMgrUtils;
    using ShopMgr.DB;
    using DevExpress.XtraEditors;
    using DevExpress.XtraCharts;
    using DevExpress.XtraCharts.Wizard;

    public class FmNewShoppingList : ShopMgrBaseClassXtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private TextEdit txteName;
        private MemoEdit memeNotes;
        private LabelControl labelControl2;
        private SimpleButton sBtnDone;
        private SimpleButton sBtnCancel;
        /// <summary>
        /// Public so callers can read whether the new list should recur; Load hides it in edit
        /// mode.
        /// </summary>
        public CheckEdit ChkeRecurring;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txteName = new DevExpress.XtraEditors.TextEdit();
            this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ChkeRecurring = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txteName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkeRecurring.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Name";
            // 
            // txteName
            // 
            this.txteName.Location = new System.Drawing.Point(12, 31);
            this.txteName.Name = "txteName";
            this.txteName.OldEditValue = null;
            this.txteName.Size = new System.Drawing.Size(178, 20);
            this.txteName.TabIndex = 1;
            // 
            // memeNotes
            // 
            this.memeNotes.Location = new System.Drawing.Point(12, 76);
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size(306, 96);
            this.memeNotes.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Notes";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(163, 180);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 4;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(244, 180);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // ChkeRecurring
            // 
            this.ChkeRecurring.Location = new System.Drawing.Point(243, 33);
            this.ChkeRecurring.Name = "chkeRecurring";
            this.ChkeRecurring.OldEditValue = false;
            this.ChkeRecurring.Properties.Caption = "Recurring";
            this.ChkeRecurring.Size = new System.Drawing.Size(75, 18);
            this.ChkeRecurring.TabIndex = 6;
            // 
            // FmNewShoppingList
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(331, 215);
            this.Controls.Add(this.ChkeRecurring);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.memeNotes);
            this.Controls.Add(this.txteName);
            this.Controls.Add(this.labelControl1);
            this.Name = "FmNewShoppingList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New List";
            this.Load += new System.EventHandler(this.FmNewShoppingList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewShoppingList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txteName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkeRecurring.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer generated code

        #region Properties

        /// <summary>
        /// Id passed to the uniqueness check on close; stays -1 unless a caller sets it.
        /// </summary>
        public int EditListID
        {
            get { return mEditListID; }
            set
            {
                mEditListID = value;
            }
        }

        public bool EditMode { get; set; }

        public string ShoppingListName
        {
            get { return mShoppingListName; }
            set { mShoppingListName = value; }
        }

        public string ShoppingListNotes
        {
            get { return mShoppingListNotes; }
            set { mShoppingListNotes = value; }
        }

        #endregion Properties

        private string mShoppingListName = string.Empty;
        private string mShoppingListNotes = string.Empty;
        private int mEditListID = -1;

        public FmNewShoppingList()
        {
            InitializeComponent();

            // Skipped in the designer, so the shopping list table is only queried at run time.
            if (!Global.DesignTime)
            {
                // Runs before any caller assignment, so a caller that sets ShoppingListName after
                // construction replaces this default.
                this.ShoppingListName = GlobalDBaccess.gShoppingListTable.Get_Unique_NewName();
            }
        }


        #region [WinForm] Event Handlers

        private void FmNewShoppingList_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewShoppingList_Load'");
            // The recurring option is offered only when creating a list.
            if (EditMode)
            {
                this.ChkeRecurring.Visible = false;
            }

            // Runs on every Load, so the editors show whatever the caller assigned between
            // construction and showing.
            txteName.Text = this.ShoppingListName;
            memeNotes.Text = this.ShoppingListNotes;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnDone_Click'");
            // Setting OK before Close is what makes FormClosing run the name check; Enter reaches
            // this handler through AcceptButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnCancel_Click'");
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FmNewShoppingList_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewShoppingList_FormClosing'");
            // Escape, the Cancel button or any other close that is not OK skips validation and
            // leaves the properties unchanged.
            if (this.DialogResult == DialogResult.OK)
            {
                // When the check rejects the name, the close is cancelled and the whole name is
                // selected so the user can retype it.
                if (!Utilities.Check_ListName_IsUnique(txteName.Text, mEditListID, true))
                {
                    txteName.Focus();
                    txteName.SelectAll();
                    e.Cancel = true;
                    return;
                }

                this.ShoppingListName = txteName.Text;
                this.ShoppingListNotes = memeNotes.Text;
            }
        }
        #endregion [WinForm] Event Handlers

    }
}
