namespace ShopMgr
{
  partial class FmNewAisle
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
      this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
      this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.lblNotes = new DevExpress.XtraEditors.LabelControl();
      this.lblProductName = new DevExpress.XtraEditors.LabelControl();
      this.txteAisleName = new DevExpress.XtraEditors.TextEdit();
      this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
      ((System.ComponentModel.ISupportInitialize)(this.txteAisleName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // sBtnDone
      // 
      this.sBtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.sBtnDone.Location = new System.Drawing.Point(190, 201);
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
      this.sBtnCancel.Location = new System.Drawing.Point(271, 201);
      this.sBtnCancel.Name = "sBtnCancel";
      this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
      this.sBtnCancel.TabIndex = 3;
      this.sBtnCancel.Text = "Cancel";
      this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
      // 
      // lblNotes
      // 
      this.lblNotes.Location = new System.Drawing.Point(13, 56);
      this.lblNotes.Name = "lblNotes";
      this.lblNotes.Size = new System.Drawing.Size(28, 13);
      this.lblNotes.TabIndex = 5;
      this.lblNotes.Text = "Notes";
      // 
      // lblProductName
      // 
      this.lblProductName.Location = new System.Drawing.Point(13, 10);
      this.lblProductName.Name = "lblProductName";
      this.lblProductName.Size = new System.Drawing.Size(27, 13);
      this.lblProductName.TabIndex = 4;
      this.lblProductName.Text = "Name";
      // 
      // txteAisleName
      // 
      this.txteAisleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txteAisleName.Location = new System.Drawing.Point(12, 30);
      this.txteAisleName.Name = "txteAisleName";
      this.txteAisleName.OldEditValue = null;
      this.txteAisleName.Size = new System.Drawing.Size(218, 20);
      this.txteAisleName.TabIndex = 0;
      // 
      // memeNotes
      // 
      this.memeNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.memeNotes.Location = new System.Drawing.Point(12, 75);
      this.memeNotes.Name = "memeNotes";
      this.memeNotes.OldEditValue = null;
      this.memeNotes.Size = new System.Drawing.Size(218, 104);
      this.memeNotes.TabIndex = 1;
      // 
      // FmNewAisle
      // 
      this.AcceptButton = this.sBtnDone;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.sBtnCancel;
      this.ClientSize = new System.Drawing.Size(358, 236);
      this.Controls.Add(this.memeNotes);
      this.Controls.Add(this.sBtnDone);
      this.Controls.Add(this.sBtnCancel);
      this.Controls.Add(this.lblNotes);
      this.Controls.Add(this.lblProductName);
      this.Controls.Add(this.txteAisleName);
      this.MinimumSize = new System.Drawing.Size(366, 263);
      this.Name = "FmNewAisle";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "New Aisle";
      this.Load += new System.EventHandler(this.FmNewAisle_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewAisle_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.txteAisleName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton sBtnDone;
    private DevExpress.XtraEditors.SimpleButton sBtnCancel;
    private DevExpress.XtraEditors.LabelControl lblNotes;
    private DevExpress.XtraEditors.LabelControl lblProductName;
    private DevExpress.XtraEditors.TextEdit txteAisleName;
    private DevExpress.XtraEditors.MemoEdit memeNotes;
  }
}
