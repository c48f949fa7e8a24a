namespace ShopMgr.User_Prompts
{
    partial class FmUserFeedback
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
            this.rdgFeedbackOptions = new DevExpress.XtraEditors.RadioGroup();
            this.lblFeedback = new DevExpress.XtraEditors.LabelControl();
            this.sBtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grpComments = new DevExpress.XtraEditors.GroupControl();
            this.memeComments = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgFeedbackOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpComments)).BeginInit();
            this.grpComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memeComments.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rdgFeedbackOptions
            // 
            this.rdgFeedbackOptions.EditValue = 0;
            this.rdgFeedbackOptions.Location = new System.Drawing.Point(12, 44);
            this.rdgFeedbackOptions.Name = "rdgFeedbackOptions";
            this.rdgFeedbackOptions.OldEditValue = 0;
            this.rdgFeedbackOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "No comment."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Dislike"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Like"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Love")});
            this.rdgFeedbackOptions.Size = new System.Drawing.Size(268, 96);
            this.rdgFeedbackOptions.TabIndex = 0;
            // 
            // lblFeedback
            // 
            this.lblFeedback.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFeedback.Location = new System.Drawing.Point(12, 12);
            this.lblFeedback.Name = "lblFeedback";
            this.lblFeedback.Size = new System.Drawing.Size(268, 26);
            this.lblFeedback.TabIndex = 1;
            this.lblFeedback.Text = "Help us improve our product.";
            // 
            // sBtnOK
            // 
            this.sBtnOK.Location = new System.Drawing.Point(113, 267);
            this.sBtnOK.Name = "sBtnOK";
            this.sBtnOK.Size = new System.Drawing.Size(75, 23);
            this.sBtnOK.TabIndex = 2;
            this.sBtnOK.Text = "OK";
            this.sBtnOK.Click += new System.EventHandler(this.sBtnOK_Click);
            // 
            // grpComments
            // 
            this.grpComments.Controls.Add(this.memeComments);
            this.grpComments.Location = new System.Drawing.Point(12, 146);
            this.grpComments.Name = "grpComments";
            this.grpComments.Size = new System.Drawing.Size(268, 115);
            this.grpComments.TabIndex = 3;
            this.grpComments.Text = "Comments (Optional):";
            // 
            // memeComments
            // 
            this.memeComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memeComments.Location = new System.Drawing.Point(2, 20);
            this.memeComments.Name = "memeComments";
            this.memeComments.OldEditValue = "memoEdit1";
            this.memeComments.Size = new System.Drawing.Size(264, 93);
            this.memeComments.TabIndex = 0;
            // 
            // FmUserFeedback
            // 
            this.AcceptButton = this.sBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 302);
            this.Controls.Add(this.grpComments);
            this.Controls.Add(this.sBtnOK);
            this.Controls.Add(this.lblFeedback);
            this.Controls.Add(this.rdgFeedbackOptions);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 329);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 329);
            this.Name = "FmUserFeedback";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Feedback";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmUserFeedback_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rdgFeedbackOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpComments)).EndInit();
            this.grpComments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memeComments.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rdgFeedbackOptions;
        private DevExpress.XtraEditors.LabelControl lblFeedback;
        private DevExpress.XtraEditors.SimpleButton sBtnOK;
        private DevExpress.XtraEditors.GroupControl grpComments;
        private DevExpress.XtraEditors.MemoEdit memeComments;
    }
}
