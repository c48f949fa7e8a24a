namespace ShopMgr.User_Prompts
{
    partial class FmSelectBrandType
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
            this.cmbeBrandType = new ShopMgr.CustomBrandTypePopUpEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeBrandType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(119, 44);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(200, 44);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // cmbeBrandType
            // 
            this.cmbeBrandType.Location = new System.Drawing.Point(12, 12);
            this.cmbeBrandType.Name = "cmbeBrandType";
            this.cmbeBrandType.OldEditValue = null;
            this.cmbeBrandType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cmbeBrandType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbeBrandType.Properties.InCellEditorControl = null;
            this.cmbeBrandType.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.cmbeBrandType.Properties.ShowPopupCloseButton = false;
            this.cmbeBrandType.Properties.UsePopupControlMinSize = true;
            this.cmbeBrandType.Properties.ValidateOnEnterKey = true;
            this.cmbeBrandType.Size = new System.Drawing.Size(185, 20);
            this.cmbeBrandType.TabIndex = 4;
            // 
            // FmSelectBrandType
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(287, 79);
            this.Controls.Add(this.cmbeBrandType);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.MaximumSize = new System.Drawing.Size(295, 106);
            this.MinimumSize = new System.Drawing.Size(295, 106);
            this.Name = "FmSelectProduct";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Product";
            this.Load += new System.EventHandler(this.FmSelectBrandType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbeBrandType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private CustomBrandTypePopUpEditor cmbeBrandType;
    }
}
