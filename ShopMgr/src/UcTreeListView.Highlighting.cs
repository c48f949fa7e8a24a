using System;
using System.Drawing;
using System.Windows.Forms;
using CustomXtraEditor;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.DB;
using ShopMgr.User_Prompts;

namespace ShopMgr
{
    /// <summary>
    /// The rest of UcTreeListView: the event fields behind its event accessors, node highlighting,
    /// the cell edit handlers that InitializeComponent wires, and the shopping item notes dialog.
    /// </summary>
    public partial class UcTreeListView
    {
        #region Event fields

        private EventHandler mTLV_Highlight_ModeChanged;
        private EventHandler mTreeNodeColumnState_Changed;
        private EventHandler mAfterUpdate;
        private EventHandler mBeginingUserAction;
        private UserActionEventHandler mEndingUserAction;
        private UserActionEventHandler mForceUserActionDone;
        private EventHandler mAfterTreeList_DataLoad;
        private TLVcellTextModifiedEventHandler mTLVcellTextModified;

        #endregion

        #region Highlighting

        private static readonly Color mHighlightShoppingItemColor = Color.FromArgb(255, 255, 225);
        private static readonly Color mHighlightDepartmentColor = Color.FromArgb(255, 228, 225);
        private static readonly Color mHighlightAisleColor = Color.FromArgb(225, 238, 255);
        private static readonly Color mRevisionAddedColor = Color.FromArgb(220, 255, 220);
        private static readonly Color mRevisionModifiedColor = Color.FromArgb(255, 238, 205);
        private static readonly Color mRevisionCopiedColor = Color.FromArgb(215, 250, 250);
        private static readonly Color mRevisionMovedColor = Color.FromArgb(238, 228, 255);

        /// <summary>
        /// Set when nodes or the highlight mode changed: the tree is repainted with the new colours.
        /// </summary>
        public bool ReCalcNodeHighlighting
        {
            get { return mReCalcNodeHighlighting; }
            set
            {
                mReCalcNodeHighlighting = value;
                if (value && mPauseControlUpdating == 0 && TreeListView != null)
                    TreeListView.Invalidate();
            }
        }

        /// <summary>
        /// The background of a node's rows as TLV_Highlight_Mode says: shopping items, or departments
        /// and aisles (style 2 also the items below a department); pDefault otherwise.
        /// </summary>
        private Color Highlight_BackColor(TreeListNode pNode, Color pDefault)
        {
            TreeList_NodeTag tag = pNode == null ? null : pNode.Tag as TreeList_NodeTag;
            if (tag == null)
                return pDefault;
            switch (mTLV_Highlight_Mode)
            {
                case TreeNodeHighlighting_Options.SHOPPING_ITEMS:
                    return tag.TableType == Global.TableType.SHOPPINGITEM ? mHighlightShoppingItemColor : pDefault;
                case TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE1:
                case TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE2:
                    if (tag.TableType == Global.TableType.DEPARTMENT)
                        return mHighlightDepartmentColor;
                    if (tag.TableType == Global.TableType.AISLE)
                        return mHighlightAisleColor;
                    if (mTLV_Highlight_Mode == TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE2 &&
                        tag.TableType == Global.TableType.SHOPPINGITEM && pNode.ParentNode != null &&
                        ((TreeList_NodeTag)pNode.ParentNode.Tag).TableType == Global.TableType.DEPARTMENT)
                        return mHighlightDepartmentColor;
                    return pDefault;
                default:
                    return pDefault;
            }
        }

        /// <summary>
        /// Revision highlighting: the background of a node that a recorded user action added, modified, copied or
        /// moved; Color.Empty for other nodes and while revision highlighting is disabled.
        /// </summary>
        private Color Revision_BackColor(UserNodeActionManagement.ActionTreeNode pActionNode)
        {
            if (pActionNode == null || !TLV_UserNodeActionManagement.Enabled)
                return Color.Empty;
            switch (UserNodeActionManagement.Translate_UserAction_ToNodeAction(pActionNode.UserAction))
            {
                case UserNodeActionManagement.NodeActions.ITEM_ADDED: return mRevisionAddedColor;
                case UserNodeActionManagement.NodeActions.ITEM_MODIFIED: return mRevisionModifiedColor;
                case UserNodeActionManagement.NodeActions.ITEM_COPIEDFROM: return mRevisionCopiedColor;
                case UserNodeActionManagement.NodeActions.ITEM_MOVEDTO: return mRevisionMovedColor;
                default: return Color.Empty;
            }
        }

