/*
 * Runs a modal dialog for picking one shopping list or trip. The constructor hides the new, edit
 * and delete buttons, binds a filtered list box to the list data and hooks the dialog's events. On
 * Load it can add completed trips, hides the excluded IDs and preselects a list. A selection
 * closes the dialog with OK, and FormClosing then reads the chosen ID into SelectedListID,
 * refusing to close while nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr.Custom_Editors.Custom_Form_Editors
{
    /// <summary>
    /// Modal picker for one shopping list or trip. The lists in ListIDsToFilter are not offered;
    /// ShowCompletedTrips adds the completed trips. SelectedListID holds the pick after an OK.
    /// </summary>
    public class FmCustomListEditor : FmCustomEditorBase
    {
        private int mSelectedListID = -1;
        public int SelectedListID { set { mSelectedListID = value; } get { return mSelectedListID; } }

        private List<int> mListIDsToFilter = new List<int>();
        public List<int> ListIDsToFilter { set { mListIDsToFilter = value; } get { return mListIDsToFilter; } }

        private bool mShowCompletedTrips;
        public bool ShowCompletedTrips { set { mShowCompletedTrips = value; } get { return mShowCompletedTrips; } }

        private readonly Cbs_DBinterface_List mDBinterface = new Cbs_DBinterface_List();

        public FmCustomListEditor()
        {
            // When Global.DesignTime is true, no controls, binding source or handlers are set up.
            if (Global.DesignTime) return;

            Text = "Select List or Trip";
            UcCstmEdtControls.pbHelp.Hide();
            // Lists are made and deleted elsewhere, so only picking is offered.
            UcCstmEdtControls.sBtnNew.Visible = false;
            UcCstmEdtControls.sBtnEdit.Visible = false;
            UcCstmEdtControls.sBtnDelete.Visible = false;
            UcCstmEdtControls.CanChangeBtnNewState = false;
            UcCstmEdtControls.CanChangeBtnEditState = false;
            UcCstmEdtControls.CanChangeBtnDeleteState = false;

            UcCstmEdtControls.BindingSource = new Cbs_DxTextEditListBoxControl(Global.TableType.SHOPPINGLIST, UcCstmEdtControls.txteFilter,
                UcCstmEdtControls.lstFiltered);
            UcCstmEdtControls.BindingSource.Name = "FmCustomListEditor_BindingSource";
            UcCstmEdtControls.BindingSource.Sort = "-1 ASC";
            mDBinterface.BindingSource = UcCstmEdtControls.BindingSource;
            DBinterface = mDBinterface;

            UcCstmEdtControls.SelectionMade += new EventHandler(UcCstmEdtControls_SelectionMade);
            UcCstmEdtControls.sBtnCancel.Click += new EventHandler(sBtnCancel_Click);
            FormClosing += new FormClosingEventHandler(FmCustomListEditor_FormClosing);
            Load += new EventHandler(FmCustomListEditor_Load);
        }

        /// <summary>
        /// Runs after the base Load has filled the open lists and trips: adds the completed trips
        /// (trip rows marked Deleted) when asked, then hides the filtered IDs.
        /// </summary>
        private void FmCustomListEditor_Load(object sender, EventArgs e)
        {
            CbsBase source = UcCstmEdtControls.BindingSource;
            if (mShowCompletedTrips)
            {
                foreach (LifeMgrDataSet.ListRow row in GlobalDBaccess.gShoppingListTable.Rows)
                {
                    // RowState is tested first because reading a column of a deleted DataRow
                    // throws. The rest keeps only trip rows whose Deleted column is set, which are
                    // the completed trips.
                    if (row.RowState == System.Data.DataRowState.Deleted || !row.Deleted || row.ListTypeID != Global.GLIST_TYPE_TRIP)
                        continue;
                    // Only the display text carries the suffix, so a trip named "Weekend" shows as
                    // "Weekend (completed)", while sorting and searching use plain "Weekend".
                    // ListTypeID is passed as the parent ID.
                    source.Add(row.ListID, row.ListTypeID, row.ListName + " (completed)", row.ListName,
                        new string[] { row.ListName }, null, Global.TableType.SHOPPINGLIST);
                }
                source.Reload_OutputControl_FullData(true);
            }
            // The exclusion runs after the completed trips are added, so it also hides any of them
            // whose ID is in the list.
            if (mListIDsToFilter.Count != 0) source.Filter.AddFilter_RemoveIDs(mListIDsToFilter, -1);
            // -1 means the caller set no preselection, which leaves the binding source's own
            // selection unchanged.
            if (mSelectedListID != -1) source.SelectedObjectID = mSelectedListID;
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

        void FmCustomListEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On Cancel or any other close without OK, SelectedListID keeps the value it had
            // before the dialog was shown.
            if (DialogResult != DialogResult.OK) return;
            mSelectedListID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            if (mSelectedListID == -1)
            {
                XtraMessageBox.Show("You must select a list or trip!", "Nothing selected", MessageBoxButtons.OK);
                // Cancelling the close keeps the dialog open so the user can pick a list or trip.
                e.Cancel = true;
            }
        }
    }
}
