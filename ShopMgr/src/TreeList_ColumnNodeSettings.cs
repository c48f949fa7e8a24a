/*
 * Dialog that chooses which types the tree list groups its rows by, and which of the seller, aisle
 * and department columns it shows. The radio group's selected index is the row-type setting. Its
 * change handler enables only the column check boxes for types not already used as row levels. A
 * caller sets the state and check boxes, shows the dialog, and reads the same properties back
 * after OK.
 */
namespace ShopMgr
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class TreeList_ColumnNodeSettings : ShopMgrBaseClassXtraForm
    {
        private System.ComponentModel.IContainer components;
        private RadioGroup rdgVisibleRowTypes;
        private LabelControl lblVisibleColumns;
        private CheckEdit chkeSeller;
        private CheckEdit chkeDepartment;
        private CheckEdit chkeAisle;
        private SimpleButton sBtnDone;
        private SimpleButton sBtnCancel;
        private LabelControl lblVisibleRowTypes;

        /// <summary>
        /// Casts directly between the radio index and the enum, so the enum values must follow the
        /// order of the items added in the constructor, with index 0 being "Seller, Aisle,
        /// Department".
        /// </summary>
        public UcTreeListView.TreeNodeColumn_States TreeNodeColumnState
        {
            get { return (UcTreeListView.TreeNodeColumn_States)rdgVisibleRowTypes.SelectedIndex; }
            set { rdgVisibleRowTypes.SelectedIndex = (int)value; }
        }

        public bool SellerColumnVisible
        {
            // A checked box that the row-type choice disabled still reads false; e.g. with
            // "Seller, Department" (index 1) selected, only AisleColumnVisible can report true.
            get { return chkeSeller.Checked && chkeSeller.Enabled; }
            set { chkeSeller.Checked = value; }
        }

        public bool AisleColumnVisible
        {
            get { return chkeAisle.Checked && chkeAisle.Enabled; }
            set { chkeAisle.Checked = value; }
        }

        public bool DepartmentColumnVisible
        {
            get { return chkeDepartment.Checked && chkeDepartment.Enabled; }
            set { chkeDepartment.Checked = value; }
        }

        public TreeList_ColumnNodeSettings()
        {
            InitializeComponent();

            // Set after InitializeComponent, so these captions replace the designer's "Aisle" and
            // "Department" text.
            this.chkeAisle.Properties.Caption = Strings.SellerAisleDeptName;
            this.chkeDepartment.Properties.Caption = Strings.DepartmentName;
            if (!Global.DesignTime)
            {
                // Items are added only at run time; in the designer the group stays empty.
                this.rdgVisibleRowTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Seller, Aisle, Department"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Seller, Department"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Seller, Aisle"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Seller"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Department"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "None")});
            }
        }

        #region [WinForm] Event Handlers

        private void rdgVisibleRowTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case disables the boxes for the types named in the chosen item and enables the
            // rest, e.g. index 3, "Seller", disables Seller and leaves Aisle and Department
            // available.
            switch (rdgVisibleRowTypes.SelectedIndex)
            {
                case 0:
                    chkeSeller.Enabled = false;
                    chkeAisle.Enabled = false;
                    chkeDepartment.Enabled = false;
                    break;
                case 1:
                    chkeSeller.Enabled = false;
                    chkeAisle.Enabled = true;
                    chkeDepartment.Enabled = false;
                    break;
                case 2:
                    chkeSeller.Enabled = false;
                    chkeAisle.Enabled = false;
                    chkeDepartment.Enabled = true;
                    break;
                case 3:
                    chkeSeller.Enabled = false;
                    chkeAisle.Enabled = true;
                    chkeDepartment.Enabled = true;
                    break;
                case 4:
                    chkeSeller.Enabled = true;
                    chkeAisle.Enabled = true;
                    chkeDepartment.Enabled = false;
                    break;
                // Index 5 ("None") and any other value, such as -1 when nothing is selected,
                // enable all three boxes.
                case 5:
                default:
                    chkeSeller.Enabled = true;
                    chkeAisle.Enabled = true;
                    chkeDepartment.Enabled = true;
                    break;
            }
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            // Nothing is validated here; callers read the visibility properties after the dialog
            // returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion [WinForm] Event Handlers

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdgVisibleRowTypes = new DevExpress.XtraEditors.RadioGroup();
            this.lblVisibleColumns = new DevExpress.XtraEditors.LabelControl();
            this.chkeSeller = new DevExpress.XtraEditors.CheckEdit();
            this.chkeDepartment = new DevExpress.XtraEditors.CheckEdit();
            this.chkeAisle = new DevExpress.XtraEditors.CheckEdit();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblVisibleRowTypes = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rdgVisibleRowTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeller.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeAisle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rdgVisibleRowTypes
            // 
            this.rdgVisibleRowTypes.Location = new System.Drawing.Point(12, 37);
            this.rdgVisibleRowTypes.Name = "rdgVisibleRowTypes";
            this.rdgVisibleRowTypes.OldEditValue = null;
            this.rdgVisibleRowTypes.Size = new System.Drawing.Size(150, 149);
            this.rdgVisibleRowTypes.TabIndex = 0;
            this.rdgVisibleRowTypes.SelectedIndexChanged += new System.EventHandler(this.rdgVisibleRowTypes_SelectedIndexChanged);
            // 
            // lblVisibleColumns
            // 
            this.lblVisibleColumns.Location = new System.Drawing.Point(205, 12);
            this.lblVisibleColumns.Name = "lblVisibleColumns";
            this.lblVisibleColumns.Size = new System.Drawing.Size(76, 13);
            this.lblVisibleColumns.TabIndex = 7;
            this.lblVisibleColumns.Text = "Visible Columns:";
            // 
            // chkeSeller
            // 
            this.chkeSeller.Location = new System.Drawing.Point(203, 35);
            this.chkeSeller.Name = "chkeSeller";
            this.chkeSeller.OldEditValue = false;
            this.chkeSeller.Properties.Caption = "Seller";
            this.chkeSeller.Size = new System.Drawing.Size(75, 19);
            this.chkeSeller.TabIndex = 1;
            // 
            // chkeDepartment
            // 
            this.chkeDepartment.Location = new System.Drawing.Point(203, 83);
            this.chkeDepartment.Name = "chkeDepartment";
            this.chkeDepartment.OldEditValue = false;
            this.chkeDepartment.Properties.Caption = "Department";
            this.chkeDepartment.Size = new System.Drawing.Size(91, 19);
            this.chkeDepartment.TabIndex = 2;
            // 
            // chkeAisle
            // 
            this.chkeAisle.Location = new System.Drawing.Point(203, 59);
            this.chkeAisle.Name = "chkeAisle";
            this.chkeAisle.OldEditValue = false;
            this.chkeAisle.Properties.Caption = "Aisle";
            this.chkeAisle.Size = new System.Drawing.Size(75, 19);
            this.chkeAisle.TabIndex = 3;
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point(184, 163);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 4;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(265, 163);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 5;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // lblVisibleRowTypes
            // 
            this.lblVisibleRowTypes.Location = new System.Drawing.Point(12, 12);
            this.lblVisibleRowTypes.Name = "lblVisibleRowTypes";
            this.lblVisibleRowTypes.Size = new System.Drawing.Size(89, 13);
            this.lblVisibleRowTypes.TabIndex = 6;
            this.lblVisibleRowTypes.Text = "Visible Row Types:";
            // 
            // TreeList_ColumnNodeSettings
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(352, 198);
            this.Controls.Add(this.lblVisibleRowTypes);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.chkeAisle);
            this.Controls.Add(this.chkeDepartment);
            this.Controls.Add(this.chkeSeller);
            this.Controls.Add(this.lblVisibleColumns);
            this.Controls.Add(this.rdgVisibleRowTypes);
            this.MaximumSize = new System.Drawing.Size(360, 225);
            this.MinimumSize = new System.Drawing.Size(360, 225);
            this.Name = "TreeList_ColumnNodeSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Column Settings";
            ((System.ComponentModel.ISupportInitialize)(this.rdgVisibleRowTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeller.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeAisle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer generated code
    }
}
