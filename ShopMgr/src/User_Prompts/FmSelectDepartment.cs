/*
 * Prompts the user to pick a parent department and returns it in ParentDepartmentID. Load selects
 * the caller's preset ID in the popup editor; when the popup closes, a real selection replaces the
 * stored ID, while an empty one reloads the list and restores the stored ID. FormClosing refuses
 * an OK or Ignore close while the ID is still -1.
 */
using System;
using System.Windows.Forms;
using LifeMgrUtils;

namespace ShopMgr.User_Prompts
{
    public partial class FmSelectDepartment : ShopMgrBaseClassXtraForm
    {
        #region Properties
        public int ParentDepartmentID
        {
            get { return mParentDepartmentID; }
            set { mParentDepartmentID = value; }
        }
        /// <summary>
        /// -1 marks that no department is chosen; FormClosing blocks an accepting close while it
        /// holds this value.
        /// </summary>
        int mParentDepartmentID = -1;
        #endregion

        #region Constructors
        public FmSelectDepartment()
        {
            InitializeComponent();
            InitCustomCommon();
        }
        #endregion

        #region Private methods
        private void InitCustomCommon()
        {
            // Runs only outside the designer: mMultiClickPrevErrors becomes an application-wide
            // message filter and is shared with the editor, which is set to its SIMPLE state with
            // the organizer item and automatic action handling turned off.
            if (!Global.DesignTime)
            {
                Application.AddMessageFilter(mMultiClickPrevErrors);
                cstmPupeDepartment.Properties.MultiClickPrevRef = mMultiClickPrevErrors;
                cstmPupeDepartment.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(cstmPupeDepartment_Closed);
                cstmPupeDepartment.Properties.DisplayState = ShopMgr.Custom_Controls.UcCustomBaseEditor.ControlsState.SIMPLE;
                cstmPupeDepartment.Properties.ShowOrganizerSpecialItem = false;
                cstmPupeDepartment.Properties.Enable_AutomaticActionHandling = false;
            }
        }
        #endregion

        #region Event Handlers
        private void FmSelectDepartment_Load(object sender, EventArgs e)
        {
            cstmPupeDepartment.Properties.BindingSource.SelectedObjectID = mParentDepartmentID;
        }

        private void cstmPupeDepartment_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // If the user leaves the editor empty, the full list is reloaded and the last stored
            // ID reselected, so mParentDepartmentID keeps its earlier value; for example, 5 stays
            // 5.
            if (cstmPupeDepartment.Properties.BindingSource.SelectedObject == null)
            {
                cstmPupeDepartment.Properties.BindingSource.Reload_OutputControl_FullData(false);
                cstmPupeDepartment.Properties.BindingSource.SelectedObjectID = mParentDepartmentID;
            }
            else
                mParentDepartmentID = cstmPupeDepartment.Properties.BindingSource.SelectedObjectID;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FmSelectDepartment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK ||
                 DialogResult == DialogResult.Ignore)
            {
                if (mParentDepartmentID == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("You must select a department!");
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
