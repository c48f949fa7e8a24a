namespace ShopMgr
{
    partial class FmNewUnit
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
            this.txteUnitName = new DevExpress.XtraEditors.TextEdit();
            this.memeUnitNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblUnitName = new DevExpress.XtraEditors.LabelControl();
            this.lblUnitNotes = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txteUnitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeUnitNotes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txteUnitName
            // 
            this.txteUnitName.Location = new System.Drawing.Point(12, 31);
            this.txteUnitName.Name = "txteUnitName";
            this.txteUnitName.OldEditValue = null;
            this.txteUnitName.Size = new System.Drawing.Size(161, 20);
            this.txteUnitName.TabIndex = 0;
            // 
            // memeUnitNotes
            // 
            this.memeUnitNotes.Location = new System.Drawing.Point(12, 76);
            this.memeUnitNotes.Name = "memeUnitNotes";
            this.memeUnitNotes.OldEditValue = null;
            this.memeUnitNotes.Size = new System.Drawing.Size(256, 119);
            this.memeUnitNotes.TabIndex = 1;
            // 
            // lblUnitName
            // 
            this.lblUnitName.Location = new System.Drawing.Point(12, 12);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(27, 13);
            this.lblUnitName.TabIndex = 2;
            this.lblUnitName.Text = "Name";
            // 
            // lblUnitNotes
            // 
            this.lblUnitNotes.Location = new System.Drawing.Point(12, 57);
            this.lblUnitNotes.Name = "lblUnitNotes";
            this.lblUnitNotes.Size = new System.Drawing.Size(28, 13);
            this.lblUnitNotes.TabIndex = 3;
            this.lblUnitNotes.Text = "Notes";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(124, 203);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 4;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(205, 203);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // FmNewUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 238);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.lblUnitNotes);
            this.Controls.Add(this.lblUnitName);
            this.Controls.Add(this.memeUnitNotes);
            this.Controls.Add(this.txteUnitName);
            this.Name = "FmNewUnit";
            this.Text = "New Unit";
            this.Load += new System.EventHandler(this.FmNewUnit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewUnit_FormClosing);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.txteUnitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeUnitNotes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txteUnitName;
        private DevExpress.XtraEditors.MemoEdit memeUnitNotes;
        private DevExpress.XtraEditors.LabelControl lblUnitName;
        private DevExpress.XtraEditors.LabelControl lblUnitNotes;
        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;

    }
}
