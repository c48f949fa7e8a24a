using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr.Custom_Editors.Custom_Form_Editors
{
    /// <summary>
    /// Picks one of a seller's departments (aisles), which can also be created, renamed or deleted
    /// here. SellerID limits the list to that seller; DepartmentID names the product group being
    /// placed, whose current department starts selected. AisleID holds the pick after an OK.
    /// </summary>
    public class FmSellerDepartmentEditor : FmCustomEditorBase
    {
        private Custom_AisleEditor_Common mAisleEditor;
        private LabelControl lblSellerName;

        private int mAisleID = -1;
        public int AisleID { set { mAisleID = value; } get { return mAisleID; } }

        public int SellerID
        {
            set { mAisleEditor.SellerID = value; }
            get { return mAisleEditor.SellerID; }
        }

        public int DepartmentID
        {
            set { mAisleEditor.DepartmentID = value; }
            get { return mAisleEditor.DepartmentID; }
        }

        private bool mShowCustomFormText = true;
        /// <summary>
        /// When true (the default) the title names the product group being placed; false keeps the
        /// caller's Text.
        /// </summary>
        public bool ShowCustomFormText { set { mShowCustomFormText = value; } get { return mShowCustomFormText; } }

        public FmSellerDepartmentEditor()
        {
            if (Global.DesignTime) return;

            Text = "Select " + Strings.SellerAisleDeptName;
            UcCstmEdtControls.pbHelp.Hide();
            UcCstmEdtControls.BindingSource = new Cbs_DxTextEditListBoxControl(Global.TableType.AISLE, UcCstmEdtControls.txteFilter,
                UcCstmEdtControls.lstFiltered);
            UcCstmEdtControls.BindingSource.Name = "FmSellerDepartmentEditor_BindingSource";
            UcCstmEdtControls.BindingSource.Sort = "-1 ASC";

            // The seller's name is shown in the free space under the Cancel button; the editor fills
            // it in when SellerID is set.
            lblSellerName = new LabelControl();
            lblSellerName.Name = "lblSellerName";
            lblSellerName.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblSellerName.Anchor = UcCstmEdtControls.sBtnCancel.Anchor;
            lblSellerName.Location = new System.Drawing.Point(UcCstmEdtControls.Left + UcCstmEdtControls.sBtnCancel.Left,
                UcCstmEdtControls.Top + UcCstmEdtControls.sBtnCancel.Bottom + 6);
            lblSellerName.Width = UcCstmEdtControls.sBtnCancel.Width + 10;
            Controls.Add(lblSellerName);
            lblSellerName.BringToFront();

            mAisleEditor = new Custom_AisleEditor_Common(UcCstmEdtControls);
            mAisleEditor.lblSellerName = lblSellerName;

            UcCstmEdtControls.SelectionMade += new EventHandler(UcCstmEdtControls_SelectionMade);
            UcCstmEdtControls.sBtnCancel.Click += new EventHandler(sBtnCancel_Click);
            FormClosing += new FormClosingEventHandler(FmSellerDepartmentEditor_FormClosing);
            Load += new EventHandler(FmSellerDepartmentEditor_Load);
        }

        /// <summary>
        /// With no AisleID given, the department that the seller keeps the product group in starts
        /// selected.
        /// </summary>
        private void FmSellerDepartmentEditor_Load(object sender, EventArgs e)
        {
            LifeMgrDataSet.DepartmentRow deptRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(DepartmentID);
            if (mAisleID == -1)
            {
                LifeMgrDataSet.SellerDeptAisleRow placeRow = GlobalDBaccess.gSellerDeptAisleTable.FindBySellerIDDeptID(SellerID, DepartmentID);
                if (placeRow != null) mAisleID = placeRow.AisleID;
            }
            if (mShowCustomFormText && deptRow != null)
                Text = "Select " + Strings.SellerAisleDeptName + " for '" + deptRow.DepartmentName + "'";
            UcCstmEdtControls.BindingSource.SelectedObjectID = mAisleID;
        }

        void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void UcCstmEdtControls_SelectionMade(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        void FmSellerDepartmentEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            mAisleID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            // A pick is required only while Select is offered (editing-only dialogs hide it).
            if (mAisleID == -1 && UcCstmEdtControls.sBtnSelect.Visible)
            {
                XtraMessageBox.Show("You must select a " + Strings.SellerAisleDeptName + "!", "Nothing selected", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
    }
}
