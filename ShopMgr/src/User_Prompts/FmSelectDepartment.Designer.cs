namespace ShopMgr.User_Prompts
{
    partial class FmSelectDepartment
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
            this.lblSelectDepartment = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cstmPupeDepartment = new ShopMgr.CustomDepartmentPopUpEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cstmPupeDepartment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectDepartment
            // 
            this.lblSelectDepartment.Location = new System.Drawing.Point(13, 13);
            this.lblSelectDepartment.Name = "lblSelectDepartment";
            this.lblSelectDepartment.Size = new System.Drawing.Size(146, 13);
            this.lblSelectDepartment.TabIndex = 4;
            this.lblSelectDepartment.Text = "Select the parent department:";
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(130, 81);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Location = new System.Drawing.Point(211, 81);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // cstmPupeDepartment
            // 
            this.cstmPupeDepartment.Location = new System.Drawing.Point(13, 41);
            this.cstmPupeDepartment.Name = "cstmPupeDepartment";
            this.cstmPupeDepartment.OldEditValue = null;
            this.cstmPupeDepartment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cstmPupeDepartment.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.cstmPupeDepartment.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.cstmPupeDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cstmPupeDepartment.Properties.InCellEditorControl = null;
            this.cstmPupeDepartment.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.cstmPupeDepartment.Properties.ShowPopupCloseButton = false;
            this.cstmPupeDepartment.Properties.UsePopupControlMinSize = true;
            this.cstmPupeDepartment.Size = new System.Drawing.Size(216, 20);
            this.cstmPupeDepartment.TabIndex = 5;
            // 
            // FmSelectDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 116);
            this.Controls.Add(this.cstmPupeDepartment);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.lblSelectDepartment);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(306, 143);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(306, 143);
            this.Name = "FmSelectDepartment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Department";
            this.Load += new System.EventHandler(this.FmSelectDepartment_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmSelectDepartment_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cstmPupeDepartment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.LabelControl lblSelectDepartment;
        private CustomDepartmentPopUpEditor cstmPupeDepartment;
    }
}
