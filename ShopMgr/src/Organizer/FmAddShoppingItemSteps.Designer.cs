namespace ShopMgr.Organizer
{
    partial class FmAddShoppingItemSteps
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
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblStep1 = new DevExpress.XtraEditors.LabelControl();
            this.lblStep2 = new DevExpress.XtraEditors.LabelControl();
            this.sBtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(260, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "To add the new product to your list:";
            // 
            // lblStep1
            // 
            this.lblStep1.Location = new System.Drawing.Point(24, 36);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(248, 13);
            this.lblStep1.TabIndex = 1;
            this.lblStep1.Text = "1.";
            // 
            // lblStep2
            // 
            this.lblStep2.Location = new System.Drawing.Point(24, 56);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(248, 13);
            this.lblStep2.TabIndex = 2;
            this.lblStep2.Text = "2.";
            // 
            // sBtnOK
            // 
            this.sBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sBtnOK.Location = new System.Drawing.Point(197, 84);
            this.sBtnOK.Name = "sBtnOK";
            this.sBtnOK.Size = new System.Drawing.Size(75, 23);
            this.sBtnOK.TabIndex = 3;
            this.sBtnOK.Text = "OK";
            this.sBtnOK.Click += new System.EventHandler(this.sBtnOK_Click);
            // 
            // FmAddShoppingItemSteps
            // 
            this.AcceptButton = this.sBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnOK;
            this.ClientSize = new System.Drawing.Size(284, 119);
            this.Controls.Add(this.sBtnOK);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmAddShoppingItemSteps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Shopping Item";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblStep1;
        private DevExpress.XtraEditors.LabelControl lblStep2;
        private DevExpress.XtraEditors.SimpleButton sBtnOK;
    }
}
