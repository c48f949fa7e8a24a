/*
 * Dialog for entering or renaming a shopping item tag. The constructor seeds a unique default
 * name, and Load shows TagName in the text box. On an OK close, FormClosing searches for another
 * non-deleted tag with the same name and keeps the dialog open if one exists. TagName is written
 * back only after that check passes, so callers read it after the dialog returns OK.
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

    public class FmNewTag : ShopMgrBaseClassXtraForm
    {
        private System.ComponentModel.IContainer components;
        private TextEdit txteTagName;
        private LabelControl lblTagName;
        private SimpleButton sBtnDone;
        private SimpleButton sBtnCancel;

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
            this.txteTagName = new DevExpress.XtraEditors.TextEdit();
            this.lblTagName = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txteTagName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txteTagName
            // 
            this.txteTagName.Location = new System.Drawing.Point(12, 32);
            this.txteTagName.Name = "txteTagName";
            this.txteTagName.OldEditValue = null;
            this.txteTagName.Size = new System.Drawing.Size(186, 20);
            this.txteTagName.TabIndex = 0;
            // 
            // lblTagName
            // 
            this.lblTagName.Location = new System.Drawing.Point(13, 13);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(27, 13);
            this.lblTagName.TabIndex = 1;
            this.lblTagName.Text = "Name";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(94, 66);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(175, 66);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // FmNewTag
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(262, 101);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.lblTagName);
            this.Controls.Add(this.txteTagName);
            this.Name = "FmNewTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Tag";
            this.Load += new System.EventHandler(this.FmNewTag_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewTag_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txteTagName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer

        #region Properties

        /// <summary>
        /// Id of the tag being renamed, which the duplicate search excludes; stays -1 unless a
        /// caller sets it.
        /// </summary>
        public int EditTagID
        {
            get { return mEditTagID; }
            set { mEditTagID = value; }
        }

        public bool EditMode { get; set; }

        public string TagName
        {
            get { return mTagName; }
            set { mTagName = value; }
        }
        #endregion Properties

        private string mTagName = string.Empty;
        private int mEditTagID = -1;

        public FmNewTag()
        {
            InitializeComponent();

            if (!Global.DesignTime)
            {
                // The design-time guard keeps the designer from reading the tag table; a caller
                // can replace this default by setting TagName before showing.
                this.TagName = GlobalDBaccess.gShoppingItemTagTable.Get_Unique_NewName();
            }
        }


        #region [WinForm] Event Handlers

        private void FmNewTag_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewTag_Load'");
            txteTagName.Text = this.TagName;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            // Setting OK before Close makes FormClosing run the duplicate check; Enter triggers
            // this through AcceptButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FmNewTag_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewTag_FormClosing'");
            if (this.DialogResult == DialogResult.OK)
            {
                // Doubles single quotes so the name stays one quoted literal in the filter string,
                // e.g. Kid's becomes Kid''s.
                string m = txteTagName.Text.Replace("'", "''");
                // The filter matches rows named exactly like the text whose primary id differs
                // from mEditTagID. Renaming a tag to its own current name therefore finds no
                // conflict, while with -1 every existing tag of that name counts.
                if (GlobalDBaccess.gShoppingItemTagTable.Select_NonDeleted("TagName = '" + m + "' AND NOT(" + Strings.DBTagTablePrimaryIDfield + " = '" + mEditTagID + "')").Length > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Tag name must be unique!  " +
                        "Another tag already has this same name.",
                        "Duplicate Tag name exists",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txteTagName.Focus();
                    txteTagName.SelectAll();
                    // Cancelling the close keeps the dialog open with the duplicate name selected
                    // for editing.
                    e.Cancel = true;
                    return;
                }

                this.TagName = txteTagName.Text;
            }
        }
        #endregion [WinForm] Event Handlers
    }
}
