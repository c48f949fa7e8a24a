/*
 * Shows and edits one brand-type record from the shared brand-type table. GetRecord_DataRow looks
 * up the row by ID and stores it in mBrandTypeRow, which the load, compare and save overrides all
 * read, so it has to run before any of them. The name box, notes memo and product picker are
 * filled from that row, compared against it to detect edits, and written back by
 * Update_Changes_ToDB. Choosing a product in the popup starts CheckForDataChange_UpdateDB, and
 * changes made elsewhere to the same row reload the controls. Clicking the product label raises
 * ConvertToProduct with the current record ID.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopMgr.User_Controls
{
    public partial class UcBrandTypeInfo : UcInfoPane
    {
        /// <summary>
        /// Event data for ConvertToProduct, carrying the ID of the brand-type record that was shown
        /// when the label was clicked.
        /// </summary>
        public class ConvertToProductDetail : EventArgs
        {
            /// <summary>
            /// The initializer value is always replaced, because the only constructor assigns this
            /// field.
            /// </summary>
            public int CurrentBrandTypeID = 1;
            public ConvertToProductDetail(int pCurrentBrandTypeID)
            {
                CurrentBrandTypeID = pCurrentBrandTypeID;
            }
        }
        public delegate void ConvertToProductDetailEventHandler(object sender, ConvertToProductDetail e);
        /// <summary>
        /// Raised only from lblConvertToProduct_Click, which checks for null, so having no
        /// subscriber is harmless.
        /// </summary>
        public event ConvertToProductDetailEventHandler ConvertToProduct;

        /// <summary>
        /// Reports to the base class which table this pane works on; the backing field starts as
        /// BRANDTYPE.
        /// </summary>
        protected override Global.TableType RecordTableType
        {
            get
            {
                return mRecordTableType;
            }
            set
            {
                mRecordTableType = value;
            }
        }
        Global.TableType mRecordTableType = Global.TableType.BRANDTYPE;
        /// <summary>
        /// The record currently shown, set only by GetRecord_DataRow; every later step reads its
        /// name, notes and ProductID.
        /// </summary>
        LifeMgrDataSet.BrandTypeRow mBrandTypeRow;

        InfoPaneLayout mArrangeLayout;
        public InfoPaneLayout ArrangeLayout
        {
            get
            {
                return mArrangeLayout;
            }
            set
            {
                // Assigning the current value returns early, so the layout group is not rotated a
                // second time.
                if (mArrangeLayout == value)
                    return;

                mArrangeLayout = value;
                // A value other than these two cases is stored without changing the layout.
                switch (mArrangeLayout)
                {
                    case InfoPaneLayout.HORIZONTAL:
                        lytGrpBrandTypeInfo.RotateLayout(false);
                        break;
                    case InfoPaneLayout.VERTICAL:
                        lytGrpBrandTypeInfo.RotateLayout(false);
                        break;
                }
            }
        }
        //---------------------------------------------------------------
        public UcBrandTypeInfo()
        {
            InitializeComponent();

            // Skipped when Global.DesignTime is true, so the designer never reaches Strings or the
            // popup editor's runtime settings.
            if (!Global.DesignTime)
            {

                // Captions are built from Strings, so the labels follow the configured UI names
                // for products and brand types.
                lytParentProduct.Text = "Parent " + Strings.ProductUIName + ":";
                lytBrandTypeName.Text = Strings.BrandTypeUIName + " Name:";

                CstmPupeProduct.Properties.MultiClickPrevRef = mMultiClickPrevErrors;
                // Closing the popup is the only point in this pane where a product choice leads to
                // a save.
                CstmPupeProduct.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(CstmPupeProduct_Closed);
                CstmPupeProduct.Properties.DisplayState = Custom_Controls.UcCustomBaseEditor.ControlsState.SIMPLE;
                CstmPupeProduct.Properties.Enable_AutomaticActionHandling = false;

            }
        }
        //------------------------------------------------------------
        // ==== PRIVATE SUBS ====
        //------------------------------------------------------------
        private void UcBrandTypeInfo_Load(object sender, EventArgs e)
        {
            // The table is shared through DB.GlobalDBaccess, so edits made elsewhere to the shown
            // row reach this pane. One handler is kept however often Load runs.
            DB.GlobalDBaccess.gBrandTypeTable.ColumnChanged -= new DataColumnChangeEventHandler(gBrandTypeTable_ColumnChanged);
            DB.GlobalDBaccess.gBrandTypeTable.ColumnChanged += new DataColumnChangeEventHandler(gBrandTypeTable_ColumnChanged);
        }
        //---------------------------------------------------------------
        protected override DataRow GetRecord_DataRow(int pPrimaryRecordDBID)
        {
            // FindByBrandTypeID on a typed table returns null for an unknown ID, and that null is
            // stored as the current row.
            mBrandTypeRow = DB.GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(pPrimaryRecordDBID);
            return mBrandTypeRow;
        }
        protected override void Load_InfoPane_Controls()
        {
            try
            {
                // Dev Express ComboBox controls.	***GOTCHYA*** Must do this AFTER interfaceForm is INITIALIZED....
                CstmPupeProduct.Properties.BindingSource.SelectedObjectID = mBrandTypeRow.ProductID;

                // If the stored ProductID matches no object, the editor text is left unchanged.
                if (CstmPupeProduct.Properties.BindingSource.SelectedObject != null)
                {
                    CstmPupeProduct.Text = CstmPupeProduct.Properties.BindingSource.SelectedObject.RawDisplayText;
                }

                txteBrandTypeName.Text = mBrandTypeRow.BrandTypeName;

                memeNotes.Text = mBrandTypeRow.BrandTypeNotes;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        //---------------------------------------------------------------
        protected override bool Check_For_DataChange()
        {
            try
            {
                // While the popup is open, this reports no change, so a half-finished selection is
                // never saved.
                if (this.CstmPupeProduct.IsPopupOpen == true)
                    return false;
                else
                {
                    // A difference in any one of the three fields counts, so editing only the
                    // notes still returns true.
                    if (this.txteBrandTypeName.Text != this.mBrandTypeRow.BrandTypeName
                        || this.memeNotes.Text != this.mBrandTypeRow.BrandTypeNotes
                        || this.CstmPupeProduct.Properties.BindingSource.SelectedObjectID != this.mBrandTypeRow.ProductID
                        )
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                // On any error this reports no change, so nothing is saved.
                return false;
            }
        }
        //---------------------------------------------------------------
        protected override bool Check_PrimaryName_Changed()
        {
            if (this.txteBrandTypeName.Text != this.mBrandTypeRow.BrandTypeName)
                return true;
            else
                return false;
        }
        //---------------------------------------------------------------
        protected override bool Check_PrimaryName_ChangeAcceptable()
        {
            try
            {
                // The flag stays set for the whole check and is cleared in the finally block on
                // both return paths, including while the old name is written back below.
                SuspendChecking_Changes = true;

                // Make sure primaryName is unique. If so, return TRUE
                if (Utilities.Check_BrandTypeName_IsUnique(txteBrandTypeName.Text, mPrimaryRecordDBID, mBrandTypeRow.ProductID) == true)
                {
                    return true;
                }

                // If NOT unique, show a message, revert display and restore old value, and return FALSE.
                Utilities.ShowDuplicateFieldName(Strings.BrandTypeUIName);
                // Puts the stored name back and selects it so the user can type a different one.
                txteBrandTypeName.Text = mBrandTypeRow.BrandTypeName;
                txteBrandTypeName.Focus();
                txteBrandTypeName.SelectAll();
                return false;
            }
            finally
            {
                SuspendChecking_Changes = false;
            }
        }
        //---------------------------------------------------------------
        protected override bool Check_ForeignID_Changed()
        {
            // Compares only the picker's selected ID with the stored ProductID; name and notes are
            // ignored here.
            if (this.CstmPupeProduct.Properties.BindingSource.SelectedObjectID != this.mBrandTypeRow.ProductID)
                return true;
            else
                return false;
        }
        //---------------------------------------------------------------
        protected override bool Update_Changes_ToDB()
        {
            try
            {
                // All three values are written inside one BeginEdit/EndEdit block before the row
                // is committed.
                mBrandTypeRow.BeginEdit();

                mBrandTypeRow.BrandTypeName = txteBrandTypeName.Text;
                mBrandTypeRow.BrandTypeNotes = memeNotes.Text;
                mBrandTypeRow.ProductID = CstmPupeProduct.Properties.BindingSource.SelectedObjectID;

                mBrandTypeRow.EndEdit();

                try
                {
                    DB.GlobalDBaccess.gBrandTypeTable.Commit_ChangesToDB(mBrandTypeRow);
                    return true;
                }
                catch (Exception ex)
                {
                    // A unique-key failure is explained to the user as a name/product clash, while
                    // other errors are only logged; both cases return false.
                    if (ex.Message.ToLower().Contains("unique key constraint") == true)
                        MessageBox.Show("New BrandType-Name/Product pair already exists. Change the BrandType name, or select a different product.");
                    else
                        Log.LogException(ex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }
        //===========================================================
        // EVENT HANDLERS
        //===========================================================
        private void CstmPupeProduct_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // With a selection, the save check runs; without one, the list is reloaded and the
            // picker is rolled back to the stored product.
            if (CstmPupeProduct.Properties.BindingSource.SelectedObject == null) //  The Popup closed with no selection? Restore original text.
            {
                // The popup control closed without an item being selected. Must Re-LOAD the arrEditorItems Array for rapid-popup display.
                CstmPupeProduct.Properties.BindingSource.Reload_OutputControl_FullData(false);
                CstmPupeProduct.Properties.BindingSource.SelectedObjectID = mBrandTypeRow.ProductID;		// needs setting back to the original value.
            }
            else
                CheckForDataChange_UpdateDB();
        }
        //-------------------------------------------------------
        //		UPDATING CONTROL ON CHANGE-FROM-OUTISE EVENT
        //-------------------------------------------------------
        private void gBrandTypeTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only changes to the shown record cause a reload, and none happens while
            // SavingChangesToDB is set; for example, with record 7 shown, an edit to record 9 is
            // ignored.
            if ((int)e.Row[DB.GlobalDBaccess.gBrandTypeTable.BrandTypeIDColumn] == mPrimaryRecordDBID && !SavingChangesToDB)
                ReLoad_Control_Data();
        }
        //---------------------------------------------------------------
        protected override int GetNode_ID(object pNodeTag)
        {
            // The tag must be a NodeTag, otherwise the cast throws InvalidCastException.
            return ((NodeTag)pNodeTag).ID;
        }
        //---------------------------------------------------------------
        public override void ShowHide_Controls(bool pShowControls)
        {
            if (pShowControls == false)
            {
                // The name box is cleared when hiding, so no stale name remains visible.
                this.txteBrandTypeName.Text = string.Empty;
            }

            // Call base class
            base.ShowHide_Controls(pShowControls);
        }
        //------------------------------------------------------------------
        private void lblConvertToProduct_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing.
            if (ConvertToProduct != null)
            {
                ConvertToProduct(this, new ConvertToProductDetail(mPrimaryRecordDBID));
            }
        }
    }
}
