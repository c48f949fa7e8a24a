namespace ShopMgr.User_Prompts
{
    partial class FmPrintingOptions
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
            this.dtePurchaseDate = new DevExpress.XtraEditors.DateEdit();
            this.chkeChangeTripName = new DevExpress.XtraEditors.CheckEdit();
            this.chkeInsertExtraLine = new DevExpress.XtraEditors.CheckEdit();
            this.sBtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkeSetPurchaseDate = new DevExpress.XtraEditors.CheckEdit();
            this.lblPrintingOptions = new DevExpress.XtraEditors.LabelControl();
            this.lblDateOptions = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dtePurchaseDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePurchaseDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeChangeTripName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeInsertExtraLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSetPurchaseDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtePurchaseDate
            // 
            this.dtePurchaseDate.EditValue = null;
            this.dtePurchaseDate.Location = new System.Drawing.Point(206, 87);
            this.dtePurchaseDate.Name = "dtePurchaseDate";
            this.dtePurchaseDate.OldEditValue = null;
            this.dtePurchaseDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtePurchaseDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePurchaseDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePurchaseDate.Size = new System.Drawing.Size(114, 20);
            this.dtePurchaseDate.TabIndex = 0;
            // 
            // chkeChangeTripName
            // 
            this.chkeChangeTripName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkeChangeTripName.EditValue = true;
            this.chkeChangeTripName.Location = new System.Drawing.Point(29, 111);
            this.chkeChangeTripName.Name = "chkeChangeTripName";
            this.chkeChangeTripName.OldEditValue = true;
            this.chkeChangeTripName.Properties.Caption = "Change Trip Name to:";
            this.chkeChangeTripName.Size = new System.Drawing.Size(343, 19);
            this.chkeChangeTripName.TabIndex = 1;
            // 
            // chkeInsertExtraLine
            // 
            this.chkeInsertExtraLine.EditValue = true;
            this.chkeInsertExtraLine.Location = new System.Drawing.Point(29, 31);
            this.chkeInsertExtraLine.Name = "chkeInsertExtraLine";
            this.chkeInsertExtraLine.OldEditValue = true;
            this.chkeInsertExtraLine.Properties.Caption = "Insert extra line below each Department";
            this.chkeInsertExtraLine.Size = new System.Drawing.Size(223, 19);
            this.chkeInsertExtraLine.TabIndex = 2;
            // 
            // sBtnPrint
            // 
            this.sBtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnPrint.Location = new System.Drawing.Point(188, 147);
            this.sBtnPrint.Name = "sBtnPrint";
            this.sBtnPrint.Size = new System.Drawing.Size(75, 23);
            this.sBtnPrint.TabIndex = 4;
            this.sBtnPrint.Text = "Print";
            this.sBtnPrint.Click += new System.EventHandler(this.sBtnPrint_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(297, 147);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // chkeSetPurchaseDate
            // 
            this.chkeSetPurchaseDate.EditValue = true;
            this.chkeSetPurchaseDate.Location = new System.Drawing.Point(29, 87);
            this.chkeSetPurchaseDate.Name = "chkeSetPurchaseDate";
            this.chkeSetPurchaseDate.OldEditValue = true;
            this.chkeSetPurchaseDate.Properties.Caption = "Set purchase date for items to:";
            this.chkeSetPurchaseDate.Size = new System.Drawing.Size(171, 19);
            this.chkeSetPurchaseDate.TabIndex = 6;
            this.chkeSetPurchaseDate.CheckedChanged += new System.EventHandler(this.chkeSetPurchaseDate_CheckedChanged);
            // 
            // lblPrintingOptions
            // 
            this.lblPrintingOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPrintingOptions.Location = new System.Drawing.Point(10, 12);
            this.lblPrintingOptions.Name = "lblPrintingOptions";
            this.lblPrintingOptions.Size = new System.Drawing.Size(330, 13);
            this.lblPrintingOptions.TabIndex = 7;
            this.lblPrintingOptions.Text = "Printing Options";
            // 
            // lblDateOptions
            // 
            this.lblDateOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDateOptions.Location = new System.Drawing.Point(10, 68);
            this.lblDateOptions.Name = "lblDateOptions";
            this.lblDateOptions.Size = new System.Drawing.Size(119, 13);
            this.lblDateOptions.TabIndex = 8;
            this.lblDateOptions.Text = "Date Options";
            // 
            // FmPrintingOptions
            // 
            this.AcceptButton = this.sBtnPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(388, 181);
            this.Controls.Add(this.lblDateOptions);
            this.Controls.Add(this.lblPrintingOptions);
            this.Controls.Add(this.chkeSetPurchaseDate);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnPrint);
            this.Controls.Add(this.chkeInsertExtraLine);
            this.Controls.Add(this.chkeChangeTripName);
            this.Controls.Add(this.dtePurchaseDate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmPrintingOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Trip";
            this.Load += new System.EventHandler(this.FmPrintingOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtePurchaseDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePurchaseDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeChangeTripName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeInsertExtraLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSetPurchaseDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sBtnPrint;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.LabelControl lblPrintingOptions;
        private DevExpress.XtraEditors.LabelControl lblDateOptions;


    } // End class FmPrintingOptions
} // End namespace ShopMgr.User_Prompts
