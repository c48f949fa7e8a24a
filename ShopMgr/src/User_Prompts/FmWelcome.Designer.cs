namespace ShopMgr.User_Prompts
{
    partial class FmWelcome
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
            this.lblWelcome = new DevExpress.XtraEditors.LabelControl();
            this.sBtnShowTutorials = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            this.lblWelcome.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWelcome.Location = new System.Drawing.Point(12, 12);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(336, 52);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome! Short tutorials show how to make lists, add sellers and items, and take a list on a shopping trip.\r\n\r\nWould you like to see them now? They are also under Help at any time.";
            // 
            // sBtnShowTutorials
            // 
            this.sBtnShowTutorials.Location = new System.Drawing.Point(142, 84);
            this.sBtnShowTutorials.Name = "sBtnShowTutorials";
            this.sBtnShowTutorials.Size = new System.Drawing.Size(125, 23);
            this.sBtnShowTutorials.TabIndex = 1;
            this.sBtnShowTutorials.Text = "Show me the tutorials";
            this.sBtnShowTutorials.Click += new System.EventHandler(this.sBtnShowTutorials_Click);
            // 
            // sBtnClose
            // 
            this.sBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnClose.Location = new System.Drawing.Point(273, 84);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 2;
            this.sBtnClose.Text = "Not now";
            this.sBtnClose.Click += new System.EventHandler(this.sBtnClose_Click);
            // 
            // FmWelcome
            // 
            this.AcceptButton = this.sBtnShowTutorials;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnClose;
            this.ClientSize = new System.Drawing.Size(360, 119);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.sBtnShowTutorials);
            this.Controls.Add(this.lblWelcome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWelcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Welcome";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblWelcome;
        private DevExpress.XtraEditors.SimpleButton sBtnShowTutorials;
        private DevExpress.XtraEditors.SimpleButton sBtnClose;
    }
}
