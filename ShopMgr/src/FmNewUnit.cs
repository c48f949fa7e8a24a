/*
 * Dialog for entering a name and notes for a unit, either a new one or an existing one being
 * edited. The constructor seeds UnitName with a unique default from the units table. Load copies
 * UnitName and UnitNotes into the editors, and the closing handler copies them back only when the
 * dialog closes with OK and the name passes a duplicate check. Done, Enter and Escape all go
 * through Close, so FormClosing is where the result is validated. Callers set the properties
 * before showing the form and read them after it returns OK.
 */
namespace ShopMgr
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using System.Collections;

    using LifeMgrUtils;
    using ShopMgr.DB;

    #endregion // Using Directives

    public partial class FmNewUnit : ShopMgrBaseClassXtraForm
    {

        #region FmNewUnit Constructors

        public FmNewUnit()
			{
            InitializeComponent();

            // Skips the database lookup and key wiring when the designer creates the form.
            if (Global.DesignTime)
                return;

            // *** SET DEFAULTS
            this.UnitName = GlobalDBaccess.gUnitsTable.Get_Unique_NewName();  // get the name first so
                                                                           // it can be PROPERLY
                                                                           // displayed the first
                                                                           // time

            // *** ASSOCIATE KEYDOWN EVENTS FOR CONTROLS ON FORM
            ArrayList controlList = TreeListViewUtilities.GetControlList(Controls,
                new Type[] { typeof(System.Windows.Forms.RichTextBox), typeof(DevExpress.XtraEditors.MemoEdit) }, false, TreeListViewUtilities.ControlListMode.EXCLUDE_TYPES);

            // RichTextBox and MemoEdit are passed with EXCLUDE_TYPES, and each control in the
            // returned list gets the Enter/Escape handler.
            foreach (Control controlXXX in controlList)
            {
                controlXXX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formControl_KeyDown);
            }

        }

        #endregion // FmNewUnit Constructors

        #region Class Properties

        private string mUnitName = string.Empty;
        public string UnitName
        {
            get
            {
                return this.mUnitName;
            }
            set
            {
                this.mUnitName = value;
            }
        }

        private string mUnitNotes = string.Empty;
        public string UnitNotes
        {
            get
            {
                return this.mUnitNotes;
            }
            set
            {
                this.mUnitNotes = value;
            }
        }

        /// <summary>
        /// -1 means no existing unit is being edited. The duplicate check then excludes ID -1, so
        /// any non-deleted unit with the same name counts as a clash.
        /// </summary>
        private int mEditUnitID = -1;
        public int EditUnitID
        {
            get
            {
                return this.mEditUnitID;
            }
            set
            {
                this.mEditUnitID = value;
            }
        }

        public bool EditMode
        {
            get;
            set;
        }

        #endregion // Class Properties

        #region Form Event Handlers

        private void FmNewUnit_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewUnit_Load'");

            // Runs after the caller has set the properties, so an edited unit's values replace the
            // constructor's default name.
            this.txteUnitName.Text = this.UnitName;
            this.memeUnitNotes.Text = this.UnitNotes;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter acts like Done and Escape like Cancel; other keys pass through untouched.
        /// </summary>
        private void formControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void FmNewUnit_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewUnit_FormClosing'");

            // Only OK closes are validated; a Cancel close leaves the properties as they were
            // before the dialog opened.
            if (this.DialogResult == DialogResult.OK)
            {
                // Doubles single quotes so the name stays inside the quoted filter literal; for
                // example, O'Neil becomes O''Neil.
                string editText = this.txteUnitName.Text.Replace("'", "''");

                // Looks for another non-deleted unit with this name, leaving out the row whose
                // primary ID equals mEditUnitID so an edited unit does not clash with itself.
                if (GlobalDBaccess.gUnitsTable.Select_NonDeleted("UnitName = '"
                    + editText + "' AND NOT(" + Strings.DBUnitsTablePrimaryIDfield
                    + " = '" + this.mEditUnitID.ToString() + "')").Length > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Unit name must be unique!  Another unit already has this same name.",
                        "Duplicate Unit name exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txteUnitName.Focus();
                    this.txteUnitName.SelectAll();
                    // Cancelling the close keeps the dialog open with the name selected for
                    // correction. DialogResult stays OK, so the next close attempt is checked
                    // again.
                    e.Cancel = true;
                }
                else
                {
                    // Properties change only after the name passes the uniqueness check.
                    this.UnitName = this.txteUnitName.Text;
                    this.UnitNotes = this.memeUnitNotes.Text;
                }
            }
        }

        #endregion // Form Event Handlers

    } // End class FmNewUnit
}
