namespace ShopMgr
{
    partial class FmNewShoppingListTrip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.RdgSelectListOrTrip = new DevExpress.XtraEditors.RadioGroup();
            this.ChkeRecurring = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txteName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdgSelectListOrTrip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkeRecurring.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Name";
            // 
            // txteName
            // 
            this.txteName.Location = new System.Drawing.Point(12, 31);
            this.txteName.Name = "txteName";
            this.txteName.OldEditValue = null;
            this.txteName.Size = new System.Drawing.Size(178, 20);
            this.txteName.TabIndex = 0;
            // 
            // memeNotes
            // 
            this.memeNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memeNotes.Location = new System.Drawing.Point(12, 76);
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size(323, 96);
            this.memeNotes.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Notes";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnDone.Location = new System.Drawing.Point(179, 180);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(260, 180);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // RdgSelectListOrTrip
            // 
            this.RdgSelectListOrTrip.EditValue = 0;
            this.RdgSelectListOrTrip.Location = new System.Drawing.Point(196, 12);
            this.RdgSelectListOrTrip.Name = "RdgSelectListOrTrip";
            this.RdgSelectListOrTrip.OldEditValue = 0;
            this.RdgSelectListOrTrip.Size = new System.Drawing.Size(75, 49);
            this.RdgSelectListOrTrip.TabIndex = 4;
            this.RdgSelectListOrTrip.SelectedIndexChanged += new System.EventHandler(this.RdgSelectListOrTrip_SelectedIndexChanged);
            // 
            // ChkeRecurring
            // 
            this.ChkeRecurring.Location = new System.Drawing.Point(277, 31);
            this.ChkeRecurring.Name = "ChkeRecurring";
            this.ChkeRecurring.OldEditValue = false;
            this.ChkeRecurring.Properties.Caption = "Recurring";
            this.ChkeRecurring.Size = new System.Drawing.Size(75, 18);
            this.ChkeRecurring.TabIndex = 7;
            // 
            // FmNewShoppingListTrip
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(347, 215);
            this.Controls.Add(this.ChkeRecurring);
            this.Controls.Add(this.RdgSelectListOrTrip);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.memeNotes);
            this.Controls.Add(this.txteName);
            this.Controls.Add(this.labelControl1);
            this.Name = "FmNewShoppingListTrip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New List or Trip";
            this.Load += new System.EventHandler(this.FmNewShoppingListTrip_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewShoppingListTrip_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txteName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdgSelectListOrTrip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkeRecurring.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txteName;
        private DevExpress.XtraEditors.MemoEdit memeNotes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        public DevExpress.XtraEditors.RadioGroup RdgSelectListOrTrip;
        public DevExpress.XtraEditors.CheckEdit ChkeRecurring;
    }
}
