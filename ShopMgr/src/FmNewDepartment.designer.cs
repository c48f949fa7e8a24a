namespace ShopMgr {
	partial class FmNewDepartment {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblDepartmentName = new DevExpress.XtraEditors.LabelControl();
            this.txteDepartmentName = new DevExpress.XtraEditors.TextEdit();
            this.grpAlternateNames = new DevExpress.XtraEditors.GroupControl();
            this.txteAlternateName3 = new DevExpress.XtraEditors.TextEdit();
            this.txteAlternateName2 = new DevExpress.XtraEditors.TextEdit();
            this.txteAlternateName1 = new DevExpress.XtraEditors.TextEdit();
            this.lblName3 = new DevExpress.XtraEditors.LabelControl();
            this.lblName2 = new DevExpress.XtraEditors.LabelControl();
            this.lblName1 = new DevExpress.XtraEditors.LabelControl();
            this.lblParentDepartment = new DevExpress.XtraEditors.LabelControl();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.cstmPpBrEdtParentDepartment = new ShopMgr.User_Controls.CustomPopUpBarEditor();
            this.brMngrNewDepartment = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txteDepartmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAlternateNames)).BeginInit();
            this.grpAlternateNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brMngrNewDepartment)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDepartmentName
            // 
            this.lblDepartmentName.Location = new System.Drawing.Point(6, 9);
            this.lblDepartmentName.Name = "lblDepartmentName";
            this.lblDepartmentName.Size = new System.Drawing.Size(91, 13);
            this.lblDepartmentName.TabIndex = 0;
            this.lblDepartmentName.Text = "Department Name:";
            // 
            // txteDepartmentName
            // 
            this.txteDepartmentName.Location = new System.Drawing.Point(118, 6);
            this.txteDepartmentName.Name = "txteDepartmentName";
            this.txteDepartmentName.OldEditValue = null;
            this.txteDepartmentName.Size = new System.Drawing.Size(198, 20);
            this.txteDepartmentName.TabIndex = 0;
            // 
            // grpAlternateNames
            // 
            this.grpAlternateNames.Controls.Add(this.txteAlternateName3);
            this.grpAlternateNames.Controls.Add(this.txteAlternateName2);
            this.grpAlternateNames.Controls.Add(this.txteAlternateName1);
            this.grpAlternateNames.Controls.Add(this.lblName3);
            this.grpAlternateNames.Controls.Add(this.lblName2);
            this.grpAlternateNames.Controls.Add(this.lblName1);
            this.grpAlternateNames.Location = new System.Drawing.Point(15, 35);
            this.grpAlternateNames.Name = "grpAlternateNames";
            this.grpAlternateNames.Size = new System.Drawing.Size(301, 100);
            this.grpAlternateNames.TabIndex = 1;
            this.grpAlternateNames.Text = "Alternate Names (utilized when searching)";
            // 
            // txteAlternateName3
            // 
            this.txteAlternateName3.Location = new System.Drawing.Point(103, 74);
            this.txteAlternateName3.Name = "txteAlternateName3";
            this.txteAlternateName3.OldEditValue = null;
            this.txteAlternateName3.Size = new System.Drawing.Size(151, 20);
            this.txteAlternateName3.TabIndex = 2;
            // 
            // txteAlternateName2
            // 
            this.txteAlternateName2.Location = new System.Drawing.Point(103, 48);
            this.txteAlternateName2.Name = "txteAlternateName2";
            this.txteAlternateName2.OldEditValue = null;
            this.txteAlternateName2.Size = new System.Drawing.Size(151, 20);
            this.txteAlternateName2.TabIndex = 1;
            // 
            // txteAlternateName1
            // 
            this.txteAlternateName1.Location = new System.Drawing.Point(103, 22);
            this.txteAlternateName1.Name = "txteAlternateName1";
            this.txteAlternateName1.OldEditValue = null;
            this.txteAlternateName1.Size = new System.Drawing.Size(151, 20);
            this.txteAlternateName1.TabIndex = 0;
            // 
            // lblName3
            // 
            this.lblName3.Location = new System.Drawing.Point(50, 77);
            this.lblName3.Name = "lblName3";
            this.lblName3.Size = new System.Drawing.Size(40, 13);
            this.lblName3.TabIndex = 5;
            this.lblName3.Text = "Name 3:";
            // 
            // lblName2
            // 
            this.lblName2.Location = new System.Drawing.Point(50, 51);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(40, 13);
            this.lblName2.TabIndex = 4;
            this.lblName2.Text = "Name 2:";
            // 
            // lblName1
            // 
            this.lblName1.Location = new System.Drawing.Point(50, 25);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(40, 13);
            this.lblName1.TabIndex = 3;
            this.lblName1.Text = "Name 1:";
            // 
            // lblParentDepartment
            // 
            this.lblParentDepartment.Location = new System.Drawing.Point(12, 144);
            this.lblParentDepartment.Name = "lblParentDepartment";
            this.lblParentDepartment.Size = new System.Drawing.Size(96, 13);
            this.lblParentDepartment.TabIndex = 3;
            this.lblParentDepartment.Text = "Parent Department:";
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(15, 168);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(32, 13);
            this.lblNotes.TabIndex = 5;
            this.lblNotes.Text = "Notes:";
            // 
            // memeNotes
            // 
            this.memeNotes.Location = new System.Drawing.Point(15, 184);
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size(301, 83);
            this.memeNotes.TabIndex = 3;
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(242, 271);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(161, 271);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 4;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // cstmPpBrEdtParentDepartment
            // 
            this.cstmPpBrEdtParentDepartment.Location = new System.Drawing.Point(118, 144);
            this.cstmPpBrEdtParentDepartment.Name = "cstmPpBrEdtParentDepartment";
            this.cstmPpBrEdtParentDepartment.ShowArrowButton = false;
            this.cstmPpBrEdtParentDepartment.Size = new System.Drawing.Size(198, 23);
            this.cstmPpBrEdtParentDepartment.TabIndex = 2;
            // 
            // brMngrNewDepartment
            // 
            this.brMngrNewDepartment.DockControls.Add(this.barDockControlTop);
            this.brMngrNewDepartment.DockControls.Add(this.barDockControlBottom);
            this.brMngrNewDepartment.DockControls.Add(this.barDockControlLeft);
            this.brMngrNewDepartment.DockControls.Add(this.barDockControlRight);
            this.brMngrNewDepartment.Form = this;
            this.brMngrNewDepartment.MaxItemId = 0;
            // 
            // FmNewDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 306);
            this.Controls.Add(this.cstmPpBrEdtParentDepartment);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.memeNotes);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblParentDepartment);
            this.Controls.Add(this.grpAlternateNames);
            this.Controls.Add(this.txteDepartmentName);
            this.Controls.Add(this.lblDepartmentName);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FmNewDepartment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Department";
            this.Load += new System.EventHandler(this.FmNewDepartment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txteDepartmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAlternateNames)).EndInit();
            this.grpAlternateNames.ResumeLayout(false);
            this.grpAlternateNames.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAlternateName1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brMngrNewDepartment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblDepartmentName;
		private DevExpress.XtraEditors.TextEdit txteDepartmentName;
		private DevExpress.XtraEditors.GroupControl grpAlternateNames;
		private DevExpress.XtraEditors.LabelControl lblName3;
		private DevExpress.XtraEditors.LabelControl lblName2;
		private DevExpress.XtraEditors.LabelControl lblName1;
		private DevExpress.XtraEditors.TextEdit txteAlternateName3;
		private DevExpress.XtraEditors.TextEdit txteAlternateName2;
		private DevExpress.XtraEditors.TextEdit txteAlternateName1;
		private DevExpress.XtraEditors.LabelControl lblParentDepartment;
		private DevExpress.XtraEditors.LabelControl lblNotes;
		private DevExpress.XtraEditors.MemoEdit memeNotes;
		private DevExpress.XtraEditors.SimpleButton sBtnCancel;
		private DevExpress.XtraEditors.SimpleButton sBtnDone;
		private ShopMgr.User_Controls.CustomPopUpBarEditor cstmPpBrEdtParentDepartment;
		private DevExpress.XtraBars.BarManager brMngrNewDepartment;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
	}
}
