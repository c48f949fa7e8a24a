namespace ShopMgr.User_Controls
{
    partial class UcBrandTypeInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                DB.GlobalDBaccess.gBrandTypeTable.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(gBrandTypeTable_ColumnChanged);
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lytInfoPane = new DevExpress.XtraLayout.LayoutControl();
            this.lblConvertToProduct = new DevExpress.XtraEditors.LabelControl();
            this.txteBrandTypeName = new DevExpress.XtraEditors.TextEdit();
            this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lytGrpBrandTypeInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytBrandTypeName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CstmPupeProduct = new CustomProductPopUpEditor();
            this.lytParentProduct = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).BeginInit();
            this.lytInfoPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txteBrandTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpBrandTypeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytBrandTypeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CstmPupeProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytParentProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // lytInfoPane
            // 
            this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lytInfoPane.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lytInfoPane.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lytInfoPane.Controls.Add(this.CstmPupeProduct);
            this.lytInfoPane.Controls.Add(this.lblConvertToProduct);
            this.lytInfoPane.Controls.Add(this.txteBrandTypeName);
            this.lytInfoPane.Controls.Add(this.memeNotes);
            this.lytInfoPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lytInfoPane.Location = new System.Drawing.Point(0, 0);
            this.lytInfoPane.Name = "lytInfoPane";
            this.lytInfoPane.Root = this.lytGrpBrandTypeInfo;
            this.lytInfoPane.Size = new System.Drawing.Size(657, 166);
            this.lytInfoPane.TabIndex = 19;
            this.lytInfoPane.Text = "layoutControl1";
            // 
            // lblConvertToProduct
            // 
            this.lblConvertToProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvertToProduct.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblConvertToProduct.Appearance.Options.UseFont = true;
            this.lblConvertToProduct.Appearance.Options.UseForeColor = true;
            this.lblConvertToProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConvertToProduct.Location = new System.Drawing.Point(7, 38);
            this.lblConvertToProduct.Name = "lblConvertToProduct";
            this.lblConvertToProduct.Size = new System.Drawing.Size(294, 13);
            this.lblConvertToProduct.StyleController = this.lytInfoPane;
            this.lblConvertToProduct.TabIndex = 19;
            this.lblConvertToProduct.Text = "Make this a Product.";
            this.lblConvertToProduct.ToolTip = "Convert this Brand/Type item into a Product item.  NOTE: Shopping Items may be affected!";
            this.lblConvertToProduct.Click += new System.EventHandler(this.lblConvertToProduct_Click);
            // 
            // txteBrandTypeName
            // 
            this.txteBrandTypeName.Location = new System.Drawing.Point(101, 7);
            this.txteBrandTypeName.Name = "txteBrandTypeName";
            this.txteBrandTypeName.OldEditValue = null;
            this.txteBrandTypeName.Size = new System.Drawing.Size(200, 20);
            this.txteBrandTypeName.StyleController = this.lytInfoPane;
            this.txteBrandTypeName.TabIndex = 1;
            // 
            // memeNotes
            // 
            this.memeNotes.Location = new System.Drawing.Point(7, 87);
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size(294, 73);
            this.memeNotes.StyleController = this.lytInfoPane;
            this.memeNotes.TabIndex = 18;
            // 
            // lytGrpBrandTypeInfo
            // 
            this.lytGrpBrandTypeInfo.CustomizationFormText = "lytGrpBrandTypeInfo";
            this.lytGrpBrandTypeInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.lytParentProduct});
            this.lytGrpBrandTypeInfo.Location = new System.Drawing.Point(0, 0);
            this.lytGrpBrandTypeInfo.Name = "lytGrpBrandTypeInfo";
            this.lytGrpBrandTypeInfo.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignWithChildren;
            this.lytGrpBrandTypeInfo.Size = new System.Drawing.Size(657, 166);
            this.lytGrpBrandTypeInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lytGrpBrandTypeInfo.Text = "lytGrpBrandTypeInfo";
            this.lytGrpBrandTypeInfo.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lytBrandTypeName,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(305, 164);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memeNotes;
            this.layoutControlItem2.CustomizationFormText = "Notes:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(305, 109);
            this.layoutControlItem2.Text = "Notes:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(32, 20);
            // 
            // lytBrandTypeName
            // 
            this.lytBrandTypeName.Control = this.txteBrandTypeName;
            this.lytBrandTypeName.CustomizationFormText = "Brand Type Name:";
            this.lytBrandTypeName.Location = new System.Drawing.Point(0, 0);
            this.lytBrandTypeName.Name = "lytBrandTypeName";
            this.lytBrandTypeName.Size = new System.Drawing.Size(305, 31);
            this.lytBrandTypeName.Text = "Brand Type Name:";
            this.lytBrandTypeName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytBrandTypeName.TextSize = new System.Drawing.Size(89, 20);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblConvertToProduct;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(109, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(245, 29);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // CstmPupeProduct
            // 
            this.CstmPupeProduct.Location = new System.Drawing.Point(393, 7);
            this.CstmPupeProduct.Name = "CstmPupeProduct";
            this.CstmPupeProduct.OldEditValue = "customProductPopUpEditor1";
            this.CstmPupeProduct.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.CstmPupeProduct.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.CstmPupeProduct.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.CstmPupeProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CstmPupeProduct.Properties.InCellEditorControl = null;
            this.CstmPupeProduct.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.CstmPupeProduct.Properties.ShowPopupCloseButton = false;
            this.CstmPupeProduct.Properties.UsePopupControlMinSize = true;
            this.CstmPupeProduct.Size = new System.Drawing.Size(258, 20);
            this.CstmPupeProduct.StyleController = this.lytInfoPane;
            this.CstmPupeProduct.TabIndex = 20;
            // 
            // lytParentProduct
            // 
            this.lytParentProduct.Control = this.CstmPupeProduct;
            this.lytParentProduct.CustomizationFormText = "Parent Product:";
            this.lytParentProduct.Location = new System.Drawing.Point(305, 0);
            this.lytParentProduct.MaxSize = new System.Drawing.Size(350, 31);
            this.lytParentProduct.MinSize = new System.Drawing.Size(127, 31);
            this.lytParentProduct.Name = "lytParentProduct";
            this.lytParentProduct.Size = new System.Drawing.Size(350, 164);
            this.lytParentProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytParentProduct.Text = "Parent Product:";
            this.lytParentProduct.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytParentProduct.TextSize = new System.Drawing.Size(76, 20);
            // 
            // UcBrandTypeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lytInfoPane);
            this.Name = "UcBrandTypeInfo";
            this.Size = new System.Drawing.Size(657, 166);
            this.Load += new System.EventHandler(this.UcBrandTypeInfo_Load);
            this.Controls.SetChildIndex(this.lytInfoPane, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).EndInit();
            this.lytInfoPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txteBrandTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpBrandTypeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytBrandTypeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CstmPupeProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytParentProduct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.TextEdit txteBrandTypeName;
        private DevExpress.XtraEditors.MemoEdit memeNotes;
        private DevExpress.XtraLayout.LayoutControl lytInfoPane;
        private DevExpress.XtraLayout.LayoutControlGroup lytGrpBrandTypeInfo;
        private DevExpress.XtraLayout.LayoutControlItem lytBrandTypeName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.LabelControl lblConvertToProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        public CustomProductPopUpEditor CstmPupeProduct;
        private DevExpress.XtraLayout.LayoutControlItem lytParentProduct;
    }
}
