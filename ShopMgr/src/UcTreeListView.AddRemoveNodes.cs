using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using LifeMgrDataSet = ShopMgr.LifeMgrDataSet;
using LifeMgrUtils;
using ShopMgr.DB;
using ShopMgr.Managers;
using ShopMgr;


namespace ShopMgr
{
	#region UcTreeListView class.

	/// <summary>
	/// Summary description for UcTreeListView.
	/// </summary>
	public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
	{
		/// <summary>
		/// Database Methods for TLV.
		/// </summary>
		#region Database Methods

		/// <summary>
		/// Build the column values for a shopping item and add its node under the given parent.
		/// </summary>
		/// <param name="pDataRow"></param>
		/// <param name="pAutoAdded"></param>
		/// <param name="pParentNode"></param>
		/// <returns></returns>
		private TreeListNode ConstructShoppingItemTreeNodeData(LifeMgrDataSet.ShoppingItemViewRow pDataRow, bool pAutoAdded, TreeListNode pParentNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ConstructShoppingItemTreeNodeData'");
			try
			{
				// The array is indexed by AbsoluteIndex. Entries not assigned below stay null and
				// show as empty cells.
				object[] nodeColumnText = new object[this.TreeListView.Columns.Count];

				// Get all the brandtype information for this item.
				LifeMgrDataSet.BrandTypeRow brandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(pDataRow.BrandTypeID);
				nodeColumnText[this.tlcTreeNodeColumn.AbsoluteIndex] =
					Utilities.Concatenate_ShoppingItemBrandTypeProductDisplayText(brandTypeRow);

				// Seller column is only filled when no seller nodes are displayed.
				if ((this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_DEPARTMENT) ||
					(this.mTreeNodeColumnState == TreeNodeColumn_States.LIST))
				{
					nodeColumnText[this.tlcSellerColumn.AbsoluteIndex] = pDataRow.SellerName;
				}

				// Quantity column.
				nodeColumnText[this.tlcQuantityColumn.AbsoluteIndex] = pDataRow.Quantity;

				// Unit Column.
				if (pDataRow.UnitName != String.Empty && pDataRow.UnitID != 1) // 1=Optional Measurement.
				{
					nodeColumnText[this.tlcUnitColumn.AbsoluteIndex] = pDataRow.UnitName;
				}

				// Unit Price and Total Price columns.
				double itemPrice = (double)pDataRow.PricePaid;
				// The unit price is rounded before the total is computed, so the total is quantity
				// times the rounded price. For example, 2.499 rounds to 2.5, and a quantity of 3
				// gives 7.5.
				itemPrice = Math.Round(itemPrice, 2);

				// A zero price leaves the cell null so it shows blank rather than 0.
				if (itemPrice != 0)
				{
					object tempValue = itemPrice;
					// The value is boxed into a local because the formatter takes a ref object.
					// The cell receives the formatted string it returns.
					nodeColumnText[this.tlcUnitPriceColumn.AbsoluteIndex] = this.Check_UnitPriceTotalPriceCell_FormatValue(this.tlcUnitPriceColumn, ref tempValue);
				}

				double itemQuantity = pDataRow.Quantity;
				double totalPrice = itemQuantity * itemPrice;
				// A zero quantity or a zero price gives a zero total, which is also left blank.
				if (totalPrice != 0)
				{
					object tempValue = totalPrice;
					nodeColumnText[this.tlcTotalPriceColumn.AbsoluteIndex] = this.Check_UnitPriceTotalPriceCell_FormatValue(this.tlcTotalPriceColumn, ref tempValue);
				}

				// Coupon column.
				nodeColumnText[this.tlcCouponColumn.AbsoluteIndex] = pDataRow.Coupon;

				// Notes column.
				nodeColumnText[this.tlcNotesColumn.AbsoluteIndex] =
					Utilities.Get_ConcatonatedShopItemBrandTypeProduct_Notes(pDataRow.ShoppingItemNotes, pDataRow.BrandTypeNotes, pDataRow.ProductNotes);

				// Tag column.
				String tagName = pDataRow.TagName;
				if (tagName != String.Empty && pDataRow.TagID != 1) // 1=Optional Tag.
				{
					nodeColumnText[this.tlcTagColumn.AbsoluteIndex] = tagName;
				}

				// Price Notes.
				nodeColumnText[this.tlcPriceNotesColumn.AbsoluteIndex] =
					pDataRow.Product_PriceNotes;

				// Aisle value for the item, used later
				int? aisleID = 0;
				String aisleDescription = String.Empty;
				String aisleNotes = String.Empty;
				this.Get_AisleInfo_FromShoppingItem(pDataRow, ref aisleID, ref aisleDescription, ref aisleNotes);

				// Aisle displayed as its own column.
				if ((this.mTreeNodeColumnState != TreeNodeColumn_States.NONE) &&
					(this.mTreeNodeColumnState != TreeNodeColumn_States.LIST_SELLER_AISLE))
				{
					// Aisles appear as their own nodes in NONE and LIST_SELLER_AISLE, so the
					// column is filled only in the other states. An aisle ID of 0 leaves it blank.
					if (aisleID.Value != 0)
					{
						nodeColumnText[this.tlcAisleColumn.AbsoluteIndex] = aisleDescription;
					}
				}

				// Date Purchased/Returned column
				if (pDataRow.ReturnItem)
				{
					// The typed row throws when a null date is read, so the null check must come
					// first. A missing date leaves the cell blank.
					if (!pDataRow.IsReturnedDateNull())
					{
						nodeColumnText[this.tlcDatePurchasedReturnedColumn.AbsoluteIndex] = pDataRow.ReturnedDate;
					}
				}
				else
				{
					if (!pDataRow.IsPurchasedDateNull())
					{
						nodeColumnText[this.tlcDatePurchasedReturnedColumn.AbsoluteIndex] = pDataRow.PurchasedDate;
					}
				}

				// When being inserted, we turn the font grey, disable the item, insert the new node,
				// then update the row to undelete the row.
				Color deletedFontColor;
				bool deletedEnabled = true;
				// Deleted rows are drawn grey and appended disabled.
				if (pDataRow.Deleted)
				{
					deletedFontColor = Color.Gray;
					deletedEnabled = false;
				}
				else
				{
					deletedFontColor = Color.Black;
				}

				// Department information.
				// Department Inheritance.
				int[] parentDepartments = new int[] { pDataRow.SellerDeptID };

				// Add dept to dept column only in certain dept scenarios.
				if ((this.mTreeNodeColumnState == TreeNodeColumn_States.LIST) ||
					this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER ||
					this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_AISLE)
				{
					// These are exactly the states in which Find_orAdd_DeptRtrnNode creates no
					// department node, so the lineage shows as a column instead.
					nodeColumnText[this.tlcDepartmentColumn.AbsoluteIndex] = this.Get_Department_FullLineage(parentDepartments[0]);
				}

				// Create the treenode; Do not sort, do not update the row count.
				TreeListNode childNode = this.CreateNew_TreeNode_Add(pDataRow.ItemID, pParentNode, parentDepartments,
					nodeColumnText, Global.TableType.SHOPPINGITEM, pDataRow.ProductID, deletedFontColor, pAutoAdded,
					deletedEnabled);

				// Callers get null instead of an exception if building the node fails.
				return childNode;
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
				return null;
			}
		}

		/// <summary>
		///  Inserting a Node into the TreeListView.  
		/// </summary>
		/// <param name="pDataRow">DataRow to insert.</param>
		/// <param name="pSort">Sort Node.</param>
		/// <param name="pAutoAdded">Auto Add Node.</param>
		/// <returns></returns>
		public TreeListNode Insert_TreeListView_AisleNode(System.Data.DataRow pDataRow, bool pSort, bool pAutoAdded, 
			TreeListNode pInsertNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Insert_TreeListView_Node'");

			TreeListNode node = null;

			try
			{                
				this.BeginUpdate();
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
                this.EndUpdate(false);
			}

			return node;
		}

		/// <summary>
		/// Add A New Root Node.
		/// </summary>
		/// <param name="pDataRow"></param>
		/// <param name="pNodeType"></param>
		/// <param name="pSort"></param>
		/// <param name="pAutoAdded"></param>
		/// <returns></returns>
		public TreeListNode Add_TreeListView_RootNodeReload(System.Data.DataRow pDataRow, Global.TableType pNodeType, bool pSort, bool pAutoAdded)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_TreeListView_RootNodeReload'");

			// Passing true loads the items already stored for the list or trip under the new root.
			TreeListNode rootNode = this.Add_RootNode_Reload(pDataRow, pNodeType, pSort, pAutoAdded, true);
			return rootNode;
		}
		
