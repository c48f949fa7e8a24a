/*
 * Lets the user enter or edit a product's fields in a dialog and hands the results back through
 * public properties. The caller sets the properties before showing the form. Load copies them into
 * the embedded product-info control. When the form closes with OK, FormClosing checks that the
 * name is unique within the department; if it is, the control values are copied back, and if not,
 * the close is stopped. Enter and Escape in most controls act like Done and Cancel. Activated
 * places the first focus once.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ShopMgr.Custom_Binding_Source;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using ShopMgr.DB;
using System.Data.SqlClient;
using DevExpress.XtraLayout;
using System.Collections.Generic;

namespace ShopMgr
{
    public partial class FmEditProduct : ShopMgrBaseClassXtraForm
    {
        #region Member Data

        private DateTime? mSeasonalRemindMe = null;    // Store seasonal remind date until user clicks OK
        private string mProductName = string.Empty;
        private string mPurchaseNotes = string.Empty;
        /// <summary>
        /// Both IDs start at -1 until the caller sets them, and both are passed as they stand to
        /// the name uniqueness check in FormClosing.
        /// </summary>
        private int mDepartmentID = -1;
        private string mAlternateName1 = string.Empty;
        private string mAlternateName2 = string.Empty;
        private string mAlternateName3 = string.Empty;
        private string mPicturePath = string.Empty;
        private string mSeasonalNotes = string.Empty;
        private string mResearchNotes = string.Empty;
        private string mPriceNotes = string.Empty;
        private int mEditProductID = -1;
        private Cbs_DBinterface_Department mDBinterface = new Cbs_DBinterface_Department();

        #endregion

        #region Constructor / Destructor

        public FmEditProduct(bool pUseSimple_DeptCombobox)
        {
            // InitializeComponent sets a fixed title and creates ucPrdInfNewProduct, so it must
            // run before the title is replaced and before the control is touched below.
            InitializeComponent();

            // Setup the text on the form so the user knows what they are making a new version of
            this.Text = "Create new " + Strings.ProductUIName;

            // Database lookups and handler wiring are skipped at design time, so the designer can
            // build the form without a database.
            if (!Global.DesignTime)
            {
                // The default name comes from the product table as a unique new name. A caller
                // editing an existing product overwrites it through ProductName before the form
                // loads, because Load reads the property.
                this.ProductName = GlobalDBaccess.gProductTable.Get_Unique_NewName();

                // Set the correct department combobox type
                this.ucPrdInfNewProduct.UseSimple_DeptPopup = pUseSimple_DeptCombobox;

                // Add an event handler to each control capable of key up so we can trap Enter/Escape keys and act accordingly
                ArrayList controlList = TreeListViewUtilities.GetControlList(this.Controls,
                    new Type[] { typeof(RichTextBox), typeof(MemoEdit) },
                    false, TreeListViewUtilities.ControlListMode.EXCLUDE_TYPES);
                // RichTextBox and MemoEdit controls are in the excluded list, so pressing Enter
                // there does not close the dialog.
                foreach (Control control in controlList)
                {
                    control.KeyDown += new KeyEventHandler(formControl_KeyDown);
                }

                // Activated is wired here rather than in the designer file, so it only runs
                // outside design time.
                Activated += new EventHandler(FmNewProduct_Activated);
            }
        }

        #endregion

        #region System Event Handlers

        private void FmNewProduct_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewProduct_Load'");
            try
            {
                // EnableDepartmentEditing must be set before Load. It decides here whether the
                // department picker can be changed and is preselected, and in FormClosing whether
                // the chosen department is read back.
                this.ucPrdInfNewProduct.EnableProduct_Department = this.mEnableDepartmentEditing;
                if (this.mEnableDepartmentEditing == true)
                {
                    this.ucPrdInfNewProduct.CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = this.DepartmentID;
                }
                this.ucPrdInfNewProduct.txteProductName.Text = this.ProductName;
                this.ucPrdInfNewProduct.memeNotes.Text = this.ProductNotes;
                this.ucPrdInfNewProduct.txteAltName1.Text = this.AlternateName1;
                this.ucPrdInfNewProduct.txteAltName2.Text = this.AlternateName2;
                this.ucPrdInfNewProduct.txteAltName3.Text = this.AlternateName3;
                this.ucPrdInfNewProduct.txtePicture.Text = this.PicturePath;
                this.ucPrdInfNewProduct.memeSeasonalNotes.Text = this.SeasonalNotes;
                // If the user has already set Seasonal Remind date, retrieve and display it
                if (this.mSeasonalRemindMe.HasValue == true)
                {
                    // A stored date is shown as it is. Null clears the editor so no date appears,
                    // and FormClosing relies on that null EditValue to mean no reminder.
                    this.ucPrdInfNewProduct.dteSeasonRemindDate.DateTime = this.mSeasonalRemindMe.Value;
                }
                else
                {
                    this.ucPrdInfNewProduct.dteSeasonRemindDate.EditValue = null;
                }
                this.ucPrdInfNewProduct.chkeSeasonalEmailMe.Checked = this.SeasonalEmailMe;
                this.ucPrdInfNewProduct.chkeSeasonalAutoAdd.Checked = this.SeasonalAutoAddItem;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so fields after the failing one stay at their
                // designer defaults while the form still opens.
                Log.LogException(ex);
            }
        }

        // This event will setup a flag bit to specify the department should get focus instead of the product name
        public bool mFocusDepartmentControlFirst = false;
        bool mFirstTimeActivated = true;
        /// <summary>
        /// Activated fires every time the form regains focus. The flag limits the focus setup to
        /// the first activation, so mFocusDepartmentControlFirst must be set before the form is
        /// shown.
        /// </summary>
        void FmNewProduct_Activated(object sender, EventArgs e)
        {
            if (mFirstTimeActivated == false)
                return;

            mFirstTimeActivated = false;

            if (this.mFocusDepartmentControlFirst)
            {
                this.ucPrdInfNewProduct.CstmPupeDepartment.Focus();
            }
            else
            {
                this.ucPrdInfNewProduct.txteProductName.Focus();
                this.ucPrdInfNewProduct.txteProductName.SelectAll();
            }
        }

        bool mEnableDepartmentEditing = false;
        public bool EnableDepartmentEditing
        {
            set { this.mEnableDepartmentEditing =value; }
            get { return this.mEnableDepartmentEditing; }
        }

        public int EditProductID
        {
            set
            { mEditProductID = value; }
            get { return mEditProductID; }
        }
        public bool EditMode { get; set; }
        public bool DeletedRecordFound { get; set; }
        public int DeletedRecordID { get; set; }

        public String ProductName
        {
            set { this.mProductName = value; }
            get { return this.mProductName; }
        }
        public String ProductNotes
        {
            // ProductNotes is stored in mPurchaseNotes and shown in the memeNotes editor.
            set { this.mPurchaseNotes = value; }
            get { return this.mPurchaseNotes; }
        }

        public String PriceNotes
        {
            // PriceNotes is held for the caller only; neither Load nor FormClosing reads or writes
            // it.
            set
            { this.mPriceNotes =value; }
            get
            { return  mPriceNotes; }
        }

        public int DepartmentID
        {
            set { this.mDepartmentID = value; }
            get { return this.mDepartmentID; }
        }

        public bool ResearchNeeded {set;get;}
        public string AlternateName1
        {
            set { this.mAlternateName1 = value; }
            get { return this.mAlternateName1; }
        }
        public string AlternateName2
        {
            set { this.mAlternateName2 = value; }
            get { return this.mAlternateName2; }
        }
        public string AlternateName3
        {
            set { this.mAlternateName3 = value; }
            get { return this.mAlternateName3; }
        }
        public string PicturePath
        {
            set { this.mPicturePath = value; }
            get { return this.mPicturePath; }
        }

        // Important notes regarding corresponding seasonal schedule item
        public string SeasonalNotes
        {
            set { this.mSeasonalNotes = value; }
            get { return this.mSeasonalNotes; }
        }
        // Should user be reminded to order this seasonal product on the specified date
        public  DateTime? SeasonalRemindDate
        {

            // This is the same field that Load displays and FormClosing overwrites, so a value set
            // here is replaced after an OK close.
            set { this.mSeasonalRemindMe =value; }
            get { return this.mSeasonalRemindMe; }
        }
        // Should user be auto reminded via email
        public bool SeasonalEmailMe { set; get; }
        // Automatically add this seasonal item to the Pending Purchase List @ Launch Day
        public bool SeasonalAutoAddItem { set; get; }

        public string ResearchNotes
        {
            set { this.mResearchNotes = value; }
            get { return this.mResearchNotes; }
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnDone_Click'");

            // Close raises FormClosing, which can still cancel the close and leave the dialog open
            // if the name is not unique.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnCancel_Click'");

            // FormClosing copies nothing when the result is Cancel, so every property keeps the
            // value it had before the form was shown.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        #endregion

        #region Private Methods

        private void FmNewProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewProduct_FormClosing'");
            try
            {
                // Only an OK close checks and copies the values; any other result closes without
                // changes.
                if (this.DialogResult == DialogResult.OK)
                {
                    if (this.mEnableDepartmentEditing == true)
                    {
                        // The department is read back before the check because the check uses
                        // DepartmentID. If the check then fails, DepartmentID already holds the
                        // new selection.
                        this.DepartmentID = this.ucPrdInfNewProduct.CstmPupeDepartment.Properties.BindingSource.SelectedObjectID;
                    }
                    // Make sure Department / Name combo does not already exist
                    if (Utilities.Check_ProductName_IsUnique(this.ucPrdInfNewProduct.txteProductName.Text, this.mEditProductID, this.DepartmentID) == false)
                    {
                        // Put the cursor back in the Product Name textbox so they can fix it
                        this.ucPrdInfNewProduct.txteProductName.Focus();
                        this.ucPrdInfNewProduct.txteProductName.SelectAll();
                        // Cancelling the close keeps the dialog open with nothing else copied back.
                        // Focus goes back to the name so the user can change it and confirm again.
                        e.Cancel = true;
                        return;
                    }

                    // These copies run only after the check passes. For example, a duplicate name
                    // in department 5 leaves ProductName at its old value.
                    this.ProductName = this.ucPrdInfNewProduct.txteProductName.Text;
                    this.ProductNotes = this.ucPrdInfNewProduct.memeNotes.Text;
                    this.AlternateName1 = this.ucPrdInfNewProduct.txteAltName1.Text;
                    this.AlternateName2 = this.ucPrdInfNewProduct.txteAltName2.Text;
                    this.AlternateName3 = this.ucPrdInfNewProduct.txteAltName3.Text;
                    this.PicturePath = this.ucPrdInfNewProduct.txtePicture.Text;
                    this.SeasonalNotes = this.ucPrdInfNewProduct.memeSeasonalNotes.Text;

                    if (this.ucPrdInfNewProduct.dteSeasonRemindDate.EditValue == null)
                    {
                        // User did not specify a seasonal remind anything
                        this.mSeasonalRemindMe = null;
                    }
                    else
                    {
                        // A non-null EditValue is read through DateTime, so the stored reminder is
                        // the editor's date value.
                        this.mSeasonalRemindMe =  this.ucPrdInfNewProduct.dteSeasonRemindDate.DateTime;
                    }

                    this.SeasonalEmailMe = this.ucPrdInfNewProduct.chkeSeasonalEmailMe.Checked;
                    this.SeasonalAutoAddItem = this.ucPrdInfNewProduct.chkeSeasonalAutoAdd.Checked;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and e.Cancel stays false, so the form still closes.
                // Properties copied before the failure keep their new values and later ones keep
                // their old values.
                Log.LogException(ex);
            }
        }

        void formControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sets OK and goes through the same FormClosing check as Done, so a duplicate
            // name keeps the dialog open.
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape matches Cancel, and FormClosing leaves every property untouched.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #endregion
    }
}
