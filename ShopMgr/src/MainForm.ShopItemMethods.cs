using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.DB;
using ShopMgr.Managers;
using ShopMgr.User_Prompts;

namespace ShopMgr
{

	public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
	{

		private readonly List<ActionInfoItem> mActionInfoHistoryItems = new List<ActionInfoItem>();
		private readonly List<ActionInfoItem> mActionInfoUndoItems = new List<ActionInfoItem>();

		private MainForm.QUICKADD_SHOPITEM mQuickAdd_ShopItem_State = MainForm.QUICKADD_SHOPITEM.SELECTION_DONE;

		private System.Windows.Forms.Timer mPeriodicDBbackupTimer = new System.Windows.Forms.Timer();

		private int mCurrentlyViewedListID = -1;
		private string currentListName = string.Empty;


		public MainForm()
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				InitializeComponent();
				this.MinimumSize = new System.Drawing.Size(400, 400);

				// Skipped in the designer. Any exception during setup is logged, and the form
				// stays partly initialised.
				if (!Global.DesignTime)
				{
					InitLabelThatSetNodesInTree();
					InitLabels();

					// Captions that depend on the configured UI names
					brBtnItmNewProduct.Caption = Strings.ProductUIName + " ...";
					dkPnlProductInfo.Text = Strings.ProductUIName + " Info";
					brBtnItmNewBrandType.Caption = Strings.BrandTypeUIName + " ...";
					brBtnItmNewAisle.Caption = Strings.SellerAisleDeptName + " ...";

					rbnCtrlMainForm.DoubleClick += new EventHandler(rbnCtrlMainForm_DoubleClick);

					// The skin libraries are registered before the skin gallery is built so that
					// their skins can be offered.
					DevExpress.UserSkins.OfficeSkins.Register();
					DevExpress.UserSkins.BonusSkins.Register();

					Form_PerformLayout();
					mUcProductInfoMainFormPane.Hide();

					InitImageCollections();
					InitImageAssignments();
					InitSkinGallery();
					InitHighlightingGallery();
					InitMultiClick_PopupError_Processing();
					InitApp();

					mVisibleNodeManager = new Lists_VisibleNodesManager(this);
					TabbedLists.VisibleNodeManager = mVisibleNodeManager;
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}

		private void rbnCtrlMainForm_DoubleClick(object sender, EventArgs e)
		{
			rbnCtrlMainForm.Minimized = false;
		}


		public UcTreeListView CurrentTreeList { get; set; }

		internal LifeMgrDataSet.ListRow CurrentList
		{
			get
			{
				// Reads the viewed list ID through Global.MainForm rather than this instance.
				// Yields null when no list row has that ID.
				LifeMgrDataSet.ListRow TheList = GlobalDBaccess.gShoppingListTable.FindByListID(Global.MainForm.mCurrentlyViewedListID);
				return TheList;
			}
		}


		public event ViewedListChangeEventHandler AfterViewedListChanged
		{
			// Synchronized on an instance accessor locks the form instance, so concurrent add and
			// remove calls run one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mAfterViewedListChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mAfterViewedListChanged -= value;
			}
		}