        /// <summary>
        /// The printed background of a node's cells: departments in the printing highlight colour
        /// when departments are highlighted, otherwise as on screen.
        /// </summary>
        private Color Printing_CellBackgroundColor(TreeListNode pNode, Color pDefault)
        {
            TreeList_NodeTag tag = pNode == null ? null : pNode.Tag as TreeList_NodeTag;
            if (tag != null && tag.TableType == Global.TableType.DEPARTMENT &&
                mTLV_Highlight_Mode != TreeNodeHighlighting_Options.SHOPPING_ITEMS &&
                mTLV_Highlight_Mode != TreeNodeHighlighting_Options.NO_HIGHLIGHTING)
                return mPrintingSetting_DepartmentNodeHighlightColor;
            return Highlight_BackColor(pNode, pDefault);
        }

        private void treeListView_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeList_NodeTag tag = e.Node.Tag as TreeList_NodeTag;
            if (tag == null)
                return;
            UserNodeActionManagement.ActionTreeNode actionNode = TLV_UserNodeActionManagement.Get_ActionNode(e.Node);
            Color revisionColor = Revision_BackColor(actionNode);
            if (e.Node != TreeListView.FocusedNode)
                e.Appearance.BackColor = revisionColor.IsEmpty ? Highlight_BackColor(e.Node, e.Appearance.BackColor) : revisionColor;
            // The nodes of the last action are drawn bold, the focused one too.
            if (!revisionColor.IsEmpty && actionNode.LastActionStatus)
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            // Finished (disabled) nodes are greyed; a node's own font colour wins otherwise.
            if (!tag.Enabled)
                e.Appearance.ForeColor = SystemColors.GrayText;
            else if (!tag.FontColor.IsEmpty)
                e.Appearance.ForeColor = tag.FontColor;
        }

        private void treeListView_CustomDrawNodeIndicator(object sender, CustomDrawNodeIndicatorEventArgs e)
        {
            // The indicator of a highlighted row takes the row's colour.
            Color back = Highlight_BackColor(e.Node, Color.Empty);
            if (!back.IsEmpty)
                e.Appearance.BackColor = back;
        }

        private void treeListView_Paint(object sender, PaintEventArgs e)
        {
            // The cells were drawn with the current highlighting.
            mReCalcNodeHighlighting = false;
        }

        private void treeListView_FWJ_AfterPrintingPreviewBrickCreated(object sender, RALTALOR_AfterPrintingBrick_Properties e)
        {
            // The preview (notes) line below a node is printed on the node's background.
            e.visualBrickInfo.BackColor = Printing_CellBackgroundColor(e.node, e.visualBrickInfo.BackColor);
        }

        #endregion

        #region Cell editing

        /// <summary>
        /// Marks the cell as changed by the user, so validating the editor writes it to the database.
        /// </summary>
        private void Mark_CellValueChanged(TreeListNode pNode, DevExpress.XtraTreeList.Columns.TreeListColumn pColumn)
        {
            TreeList_NodeTag tag = pNode == null ? null : pNode.Tag as TreeList_NodeTag;
            if (tag != null && pColumn != null && pColumn.AbsoluteIndex < tag.cellValueChangedFlags.Length)
                tag.cellValueChangedFlags[pColumn.AbsoluteIndex] = true;
        }

