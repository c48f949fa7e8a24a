using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;


using ShopMgr.DB;

namespace ShopMgr
{
    public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
    {
        public bool Active
        {
            get { return mActive; }
            set
            {
                if (mActive == value) return;
                mActive = value;
                if (mActive && mTreeListAndDBoutOfSync)
                {
                    // The reload runs only on the false-to-true transition while the out-of-sync
                    // flag is set; assigning the current value again returns above without
                    // reloading. The flag is cleared before the reload, so the reload cannot be
                    // triggered twice for one activation.
                    mTreeListAndDBoutOfSync = false; // Must be done before BeginUpdate()     

                    if (DBsync_BeforeReload != null) DBsync_BeforeReload(this, EventArgs.Empty);
                    // DBsync_BeforeReload fires outside the update batch. DBsync_AfterReload fires
                    // before EndUpdate, so its subscribers see the reloaded nodes while repainting
                    // is still suspended.
                    BeginUpdate();
                    Reload_TreeNodes_KeepNodeFocused();
                    if (DBsync_AfterReload != null) DBsync_AfterReload(this, EventArgs.Empty);
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// When true, deletions of shopping item rows are not mirrored into the tree.
        /// </summary>
        public bool DBsync_IgnoreShoppingItemRecords
        {
            get { return mDBsync_IgnoreShoppingItemRecords; }
            set { mDBsync_IgnoreShoppingItemRecords = value; }
        }

        public event EventHandler DBsync_BeforeReload;
        public event EventHandler DBsync_AfterReload;

        /// <summary>
        /// Same flag that Active checks. Setting it true forces a reload the next time the control
        /// becomes active.
        /// </summary>
        public bool ReloadTreeListUponActive
        {
            get { return mTreeListAndDBoutOfSync; }
            set { mTreeListAndDBoutOfSync = value; }
        }

        /// <summary>
        /// When true, DBsync_FireActionDone records nothing.
        /// </summary>
        public bool DBsync_IgnoreNodeRevisions
        {
            get { return mDBsync_IgnoreNodeRevisions; }
            set { mDBsync_IgnoreNodeRevisions = value; }
        }

        /// <summary>
        /// Subscribes this control to the shared global tables and the queries adapter. Each call
        /// adds another set of handlers, so it must run once per control. If one subscription
        /// throws, the earlier ones remain attached.
        /// </summary>
        private void InitTreeListDBsynchronization()
        {
            try
            {
                GlobalDBaccess.gShoppingItemTable.ShoppingItemRowAdded += new LifeMgrDataSet.ShoppingItemRowChangeEventHandler(gShoppingItemTable_ShoppingItemRowAdded);
                GlobalDBaccess.gShoppingItemTable.ShoppingItemRowChanged += new LifeMgrDataSet.ShoppingItemRowChangeEventHandler(gShoppingItemTable_ShoppingItemRowChanged);
                GlobalDBaccess.gShoppingItemTable.ShoppingItemRowDeleting += new LifeMgrDataSet.ShoppingItemRowChangeEventHandler(gShoppingItemTable_ShoppingItemRowDeleting);
                GlobalDBaccess.gShoppingItemTable.ColumnChanging += new DataColumnChangeEventHandler(gShoppingItemTable_ColumnChanging);
                GlobalDBaccess.gSellerTable.SellerRowChanged += new LifeMgrDataSet.SellerRowChangeEventHandler(gSellerTable_SellerRowChanged);
                GlobalDBaccess.gSellerAisleTable.SellerAisleRowChanged += new LifeMgrDataSet.SellerAisleRowChangeEventHandler(gSellerAisleTable_SellerAisleRowChanged);
                GlobalDBaccess.gDepartmentTable.DepartmentRowChanged += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowChanged);
                GlobalDBaccess.gProductTable.ProductRowChanged += new LifeMgrDataSet.ProductRowChangeEventHandler(gProductTable_ProductRowChanged);
                GlobalDBaccess.gBrandTypeTable.BrandTypeRowChanged += new LifeMgrDataSet.BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowChanged);
                GlobalDBaccess.gShoppingItemTagTable.ShoppingItemTagRowChanged += new LifeMgrDataSet.ShoppingItemTagRowChangeEventHandler(gShoppingItemTagTable_ShoppingItemTagRowChanged);
                GlobalDBaccess.gUnitsTable.UnitsRowChanged += new LifeMgrDataSet.UnitsRowChangeEventHandler(gUnitsTable_UnitsRowChanged);
                GlobalDBaccess.gSellerDeptAisleTable.SellerDeptAisleRowAdded += new LifeMgrDataSet.SellerDeptAisleRowChangeEventHandler(gSellerDeptAisleTable_SellerDeptAisleRowAdded);
                GlobalDBaccess.gSellerDeptAisleTable.SellerDeptAisleRowChanged += new LifeMgrDataSet.SellerDeptAisleRowChangeEventHandler(gSellerDeptAisleTable_SellerDeptAisleRowChanged);
                GlobalDBaccess.gSellerDeptAisleTable.SellerDeptAisleRowDeleting += new LifeMgrDataSet.SellerDeptAisleRowChangeEventHandler(gSellerDeptAisleTable_SellerDeptAisleRowDeleting);
                GlobalDBaccess.gShoppingListTable.ListRowChanged += new LifeMgrDataSet.ListRowChangeEventHandler(gShoppingListTable_ListRowChanged);
                GlobalDBaccess.gQueriesTableAdapter.DefaultAislesAssigned += new LifeMgrDataSetTableAdapters.ShopMgrQueriesTableAdapter.DefaultAislesAssignedEventHandler(gQueriesTableAdapter_DefaultAislesAssigned);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// The root node stands for the trip or list being shown. Only its name and notes follow
        /// the list row, and only when the IDs match.
        /// </summary>
        private void gShoppingListTable_ListRowChanged(object sender, LifeMgrDataSet.ListRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // Inserts also raise Change actions while AddingNewRecord is set. Those are
                // ignored here, as in the other RowChanged handlers.
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gShoppingListTable.AddingNewRecord) return;
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                if (e.Row.ListID == GetNodeDBID(GetRootNode()))
                {
                    Set_TLV_CellTextViaCode(GetRootNode(), tlcTreeNodeColumn, e.Row.ListName);
                    Set_TLV_CellTextViaCode(GetRootNode(), tlcNotesColumn, e.Row.ListNotes);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Column name in gShoppingItemViewTable (TripID/ListID) for the current view type. Use it
        /// only for filters on the view table. Get_TreeListView_TripOrListName2 gives the
        /// gShoppingItemTable names, and the two are not interchangeable.
        /// </summary>
        private string Get_TreeListView_TripOrListName()
        {
            if (mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP) return ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.TripIDColumn.ColumnName;
            else if (mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST) return ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.ListIDColumn.ColumnName;
            else return string.Empty;
        }

        /// <summary>
        /// Column name in gShoppingItemTable (ShoppingTripID/ShoppingListID) for the current view
        /// type. Callers return before building a filter when the type is UNKNOWN.
        /// </summary>
        private string Get_TreeListView_TripOrListName2()
        {
            if (mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP) return ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ShoppingTripIDColumn.ColumnName;
            else if (mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST) return ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ShoppingListIDColumn.ColumnName;
            else return string.Empty;
        }

        /// <summary>
        /// Only items of this seller in the displayed trip/list matter. When the tables were
        /// reloaded, each such item's node is removed and re-added so it lands under its new aisle.
        /// Otherwise the work is deferred to the next activation.
        /// </summary>
        private void gQueriesTableAdapter_DefaultAislesAssigned(object sender, LifeMgrDataSetTableAdapters.ShopMgrQueriesTableAdapter.DefaultAislesAssignedArgs e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                int currentTripOrListID = GetNodeDBID(GetRootNode());
                LifeMgrDataSet.ShoppingItemViewRow[] shoppingItemRows;
                shoppingItemRows = (LifeMgrDataSet.ShoppingItemViewRow[])GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted("SellerID = '" + e.SellerID + "' AND " +
                                                                                                                                 Get_TreeListView_TripOrListName() + " = '" + currentTripOrListID + "'");
                if (shoppingItemRows.Length == 0) return;

                if (e.TablesReloaded)
                {
                    foreach (LifeMgrDataSet.ShoppingItemViewRow shoppingItemRow in shoppingItemRows)
                    {
                        // Remove all associated tree nodes and re-add them
                        int shopItemID = (int)shoppingItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.ItemIDColumn.Ordinal];
                        TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                        // Only the first node found for the item is removed before the item is
                        // added back. An item with no node here (a list's item that is on a trip)
                        // is not shown in this view, so it is not added.
                        if (nodeList.Length > 0)
                        {
                            Remove_ShoppingItem_TreeNode(nodeList[0]);
                            Add_TreeListView_ShoppingItem_MakeVisible(shoppingItemRow, false, false);
                        }
                    }
                }
                else mTreeListAndDBoutOfSync = true; // Figure it out later, during 'Active'
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Marks the view out of sync if any displayed item currently resolves to the aisle being
        /// deleted. Each item costs one GetSellerAisle query, which is why the loop exits early on
        /// a set flag or the first match.
        /// </summary>
        private void gSellerDeptAisleTable_SellerDeptAisleRowDeleting(object sender, LifeMgrDataSet.SellerDeptAisleRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // If the mTreeListAndDBoutOfSync flag is already True, don't bother checking if 
                // anything needs to be done. It's just more stuff to do later, when Active becomes True.
                if (mTreeListAndDBoutOfSync) return;

                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shoppingItemRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Get_TreeListView_TripOrListName() + " = '" + currentTripOrListID + "'");

                foreach (DataRow shoppingItemRow in shoppingItemRows)
                {
                    int aisleID = Get_AisleID_FromShoppingItem(shoppingItemRow);
                    if (e.Row.AisleID == aisleID)
                    {
                        mTreeListAndDBoutOfSync = true;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// A new seller/department/aisle link only matters if a displayed item has that seller and
        /// department. The regrouping is left to the reload on activation.
        /// </summary>
        private void gSellerDeptAisleTable_SellerDeptAisleRowAdded(object sender, LifeMgrDataSet.SellerDeptAisleRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shoppingItemRows = ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Get_TreeListView_TripOrListName() + " = '" + currentTripOrListID + "' AND " +
                                                                                                                "SellerID = '" + e.Row.SellerID + "' AND " +
                                                                                                                "SellerDeptID = '" + e.Row.DeptID + "'");

                if (shoppingItemRows.Length > 0) mTreeListAndDBoutOfSync = true;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Any edit to an existing link may move items between aisles, so the whole view is
        /// reloaded on activation rather than patched.
        /// </summary>
        private void gSellerDeptAisleTable_SellerDeptAisleRowChanged(object sender, LifeMgrDataSet.SellerDeptAisleRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gSellerDeptAisleTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                mTreeListAndDBoutOfSync = true;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Renaming a unit rewrites the unit cell of every displayed item that uses it. Only the
        /// first node found per item is updated.
        /// </summary>
        private void gUnitsTable_UnitsRowChanged(object sender, LifeMgrDataSet.UnitsRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gUnitsTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shopItemRows = ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.Select_NonDeleted(Get_TreeListView_TripOrListName2() + " = '" + currentTripOrListID + "' AND " +
                                                                                                        "UnitID = '" + e.Row.UnitID + "'");

                // Loop through all affected records
                if (shopItemRows.Length > 0)
                {
                    foreach (DataRow shopItemRow in shopItemRows)
                    {
                        // Pull out the values from the ShopItemTable row
                        int shopItemID = (int)shopItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal];
                        TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                        if (nodeList.Length > 0) Set_TLV_CellTextViaCode(nodeList[0], tlcUnitColumn, e.Row.UnitName);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Renaming a tag rewrites the tag cell of every displayed item that uses it, with the same
        /// first-node rule as units.
        /// </summary>
        private void gShoppingItemTagTable_ShoppingItemTagRowChanged(object sender, LifeMgrDataSet.ShoppingItemTagRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gShoppingItemTagTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shopItemRows = GlobalDBaccess.gShoppingItemTable.Select_NonDeleted(Get_TreeListView_TripOrListName2() + " = '" + currentTripOrListID + "' AND " +
                                                                                              "TagID = '" + e.Row.TagID + "'");

                // Loop through all affected records
                if (shopItemRows.Length > 0)
                {
                    foreach (DataRow shopItemRow in shopItemRows)
                    {
                        // Pull out the values from the ShopItemTable row
                        int shopItemID = (int)shopItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal];
                        TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                        if (nodeList.Length > 0) Set_TLV_CellTextViaCode(nodeList[0], tlcTagColumn, e.Row.TagName);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Rewrites the tree text of every displayed item with this brand type, then writes the
        /// item's notes back.
        /// </summary>
        private void gBrandTypeTable_BrandTypeRowChanged(object sender, LifeMgrDataSet.BrandTypeRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gBrandTypeTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shopItemRows = GlobalDBaccess.gShoppingItemTable.Select_NonDeleted(Get_TreeListView_TripOrListName2() + " = '" + currentTripOrListID + "' AND " +
                                                                                              "BrandTypeID = '" + e.Row.BrandTypeID + "'");

                // Loop through all affected records
                if (shopItemRows.Length > 0)
                {
                    // Let's retrieve the BrandTypeProduct text to display. If this task is
                    // done inside the loop, it could end up being executed multiple times.
                    string concatonatedTreeNodeText = Utilities.Concatenate_ShoppingItemBrandTypeProductDisplayText(e.Row);
                    foreach (DataRow shopItemRow in shopItemRows)
                    {
                        // Pull out the values from the ShopItemTable row
                        int shopItemID = (int)shopItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal];
                        TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);

                        if (nodeList.Length > 0)
                        {
                            // Other code procedures may be updating the text in the tlcNotesColumn at this time,
                            // and we don't want to inadvertantly remove the new text just entered.
                            string tna_notes = Get_ShopItemNode_ConcatonatedNotes((TreeList_NodeTag)nodeList[0].Tag);

                            // The tree column text is written before the notes column, and the
                            // notes value was read from the node tag beforehand.
                            Set_TLV_CellTextViaCode(nodeList[0], tlcTreeNodeColumn, concatonatedTreeNodeText);
                            Set_TLV_CellTextViaCode(nodeList[0], tlcNotesColumn, tna_notes);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Product changes are not patched node by node; any change to an existing product
        /// schedules a full reload.
        /// </summary>
        private void gProductTable_ProductRowChanged(object sender, LifeMgrDataSet.ProductRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gProductTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                mTreeListAndDBoutOfSync = true;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Aisle names appear either as aisle grouping nodes (LIST_SELLER_AISLE or DEFAULT) or as a
        /// column on each item row in other layouts.
        /// </summary>
        private void gSellerAisleTable_SellerAisleRowChanged(object sender, LifeMgrDataSet.SellerAisleRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // Don't do anything if the attached row is null, or if it hasn't yet been attached
                // This might happen when a row is in the process of being deleted
                if (e.Row == null || e.Row.RowState == DataRowState.Detached) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gSellerAisleTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shoppingItemRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Get_TreeListView_TripOrListName() + " = '" + currentTripOrListID + "'");

                foreach (DataRow shoppingItemRow in shoppingItemRows)
                {
                    int aisleID = Get_AisleID_FromShoppingItem(shoppingItemRow);
                    if (e.Row.AisleID == aisleID)
                    {
                        if (mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_AISLE ||
                            mTreeNodeColumnState == TreeNodeColumn_States.DEFAULT)
                        {
                            TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), e.Row.AisleID, AISLENODEICON_IMAGEINDEX);
                            if (nodeList.Length > 0)
                            {
                                Set_TLV_CellTextViaCode(nodeList[0], tlcTreeNodeColumn, e.Row.AisleName);
                                Set_TLV_CellTextViaCode(nodeList[0], tlcNotesColumn, e.Row.AisleNotes);
                            }
                        }
                        else
                        {
                            foreach (DataRow shopItemRow in shoppingItemRows)
                            {
                                // Pull out the values from the ShopItemTable row
                                if (Get_AisleID_FromShoppingItem(shopItemRow) != e.Row.AisleID) continue;
                                int shopItemID = (int)shopItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.ItemIDColumn.Ordinal];
                                TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                                if (nodeList.Length > 0) Set_TLV_CellTextViaCode(nodeList[0], tlcAisleColumn, e.Row.AisleName);
                            }

                            // After the item rows change, the department nodes' aisle column is
                            // recomputed from the root.
                            Process_DeptNodes_AisleColumn(GetRootNode());
                        }
                        // Stops after the first displayed item in this aisle. The updates above
                        // already covered the aisle node or every item row in it, so more matches would
                        // only repeat them.
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// In layouts that group by seller, the seller node is renamed. In other layouts, the
        /// seller column of each affected item row is rewritten. Nothing changes when no displayed
        /// item uses this seller.
        /// </summary>
        private void gSellerTable_SellerRowChanged(object sender, LifeMgrDataSet.SellerRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gSellerTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                DataRow[] shopItemRows = GlobalDBaccess.gShoppingItemTable.Select_NonDeleted(Get_TreeListView_TripOrListName2() + " = '" + currentTripOrListID + "' AND " +
                                                                                              "SellerID = '" + e.Row.SellerID + "'");

                // Loop through all affected records
                if (shopItemRows.Length > 0)
                {
                    if (mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER ||
                        mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_AISLE ||
                        mTreeNodeColumnState == TreeNodeColumn_States.DEFAULT ||
                        mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT)
                    {
                        TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), e.Row.SellerID, (int)TreeListImageIndex.SELLER);
                        if (nodeList.Length > 0)
                        {
                            Set_TLV_CellTextViaCode(nodeList[0], tlcTreeNodeColumn, e.Row.SellerName);
                            Set_TLV_CellTextViaCode(nodeList[0], tlcNotesColumn, e.Row.SellerNotes);
                        }
                    }
                    else
                    {
                        foreach (DataRow shopItemRow in shopItemRows)
                        {
                            // Pull out the values from the ShopItemTable row
                            int shopItemID = (int)shopItemRow.ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal];
                            TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), shopItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                            if (nodeList.Length > 0)
                                Set_TLV_CellTextViaCode(nodeList[0], tlcSellerColumn, e.Row.SellerName);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Department changes schedule a full reload, as with products.
        /// </summary>
        private void gDepartmentTable_DepartmentRowChanged(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // We only need to process Row Change events. Not Add, Delete, or any others
                if (e.Action != DataRowAction.Change || GlobalDBaccess.gDepartmentTable.AddingNewRecord) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                mTreeListAndDBoutOfSync = true;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Records a node action for undo/revision tracking unless revisions are suppressed or no
        /// manager exists.
        /// </summary>
        private void DBsync_FireActionDone(TreeListNode[] shopItemNodes, UserNodeActionManagement.UserActions pUserAction, object pPreviousValue)
        {
            try
            {
                if (!mDBsync_IgnoreNodeRevisions && TLV_UserNodeActionManagement.NodeActionManager != null)
                    TLV_UserNodeActionManagement.NodeActionManager.FireActionDone_Manually(shopItemNodes, pUserAction, pPreviousValue);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// A deleted item in the displayed trip/list loses its node, which is then recorded as
        /// ITEM_CANCELED with no previous value. Rows of other trips/lists are ignored.
        /// </summary>
        private void gShoppingItemTable_ShoppingItemRowDeleting(object sender, LifeMgrDataSet.ShoppingItemRowChangeEvent e)
        {
            try
            {
                // Don't do anything if the TreeList is active. Modifications to the
                // TreeList will be processed in Modified-TreeList-Handler
                if (mActive) return;

                // Don't do anything if the flag is set to ignore shopping item changes.
                // This occurs right after the TreeList has been refreshed and revised
                if (mDBsync_IgnoreShoppingItemRecords) return;

                // Don't do anything if the user doesn't have a trip or list defined yet
                if (mTlvTripOrListType == TreeListView_Type.UNKNOWN) return;

                // Get the current trip/list ID, then search the ShopItemTable for RECORD results
                // We only process records that are associated with the current trip/list view
                int currentTripOrListID = GetNodeDBID(GetRootNode());
                // The trip or list ID on the row is compared according to the view type, since an
                // item can carry both IDs.
                if ((mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST && e.Row.ShoppingListID == currentTripOrListID) ||
                    (mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP && e.Row.ShoppingTripID == currentTripOrListID))
                {
                    // Now, see if there's a corresponding TreeList node that needs to be removed...
                    TreeListNode[] nodeList = Find_TreeNodes(GetRootNode(), e.Row.ItemID, (int)TreeListImageIndex.SHOPPING_ITEM);
                    if (nodeList.Length > 0)
                    {
                        Remove_ShoppingItem_TreeNode(nodeList[0]);
                        DBsync_FireActionDone(new TreeListNode[] { nodeList[0] }, UserNodeActionManagement.UserActions.ITEM_CANCELED, null);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }
        #region MULTIPLE-ITEM CHANGE PROCEDURES FOR THE SELLER
        /// <summary>
        /// Moves every item of the root list that uses pOldSellerID to pNewSellerDBID. This covers
        /// items on a primary department and items whose primary department is in
        /// pPrimaryDepartmentList. Returns the IDs actually committed, or null if an exception
        /// escapes.
        /// </summary>
        private int[] Update_MultiShopItemSellerChanges_ToDB(int pOldSellerID, int pNewSellerDBID, List<int> pPrimaryDepartmentList, out bool pRecordChanged)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Update_MultiShopItemSellerChanges_ToDB'");
            // Assigned before the try so the out parameter has a value even when the catch returns
            // null.
            pRecordChanged = false;
            try
            {
                List<int> shopItemIDList = new List<int>();

                DataRow[] sellerRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted("ListID = '" + GetNodeDBID(GetRootNode()) + "' " +
                                                                                                 "AND SellerID = '" + pOldSellerID + "'");

                foreach (DataRow shopItemRow in sellerRows)
                {
                    bool dbProblem = false;
                    int shopItemID = (int)shopItemRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.ItemIDColumn.Ordinal];
                    int shopItemSellerDeptID = (int)shopItemRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];
                    LifeMgrDataSet.DepartmentRow departmentRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(shopItemSellerDeptID);
                    // LineageIDs is split on '/' with empty parts dropped. For example, "3/12/45"
                    // gives {"3","12","45"}, and element [1] ("12") is taken as the primary
                    // department ID. "3" or "/3/" gives one element, which is treated as an item
                    // on a primary department.
                    string[] currentItemLineageIDs = departmentRow.LineageIDs.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                    // Is this Shopping Item assigned to a Primary Department?
                    if (currentItemLineageIDs.Length < 2)
                    {
                        switch (Update_ShopItemSellerChanges_ToDB(pNewSellerDBID, shopItemID))
                        {
                            case UpdateDBresults.NO_CHANGES:
                                break;
                            case UpdateDBresults.DB_EXCEPTION:
                                dbProblem = true;
                                break;
                            case UpdateDBresults.CHANGES_COMMITED:
                                shopItemIDList.Add(shopItemID);
                                pRecordChanged = true;
                                break;
                        }
                    }
                    // Is this Shopping Item assigned to any of the Primary Departments affected by the Change?
                    else
                    {
                        int primaryDeptID;
                        // A lineage segment that is not an integer is logged below and stops the
                        // whole loop as a DB problem. It is not skipped.
                        Boolean primaryDeptIDretrieved = Int32.TryParse(currentItemLineageIDs[1], out primaryDeptID);
                        if (primaryDeptIDretrieved && pPrimaryDepartmentList.Contains(primaryDeptID))
                        {
                            switch (Update_ShopItemSellerChanges_ToDB(pNewSellerDBID, shopItemID))
                            {
                                case UpdateDBresults.NO_CHANGES:
                                    break;
                                case UpdateDBresults.DB_EXCEPTION:
                                    dbProblem = true;
                                    break;
                                case UpdateDBresults.CHANGES_COMMITED:
                                    shopItemIDList.Add(shopItemID);
                                    pRecordChanged = true;
                                    break;
                            }
                        }

                        if (!primaryDeptIDretrieved)
                        {
                            Log.LogError(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "Update_MultiShopItemSellerChanges_ToDB(): departmentRow.LineageIDs has invalid data. Department = {0}/DeptID{1}. departmentRow.LineageIDs={2}", departmentRow.DepartmentName,
                                departmentRow.DeptID, departmentRow.LineageIDs));
                            dbProblem = true;
                        }
                    }

                    // The loop stops at the first failed item. Items already committed stay
                    // committed and remain in the returned ID list, and pRecordChanged stays true
                    // for them.
                    if (dbProblem) break;
                }
                // The view table is refilled once after the loop, and only if at least one item
                // was committed, rather than once per item.
                if (pRecordChanged) ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable);
                return shopItemIDList.ToArray();
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                return null;
            }
        }
        private UpdateDBresults Update_ShopItemSellerChanges_ToDB(int pNewSellerID, int pShopItemID)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Update_ShopItemSellerChanges_ToDB'");
            try
            {
                // Otherwise, update the ShopItemTable with the new values
                LifeMgrDataSet.ShoppingItemRow shopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(pShopItemID);
                shopItemRow.BeginEdit();
                shopItemRow.SellerID = pNewSellerID;
                // If the row save fails, the method returns before the view row and the seller
                // query are touched.
                bool success = shopItemRow.EndEdit_UpdateDB();
                if (!success) return UpdateDBresults.DB_EXCEPTION;

                // Also change the value inside the ShoppingItemViewRow
                DataRow[] shopItemViewRows = ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable.Select(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + pShopItemID + "'");
                // The price comes from the view row because ChangeShoppingItemSeller needs it. A
                // DBNull price throws on the decimal cast and is reported as DB_EXCEPTION.
                decimal itemPrice = (decimal)shopItemViewRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.PriceColumn.Ordinal];
                GlobalDBaccess.gQueriesTableAdapter.ChangeShoppingItemSeller(pShopItemID, pNewSellerID, itemPrice);

                return UpdateDBresults.CHANGES_COMMITED;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                return UpdateDBresults.DB_EXCEPTION;
            }
        }
        #endregion MULTIPLE-ITEM CHANGE PROCEDURES FOR THE SELLER

        #region MULTIPLE-ITEM CHANGE PROCEDURES FOR THE BRANDTYPE
        /// <summary>
        /// Saves the new brand type on the row, then refreshes the view table so view-based lookups
        /// see it. Returns false when the save fails.
        /// </summary>
        private bool Update_ShoppingItemTable_BrandTypeID(int pNewBrandTypeDBID, LifeMgrDataSet.ShoppingItemRow pShopItemRow)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Update_ShoppingItemTable_BrandTypeID'");
            try
            {
                pShopItemRow.BeginEdit();
                pShopItemRow.BrandTypeID = pNewBrandTypeDBID;
                if (!pShopItemRow.EndEdit_UpdateDB()) return false;
                // Refills the whole view table on every call, so callers looping over several
                // items pay one full fill per item.
                ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable);
                return true;
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                return false;
            }
        }
        #endregion MULTIPLE-ITEM CHANGE PROCEDURES FOR THE BRANDTYPE

        #region RETRIEVE AISLE DETAILS AND ID
        private Int32 Get_AisleID_FromShoppingItem(System.Data.DataRow pShoppingItemViewRow)
        {
            #region command paramters
            // Unboxing a DBNull SellerID or SellerDeptID to int? throws InvalidCastException. The
            // handlers that call this catch and log it, and skip the rest of their work.
            int? pSellerID = (int?)pShoppingItemViewRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal];

            int? pDepartmentID = (int?)pShoppingItemViewRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];

            //--OUTPUT PARAMETERS
            int? sellerAisleID = -1;
            string sellerAisleName = string.Empty;
            string sellerAisleNotes = string.Empty;
            #endregion command parameters

            // Returns -1 whenever GetSellerAisle returns anything other than -1. Otherwise it
            // returns the aisle ID written to the ref output.
            if (GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(pSellerID, pDepartmentID, ref sellerAisleID, ref sellerAisleName, ref sellerAisleNotes) != -1) return -1;
            return (int)sellerAisleID;
        }

        /// <summary>
        /// Same lookup and return rule as Get_AisleID_FromShoppingItem, but from explicit seller
        /// and department IDs.
        /// </summary>
        private Int32 Get_AisleID_FromSellerDept(int pSellerID, int pDepartmentID)
        {
            #region command paramters
            int? sellerID = pSellerID;

            int? deptID = pDepartmentID;

            //--OUTPUT PARAMETERS
            int? sellerAisleID = -1;
            string sellerAisleName = string.Empty;
            string sellerAisleNotes = string.Empty;
            #endregion command parameters

            if (GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(sellerID, deptID, ref sellerAisleID, ref sellerAisleName, ref sellerAisleNotes) != -1) return -1;
            return (int)sellerAisleID;
        }

        /// <summary>
        /// Fills the ref arguments with whatever GetSellerAisle writes. The same DBNull cast rule
        /// as above applies to the row values.
        /// </summary>
        private void Get_AisleInfo_FromShoppingItem(System.Data.DataRow pShoppingItemViewRow, ref int? aisleID, ref string aisleName, ref string aisleNotes)
        {
            #region command paramters
            int? pSellerID = (int?)pShoppingItemViewRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal];

            int? pDepartmentID = (int?)pShoppingItemViewRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];
            #endregion command parameters

            GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(pSellerID, pDepartmentID, ref aisleID, ref aisleName, ref aisleNotes);
        }
        #endregion RETRIEVE AISLE DETAILS AND ID
    }
}
