namespace ShopMgr.User_Prompts
{
  partial class FmChangeDatePurchased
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
      this.dteDatePurchased = new DevExpress.XtraEditors.DateEdit();
      this.chkeChangeTripName = new DevExpress.XtraEditors.CheckEdit();
      this.lblDatePurchased = new DevExpress.XtraEditors.LabelControl();
      this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
      this.dteDateReturned = new DevExpress.XtraEditors.DateEdit();
      this.lblNote = new DevExpress.XtraEditors.LabelControl();
      this.grpDateReturned = new DevExpress.XtraEditors.GroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.dteDatePurchased.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDatePurchased.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkeChangeTripName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDateReturned.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDateReturned.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpDateReturned)).BeginInit();
      this.grpDateReturned.SuspendLayout();
      this.SuspendLayout();
      // 
      // dteDatePurchased
      // 
      this.dteDatePurchased.EditValue = null;
      this.dteDatePurchased.Location = new System.Drawing.Point(98, 12);
      this.dteDatePurchased.Name = "dteDatePurchased";
      this.dteDatePurchased.OldEditValue = null;
      this.dteDatePurchased.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dteDatePurchased.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dteDatePurchased.Size = new System.Drawing.Size(183, 20);
      this.dteDatePurchased.TabIndex = 0;
      // 
      // chkeChangeTripName
      // 
      this.chkeChangeTripName.Location = new System.Drawing.Point(10, 38);
      this.chkeChangeTripName.Name = "chkeChangeTripName";
      this.chkeChangeTripName.OldEditValue = false;
      this.chkeChangeTripName.Properties.Caption = "Change Trip Name to new date";
      this.chkeChangeTripName.Size = new System.Drawing.Size(271, 18);
      this.chkeChangeTripName.TabIndex = 2;
      // 
      // lblDatePurchased
      // 
      this.lblDatePurchased.Location = new System.Drawing.Point(12, 15);
      this.lblDatePurchased.Name = "lblDatePurchased";
      this.lblDatePurchased.Size = new System.Drawing.Size(80, 13);
      this.lblDatePurchased.TabIndex = 2;
      this.lblDatePurchased.Text = "Date Purchased:";
      // 
      // sBtnCancel
      // 
      this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.sBtnCancel.Location = new System.Drawing.Point(206, 150);
      this.sBtnCancel.Name = "sBtnCancel";
      this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
      this.sBtnCancel.TabIndex = 4;
      this.sBtnCancel.Text = "Cancel";
      this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
      // 
      // sBtnDone
      // 
      this.sBtnDone.Location = new System.Drawing.Point(125, 150);
      this.sBtnDone.Name = "sBtnDone";
      this.sBtnDone.Size = new System.Drawing.Size(75, 23);
      this.sBtnDone.TabIndex = 3;
      this.sBtnDone.Text = "Done";
      this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
      // 
      // dteDateReturned
      // 
      this.dteDateReturned.EditValue = null;
      this.dteDateReturned.Location = new System.Drawing.Point(80, 41);
      this.dteDateReturned.Name = "dteDateReturned";
      this.dteDateReturned.OldEditValue = null;
      this.dteDateReturned.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dteDateReturned.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.dteDateReturned.Size = new System.Drawing.Size(183, 20);
      this.dteDateReturned.TabIndex = 0;
      // 
      // lblNote
      // 
      this.lblNote.Location = new System.Drawing.Point(6, 22);
      this.lblNote.Name = "lblNote";
      this.lblNote.Size = new System.Drawing.Size(151, 13);
      this.lblNote.TabIndex = 7;
      this.lblNote.Text = "(Applies only to returned items)";
      // 
      // grpDateReturned
      // 
      this.grpDateReturned.Controls.Add(this.dteDateReturned);
      this.grpDateReturned.Controls.Add(this.lblNote);
      this.grpDateReturned.Location = new System.Drawing.Point(12, 62);
      this.grpDateReturned.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.grpDateReturned.LookAndFeel.UseDefaultLookAndFeel = false;
      this.grpDateReturned.Name = "grpDateReturned";
      this.grpDateReturned.Size = new System.Drawing.Size(269, 73);
      this.grpDateReturned.TabIndex = 1;
      this.grpDateReturned.Text = "Date Returned";
      // 
      // FmChangeDatePurchased
      // 
      this.AcceptButton = this.sBtnDone;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.sBtnCancel;
      this.ClientSize = new System.Drawing.Size(293, 185);
      this.Controls.Add(this.grpDateReturned);
      this.Controls.Add(this.sBtnDone);
      this.Controls.Add(this.sBtnCancel);
      this.Controls.Add(this.lblDatePurchased);
      this.Controls.Add(this.chkeChangeTripName);
      this.Controls.Add(this.dteDatePurchased);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(301, 212);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(301, 212);
      this.Name = "FmChangeDatePurchased";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Change Date Purchased";
      this.Load += new System.EventHandler(this.FmChangeDatePurchased_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmChangeDatePurchased_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.dteDatePurchased.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDatePurchased.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkeChangeTripName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDateReturned.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteDateReturned.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpDateReturned)).EndInit();
      this.grpDateReturned.ResumeLayout(false);
      this.grpDateReturned.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public DevExpress.XtraEditors.DateEdit dteDatePurchased;
    public DevExpress.XtraEditors.CheckEdit chkeChangeTripName;
    private DevExpress.XtraEditors.LabelControl lblDatePurchased;
    private DevExpress.XtraEditors.SimpleButton sBtnCancel;
    private DevExpress.XtraEditors.SimpleButton sBtnDone;
    public DevExpress.XtraEditors.DateEdit dteDateReturned;
    private DevExpress.XtraEditors.LabelControl lblNote;
    private DevExpress.XtraEditors.GroupControl grpDateReturned;
  }
}
