namespace ShopMgr.User_Prompts
{
	partial class FmChangeAisleForDept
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
			this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
			this.rdGrpChangeAisle = new DevExpress.XtraEditors.RadioGroup();
			this.lblAisleToAdd = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.rdGrpChangeAisle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// sBtnCancel
			// 
			this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sBtnCancel.Location = new System.Drawing.Point(272, 92);
			this.sBtnCancel.Name = "sBtnCancel";
			this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
			this.sBtnCancel.TabIndex = 2;
			this.sBtnCancel.Text = "Cancel";
			this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
			// 
			// sBtnDone
			// 
			this.sBtnDone.Location = new System.Drawing.Point(191, 92);
			this.sBtnDone.Name = "sBtnDone";
			this.sBtnDone.Size = new System.Drawing.Size(75, 23);
			this.sBtnDone.TabIndex = 1;
			this.sBtnDone.Text = "Done";
			this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
			// 
			// rdGrpChangeAisle
			// 
			this.rdGrpChangeAisle.Location = new System.Drawing.Point(12, 34);
			this.rdGrpChangeAisle.Name = "rdGrpChangeAisle";
			this.rdGrpChangeAisle.OldEditValue = null;
			this.rdGrpChangeAisle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "current list items."),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All items in this department.")});
			this.rdGrpChangeAisle.Size = new System.Drawing.Size(218, 50);
			this.rdGrpChangeAisle.TabIndex = 0;
			// 
			// lblAisleToAdd
			// 
			this.lblAisleToAdd.Location = new System.Drawing.Point(12, 13);
			this.lblAisleToAdd.Name = "lblAisleToAdd";
			this.lblAisleToAdd.Size = new System.Drawing.Size(85, 13);
			this.lblAisleToAdd.TabIndex = 3;
			this.lblAisleToAdd.Text = "Set new Aisle for:";
			// 
			// FmChangeAisleForDept
			// 
			this.AcceptButton = this.sBtnDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.sBtnCancel;
			this.ClientSize = new System.Drawing.Size(359, 127);
			this.Controls.Add(this.lblAisleToAdd);
			this.Controls.Add(this.rdGrpChangeAisle);
			this.Controls.Add(this.sBtnDone);
			this.Controls.Add(this.sBtnCancel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(367, 154);
			this.MinimumSize = new System.Drawing.Size(367, 154);
			this.Name = "FmChangeAisleForDept";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Aisle for Dept";
			this.Load += new System.EventHandler(this.FmChangeAisle_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmChangeAisle_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.rdGrpChangeAisle.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton sBtnCancel;
		private DevExpress.XtraEditors.SimpleButton sBtnDone;
		private DevExpress.XtraEditors.RadioGroup rdGrpChangeAisle;
		private DevExpress.XtraEditors.LabelControl lblAisleToAdd;
	}
}
