namespace ShopMgr
{
    partial class FmNewBrandType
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
            this.txteBrandTypeName = new DevExpress.XtraEditors.TextEdit();
            this.lblBrandTypeName = new DevExpress.XtraEditors.LabelControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.mCstmPupeProduct = new ShopMgr.CustomProductPopUpEditor();
            this.hprLnkeConvertToBrandType = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txteBrandTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCstmPupeProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hprLnkeConvertToBrandType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txteBrandTypeName
            // 
            this.txteBrandTypeName.Location = new System.Drawing.Point(12, 30);
            this.txteBrandTypeName.Name = "txteBrandTypeName";
            this.txteBrandTypeName.OldEditValue = null;
            this.txteBrandTypeName.Size = new System.Drawing.Size(218, 20);
            this.txteBrandTypeName.TabIndex = 0;
            // 
            // lblBrandTypeName
            // 
            this.lblBrandTypeName.Location = new System.Drawing.Point(13, 10);
            this.lblBrandTypeName.Name = "lblBrandTypeName";
            this.lblBrandTypeName.Size = new System.Drawing.Size(27, 13);
            this.lblBrandTypeName.TabIndex = 1;
            this.lblBrandTypeName.Text = "Name";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(13, 56);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(64, 13);
            this.lblProduct.TabIndex = 4;
            this.lblProduct.Text = "Product";
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(271, 109);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(190, 109);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 6;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // mCstmPupeProduct
            // 
            this.mCstmPupeProduct.Location = new System.Drawing.Point(13, 75);
            this.mCstmPupeProduct.Name = "mCstmPupeProduct";
            this.mCstmPupeProduct.OldEditValue = null;
            this.mCstmPupeProduct.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mCstmPupeProduct.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.mCstmPupeProduct.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.mCstmPupeProduct.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this.mCstmPupeProduct.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.mCstmPupeProduct.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Down)} );
            this.mCstmPupeProduct.Properties.InCellEditorControl = null;
            this.mCstmPupeProduct.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.mCstmPupeProduct.Properties.ShowPopupCloseButton = false;
            this.mCstmPupeProduct.Properties.UsePopupControlMinSize = true;
            this.mCstmPupeProduct.Size = new System.Drawing.Size(218, 20);
            this.mCstmPupeProduct.TabIndex = 8;
            // 
            // hprLnkeConvertToBrandType
            // 
            this.hprLnkeConvertToBrandType.EditValue = "Change \"\", make it a Brand Type...";
            this.hprLnkeConvertToBrandType.Location = new System.Drawing.Point(83, 56);
            this.hprLnkeConvertToBrandType.Name = "hprLnkeConvertToBrandType";
            this.hprLnkeConvertToBrandType.OldEditValue = null;
            this.hprLnkeConvertToBrandType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hprLnkeConvertToBrandType.Properties.Appearance.Options.UseBackColor = true;
            this.hprLnkeConvertToBrandType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hprLnkeConvertToBrandType.Size = new System.Drawing.Size(158, 18);
            this.hprLnkeConvertToBrandType.TabIndex = 9;
            // 
            // FmNewBrandType
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(358, 144);
            this.Controls.Add(this.hprLnkeConvertToBrandType);
            this.Controls.Add(this.mCstmPupeProduct);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblBrandTypeName);
            this.Controls.Add(this.txteBrandTypeName);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(366, 171);
            this.MinimumSize = new System.Drawing.Size(366, 171);
            this.Name = "FmNewBrandType";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New ";
            this.Load += new System.EventHandler(this.FmNewBrandType_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewBrandType_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txteBrandTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCstmPupeProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hprLnkeConvertToBrandType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txteBrandTypeName;
        private DevExpress.XtraEditors.LabelControl lblBrandTypeName;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private CustomProductPopUpEditor mCstmPupeProduct;
        private DevExpress.XtraEditors.HyperLinkEdit hprLnkeConvertToBrandType;
    }//partial class for FmNewBrandType
}
