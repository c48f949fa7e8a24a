/*
 * A modal dialog for picking one seller from a filterable list. Before showing it, the caller sets
 * SellerID to preselect an entry and FilterIDs to hide entries. On Load both values are applied to
 * the binding source. Making a selection closes the dialog with OK; Escape or the cancel button
 * closes it with Cancel. On every close the chosen ID is copied back into SellerID, and an OK
 * close with nothing selected is refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraBars;
using ShopMgr.Custom_Binding_Source;

namespace ShopMgr.Custom_Editors.Custom_Form_Editors
{
    public class FmSelectSeller : FmCustomEditorBase 
    {
        /// <summary>
        /// -1 means no seller is selected. The caller reads the result from here after the dialog
        /// closes.
        /// </summary>
        int mSellerID = -1;
        public int SellerID{set{mSellerID = value;} get{return mSellerID;}}

        /// <summary>
        /// Sellers whose IDs are listed here are removed from the list; an empty list leaves it
        /// unfiltered.
        /// </summary>
        List<int> mFilterIDs = new List<int>();
        public List<int> FilterIDs{set{mFilterIDs = value;} get{return mFilterIDs;}}

        SelectSellerCommon mSellerEditor;
        
        public FmSelectSeller()
        {            
            if (!Global.DesignTime)
            {
                UcCstmEdtControls.pbHelp.Hide();
                Text = "Select Seller";

                UcCstmEdtControls.BindingSource = new Cbs_DxTextEditListBoxControl(Global.TableType.SELLER, UcCstmEdtControls.txteFilter,
                        UcCstmEdtControls.lstFiltered);
                UcCstmEdtControls.BindingSource.Name = "FmSelectSeller_BindingSource";
                UcCstmEdtControls.BindingSource.Sort = "-1 ASC"; //need to have some sorting, so it wont complain when removing IDs
                mSellerEditor = new SelectSellerCommon(UcCstmEdtControls);
                UcCstmEdtControls.SelectionMade += new EventHandler(UcCstmEdtControls_SelectionMade);
                UcCstmEdtControls.sBtnCancel.Click += new EventHandler(sBtnCancel_Click);
                FormClosing += new FormClosingEventHandler(FmSelectSeller_FormClosing);

                // Only the form's direct child controls are hooked, so Escape closes the dialog
                // when pressed in one of them.
                foreach (Control c in Controls)
                {
                    c.KeyDown += new KeyEventHandler(iControl_KeyDown);
                }
                // The preselection and filter are applied in Load rather than in the constructor,
                // because callers set SellerID and FilterIDs after construction.
                Load += new EventHandler(FmSelectSeller_Load);
            }
        }

        private void FmSelectSeller_Load(Object sender, EventArgs e)
        {
            UcCstmEdtControls.BindingSource.SelectedObjectID = mSellerID;
            if (FilterIDs.Count != 0) UcCstmEdtControls.BindingSource.Filter.AddFilter_RemoveIDs(FilterIDs, -1);
        }

        void iControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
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

        /// <summary>
        /// This runs on every close path, including Cancel, so SellerID is overwritten even when
        /// the user cancels. For example, if OK is raised while SelectedObjectID is -1, a message
        /// is shown and the close is cancelled, so the dialog stays open.
        /// </summary>
        void FmSelectSeller_FormClosing(object sender, FormClosingEventArgs e)
        {
            mSellerID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            if ((DialogResult == DialogResult.OK) && (mSellerID == -1))
            {
                XtraMessageBox.Show("You must select a Seller!", "A seller has not been selected", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
    }
}
