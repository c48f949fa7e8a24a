/*
 * Keeps a shopping-item row's cells consistent after one of them is edited in the tree list. A
 * quantity, unit price or total price edit recalculates the partner price cell and passes any
 * change in the row total to ReCalculateTotalPrices. A tree-node column edit rebuilds the notes
 * cell, and a seller edit refreshes the aisle cell in list views. While these cells are rewritten
 * in code, the CellValueChanging event object is held through PreventTargetRun and released in a
 * finally block. The file also holds helpers that raise the user-action events to any subscriber,
 * and the control's Dispose.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using System.Data;
using ShopMgr;
using ShopMgr.DB;
using LifeMgrUtils;
using DevExpress.XtraBars;

namespace ShopMgr
{
	public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
	{
		#region Shopping Item Node updating

        /// <summary>
        /// Reads the three price cells from their display text and treats an empty cell as 0. For
        /// example, with quantity 2, unit price 3 and a shown total of 5, the total is rewritten to
        /// 6 and a difference of 1 is passed on.
        /// </summary>
        public void EditorValue_Modified_UpdateColumnChanges(TreeListNode pNode, TreeListColumn pColumn)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Check_Update_UnitPriceTotalPriceColumn'");

            // Released in the finally block, so the hold is lifted even if parsing or a lookup
            // throws.
            TLVeventObject_CellValueChanging.PreventTargetRun();
            try
            {
                // A tag of any other type throws InvalidCastException here, which the catch below
                // logs.
                TreeList_NodeTag pTag = (TreeList_NodeTag)pNode.Tag;

                if (pTag.TableType == Global.TableType.SHOPPINGITEM)
                {
                    if (pColumn == this.tlcUnitPriceColumn || pColumn == this.tlcQuantityColumn || pColumn == this.tlcTotalPriceColumn)
                    {
                        double newValue;
                        double oldValue;

                        // Recalculate column values
                        string quantityText = pNode.GetDisplayText(this.tlcQuantityColumn.AbsoluteIndex);
                        if (quantityText == string.Empty)
                        {
                            quantityText = "0";
                        }
                        // double.Parse uses the current culture, so display text it cannot read
                        // throws FormatException and the edit ends up in the log.
                        double quantity = double.Parse(quantityText);

                        string quantityStr = pNode.GetDisplayText(this.tlcUnitPriceColumn.AbsoluteIndex);
                        if (quantityStr == string.Empty)
                        {
                            quantityStr = "0";
                        }
                        double unitPrice = double.Parse(quantityStr);

                        string totalPriceText = pNode.GetDisplayText(this.tlcTotalPriceColumn.AbsoluteIndex);
                        if (totalPriceText == string.Empty)
                        {
                            totalPriceText = "0";
                        }

                        double unitPriceOfPastTotal;

                        // When the total is edited, the unit price is derived from it. For
                        // example, a total of 10 with quantity 2 and unit price 3 sets the unit
                        // price to 5, and the difference is 10 - 6 = 4.
                        if (pColumn == this.tlcTotalPriceColumn)    // User only Edits TotalPrice column
                        {
                            newValue = double.Parse(totalPriceText);
                            oldValue = unitPrice * quantity;

                            unitPriceOfPastTotal = newValue / quantity;
                            Set_TLV_CellTextViaCode(pNode, this.tlcUnitPriceColumn, unitPriceOfPastTotal);
                        }
                        else
                        {
                            // When quantity or unit price is edited, the total is derived. The old
                            // total is taken from the cell as it was displayed before this
                            // rewrite.
                            newValue = unitPrice * quantity;
                            oldValue = double.Parse(totalPriceText);
                            Set_TLV_CellTextViaCode(pNode, this.tlcTotalPriceColumn, newValue);
                        }


                        double difference = newValue - oldValue;
                        // If the total did not change, ReCalculateTotalPrices is not called.
                        if (difference != 0)
                        {
                            ReCalculateTotalPrices(pNode, difference);
                        }
                    }
                    else if (pColumn == this.tlcTreeNodeColumn)
                    {
                        // Notes shown in the row combine the item's own notes with its brand type
                        // and product notes, so they are rebuilt after the tree-node column
                        // changes.
                        String notes = this.Get_ShopItemNode_ConcatonatedNotes(pTag);
                        this.Set_TLV_CellTextViaCode(pNode, this.tlcNotesColumn, notes);
                    }
                    else if (pColumn == this.tlcSellerColumn)
                    {
                        // The aisle cell is refreshed only in the LIST_DEPARTMENT and LIST states.
                        if (this.mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT ||
                            this.mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST)
                        {
                            // The filter is built as a quoted string match on the item's ID. If no
                            // row matches, datagrid[0] throws, and the catch logs that.
                            DataRow[] datagrid = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(
                                                         Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" +
                                                         pTag.ID + "'");

                            int? aisleID = 0;
                            string aisleName = string.Empty;
                            string aisleLetter = string.Empty;
                            // aisleID, aisleName and aisleLetter are filled through ref. Only the
                            // ID and the name are used here.
                            Get_AisleInfo_FromShoppingItem(datagrid[0], ref aisleID, ref aisleName, ref aisleLetter);

                            // An aisle ID of 0 clears the aisle cell.
                            if (aisleID.Value == 0)
                            {
                                this.Set_TLV_CellTextViaCode(pNode, this.tlcAisleColumn, string.Empty);
                            }
                            else
                            {
                                // The cell is written only when the name differs from what is
                                // shown.
                                if (aisleName != pNode.GetDisplayText(this.tlcAisleColumn.AbsoluteIndex))
                                {
                                    this.Set_TLV_CellTextViaCode(pNode, this.tlcAisleColumn, aisleName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so the caller carries on after a
                // failed recalculation.
                Log.LogException(Ex);
            }
            finally
            {
                TLVeventObject_CellValueChanging.AllowTargetRun();
            }
        }

		/// <summary>
		/// Returns an empty string for any node that is not a shopping item, so callers can pass
		/// any tag.
		/// </summary>
		private string Get_ShopItemNode_ConcatonatedNotes(TreeList_NodeTag nodeTag)
		{
			if (nodeTag.TableType != Global.TableType.SHOPPINGITEM)
			{
				return string.Empty;
			}
			return Get_ShopItemNode_ConcatonatedNotes(nodeTag.ID);
		}

        /// <summary>
        /// Follows the links from shopping item to brand type to product, then combines the three
        /// notes fields through the Utilities helper.
        /// </summary>
        private string Get_ShopItemNode_ConcatonatedNotes(int pShopItemID)
		{
			LifeMgrDataSet.ShoppingItemRow shopItre = GlobalDBaccess.gShoppingItemTable.FindByItemID(pShopItemID);
			LifeMgrDataSet.BrandTypeRow brandItre = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(shopItre.BrandTypeID);
			string strBrandNote = brandItre.BrandTypeNotes;
			string strProductNote = GlobalDBaccess.gProductTable.FindByProductID(brandItre.ProductID).ProductNotes;

			string concatonatedNotes = Utilities.Get_ConcatonatedShopItemBrandTypeProduct_Notes(
															shopItre.ShoppingItemNotes, strBrandNote, strProductNote);

			return concatonatedNotes;
		}

        #endregion

        #region Raise Events
        // Need to make UserNodeActionEvents as a member, instead of event passed from calling form,
        // due to DevEx column reordering event, OnItemMover, requiring context of this class 
        // (persisted when called from this class) to Update/Undo-Re-do. The calling form is not allowed 
        // to determine what particular actual node on which 'Set(Name,Quantity)' method to call in UnDo-Redo process, 
        // without duplicating the same drag-drop logic that called it in the first place.

        private void RaiseBeginingUserAction()
        {
            // With no subscriber, nothing is raised.
            if (this.mBeginingUserAction != null)
            {
                this.mBeginingUserAction(this, System.EventArgs.Empty);
            }
            return;
        }

        /// <summary>
        /// Wraps the affected nodes, the action and the value before the change in a UserActionArgs
        /// for the mEndingUserAction handler.
        /// </summary>
        private void RaiseEndingUserAction(TreeListNode[] pActionNodes, UserNodeActionManagement.UserActions pUserAction,
                                            object pPreviousValue)
        {
            if (this.mEndingUserAction != null)
            {
                UcTreeListView.UserActionArgs actionEvent = new UcTreeListView.UserActionArgs(
                                                                    pActionNodes, pUserAction, pPreviousValue);

                this.mEndingUserAction(this, actionEvent);
            }
            return;
        }

        /// <summary>
        /// Builds the same kind of arguments as RaiseEndingUserAction, but raises them through the
        /// separate mForceUserActionDone delegate.
        /// </summary>
        private void RaiseForceUserActionDoneManually(TreeListNode[] pActionNodes, UserNodeActionManagement.UserActions pUserAction,
                                                      object pPreviousValue)
        {
            if (this.mForceUserActionDone != null)
            {
                UcTreeListView.UserActionArgs actionEvent = new UcTreeListView.UserActionArgs(
                                                                    pActionNodes, pUserAction, pPreviousValue);

                this.mForceUserActionDone(this, actionEvent);
            }
            return;
        }

        #endregion

        /// <summary>
        /// Disposes the components container only when it exists and only on an explicit dispose,
        /// then passes the call on to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
