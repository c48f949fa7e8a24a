namespace ShopMgr.User_Controls
{
    partial class UcLastActionInfo
    {
        private System.ComponentModel.IContainer components = null;
        private CustomLabelActionInfoControl cstmLblLastActionInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cstmLblLastActionInfo = new CustomLabelActionInfoControl();
            this.SuspendLayout();
            // 
            // cstmLblLastActionInfo
            // 
            this.cstmLblLastActionInfo.AutoEllipsis = true;
            this.cstmLblLastActionInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.cstmLblLastActionInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.cstmLblLastActionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cstmLblLastActionInfo.Location = new System.Drawing.Point(0, 0);
            this.cstmLblLastActionInfo.Name = "lblLastActionInfo";
            this.cstmLblLastActionInfo.Size = new System.Drawing.Size(297, 21);
            this.cstmLblLastActionInfo.TabIndex = 0;
            this.cstmLblLastActionInfo.Text = "Last Action: ...";
            this.cstmLblLastActionInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cstmLblLastActionInfo_MouseClick);
            // 
            // UcLastActionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cstmLblLastActionInfo);
            this.Name = "UcLastActionInfo";
            this.Size = new System.Drawing.Size(297, 21);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
