namespace ShopMgr.DB
{
    partial class FmExportListsAuto
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSavePath = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectAll = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectNone = new DevExpress.XtraEditors.LabelControl();
            this.btneSavePath = new DevExpress.XtraEditors.ButtonEdit();
            this.sBtnSave = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chkeGetNow = new DevExpress.XtraEditors.CheckEdit();
            this.chkeGetNext = new DevExpress.XtraEditors.CheckEdit();
            this.chkeGetLater = new DevExpress.XtraEditors.CheckEdit();
            this.chkeMyList = new DevExpress.XtraEditors.CheckEdit();
            this.chkeMyOtherList = new DevExpress.XtraEditors.CheckEdit();
            this.chkeJPG = new DevExpress.XtraEditors.CheckEdit();
            this.chkeMHT = new DevExpress.XtraEditors.CheckEdit();
            this.chkeHTML = new DevExpress.XtraEditors.CheckEdit();
            this.chkeRTF = new DevExpress.XtraEditors.CheckEdit();
            this.chkePDF = new DevExpress.XtraEditors.CheckEdit();
            this.grpSaveAsType = new DevExpress.XtraEditors.GroupControl();
            this.grpSelectLists = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.btneSavePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetLater.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMyList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMyOtherList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeJPG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMHT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeHTML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeRTF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkePDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSaveAsType)).BeginInit();
            this.grpSaveAsType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectLists)).BeginInit();
            this.grpSelectLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSavePath
            // 
            this.lblSavePath.Location = new System.Drawing.Point(13, 13);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(49, 13);
            this.lblSavePath.TabIndex = 0;
            this.lblSavePath.Text = "Save Path";
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAll.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSelectAll.Appearance.Options.UseFont = true;
            this.lblSelectAll.Appearance.Options.UseForeColor = true;
            this.lblSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectAll.Location = new System.Drawing.Point(64, 3);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(23, 13);
            this.lblSelectAll.TabIndex = 4;
            this.lblSelectAll.Text = "ALL,";
            // 
            // lblSelectNone
            // 
            this.lblSelectNone.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectNone.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSelectNone.Appearance.Options.UseFont = true;
            this.lblSelectNone.Appearance.Options.UseForeColor = true;
            this.lblSelectNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectNone.Location = new System.Drawing.Point(92, 3);
            this.lblSelectNone.Name = "lblSelectNone";
            this.lblSelectNone.Size = new System.Drawing.Size(28, 13);
            this.lblSelectNone.TabIndex = 5;
            this.lblSelectNone.Text = "NONE";
            // 
            // btneSavePath
            // 
            this.btneSavePath.Location = new System.Drawing.Point(13, 33);
            this.btneSavePath.Name = "btneSavePath";
            this.btneSavePath.OldEditValue = "buttonEdit1";
            this.btneSavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btneSavePath.Size = new System.Drawing.Size(462, 20);
            this.btneSavePath.TabIndex = 6;
            // 
            // sBtnSave
            // 
            this.sBtnSave.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.sBtnSave.Appearance.BackColor2 = System.Drawing.Color.White;
            this.sBtnSave.Appearance.Options.UseBackColor = true;
            this.sBtnSave.Location = new System.Drawing.Point(276, 100);
            this.sBtnSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.sBtnSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sBtnSave.Name = "sBtnSave";
            this.sBtnSave.Size = new System.Drawing.Size(75, 23);
            this.sBtnSave.TabIndex = 7;
            this.sBtnSave.Text = "Save";
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Appearance.BackColor = System.Drawing.Color.White;
            this.sBtnCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.sBtnCancel.Appearance.Options.UseBackColor = true;
            this.sBtnCancel.Location = new System.Drawing.Point(400, 100);
            this.sBtnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.sBtnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 8;
            this.sBtnCancel.Text = "Cancel";
            // 
            // chkeGetNow
            // 
            this.chkeGetNow.Location = new System.Drawing.Point(5, 23);
            this.chkeGetNow.Name = "chkeGetNow";
            this.chkeGetNow.OldEditValue = false;
            this.chkeGetNow.Properties.Caption = "Get Now";
            this.chkeGetNow.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeGetNow.Size = new System.Drawing.Size(101, 18);
            this.chkeGetNow.TabIndex = 10;
            // 
            // chkeGetNext
            // 
            this.chkeGetNext.Location = new System.Drawing.Point(5, 39);
            this.chkeGetNext.Name = "chkeGetNext";
            this.chkeGetNext.OldEditValue = false;
            this.chkeGetNext.Properties.Caption = "Get Next";
            this.chkeGetNext.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeGetNext.Size = new System.Drawing.Size(101, 18);
            this.chkeGetNext.TabIndex = 11;
            // 
            // chkeGetLater
            // 
            this.chkeGetLater.Location = new System.Drawing.Point(5, 55);
            this.chkeGetLater.Name = "chkeGetLater";
            this.chkeGetLater.OldEditValue = false;
            this.chkeGetLater.Properties.Caption = "Get Later";
            this.chkeGetLater.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeGetLater.Size = new System.Drawing.Size(101, 18);
            this.chkeGetLater.TabIndex = 12;
            // 
            // chkeMyList
            // 
            this.chkeMyList.Location = new System.Drawing.Point(5, 71);
            this.chkeMyList.Name = "chkeMyList";
            this.chkeMyList.OldEditValue = true;
            this.chkeMyList.Properties.Caption = "My list";
            this.chkeMyList.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeMyList.Size = new System.Drawing.Size(101, 18);
            this.chkeMyList.TabIndex = 13;
            // 
            // chkeMyOtherList
            // 
            this.chkeMyOtherList.Location = new System.Drawing.Point(5, 87);
            this.chkeMyOtherList.Name = "chkeMyOtherList";
            this.chkeMyOtherList.OldEditValue = false;
            this.chkeMyOtherList.Properties.Caption = "My other list";
            this.chkeMyOtherList.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeMyOtherList.Size = new System.Drawing.Size(101, 18);
            this.chkeMyOtherList.TabIndex = 14;
            // 
            // chkeJPG
            // 
            this.chkeJPG.Location = new System.Drawing.Point(5, 87);
            this.chkeJPG.Name = "chkeJPG";
            this.chkeJPG.OldEditValue = false;
            this.chkeJPG.Properties.Caption = "JPG";
            this.chkeJPG.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeJPG.Size = new System.Drawing.Size(101, 18);
            this.chkeJPG.TabIndex = 19;
            // 
            // chkeMHT
            // 
            this.chkeMHT.Location = new System.Drawing.Point(5, 71);
            this.chkeMHT.Name = "chkeMHT";
            this.chkeMHT.OldEditValue = false;
            this.chkeMHT.Properties.Caption = "MHT";
            this.chkeMHT.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeMHT.Size = new System.Drawing.Size(101, 18);
            this.chkeMHT.TabIndex = 18;
            // 
            // chkeHTML
            // 
            this.chkeHTML.Location = new System.Drawing.Point(5, 55);
            this.chkeHTML.Name = "chkeHTML";
            this.chkeHTML.OldEditValue = false;
            this.chkeHTML.Properties.Caption = "HTML";
            this.chkeHTML.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeHTML.Size = new System.Drawing.Size(101, 18);
            this.chkeHTML.TabIndex = 17;
            // 
            // chkeRTF
            // 
            this.chkeRTF.Location = new System.Drawing.Point(5, 39);
            this.chkeRTF.Name = "chkeRTF";
            this.chkeRTF.OldEditValue = false;
            this.chkeRTF.Properties.Caption = "RTF";
            this.chkeRTF.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkeRTF.Size = new System.Drawing.Size(101, 18);
            this.chkeRTF.TabIndex = 16;
            // 
            // chkePDF
            // 
            this.chkePDF.Location = new System.Drawing.Point(5, 23);
            this.chkePDF.Name = "chkePDF";
            this.chkePDF.OldEditValue = false;
            this.chkePDF.Properties.Caption = "PDF";
            this.chkePDF.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkePDF.Size = new System.Drawing.Size(101, 18);
            this.chkePDF.TabIndex = 15;
            // 
            // grpSaveAsType
            // 
            this.grpSaveAsType.Controls.Add(this.chkePDF);
            this.grpSaveAsType.Controls.Add(this.chkeJPG);
            this.grpSaveAsType.Controls.Add(this.chkeRTF);
            this.grpSaveAsType.Controls.Add(this.chkeMHT);
            this.grpSaveAsType.Controls.Add(this.chkeHTML);
            this.grpSaveAsType.Location = new System.Drawing.Point(12, 59);
            this.grpSaveAsType.Name = "grpSaveAsType";
            this.grpSaveAsType.Size = new System.Drawing.Size(119, 112);
            this.grpSaveAsType.TabIndex = 20;
            this.grpSaveAsType.Text = "Save as Type:";
            // 
            // grpSelectLists
            // 
            this.grpSelectLists.Controls.Add(this.chkeGetNow);
            this.grpSelectLists.Controls.Add(this.chkeGetNext);
            this.grpSelectLists.Controls.Add(this.chkeMyOtherList);
            this.grpSelectLists.Controls.Add(this.chkeGetLater);
            this.grpSelectLists.Controls.Add(this.chkeMyList);
            this.grpSelectLists.Controls.Add(this.lblSelectNone);
            this.grpSelectLists.Controls.Add(this.lblSelectAll);
            this.grpSelectLists.Location = new System.Drawing.Point(137, 59);
            this.grpSelectLists.Name = "grpSelectLists";
            this.grpSelectLists.Size = new System.Drawing.Size(133, 112);
            this.grpSelectLists.TabIndex = 21;
            this.grpSelectLists.Text = "Select Lists:";
            // 
            // FmExportListsAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 183);
            this.Controls.Add(this.grpSelectLists);
            this.Controls.Add(this.grpSaveAsType);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnSave);
            this.Controls.Add(this.btneSavePath);
            this.Controls.Add(this.lblSavePath);
            this.Name = "FmExportListsAuto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Automatically Save Lists";
            ((System.ComponentModel.ISupportInitialize)(this.btneSavePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeGetLater.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMyList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMyOtherList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeJPG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeMHT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeHTML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeRTF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkePDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSaveAsType)).EndInit();
            this.grpSaveAsType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectLists)).EndInit();
            this.grpSelectLists.ResumeLayout(false);
            this.grpSelectLists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSavePath;
        private DevExpress.XtraEditors.LabelControl lblSelectAll;
        private DevExpress.XtraEditors.LabelControl lblSelectNone;
        private DevExpress.XtraEditors.ButtonEdit btneSavePath;
        private DevExpress.XtraEditors.SimpleButton sBtnSave;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.CheckEdit chkeGetNow;
        private DevExpress.XtraEditors.CheckEdit chkeGetNext;
        private DevExpress.XtraEditors.CheckEdit chkeGetLater;
        private DevExpress.XtraEditors.CheckEdit chkeMyList;
        private DevExpress.XtraEditors.CheckEdit chkeMyOtherList;
        private DevExpress.XtraEditors.CheckEdit chkeJPG;
        private DevExpress.XtraEditors.CheckEdit chkeMHT;
        private DevExpress.XtraEditors.CheckEdit chkeHTML;
        private DevExpress.XtraEditors.CheckEdit chkeRTF;
        private DevExpress.XtraEditors.CheckEdit chkePDF;
        private DevExpress.XtraEditors.GroupControl grpSaveAsType;
        private DevExpress.XtraEditors.GroupControl grpSelectLists;
    }
}