		public TreeListNode Add_TreeListView_RootNode(System.Data.DataRow pDataRow, Global.TableType pNodeType, bool pSort, bool pAutoAdded)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_TreeListView_RootNode'");

			// Passing false adds only the root, as used for a new list or trip.
			TreeListNode rootNode = this.Add_RootNode_Reload(pDataRow, pNodeType, pSort, pAutoAdded, false);
			return rootNode;
		}

		/// <summary>
		/// Adding a new root node.
		/// </summary>
		/// <param name="pDataRow"></param>
		/// <param name="pNodeType"></param>
		/// <param name="pSort"></param>
		/// <param name="pAutoAdded"></param>
		/// <param name="pReloadFromRoot"></param>
		/// <returns></returns>
		private TreeListNode Add_RootNode_Reload(System.Data.DataRow pDataRow, Global.TableType pNodeType, bool pSort,
			bool pAutoAdded, bool pReloadFromRoot)
		{
			TreeListNode node = null;

			try
			{                
				this.BeginUpdate();

				// No Parent for this node.
				TreeListNode parentNode = null;

				// Column values for the root node.
				object[] nodeColumnText = new object[this.TreeListView.Columns.Count];

				// TreeNode of 0th column.
				nodeColumnText[this.tlcTreeNodeColumn.AbsoluteIndex] = pDataRow.ItemArray[GlobalDBaccess.gShoppingListTable.ListNameColumn.Ordinal].ToString();
                
				// Notes column.
				nodeColumnText[this.tlcNotesColumn.AbsoluteIndex] = pDataRow.ItemArray[GlobalDBaccess.gShoppingListTable.ListNotesColumn.Ordinal].ToString();

				// Both types read their columns by the shopping list table's ordinals, so a trip
				// row must share that column layout.
				if (pNodeType == Global.TableType.SHOPPINGTRIP)
				{				
					// Create the node; Do not sort, do not update the row count.
					node = CreateNew_TreeNode_Add((int)pDataRow.ItemArray[GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal],
						parentNode, null, nodeColumnText, Global.TableType.SHOPPINGTRIP, -1, Color.Black, pAutoAdded, true);
				}
				else if (pNodeType == Global.TableType.SHOPPINGLIST)
				{
					// Create the node; Do not sort, do not update the row count.
					node = CreateNew_TreeNode_Add((int)pDataRow.ItemArray[GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal],
						parentNode, null, nodeColumnText, Global.TableType.SHOPPINGLIST, -1, Color.Black, pAutoAdded, true);
				}
				else
				{
					Log.HistoryBufferForErrorLog("Error! TreeListView type not specified (Shopping Trip/List)!");
					// The finally block still runs, so the update is ended even on this early
					// return.
					return null;
				}

				// Populate the nodes for this root node. 
				//   Occurs only when opening a previously created list or trip.
				//   But not for adding a new list or trip.
				if (pReloadFromRoot)
				{
					this.Populate_TreeListView_From_RootNode(pSort);
				}
				
				// For Autoadded, after adding the RootNode we don't sort (Because we are auto adding this and want it to stay above).
				// We sort after adding the full nodes (Autoadded for seller has already been set).
				if (pSort)
				{
					// Sorting runs after populating so the items loaded are ordered too.
					this.SortAllVisible_TreeNodes();
				}

			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
				this.EndUpdate(false);
				
				if (this.mAfterTreeList_DataLoad != null)
					this.mAfterTreeList_DataLoad(this, EventArgs.Empty);

				// The editor is reopened only when updating isn't paused.
				if (this.mPauseControlUpdating == 0)
					this.TreeListView.ShowEditor();
			}

			return node;
		}

		/// <summary>
		/// Find or add the seller node of an item, then its aisle and department nodes.
		/// </summary>
		/// <param name="pParentNode"></param>
		/// <param name="pDataRow"></param>
		/// <returns></returns>
		private TreeListNode Find_orAdd_SellerNode_AndDescendants(TreeListNode pParentNode, LifeMgrDataSet.ShoppingItemViewRow pDataRow)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_orAdd_TreeNode_SellerAndDept'");

			try
			{
				// Handle Seller Node Construction for only certain Node Display Properties.
				if ((this.mTreeNodeColumnState == TreeNodeColumn_States.NONE) ||
					(this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT) ||
					(this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_AISLE) ||
					(this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER))
				{

					// Create the TreeListNode for the Seller (New or Pre-Existing).
					object[] sellerDisplayColumns = new object[this.TreeListView.Columns.Count];
					sellerDisplayColumns[this.tlcTreeNodeColumn.AbsoluteIndex] = pDataRow.SellerName;
					sellerDisplayColumns[this.tlcNotesColumn.AbsoluteIndex] = pDataRow.SellerNotes;
					// This returns the existing seller node if there is one, so items of one
					// seller collect under a single node.
					pParentNode = this.Find_Needed_TreeNode_Create(pParentNode,
						(int)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal],
						sellerDisplayColumns, Global.TableType.SELLER, false, null);

					// Seller is not automatically removable.
					((pParentNode.Tag as TreeList_NodeTag).AutoRemove) = false;

					// Add To The ListSeller Table if not already there.
					int listID;
					// ListSeller rows keep the trip ID in their ListID field when this is a trip.
					// The "ListID = " filter when populating therefore finds sellers for both
					// lists and trips.
					if (this.TripOrList_Type == TreeListView_Type.SHOPPING_LIST)
						listID = pDataRow.ListID;
					else
						listID = pDataRow.TripID;

					LifeMgrDataSet.ListSellerRow listSellerRow = GlobalDBaccess.gListSellerTable.FindByListIDSellerID(listID, pDataRow.SellerID);

					// Only insert a missing pair, so adding more items from the same seller never
					// creates duplicate ListSeller rows.
					if (listSellerRow == null)
					{
						listSellerRow = GlobalDBaccess.gListSellerTable.NewListSellerRowInitialize();
						listSellerRow.ListID = listID;
						listSellerRow.SellerID = pDataRow.SellerID;

						GlobalDBaccess.gListSellerTable.AddListSellerRow_UpdateDB(listSellerRow);
					}

					// Create aisle, dept/returns if needed.	
					pParentNode = this.Find_orAdd_AisleNode_AndDescendants(pDataRow, pParentNode, false);
				}
				else
				{
					// We do not display seller nodes.
					pParentNode = this.Find_orAdd_AisleNode_AndDescendants(pDataRow, pParentNode, false);
				}
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}

			// On an exception this returns the deepest node reached so far, such as the seller
			// node.
			return pParentNode;
		}

		/// <summary>
		/// Find or add the aisle node of an item, then its department or returns node.
		/// </summary>
		/// <param name="pDataRow"></param>
		/// <param name="pParentNode"></param>
		/// <param name="pAutoAdded"></param>
		/// <returns></returns>
		private TreeListNode Find_orAdd_AisleNode_AndDescendants(System.Data.DataRow pDataRow, TreeListNode pParentNode, bool pAutoAdded)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_orAdd_AisleNode_AndDescendants'");

			try
			{
				// Handle Aisle Node Construction.
				if ((this.mTreeNodeColumnState == TreeNodeColumn_States.NONE) ||
					(this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_AISLE))
				{
					// If The item is not a return, let's create an Aisle node.
					if (!(bool)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.ReturnItemColumn.Ordinal])
					{
						// Get aisle information.
						int? aisleID = 0;
						String aisleDescription = String.Empty;
						String aisleNotes = String.Empty;

						this.Get_AisleInfo_FromShoppingItem(pDataRow, ref aisleID, ref aisleDescription, ref aisleNotes);

						// An aisle ID of 0 creates no aisle node, so the item's department hangs
						// directly from the seller or root.
						if (aisleID.Value != 0)
						{
							// Create the TreeListNode for the Aisle (New or Pre-Existing).
							object[] aisleDisplayColumns = new object[this.TreeListView.Columns.Count];
							aisleDisplayColumns[this.tlcTreeNodeColumn.AbsoluteIndex] = aisleDescription;
							aisleDisplayColumns[this.tlcNotesColumn.AbsoluteIndex] = aisleNotes;
							
							pParentNode = this.Find_Needed_TreeNode_Create(pParentNode,
								(int)aisleID.Value, aisleDisplayColumns, Global.TableType.AISLE,
								pAutoAdded, pDataRow);
						}
					}
				}

				// Department nodes or returns department node.
				pParentNode = this.Find_orAdd_DeptRtrnNode(pDataRow, pParentNode, false);

				return pParentNode;
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
				return pParentNode;
			}
		}

		/// <summary>
		/// Find or add the department node, or the returns node, of an item.
		/// </summary>
		/// <param name="pDataRow"></param>
		/// <param name="pParentNode"></param>
		/// <param name="pAutoAdded"></param>
		/// <returns>Either a departmnet node, or a Return "Department" node</returns>
		private TreeListNode Find_orAdd_DeptRtrnNode(System.Data.DataRow pDataRow, TreeListNode pParentNode, bool pAutoAdded)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_orAdd_DepartmentNode'");

			try
			{
				// Holds return node reference for later operations.
				TreeListNode returnNode = null;

				// Create the TreeListNode for the Department (New or Pre-Existing).
				object[] departmentDisplayColumns = new object[this.TreeListView.Columns.Count];

				// Created the Returns department node if needed.
				if ((bool)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.ReturnItemColumn.Ordinal]
					|| (((this.mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP) &&
					(bool)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.DeletedColumn.Ordinal]) &&
					 (pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.ReturnedDateColumn.Ordinal] != System.DBNull.Value)))
				{
					departmentDisplayColumns[this.tlcTreeNodeColumn.AbsoluteIndex] = "Returns";
					// Items that are returns, or on a trip are deleted yet have a returned date,
					// share one Returns node per parent under ID 0. They are not placed under an
					// aisle or department.
					returnNode = this.Find_Needed_TreeNode_Create(pParentNode, 0,
						departmentDisplayColumns, Global.TableType.RETURNS, pAutoAdded, null);
				}
				else if ((this.mTreeNodeColumnState != TreeNodeColumn_States.LIST) &&
						(this.mTreeNodeColumnState != TreeNodeColumn_States.LIST_SELLER) &&
						(this.mTreeNodeColumnState != TreeNodeColumn_States.LIST_SELLER_AISLE))
				{
					// Items in the same seller department share one department node, keyed by its
					// ID.
					int sellerDeptID = (int)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];

					departmentDisplayColumns[this.tlcTreeNodeColumn.AbsoluteIndex] =
						this.Get_Department_FullLineage(sellerDeptID);

					departmentDisplayColumns[this.tlcNotesColumn.AbsoluteIndex] =
						(string)pDataRow.ItemArray[GlobalDBaccess.gShoppingItemViewTable.DepartmentNotesColumn.Ordinal];

					returnNode = this.Find_Needed_TreeNode_Create(pParentNode,
						sellerDeptID, departmentDisplayColumns, Global.TableType.DEPARTMENT, pAutoAdded, 
						pDataRow);
				}
				else
				{
					// We are not creating departments, so use parent node.
					returnNode = pParentNode;
				}

				return returnNode;
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
				// On failure the item is attached directly to the node passed in.
				return pParentNode;
			}
		}

		/// <summary>
		/// Construct the lineage of a department.  This is used to account for nested departments.
		/// </summary>
		/// <param name="departmentID"></param>
		/// <returns></returns>
		private String Get_Department_FullLineage(int departmentID)
		{
			// Get the full lineage.
			int[] parentDepartments = this.Get_DepartmentsIn_ShopItemLineage(departmentID, -1);
			// Concatonate_DepartmentNames takes a List, so the lineage array is copied into one in
			// order.
			List<int> deptList = new List<int>(parentDepartments.Length);

			// Get the list of departments.
			for (int i = 0; i < parentDepartments.Length; i++)
			{
				deptList.Add(parentDepartments[i]);
			}

			// Create the display string.
			String concatDeptList =
				this.Concatonate_DepartmentNames(deptList, string.Empty);

			return concatDeptList;
		}

		public bool LoadingNodes
		{
			get
			{
				return this.mLoadingNodes;
			}
		}

		/// <summary>
		/// Once the rootNode has been set, we must load the child nodes.
		/// </summary>
		public bool Populate_TreeListView_From_RootNode(bool pSort)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Populate_TreeListView_From_RootNode'");

			try
			{
				// Without a root there is nothing to load from, so no items are read.
				if (this.GetRootNode() == null)
				{
					return false;
				}

				// Notify we are loading nodes, so do not refresh total prices for every new node added.
				this.mLoadingNodes = true;

				// Don't display a total price until it is calculated.
				this.Set_TLV_CellTextViaCode(this.GetRootNode(), this.tlcTotalPriceColumn, String.Empty);

				// Load shopping items.
				LifeMgrDataSet.ShoppingItemViewRow[] shoppingItems;
				if (mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP)
				{
					// Get the items for the trip.
					int tripID = ((TreeList_NodeTag)this.TreeListView.Nodes[0].Tag).ID;
					shoppingItems = (LifeMgrDataSet.ShoppingItemViewRow[])GlobalDBaccess.gShoppingItemViewTable.Select_InTrip(tripID, string.Empty);
				}
				else if (mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST)
				{
					// Get the items for the list.
					int listID = ((TreeList_NodeTag)this.TreeListView.Nodes[0].Tag).ID;
					shoppingItems = (LifeMgrDataSet.ShoppingItemViewRow[])GlobalDBaccess.gShoppingItemViewTable.Select_InList(listID, string.Empty);
				}
				else
				{
					Log.HistoryBufferForErrorLog("Error! TreeListView type not specified (Shopping Trip/List)!");
					return false;
				}

				// Add ShoppingItems.
				this.Add_MultipleShoppingItems_ToTLV(shoppingItems, pSort);

				// Add non-autoremovable Sellers.
				int tripOrListID = ((NodeTag)(this.GetRootNode().Tag)).ID;
				// This filters on ListID for trips as well, matching how ListSeller rows are
				// written when a seller node is added.
				string filter = "ListID = " + tripOrListID.ToString();
				LifeMgrDataSet.ListSellerRow[] listSellers = (LifeMgrDataSet.ListSellerRow[])GlobalDBaccess.gListSellerTable.Select(filter);
	
				foreach (LifeMgrDataSet.ListSellerRow listSellerRow in listSellers)
				{
					LifeMgrDataSet.SellerRow sellerRow = 
						GlobalDBaccess.gSellerTable.FindBySellerID(listSellerRow.SellerID);

					this.Add_TreeListView_SpecialSeller(sellerRow);
				}

				// Collapse all and expand root node only.
				this.TreeListView.CollapseAll();
				// Every group starts collapsed. Only the root is left open.
				this.TreeListView.Nodes[0].Expanded = true;

				return true;
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
				return false;
			}
			finally
			{
                // Do not calculate total prices until Populate nodes is finished.
				this.mLoadingNodes = false;
			}
		}

		/// <summary>
		/// Adding multiple items, these items are actually fullrows for a single item.
		/// </summary>
		/// <param name="shoppingItems"></param>
		/// <param name="pSort"></param>
		private void Add_MultipleShoppingItems_ToTLV(LifeMgrDataSet.ShoppingItemViewRow[] shoppingItems, bool pSort)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_MultipleShoppingItems_ToTLV'");

			this.BeginUpdate();
			for (int i = 0; i < shoppingItems.Length; i++)
			{
				this.Add_TreeListView_ShoppingItem(shoppingItems[i], pSort, false);
			}
			this.EndUpdate();
		}

		/// <summary>
		/// Remove the specified seller node.
		/// </summary>
		/// <param name="pTLVNode"></param>
		public void Remove_SellerNode_TreeNode(TreeListNode pTLVNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Remove_SellerNode_TreeNode'");

			try
			{
				// Is this a seller node.
				TreeList_NodeTag tag = (pTLVNode.Tag as TreeList_NodeTag);
				// Nodes of any other type are ignored.
				if (tag.TableType != Global.TableType.SELLER)
				{
					return;
				}

				this.BeginUpdate();

				// Don't upadte the save followup period.
				this.TLVeventObject_FocusingColumn.PreventTargetRun();

				// Store the parentnode
				TreeListNode parentNode = pTLVNode.ParentNode;

				// Remove the node before the cleanup, which decides what to delete by checking
				// HasChildren.
				parentNode.Nodes.Remove(pTLVNode);

				// Delete parent nodes until we encounter one with nodes.
				// So for instance, if we just deleted the last child in a dept,
				// then delete the dept node as well, else a hanging department may be
				// left.
				this.Remove_TreeNodes_WithNoChldShopItems(parentNode);

				// Reenable targets.
				this.TLVeventObject_FocusingColumn.AllowTargetRun();

				this.EndUpdate();
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
		}
		
		/// <summary>
		/// This method is used for create and destory purposes.  It removes
		/// Empty nodes (those having no children) from the tree.  It also 
		/// performs this operation up the tree for the empty child's parents
		/// as well.
		/// </summary>
		/// <param name="pStartNode"></param>
		public void Remove_TreeNodes_WithNoChldShopItems(TreeListNode pStartNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Remove_TreeNodes_WithNoChldShopItems'");

			try
			{
				// Begin Update.
				this.BeginUpdate();

				// Delete Nodes Above This Node With No Other Children.
				while (pStartNode.ParentNode != null)
				{
					// Climb until the root, which has no parent and so is never removed. Each
					// empty node is removed and the walk moves to its parent. A node whose
					// AutoRemove is false stops the climb, so seller nodes stay even when empty.
					if (!pStartNode.HasChildren)
					{
						// Normally, the nodes checkbox is activated when it has a child
						// by Linq_TLV.  In this case, when there are no children, we have to do it manually.
						pStartNode.StateImageIndex = 0;

						// Autoremove check.
						if (!((pStartNode.Tag as TreeList_NodeTag).AutoRemove))
						{
							break;
						}

						// No Children, so recalculate total price, start by handling the
						// deleted node.
						this.Removing_Node_ReCalculateTotalPrices(pStartNode);			

						// Remove node.
						TreeListNode tempNode = pStartNode;
						// Step up to the parent first, then remove the emptied child from that
						// parent's collection.
						pStartNode = pStartNode.ParentNode;

						pStartNode.Nodes.Remove(tempNode);

						// Remove extra departments.
						pStartNode = this.Check_Refactor_DepartmentNodes(pStartNode);
					}
					else
					{
						// Children are present, so recalculate total price.
						this.Removing_Node_ReCalculateTotalPrices(pStartNode);	
						
						// Pass in the bottom node, so as to check all underlying nodes
						// for similar dept tree possibilities.
                        this.Check_Refactor_DepartmentNodes(pStartNode);
						// A node that still has children ends the climb. Nothing above it can be
						// empty.
						break;
					}
				}
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
				this.EndUpdate();
			}
		}		

		/// <summary>
		/// Recalculate the total price of a node and pass the difference up the tree.
		/// </summary>
		/// <param name="pStartNode"></param>
		private void Removing_Node_ReCalculateTotalPrices(TreeListNode pStartNode)
		{
			// Get old price.
			String total = pStartNode.GetDisplayText(this.tlcTotalPriceColumn.AbsoluteIndex);
			// A blank total cell means zero. For example, an old total of "12.50" that becomes
			// "10.00" passes -2.5 up the tree.
			if (total == String.Empty)
			{
				total = "0";
			}
			// Double.Parse reads the cell's display text, so the price format must stay parseable
			// in the current culture.
			double oldTotal = Double.Parse(total);

			// Recalculate.
			this.ReCalculateTotalPrice_ForNodeWithChildren(pStartNode);

			// Get new price.
			total = pStartNode.GetDisplayText(this.tlcTotalPriceColumn.AbsoluteIndex);
			if (total == String.Empty)
			{
				total = "0";
			}
			double newTotal = Double.Parse(total);

			// Correct inheritance ratio's above this node to account for the removal.
			this.ReCalculateTotalPrices(pStartNode, (newTotal - oldTotal));
		}

		/// <summary>
		/// Remove any nodes checked in this tree.
		/// </summary>
		/// <returns></returns>
		public List<TreeListNode> Remove_Checked_ShopItems_FromTLV()
		{
			return this.Remove_Checked_ShopItems_FromTLV(this.TreeListView.Nodes[0]);
		}

		/// <summary>
		/// Removes checked items given the reference node.
		/// </summary>
		/// <param name="pReferenceTreeNode"></param>
		/// <returns></returns>
		public List<TreeListNode> Remove_Checked_ShopItems_FromTLV(TreeListNode pReferenceTreeNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Remove_Checked_ShopItems_FromTLV'");

			List<TreeListNode> nodesToRemove = new List<TreeListNode>();

			try
			{
				// Get the shopping item nodes.
				TreeListNode[] checkedNodes = TreeListView.FindTreeNodes(
					pReferenceTreeNode, -1, Global.TableType.SHOPPINGITEM);

				// Begin Update.
				this.BeginUpdate();

				// Delete the checked nodes.
				for (int i = 0; i < checkedNodes.Length; i++)
				{
					if (checkedNodes[i].StateImageIndex == (int)Global.NodeStateTypes.Checked)
					{
						nodesToRemove.Add(checkedNodes[i]);
						// The node is listed as removed even when Remove_ShoppingItem_TreeNode
						// keeps it because its AutoRemove is false.
						this.Remove_ShoppingItem_TreeNode(checkedNodes[i]);
					}
				}
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
				this.EndUpdate();
			}

			return nodesToRemove;
		}

		/// <summary>
		/// Remove All Nodes.  Mainly used when copying specified nodes.
		/// </summary>
		/// <param name="pReferenceTreeNode"></param>
		/// <returns></returns>
		public List<TreeListNode> Remove_ShoppingItem_TreeNodes(TreeListNode pReferenceTreeNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'RemoveAll_ShoppingItem_TreeNodes'");

			List<TreeListNode> nodesToRemove = new List<TreeListNode>();

			try
			{
				// Get the shopping item nodes.
				TreeListNode[] checkedNodes = TreeListView.FindTreeNodes(
					pReferenceTreeNode, -1, Global.TableType.SHOPPINGITEM);

				// Begin Update.
				this.BeginUpdate();

				// Delete the nodes.
				for (int i = 0; i < checkedNodes.Length; i++)
				{
					nodesToRemove.Add(checkedNodes[i]);
					this.Remove_ShoppingItem_TreeNode(checkedNodes[i]);
				}
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
				this.EndUpdate();
			}

			return nodesToRemove;
		}

		/// <summary>
		/// Remove Only Immediately Level Nodes, not child nodes.
		/// </summary>
		/// <param name="pReferenceTreeNode"></param>
		/// <returns></returns>
		public List<TreeListNode> Remove_ImmediateShoppingItem_TreeNodes(TreeListNode pReferenceTreeNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'RemoveAll_ShoppingItem_TreeNodes'");

			List<TreeListNode> nodesToRemove = new List<TreeListNode>();

			try
			{
				// Get the direct child nodes.
				List<TreeListNode> directShoppingItems = new List<TreeListNode>();

				// Copy the children first, because removing nodes while enumerating
				// pReferenceTreeNode.Nodes would change the collection being walked.
				foreach (TreeListNode node in pReferenceTreeNode.Nodes)
				{
					directShoppingItems.Add(node);
				}

				// Begin Update.
				this.BeginUpdate();

				// Delete the nodes.
				for (int i = 0; i < directShoppingItems.Count; i++)
				{
					// Aisle, department and other group children are left. Only direct items are
					// removed.
					if ((directShoppingItems[i].Tag as TreeList_NodeTag).TableType ==
						Global.TableType.SHOPPINGITEM)
					{
						nodesToRemove.Add(directShoppingItems[i]);
						this.Remove_ShoppingItem_TreeNode(directShoppingItems[i]);
					}
				}
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
			finally
			{
				this.EndUpdate();
			}

			return nodesToRemove;
		}

		/// <summary>
		/// Remove each of the given shopping item nodes.
		/// </summary>
		/// <param name="pNodesToRemove"></param>
		public void Remove_ShoppingItem_TreeNodes(List<TreeListNode> pNodesToRemove)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Remove_ShoppingItem_TreeNodes'");

			try
			{
				// Begin Update.
				this.BeginUpdate();

				foreach (TreeListNode node in pNodesToRemove)
				{
					this.Remove_ShoppingItem_TreeNode(node);
				}

				this.EndUpdate();
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
		}

		/// <summary>
		/// Remove a shopping item node and any parent nodes left empty.
		/// </summary>
		/// <param name="pTLVNode"></param>
		public void Remove_ShoppingItem_TreeNode(TreeListNode pTLVNode)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Remove_ShoppingItem_TreeNode'");

			try
			{
				TreeList_NodeTag tag = pTLVNode.Tag as TreeList_NodeTag;
				if (tag.TableType != Global.TableType.SHOPPINGITEM)
				{
					return;
				}

				// Only remove node when set too.
				if (!tag.AutoRemove)
				{
					return;
				}

				this.BeginUpdate();

				// Don't upadte the save followup period.
				this.TLVeventObject_FocusingColumn.PreventTargetRun();

				// Store the parentnode
				TreeListNode parentNode = pTLVNode.ParentNode;

				// Remove this node from the treelist
				parentNode.Nodes.Remove(pTLVNode);

				// Delete Nodes Above This Node With No Other Children.
				this.Remove_TreeNodes_WithNoChldShopItems(parentNode);

				// Reenable targets.
				this.TLVeventObject_FocusingColumn.AllowTargetRun();

				this.EndUpdate();
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
			}
		}

		#endregion		// Database Methods

		#region TableOperations

		/// <summary>
		/// Create a new node with its tag and append it to the tree.
		/// </summary>
		/// <param name="pNodeID"></param>
		/// <param name="pParentNode"></param>
		/// <param name="pParentDeptIDs"></param>
		/// <param name="pNodeColumnText"></param>
		/// <param name="pNodeType">Need to create alot of special exceptions</param>
		/// <param name="pProductID"></param>
		/// <param name="pFontColor"></param>
		/// <param name="pAutoAdded"></param>
		/// <param name="pEnabled"></param>
		/// <returns></returns>
		private TreeListNode CreateNew_TreeNode_Add(int pNodeID, TreeListNode pParentNode, int[] pParentDeptIDs,
			object[] pNodeColumnText, Global.TableType pNodeType, int pProductID,
			Color pFontColor, bool pAutoAdded, bool pEnabled)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CreateNew_TreeNode_Add'");

			try
			{
				// Create a tag for this node, so we can identify
				// these nodes later.
				int imageID = (int)pNodeType;
				TreeList_NodeTag nTag = new TreeList_NodeTag();
				nTag.ID = pNodeID;
				nTag.TableType = pNodeType;
				nTag.AutoAdded = pAutoAdded;
				nTag.FontColor = pFontColor;

				// Flags.
				nTag.newCellFocusedFlags = new bool[this.TreeListView.Columns.Count];
				nTag.cellValueChangedFlags = new bool[this.TreeListView.Columns.Count];

				switch (pNodeType)
				{
					case Global.TableType.SHOPPINGLIST:
					case Global.TableType.SHOPPINGTRIP:

						// Recurring list/trip coloring.
						// See if this node is recurring.
						LifeMgrDataSet.ListRow listRow =
							GlobalDBaccess.gShoppingListTable.FindByListID(pNodeID);

						// The list and trip IDs are both looked up in the shopping list table to
						// choose the recurring image.
						if (listRow.Recurring)
							imageID = (int)Global.NodeImageTypes.RecurringListTrip;

						break;

					case Global.TableType.DEPARTMENT:

						// pParentDeptIDs must be non-null for department, item and aisle nodes,
						// since the List<int> constructor throws on a null collection. Lists and
						// trips pass null and never reach these cases.
						nTag.parentDeptIDs = new List<int>(pParentDeptIDs);

						break;

					case Global.TableType.SHOPPINGITEM:

						// For the last store dept.  Stores not displayed anymore on TLV nodes.
						nTag.ProductID = pProductID;
						nTag.parentDeptIDs = new List<int>(pParentDeptIDs);

						break;

					case Global.TableType.AISLE:
						nTag.parentDeptIDs = new List<int>(pParentDeptIDs);
						break;
				}

				// Create the nodes display text.
				// All blank space will be '' by default.
				object[] nodeColumnText = new object[this.TreeListView.Columns.Count];
				
				// Store values, we are not using pNodeColumnText as a reference, because we might be altering it.
				for (int i = 0; i < pNodeColumnText.Length; i++)
				{
					nodeColumnText[i] = pNodeColumnText[i];
				}

				// Append the new node.
				TreeListNode newNode = this.TreeListView.AppendNode(nodeColumnText, pParentNode, nTag, imageID, imageID, 0, pEnabled);

				// Treenode title might be changed for certain components when added.
				for (int i = 0; i < nodeColumnText.Length; i++)
				{
					// Raised once per column, including empty ones, with NEW_NODE_ADDED so
					// handlers can tell new nodes from edits.
					this.RaiseModifying_TLV_CellText(newNode, this.TreeListView.Columns[i], nodeColumnText[i], TLVcellTextModifiedEventArgs.CellAction.NEW_NODE_ADDED);
				}


				// Calculate Node Total Price for this chain.
				if (pNodeType == Global.TableType.SHOPPINGITEM)
				{
					// Only item nodes carry prices. Group totals are derived from them, so only an
					// item triggers the recalculation up its chain.
					this.ReCalculateTotalPrices_UsingNewNode(newNode);
				}

				return newNode;
			}
			catch (Exception exp)
			{
				Log.LogException(exp);
				return null;
			}
		}

		public void Set_TLV_CellTextViaCode(TreeListNode pNode, TreeListColumn pColumn, object pValue)
		{
			// Special Price Format for Price Columns.
			if (pColumn == this.tlcUnitPriceColumn || pColumn == this.tlcTotalPriceColumn)
			{
				try
				{
					// Format pValue for prices.
					if ((pValue.ToString().Length == 0)
						|| ((double)pValue == 0))
					{
						pNode.SetValue(pColumn.AbsoluteIndex, System.String.Empty);
					}
					else
					{
						object tempValue = pValue;
						pValue = this.Check_UnitPriceTotalPriceCell_FormatValue(pColumn, ref tempValue);
						pNode.SetValue(pColumn.AbsoluteIndex, pValue);
					}
				}
				catch
				{
					// A null or non-double value fails above and lands here, where it is stored
					// without price formatting.
					pNode.SetValue(pColumn.AbsoluteIndex, pValue);
				}
			}
			else
			{
				pNode.SetValue(pColumn.AbsoluteIndex, pValue);
			}

			// Raised after every code change, for price and other columns alike.
			this.RaiseModifying_TLV_CellText(pNode, pColumn, pValue, TLVcellTextModifiedEventArgs.CellAction.CODE_MODIFIED);
		}

		/// <summary>
		/// This returns a string: null becomes empty, and non-price columns get their plain
		/// ToString text. Check_Price_FormatValue may also change pValue through the ref.
		/// </summary>
		private object Check_UnitPriceTotalPriceCell_FormatValue(TreeListColumn pColumn, ref object pValue)
		{
			string tempValue = string.Empty;
			if (pValue != null)
			{
				tempValue = pValue.ToString();
			}

			if (pColumn == this.tlcUnitPriceColumn || pColumn == this.tlcTotalPriceColumn)
			{
				this.Check_Price_FormatValue(ref tempValue, ref pValue);
			}

			return tempValue;
		}
		
		#endregion		// End TableOperations
	}

	#endregion		// End UcTreeListView Class.
}