        private void treeListView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (TLVeventObject_CellValueChanging.CanTargetRun())
                Mark_CellValueChanged(e.Node, e.Column);
        }

        private void treeListView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ReCalcNodeHighlighting = true;
        }

        private void mRpiCkeCoupon_CheckedChanged(object sender, EventArgs e)
        {
            // A coupon check is taken at once, without leaving the cell.
            Mark_CellValueChanged(TreeListView.FocusedNode, tlcCouponColumn);
            TreeListView.PostEditor();
        }

        private void treeListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on a shopping item (outside the notes cell, which opens the notes dialog)
            // opens the cell's editor.
            TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(e.Location);
            TreeList_NodeTag tag = hitInfo.Node == null ? null : hitInfo.Node.Tag as TreeList_NodeTag;
            if (e.Button == MouseButtons.Left && tag != null && tag.TableType == Global.TableType.SHOPPINGITEM &&
                hitInfo.Column != null && hitInfo.Column != tlcNotesColumn && TreeListView.ActiveEditor == null)
                TreeListView.ShowEditor();
        }

        /// <summary>
        /// A popup editor closed: a choice made is validated and written (closing the editor posts it).
        /// </summary>
        private void PopUpEditor_Closed(bool pSelectionMade)
        {
            if (!pSelectionMade || TreeListView.ActiveEditor == null)
                return;
            Mark_CellValueChanged(TreeListView.FocusedNode, TreeListView.FocusedColumn);
            TreeListView.CloseEditor();
        }

        private void rpiCstmPupeSeller_CustomPopUpClosed(object sender, CustomPopUpClosedArgs e) { PopUpEditor_Closed(e.SelectionMade); }
        private void rpiCstmPupeAisle_CustomPopUpClosed(object sender, CustomPopUpClosedArgs e) { PopUpEditor_Closed(e.SelectionMade); }
        private void rpiCstmPupeBrandType_CustomPopUpClosed(object sender, CustomPopUpClosedArgs e) { PopUpEditor_Closed(e.SelectionMade); }
        private void rpiCstmPupeUnit_CustomPopUpClosed(object sender, CustomPopUpClosedArgs e) { PopUpEditor_Closed(e.SelectionMade); }
        private void rpiCstmPupeTag_CustomPopUpClosed(object sender, CustomPopUpClosedArgs e) { PopUpEditor_Closed(e.SelectionMade); }

        private void rpiCstmPupeBrandType_ValidatingSelection(object sender, ValidatingSelectionArgs e)
        {
            // Any listed brand/type may be chosen for an item; the selection stands as made.
        }

        private void rpiRimeNotes_Closed(object sender, ClosedEventArgs e)
        {
            PopUpEditor_Closed(e.CloseMode == PopupCloseMode.Normal);
        }

        #endregion

        #region Adding nodes

        /// <summary>
        /// Adds one shopping item the user added, sorted among its siblings, and shows it.
        /// </summary>
        public TreeListNode Add_TreeListView_ShoppingItem_MakeVisible(LifeMgrDataSet.ShoppingItemViewRow pDataRow)
        {
            return Add_TreeListView_ShoppingItem_MakeVisible(pDataRow, true, false);
        }

        #endregion

        #region Notes dialog

        /// <summary>
        /// A double click on a shopping item's notes cell opens the notes of the item, its brand/type
        /// and its product; changed notes are saved.
        /// </summary>
        private void Show_ShoppingItem_NotesDialog(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks != 2)
                return;
            TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(e.Location);
            TreeList_NodeTag tag = hitInfo.Node == null ? null : hitInfo.Node.Tag as TreeList_NodeTag;
            if (tag == null || tag.TableType != Global.TableType.SHOPPINGITEM || hitInfo.Column != tlcNotesColumn)
                return;
            try
            {
                LifeMgrDataSet.ShoppingItemRow itemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(tag.ID);
                if (itemRow == null)
                    return;
                LifeMgrDataSet.BrandTypeRow brandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(itemRow.BrandTypeID);
                LifeMgrDataSet.ProductRow productRow = GlobalDBaccess.gProductTable.FindByProductID(brandTypeRow.ProductID);
                using (FmNotes notes = new FmNotes())
                {
                    notes.ShoppingItemID = itemRow.ItemID;
                    notes.BrandTypeID = brandTypeRow.BrandTypeID;
                    notes.ProductID = productRow.ProductID;
                    notes.ShoppingItemNotes = itemRow.ShoppingItemNotes;
                    notes.BrandTypeNotes = brandTypeRow.BrandTypeNotes;
                    notes.ProductNotes = productRow.ProductNotes;
                    if (notes.ShowDialog(this) != DialogResult.OK)
                        return;
                    if (notes.ShoppingItemNotesModified)
                    {
                        itemRow.BeginEdit();
                        itemRow.ShoppingItemNotes = notes.ShoppingItemNotes;
                        itemRow.EndEdit_UpdateDB();
                    }
                    if (notes.BrandTypeNotesModified)
                    {
                        brandTypeRow.BeginEdit();
                        brandTypeRow.BrandTypeNotes = notes.BrandTypeNotes;
                        brandTypeRow.EndEdit_UpdateDB();
                    }
                    if (notes.ProductNotesModified)
                    {
                        productRow.BeginEdit();
                        productRow.ProductNotes = notes.ProductNotes;
                        productRow.EndEdit_UpdateDB();
                    }
                    Set_TLV_CellTextViaCode(hitInfo.Node, tlcNotesColumn, Get_ShopItemNode_ConcatonatedNotes(tag));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #endregion
    }
}
