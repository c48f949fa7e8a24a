/*
 * Prompts the user to pick a brand type for one product. The caller sets ProductID before showing
 * the form; Load hands it to the popup editor and filters the editor's binding source by it. Each
 * time the popup closes, the selected object ID is copied into UserBrandTypeID, which the caller
 * reads after Done returns OK.
 */
using System;
using System.Collections.Generic;
using LifeMgrUtils;
using ShopMgr.Managers;
using System.Windows.Forms;

namespace ShopMgr.User_Prompts
{
    public partial class FmSelectBrandType : ShopMgr.ShopMgrBaseClassXtraForm
    {
        #region Properties
        public int UserBrandTypeID
        {
            get { return mUserBrandTypeID; }
            set { mUserBrandTypeID = value; }
        }
        private int mUserBrandTypeID;

        public int ProductID
        {
            get { return mProductID; }
            set { mProductID = value; }
        }

        private int mProductID = default(int);

        public string ProductName
        {
            get { return mProductName; }
            set { mProductName = value; }
        }
        private string mProductName = string.Empty;
        #endregion

        #region Constructor
        public FmSelectBrandType()
        {
            InitializeComponent();

            // Skipped when Global.DesignTime is true, so the designer builds the form without the
            // popup Closed handler or the shared mMultiClickPrevErrors reference.
            if (!Global.DesignTime)
            {
                cmbeBrandType.Properties.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(Properties_Closed);
                cmbeBrandType.Properties.MultiClickPrevRef = mMultiClickPrevErrors;
            }
        }
        #endregion

        #region Event Handlers
        private void FmSelectBrandType_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmSelectBrandType_Load'");

            // ProductID is read only here, at load, so it must be set before the form is shown;
            // the filter gets a one-element list holding that ID.
            cmbeBrandType.Properties.ProductID = this.mProductID;
            cmbeBrandType.Properties.BindingSource.Filter.AddFilter_RemoveAllExceptParentID(new System.Collections.Generic.List<int> { ProductID }, -1);
        }

        private void Properties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // This is the only place the ID changes: clicking Done without ever opening the popup
            // leaves whatever the caller set, or 0 by default.
            mUserBrandTypeID = cmbeBrandType.Properties.BindingSource.SelectedObjectID;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
