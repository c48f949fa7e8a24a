/*
 * Dialog form whose constructor lays out a save-path editor, export-format and list checkboxes,
 * and Save and Cancel buttons, and which stores a list ID for its caller.
 */
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using DevExpress.Data;



namespace ShopMgr.DB
{
    public partial class FmExportListsAuto : ShopMgrBaseClassXtraForm
    {
        /// <summary>
        /// Stays -1 unless a caller sets CurrentlyViewedListID.
        /// </summary>
        private int mCurrentlyViewedListID = -1;

        public int CurrentlyViewedListID
        {
            get { return mCurrentlyViewedListID; }
            set { mCurrentlyViewedListID = value; }
        }

        public FmExportListsAuto()
        {
            InitializeComponent();
        }
    }
}
