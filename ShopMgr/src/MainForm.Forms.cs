using System.Windows.Forms;
using ShopMgr.User_Prompts;

namespace ShopMgr
{
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        #region "Printing menu events"

        /// <summary>
        /// Asks for the printing options of the viewed list before it is printed. The extra line
        /// below each department is kept in the settings, as the ribbon's toggle keeps it.
        /// </summary>
        /// <returns>false when the user cancelled the printing.</returns>
        private bool Printing_PromptUserOptions()
        {
            using (FmPrintingOptions frm = new FmPrintingOptions())
            {
                frm.ListID = mCurrentlyViewedListID;
                frm.chkeInsertExtraLine.Checked = Properties.Settings.Default.Print_ExtraLine_BelowDepartments;

                Set_ViewedTreeList_ActiveState(false);
                DialogResult dr = frm.ShowDialog();
                Set_ViewedTreeList_ActiveState(true);
                if (dr != DialogResult.OK) return false;

                if (Properties.Settings.Default.Print_ExtraLine_BelowDepartments != frm.chkeInsertExtraLine.Checked)
                {
                    Properties.Settings.Default.Print_ExtraLine_BelowDepartments = frm.chkeInsertExtraLine.Checked;
                    Properties.Settings.Default.Save();
                    brBtnItmPrintAddExtraLine.Down = frm.chkeInsertExtraLine.Checked;
                }
                return true;
            }
        } // Printing_PromptUserOptions

        #endregion
    }
}