		public event ViewedListChangeEventHandler BeforeViewedListChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mBeforeViewedListChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mBeforeViewedListChanged -= value;
			}
		}

		public event ShoppingItemAddedEventHandler ShoppingItemAdded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mShoppingItemAdded += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mShoppingItemAdded -= value;
			}
		}


		#region Methods

		#region Method UI AddNewShoppingItems

		public void AddNewShoppingItems(bool pItemsToReturn, object pPreDefinedSellerID, object pPreFillText)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'AddNewShoppingItems'");

			try
			{
				TreeListNode ClickedNode;
				ClickedNode = CurrentTreeList.FocusedNode;
				if (ClickedNode == null)
				{
					ClickedNode = CurrentTreeList.FocusedNode;
					if (ClickedNode == null)
						Log.HistoryBufferForErrorLog("No tree node found (in method 'AddNewShoppingItems').");
				}

				TreeList_NodeTag ClickedNodeTag = null;
				if (ClickedNode != null)
					ClickedNodeTag = (TreeList_NodeTag)ClickedNode.Tag;

				using (User_Prompts.FmAddShoppingItems AddItemFrm = new User_Prompts.FmAddShoppingItems(mMultiClickPrevErrors))
				{
					// Get context to pass to the add items form
					int ShoppingTripID;
					int ShoppingListID;
					int SellerID;
					string PreFillText;
					Adding_ShopItem_GetContextData(ClickedNode, out ShoppingTripID, out ShoppingListID, out SellerID, out PreFillText);

					// The boxed value must be an int. Any other type throws and ends in the catch
					// below, so no dialog is shown.
					if (pPreDefinedSellerID != null)
						SellerID = (int)pPreDefinedSellerID;
					// If there was a predefined Seller ID, there should also be predefined text - this means the 'intelligent text' from the add item box should be prefilled with the selected shopping item's Department
					if (pPreFillText != null)
						PreFillText = (string)pPreFillText;

					// Change form title
					LifeMgrDataSet.SellerRow TheSeller;
					TheSeller = GlobalDBaccess.gSellerTable.FindBySellerID(SellerID);
					if (TheSeller != null)
                        AddItemFrm.Text = "Add Shopping Items To " + TheSeller.SellerName;

					// Pass to frmFilterProducts so it can constrain results to their BrandType/unit/seller/etc.

					// set trip and list IDs
					AddItemFrm.ShoppingTripID = ShoppingTripID;
					AddItemFrm.ShoppingListID = ShoppingListID;
					AddItemFrm.SellerID = SellerID;
					AddItemFrm.InitialFilterText = PreFillText;
					AddItemFrm.ReturnItems = pItemsToReturn;

					// Both flags are changed only around the modal dialog and are restored right
					// after it closes, before the view table refill.
					Set_ViewedTreeList_ActiveState(false);
					CurrentTreeList.DBsync_IgnoreShoppingItemRecords = true;


					// First make all viewed trees inactive to stop index change events causing unnecessary backup lists to be generated and displayed whilst newitem created
					DialogResult ReturnResult = AddItemFrm.ShowDialog();
					CurrentTreeList.DBsync_IgnoreShoppingItemRecords = false;

					Set_ViewedTreeList_ActiveState(true);

					// Update local knowledge of the shopping item view table
					GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

					List<TreeListNode> AddedTreeNodes = new List<TreeListNode>();
					// Redisplay changed nodes list
					if (ReturnResult == DialogResult.OK)
					{
						// BeginAction and EndAction wrap the additions so they are recorded as one
						// ITEM_ADDED action. BeginUpdate and EndUpdate hold tree redraws until all
						// nodes are added.
						TLV_NodeActionManager.BeginAction();
						CurrentTreeList.BeginUpdate();

						LifeMgrDataSet.ShoppingItemViewRow NewShopItemRow;
						TreeListNode NewShopItemTreeNode;

						foreach (int ItemDBID in AddItemFrm.NewShoppingItems)
						{
							// IDs with no view row after the refill are skipped and get no node.
							NewShopItemRow = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(ItemDBID);
							if (NewShopItemRow != null)
							{
								NewShopItemTreeNode = CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(NewShopItemRow);
								AddedTreeNodes.Add(NewShopItemTreeNode);
							}
						}

						CurrentTreeList.EndUpdate();

						TLV_NodeActionManager.EndAction(AddedTreeNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_ADDED, null);

						int SameProdBrandTypeIDsItems = 1;// this is just used to get the line below to work if there are no items in the list
						if (AddItemFrm.NewShoppingItems.Count > 0)
						{
							// Only the last added item decides whether quick add runs.
							int ItemDBID = AddItemFrm.NewShoppingItems[AddItemFrm.NewShoppingItems.Count - 1];
							LifeMgrDataSet.ShoppingItemRow j_ShopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(ItemDBID);
							LifeMgrDataSet.BrandTypeRow j_TheBrandType = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(j_ShopItemRow.BrandTypeID);

							// find out how many brand types belong to the product of the last added item
							SameProdBrandTypeIDsItems = GlobalDBaccess.gBrandTypeTable.Select_NonDeleted("ProductID = '" + j_TheBrandType.ProductID.ToString() + "'").Length;
						}

						// Example: if the last added item's product has three non-deleted brand
						// types, the count is 3, and quick add starts unless the brand type editor
						// was used in the dialog.
						if (AddItemFrm.BrandTypeTableEditorUsed == false &&
							SameProdBrandTypeIDsItems > 1)
						{
							QuickAdd_ShoppingItem_Process(true, string.Empty);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}

		}

		#endregion


		#region Method Adding_ShopItem_GetContextData


		/// <summary>
		/// Trip, list and seller default to 1, and the purchase and return code treats trip ID 1 as
		/// an item that belongs to no trip. Only one of trip or list is taken from the root node;
		/// the other keeps 1. Returns the root node's DB ID.
		/// </summary>
		private int Adding_ShopItem_GetContextData(TreeListNode pClickedNode, out int pTripID, out int pListID, out int pSellerID, out string pIntelliFilter_PreFilterText)
		{
			pTripID = 1;
			pListID = 1;
			pSellerID = 1;
			pIntelliFilter_PreFilterText = string.Empty;

			TreeList_NodeTag ClickedNodeTag = null;
			if (pClickedNode != null)
				// If no node is selected, thats fine, because they can be looking at dept nodes and want to add an item. In that case, it checks the nodes' parent tag below to get the necessary seller node info
				ClickedNodeTag = (TreeList_NodeTag)pClickedNode.Tag;

			// Get root node to find the trip/list ID it represents
			TreeListNode RootNode = CurrentTreeList.GetRootNode();
			int HighestDBID = CurrentTreeList.GetNodeDBID(RootNode);

			if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
				// If we are dealing within a specific trip....
				pTripID = HighestDBID;
			else if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
				pListID = HighestDBID;

			// based on the type of node that is clicked on .....
			if (ClickedNodeTag != null)
			{
				// This test is not chained to the seller checks below, so a department node also
				// falls through to the parent seller lookup further down and gets both prefill
				// text and a seller ID.
				if (ClickedNodeTag.TableType == Global.TableType.DEPARTMENT)
				{
					//If the user clicked on a department node, then we set the intellifilter to have preselected text of that department name.
					pIntelliFilter_PreFilterText = GlobalDBaccess.gDepartmentTable.FindByDeptID(ClickedNodeTag.ID).DepartmentName;
				}
				// for shopping item nodes, use the seller associated with the item and its department as prefilled text
				if (ClickedNodeTag.TableType == Global.TableType.SHOPPINGITEM)
				{
					// Uses only the item's first parent department, so parentDeptIDs must not be
					// empty here.
					pIntelliFilter_PreFilterText = GlobalDBaccess.gDepartmentTable.FindByDeptID(ClickedNodeTag.parentDeptIDs[0]).DepartmentName;

					pSellerID = GlobalDBaccess.gShoppingItemTable.FindByItemID(ClickedNodeTag.ID).SellerID;
					CurrentTreeList.GetParentSellerNode(pClickedNode);

				}
				else if (ClickedNodeTag.TableType == Global.TableType.SELLER)
				{
					pSellerID = ClickedNodeTag.ID;
				}
				// On aisle, department or return nodes, you can add items
				else if (ClickedNodeTag.TableType == Global.TableType.DEPARTMENT || ClickedNodeTag.TableType == Global.TableType.AISLE || ClickedNodeTag.TableType == Global.TableType.RETURNS)
				{
					// in these cases, we need to find the parent seller node, and change pSellerID to its ID.
					TreeListNode ParentSellerNode = CurrentTreeList.GetParentSellerNode(pClickedNode);
					if (ParentSellerNode != null)
						pSellerID = CurrentTreeList.GetNodeDBID(ParentSellerNode);
				}
			}

			// find a single seller node if available in the whole current tree, and use that for the sellerID
			if (pSellerID == 0)
			{
				TreeListNode[] SellerNodes = CurrentTreeList.Find_TreeNodes_IncludeRef(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SELLER);
				if (SellerNodes.Length > 0)
					pSellerID = ((TreeList_NodeTag)SellerNodes[0].Tag).ID;
			}

			return HighestDBID;
		}

		/// <summary>
		/// Overload for callers that don't need the prefill text.
		/// </summary>
		private int Adding_ShopItem_GetContextData(TreeListNode pClickedNode, out int pTripID, out int pListID, out int pSellerID)
		{
			string junk;
			return Adding_ShopItem_GetContextData(pClickedNode, out pTripID, out pListID, out pSellerID, out junk);
		}

		#endregion


		#region Method ShopItem_Added_FindRefocusLastNode

		/// <summary>
		/// Looks the last added node up again by ID and table type and focuses the first match. An
		/// empty list or no match leaves focus unchanged.
		/// </summary>
		private void ShopItem_Added_FindRefocusLastNode(List<TreeListNode> addedTreeNodes)
		{
			// try to find and select the last added node
			if (addedTreeNodes.Count > 0)
			{
				TreeList_NodeTag LastNodeTag = (TreeList_NodeTag)(addedTreeNodes[addedTreeNodes.Count - 1].Tag);
				TreeListNode[] j_TreeNodes = CurrentTreeList.Find_TreeNodes_IncludeRef(CurrentTreeList.GetRootNode(), LastNodeTag.ID, (int)LastNodeTag.TableType);
				if (j_TreeNodes.Length > 0)
					CurrentTreeList.FocusedNode = j_TreeNodes[0];
			}
		}
		#endregion


		#region Method MoveCopy_GetShoppingItemIDs

		// A wrapper method that concentrates the logic of different code sections that calls it already determined 
		//      if shopping item nodes have been clicked or not

		private bool MoveCopy_GetShoppingItemIDs(TreeListNode pClickedNode, out TreeListNode[] pShopItemNodes, out List<int> shoppingItemDBIDs)
		{
			// With no clicked node, the checked items of the whole tree are used; otherwise the
			// items at and under the clicked node are used. On false the ID list is empty.
			shoppingItemDBIDs = new List<int>();
			if (pClickedNode == null)
				pShopItemNodes = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
			else
				pShopItemNodes = CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, (int)Global.TableType.SHOPPINGITEM);

			if (pShopItemNodes.Length == 0)
			{
				Log.LogError("Error! No shopping item nodes found in method 'MoveCopy_GetShoppingItemIDs'");
				return false;
			}

			// Get DB IDs of all the moved shopping item nodes
			for (int i = 0; i < pShopItemNodes.Length; i++)
				shoppingItemDBIDs.Add(((TreeList_NodeTag)(pShopItemNodes[i].Tag)).ID);

			return true;
		}
		#endregion

		#region Method CanMoveItems_ToRecurringList

		/// <summary>
		/// Blocks the whole move at the first returning, returned or purchased item, showing one
		/// message. A list or item ID that finds no row ends in the catch and also returns false.
		/// </summary>
		private bool CanMoveItems_ToRecurringList(List<int> pItemIDsToMove, int pMoveToListID)
		{
			try
			{

				if (GlobalDBaccess.gShoppingListTable.FindByListID(pMoveToListID).Recurring)
				{

					// if the list to move the item to is a recurring list, then you cant move returning, returned or purchased items to it
					foreach (int ItemID in pItemIDsToMove)
					{
						LifeMgrDataSet.ShoppingItemRow ItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(ItemID);

						if (ItemRow.ReturnItem || ItemRow.IsShoppingItemPurchased() || ItemRow.IsShoppingItemReturned())
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("You cannot move returning/returned/purchased items to a 'recurring list'", "Cannot complete action", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}

					}
				}

				return true; // If got to here, everything A-ok  
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				return false;
			}
		}

		#endregion

		#region Method ReturnToSeller

		/// <summary>
		/// Acts on the checked items when no node is given, on the node itself if it is a shopping
		/// item, or on all items under it otherwise. Items already marked for return are skipped.
		/// Returns true only if at least one item changed.
		/// </summary>
		public bool ReturnToSeller(TreeListNode pClickedNode)
		{
			try
			{
				TreeListNode[] ShopItemNodes;
				if (pClickedNode == null)
					ShopItemNodes = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
				else if (((TreeList_NodeTag)(pClickedNode.Tag)).TableType == Global.TableType.SHOPPINGITEM)
				{
					ShopItemNodes = new TreeListNode[1];
					ShopItemNodes[0] = pClickedNode;
				}
				else
					// a product name
					ShopItemNodes = CurrentTreeList.Find_TreeNodes(pClickedNode, -1, (int)Global.TableType.SHOPPINGITEM);

				if (ShopItemNodes.Length == 0)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("There are no shopping items listed at/under the node clicked on!", "No Detected Shopping Items", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}

				TLV_NodeActionManager.BeginAction();
				CurrentTreeList.BeginUpdate();

				List<TreeListNode> ReturnedTreeNodes = new List<TreeListNode>();

				foreach (TreeListNode CurrNode in ShopItemNodes)
				{
					TreeList_NodeTag CurrNodeTag = (TreeList_NodeTag)(CurrNode.Tag);
					LifeMgrDataSet.ShoppingItemRow j_ShopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(CurrNodeTag.ID);
					if (j_ShopItemRow.ReturnItem == false)
					{
						j_ShopItemRow.BeginEdit();
						j_ShopItemRow.ReturnItem = true;
						j_ShopItemRow.PurchasedDate = DateTime.Now;
						// Only rows whose write succeeds have their node removed. Those nodes are
						// re-added below from the refilled view so they show their new state.
						if (j_ShopItemRow.EndEdit_UpdateDB())
						{
							CurrentTreeList.Remove_ShoppingItem_TreeNode(CurrNode);
							ReturnedTreeNodes.Add(CurrNode);
						}
					}

				}

				if (pClickedNode == null)
					Clear_CheckedNodes_State();

				// Update local knowledge of the shopping item view table
				GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

				foreach (TreeListNode CurrNode in ReturnedTreeNodes)
				{
					TreeList_NodeTag CurrNodeTag = (TreeList_NodeTag)(CurrNode.Tag);
					LifeMgrDataSet.ShoppingItemViewRow j_ShopItemRow = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(CurrNodeTag.ID);
					CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(j_ShopItemRow);
				}

				CurrentTreeList.EndUpdate();

				if (ReturnedTreeNodes.Count > 0)
					CurrentTreeList.FocusedNode = ReturnedTreeNodes[ReturnedTreeNodes.Count - 1];

				TLV_NodeActionManager.EndAction(ReturnedTreeNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_RETURNING, null);

				return ReturnedTreeNodes.Count == 0 ? false : true;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				return false;
			}
		}
		#endregion

		#region Method ShoppingItems_Returned

		/// <summary>
		/// If any write fails, the action is closed with no nodes and an empty list is returned
		/// before the tree is touched. On a list the nodes are removed. On a trip they stay,
		/// disabled with their date.
		/// </summary>
		private List<DataRow> ShoppingItems_Returned(bool pCheckedItems, DateTime pReturnedDate, List<TreeListNode> returnedShopItems, bool pOverWriteExistingDates)
		{
			List<DataRow> BackUpSellerBrandTypeUnitRows = new List<DataRow>();

			try
			{
				TLV_NodeActionManager.BeginAction();

				List<int> ReturnErrors = DeletePurchaseReturn_ShoppingItems(returnedShopItems, pReturnedDate, ShopItemNode_DBActions.RETURN_DB_RECORD, false);
				if (ReturnErrors.Count != 0)
				{
					TLV_NodeActionManager.EndAction();
					return BackUpSellerBrandTypeUnitRows;
				}

				if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
					CurrentTreeList.Remove_ShoppingItem_TreeNodes(returnedShopItems);
				else
				{
					EnableDisableNodes_SetCellDate(returnedShopItems, false);
					if (pCheckedItems)
						Clear_CheckedNodes_State();
				}

				TLV_NodeActionManager.EndAction(returnedShopItems.ToArray(), UserNodeActionManagement.UserActions.ITEM_RETURNED, null);


				TreeList_NodeTag CurrTreeNodeTag;
				LifeMgrDataSet.ShoppingItemRow currShopItem;
				DataRow[] BrandTypesSellerUnitRow;
				foreach (TreeListNode CurrTreeNode in returnedShopItems)
				{
					CurrTreeNodeTag = (TreeList_NodeTag)(CurrTreeNode.Tag);
					currShopItem = GlobalDBaccess.gShoppingItemTable.FindByItemID(CurrTreeNodeTag.ID);
					// A missing combination is created from the item's quantity and price paid.
					// Items sharing a combination add the same row more than once.
					BrandTypesSellerUnitRow = GlobalDBaccess.gSellerBrandTypeUnitTable.Select_NonDeleted("SellerID = '" + currShopItem.SellerID.ToString() + "' AND BrandTypeID = '" + currShopItem.BrandTypeID.ToString() + "' AND UnitID = '" + currShopItem.UnitID.ToString() + "'");
					if (BrandTypesSellerUnitRow.Length > 0)
						BackUpSellerBrandTypeUnitRows.Add(BrandTypesSellerUnitRow[0]);
					else
					{
						DataRow NewSavedRow = DataSetInterface.Create_New_SellerBrandTypeUnit(currShopItem.SellerID, currShopItem.BrandTypeID, currShopItem.UnitID, currShopItem.Quantity, false, currShopItem.PricePaid);
						if (NewSavedRow != null)
							BackUpSellerBrandTypeUnitRows.Add(NewSavedRow);
					}
				}


				return BackUpSellerBrandTypeUnitRows;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				return BackUpSellerBrandTypeUnitRows;
			}
		}
		#endregion

		#region Method SaveAsFile

		/// <summary>
		/// Each format is written only when its setting holds the CheckState name "Checked", and
		/// several can be written in one call. XLS, CSV and text files are never opened afterwards.
		/// </summary>
		private void SaveAsFile(string pSaveAsPath, string pFileName, bool pOverWriteExisting)
		{
			try
			{
				PrintingSystem pSys = new PrintingSystem();
				PrintableComponentLink pLink = new PrintableComponentLink(pSys);
				pLink.Component = TabbedLists.PrintingTreeList.LinkTreeListComponent();
				// Runs after the link's component is set and before CreateDocument. On false no
				// document is built and nothing is exported.
				if (Printing_List_OnSeparateTreeList(mCurrentlyViewedListID, new List<int>()) == false)
					return;

				pLink.CreateDocument();
				string SavedFilePath = string.Empty;

				//save as pdf
				if (Properties.Settings.Default.SaveAsPdf == CheckState.Checked.ToString())
				{
					const string FILE_END = ".pdf";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToPdf(SavedFilePath);
					if (Properties.Settings.Default.OpenAfterSavePdf == CheckState.Checked.ToString())
						StartProcess(SavedFilePath);
				}

				//save as jpg
				if (Properties.Settings.Default.SaveAsJpg == CheckState.Checked.ToString())
				{
					const string FILE_END = ".jpg";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToImage(SavedFilePath);
					if (Properties.Settings.Default.OpenAfterSaveJpg == CheckState.Checked.ToString())
						StartProcess(SavedFilePath);
				}

				//save as RTF
				if (Properties.Settings.Default.SaveAsRtf == CheckState.Checked.ToString())
				{
					const string FILE_END = ".rtf";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					RtfExportOptions rtfOptions = new RtfExportOptions();
					rtfOptions.ExportWatermarks = false;
					rtfOptions.ExportMode = RtfExportMode.SingleFile;
					pLink.PrintingSystem.ExportToRtf(SavedFilePath, rtfOptions);
					if (Properties.Settings.Default.OpenAfterSaveRtf == CheckState.Checked.ToString())
						StartProcess(SavedFilePath);
				}

				//save as html
				if (Properties.Settings.Default.SaveAsHtml == CheckState.Checked.ToString())
				{
					const string FILE_END = ".html";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToHtml(SavedFilePath);
					if (Properties.Settings.Default.OpenAfterSaveHtml == CheckState.Checked.ToString())
						StartProcess(SavedFilePath);
				}

				//save as mht
				if (Properties.Settings.Default.SaveAsMht == CheckState.Checked.ToString())
				{
					const string FILE_END = ".mht";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToMht(SavedFilePath);
					if (Properties.Settings.Default.OpenAfterSaveMht == CheckState.Checked.ToString())
						StartProcess(SavedFilePath);
				}

				//save as xls
				if (Properties.Settings.Default.SaveAsXls == CheckState.Checked.ToString())
				{
					const string FILE_END = ".xls";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToXls(SavedFilePath);
				}


				//save as csv
				if (Properties.Settings.Default.SaveAsCsv == CheckState.Checked.ToString())
				{
					const string FILE_END = ".csv";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);
					pLink.PrintingSystem.ExportToCsv(SavedFilePath);
				}

				//save as txt
				if (Properties.Settings.Default.SaveAsTxt == CheckState.Checked.ToString())
				{
					const string FILE_END = ".txt";
					SavedFilePath = SaveAsFile_GetFullPath(pSaveAsPath, pFileName, pOverWriteExisting, FILE_END);

					TextExportOptions textExportOptions = new TextExportOptions();
					// Text export separates columns with tabs.
					textExportOptions.Separator = "\t";
					pLink.PrintingSystem.ExportToText(SavedFilePath, textExportOptions);
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}



		}

		#endregion

		#region Method SaveAsFile_GetFullPath

		private string SaveAsFile_GetFullPath(string pSaveAsPath, string pFileName, bool pOverWriteExisting, string fileExtension)
		{
			// Example: path "C:\Lists", name "Weekly" and extension ".pdf" give
			// "C:\Lists\Weekly.pdf". Without overwrite, Get_Unique_FileName may replace this path,
			// and its error text is ignored.
			string RetFullFilePath = pSaveAsPath + @"\" + pFileName + fileExtension;
			string ExportName = pFileName;

			// If overwrite existing file mode is enabled then just save the 'copy' as normal
			if (!pOverWriteExisting)
			{
				// otherwise if its a unique file they want to save, then figure out a unique file name
				string OutputErrors = string.Empty;
				Utilities.Get_Unique_FileName(ExportName, fileExtension, pSaveAsPath, ref RetFullFilePath, ref OutputErrors);
			}

			return RetFullFilePath;
		}
		#endregion

		#region Method StartProcess


		/// <summary>
		/// Opens the file with its associated program. A failure is only logged.
		/// </summary>
		private void StartProcess(string filepath)
		{
			try
			{
				Process p = new Process();
				p.StartInfo.FileName = filepath;

				p.Start();
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		#endregion

		#region Method DeletePurchaseReturn_ShoppingItems (pAction)

		/// <summary>
		/// Every action flags the row Deleted. Items with trip ID 1 always get the new date. Items
		/// on a trip keep an existing date unless pOverWriteExistingDates is set. A failed write
		/// records the item ID and the loop carries on. The view table is refilled once at the end
		/// either way.
		/// </summary>
		private List<int> DeletePurchaseReturn_ShoppingItems(List<TreeListNode> removedShopItems, DateTime pActionDate, ShopItemNode_DBActions pAction, bool pOverWriteExistingDates)
		{
			List<int> RetErrors = new List<int>();

			foreach (TreeListNode CurrTreeNode in removedShopItems)
			{
				LifeMgrDataSet.ShoppingItemRow j_ShopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(((TreeList_NodeTag)(CurrTreeNode.Tag)).ID);
				switch (pAction)
				{
					case ShopItemNode_DBActions.DELETE_DB_RECORD:
						{
							j_ShopItemRow.BeginEdit();
							j_ShopItemRow.Deleted = true;
							j_ShopItemRow.EndEdit();

							break;
						}

					case ShopItemNode_DBActions.PURCHASE_DB_RECORD:
						{
							// If the shopping trip is 1, the item is not part of a trip, therefore its purchased date must get set when this action is performed.
							j_ShopItemRow.BeginEdit();

							j_ShopItemRow.Deleted = true;
							if (j_ShopItemRow.ShoppingTripID == 1)
								j_ShopItemRow.PurchasedDate = pActionDate;
							else
							{
								// We may have to overwrite action times in cases where multiple users are sharing the database
								if (j_ShopItemRow.IsPurchasedDateNull() || pOverWriteExistingDates)
									j_ShopItemRow.PurchasedDate = pActionDate;
							}

							j_ShopItemRow.EndEdit();

							// Update the seller - brandtype - unit price and default quantity
							PurchaseItems_UpdateDB(j_ShopItemRow);

							break;
						}

					case ShopItemNode_DBActions.RETURN_DB_RECORD:
						{
							j_ShopItemRow.BeginEdit();

							j_ShopItemRow.Deleted = true;

							if (j_ShopItemRow.ShoppingTripID == 1)
								j_ShopItemRow.ReturnedDate = pActionDate;
							else
							{
								// We may have to overwrite action times in cases where multiple users are sharing the database
								if (j_ShopItemRow.IsReturnedDateNull() || pOverWriteExistingDates)
									j_ShopItemRow.ReturnedDate = pActionDate;
							}

							j_ShopItemRow.EndEdit();

							break;
						}

					case ShopItemNode_DBActions.RETURN_OR_PURCHASE_DB_RECORD:
						{
							if (j_ShopItemRow.ReturnItem)
							{
								j_ShopItemRow.BeginEdit();

								j_ShopItemRow.Deleted = true;

								if (j_ShopItemRow.ShoppingTripID == 1)
									j_ShopItemRow.ReturnedDate = pActionDate;
								else
								{
									// We may have to overwrite action times in cases where multiple users are sharing the database
									if (j_ShopItemRow.IsReturnedDateNull() || pOverWriteExistingDates)
										j_ShopItemRow.ReturnedDate = pActionDate;
								}
								j_ShopItemRow.EndEdit();

							}
							else
							{
								// Else if its a purchase....
								// If the shopping trip is 1, the item is not part of a trip, therefore its purchased date must get set when this action is performed.
								j_ShopItemRow.BeginEdit();

								j_ShopItemRow.Deleted = true;
								if (j_ShopItemRow.ShoppingTripID == 1)
									j_ShopItemRow.PurchasedDate = pActionDate;
								else
								{
									// We may have to overwrite action times in cases where multiple users are sharing the database
									if (j_ShopItemRow.IsPurchasedDateNull() || pOverWriteExistingDates)
										j_ShopItemRow.PurchasedDate = pActionDate;
								}

								j_ShopItemRow.EndEdit();

								// Update the seller - brandtype - unit price and default quantity
								PurchaseItems_UpdateDB(j_ShopItemRow);
							}

							break;
						}
				}

				// actually update db
				try
				{
					// Runs for every action, including delete, whose case only calls EndEdit.
					GlobalDBaccess.gShoppingItemTableAdapter.Update(j_ShopItemRow);
				}
				catch (Exception ex)
				{
					Log.LogException(ex);
					RetErrors.Add(j_ShopItemRow.ItemID);
				}
			}



			// Refresh the local shopping item view so that it reflects the changed rows
			GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);



			return RetErrors;
		}
		#endregion

		#region Method PurchaseItems_UpdateDB

		/// <summary>
		/// Remembers the price paid and quantity for this seller, brand type and unit. A price of 0
		/// saves nothing and still counts as success. Example: quantity 2 at 3.50 sets Price to
		/// 3.50 and QuantityDefault to "2" on the existing row, or creates a new row from those
		/// values.
		/// </summary>
		private bool PurchaseItems_UpdateDB(LifeMgrDataSet.ShoppingItemRow pShoppingItemRow)
		{
			try
			{
				// No need to update the new 'SellerBrandTypeUnit' price row if the user has not entered a new price for this item
				if (pShoppingItemRow.PricePaid == 0)
					return true;

				// Find the SELLER - BRANDTYPE - UNIT combination being update for the purchased item
				DataRow[] j_BrandTypeSellerUnitRow = GlobalDBaccess.gSellerBrandTypeUnitTable.Select_NonDeleted("SellerID = '" + pShoppingItemRow.SellerID.ToString() + "' AND BrandTypeID = '" + pShoppingItemRow.BrandTypeID.ToString() + "' AND UnitID = '" + pShoppingItemRow.UnitID.ToString() + "'");

				int RowID;
				LifeMgrDataSet.SellerBrandTypeUnitRow RecordToSaveData;
				// if a row was not found ... 
				if (j_BrandTypeSellerUnitRow.Length == 0)
				{
					// .... create a new record using the new added units price as the base
					if (DataSetInterface.Create_New_SellerBrandTypeUnit(pShoppingItemRow.SellerID, pShoppingItemRow.BrandTypeID, pShoppingItemRow.UnitID, pShoppingItemRow.Quantity, false, pShoppingItemRow.PricePaid) == null)
						return false;
				}
				else
				{
					// update an existing record
					RowID = (int)j_BrandTypeSellerUnitRow[0].ItemArray[GlobalDBaccess.gSellerBrandTypeUnitTable.IDColumn.Ordinal];
					RecordToSaveData = GlobalDBaccess.gSellerBrandTypeUnitTable.FindByID(RowID);
					RecordToSaveData.BeginEdit();
					RecordToSaveData.Price = pShoppingItemRow.PricePaid;
					RecordToSaveData.QuantityDefault = pShoppingItemRow.Quantity.ToString();
					if (RecordToSaveData.EndEdit_UpdateDB() == false)
						return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				return false;
			}
		}
		#endregion

		#endregion
	}
}
