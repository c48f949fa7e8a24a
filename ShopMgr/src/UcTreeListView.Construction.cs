using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LifeMgrDBUtils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using ShopMgr.Managers;
using DevExpress.XtraEditors.Controls;
using DevExpress.Appearance;
using LifeMgrUtils;
using CustomXtraEditor;
using ShopMgr.DB;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Printing;
using DevExpress.XtraTreeList.Events;


namespace ShopMgr
{
	//-----------------------------------------------------------------
	public partial class UcTreeListView: DevExpress.XtraEditors.XtraUserControl,   ICustomTreeList
	{
		//----
		#region Delegate and Event for TLV_Highlight_Mode property
		
			//-- 'Property TLV_Highlight_Mode' Event called immediately after each time the Property is set differently
			public event EventHandler TLV_Highlight_ModeChanged
			{
				add { mTLV_Highlight_ModeChanged += value; }
				remove { mTLV_Highlight_ModeChanged -= value; }
			}
			private void RaiseTLV_Highlight_ModeChanged()
			{
				if (mTLV_Highlight_ModeChanged != null) mTLV_Highlight_ModeChanged.Invoke(this, EventArgs.Empty);
			}

			//-- 'Property TLV_Highlight_Mode' sets how the tree nodes are highlighted.
			public UcTreeListView.TreeNodeHighlighting_Options TLV_Highlight_Mode
			{
				get { return mTLV_Highlight_Mode; }
				set
				{
					// Handlers run before mReCalcNodeHighlighting is set, so during the event the
					// highlighting is not yet marked for recalculation. Setting the same mode
					// again does nothing.
					if (mTLV_Highlight_Mode != value)
					{
						mTLV_Highlight_Mode = value;
						RaiseTLV_Highlight_ModeChanged();
						mReCalcNodeHighlighting = true;
						// While a BeginUpdate block is open the refresh is skipped. The
						// recalculation flag stays set until the next redraw.
						if (mPauseControlUpdating == 0) TreeListView.Refresh();
					}
				}
			}

		#endregion
		//-------------------------------------------------------------
		#region Delegate and Event for TreeNodeColumnState property
			
			//-- 'Property TreeNodeColumnState' Event called immediately after each time the Property is set differently accessed 
			[Description("Fires after the treelistview's tree node column (first column) has changed state.")]
			public event EventHandler TreeNodeColumnState_Changed
			{
				add { mTreeNodeColumnState_Changed += value; }
				remove { mTreeNodeColumnState_Changed -= value; }
			}

		#endregion
		//-------------------------------------------------------------
		#region Events and Event Handlers to suspend and resume recalculating 'field values', 'element filters' and 'total statistics
			
			//-------------------------
			#region Properties, Fields and Event to Ensure Executed events code only executes from visual form selections and imputs
			
				//-- This Property Fires after the final TLV_EndUpdate in a series of nested TLV_BeginUpdate ... TLV_EndUpdate calls.
				[Description("Fires after the treelistview has finished the last 'EndUpdate' in a series of nested begin/end update calls.")]
				public event EventHandler AfterUpdate
				{
					add { mAfterUpdate += value; }
					remove { mAfterUpdate -= value; }
				}
			#endregion
			//-------------------------

		#endregion
		//-------------------------------------------------------------
		#region Events and Event Handler to track and handle user actions.

			//-- 'BeginingUserAction' Event occurs before a nested user action is started.
			public event EventHandler BeginingUserAction
			{
				add { mBeginingUserAction += value; }
				remove { mBeginingUserAction -= value; }
			}

			//-- 'EndingUserAction' Event occurs before a nested user action is ended.
			public event UserActionEventHandler EndingUserAction
			{
				add { mEndingUserAction += value; }
				remove { mEndingUserAction -= value; }
			}

			//-- 'ForceUserActionDone' Event occurs when the Item Nulls out the 'CurUserActionDescription'.
			public event UserActionEventHandler ForceUserActionDone
			{
				add { mForceUserActionDone += value; }
				remove { mForceUserActionDone -= value; }
			}

		#endregion
		//-------------------------------------------------------------
		#region Events and Event Handler to signify data updateing is complete.

			//-- 'AfterTreeList_DataLoad' Event occurs immediately after the the TreeListView 'FormView' has created nodes from the Dataset.
			public event EventHandler AfterTreeList_DataLoad
			{
				add { mAfterTreeList_DataLoad += value; }
				remove { mAfterTreeList_DataLoad -= value; }
			}


		#endregion
		//-------------------------------------------------------------
		#region Events and Event Handler to signify cell text modification.

			//-- 'TLVcellTextModified' Event Handler sets the node edited text on the 'ItemNode'.
			public event TLVcellTextModifiedEventHandler TLVcellTextModified
			{
				add { mTLVcellTextModified += value; }
				remove { mTLVcellTextModified -= value; }
			}

		#endregion
		//-------------------------------------------------------------
		#region Properties and fields to manage printing of the TreeList data.

			//-- 'Property' indicates if the main form is set for Printing the treeview.
			public bool PrintingTreeListView
			{
				get { return mPrintingTreeListView;	}
				set
				{
					// The start and stop routines run only on a real change. Setting the same
					// value twice does nothing.
					if (mPrintingTreeListView == false)
					{
						if (value == true)
						{
							// The flag is set before PrintingTreeList_Start, and cleared only
							// after PrintingTreeList_Stop, so both routines see
							// PrintingTreeListView as true.
							mPrintingTreeListView = true;
							PrintingTreeList_Start();
						}
					}
					else
					{
						if ((mPrintingTreeListView == true) && (value == false))
						{
							PrintingTreeList_Stop();
							mPrintingTreeListView = false;
						}
					}
				}
			}

			//-- This Flag is the printers color of shopping notes for 'ShopMgr'.
			private readonly System.Drawing.Color mPrintingSetting_DepartmentNodeHighlightColor = System.Drawing.Color.Salmon;

		#endregion
		//-------------------------------------------------------------
		#region Printable Component Link

			public DevExpress.XtraPrinting.IPrintable LinkTreeListComponent()
			{
				// The inner TreeListView itself serves as the printable component.
				return (TreeListView);

			}

		#endregion
		//-------------------------------------------------------------
		#region BeginUpdate and EndUpdate Methods.
			
			//-- 'UpdateSuspended' is true while inside a BeginUpdate ... EndUpdate block.
			public bool UpdateSuspended
			{
				// True from the first BeginUpdate until the matching outermost EndUpdate.
				get { return mPauseControlUpdating > 0; }
			}

			//-----
			public void BeginUpdate()
			{
				Log.HistoryBufferForErrorLog("GUI Thread beginning method 'BeginUpdate'");

				// Only the outermost BeginUpdate closes the editor and suspends unbound loading,
				// sorting and focus events. Nested calls only raise the count, so every call needs
				// a matching EndUpdate.
				if (mPauseControlUpdating == 0)
				{
					// An open cell editor is closed before nodes start changing underneath it.
					if (TreeListView.ActiveEditor != null) TreeListView.CloseEditor();
					TreeListView.BeginUnboundLoad();
					TreeListView.BeginSort();
					TLV_FocusedNodeManager.BeginSuspend();
				}
				//- Increment the counter
				mPauseControlUpdating ++;
			}

			//-----
			public void EndUpdate()
			{
				EndUpdate(true);
			}

			//-----
			public void EndUpdate(bool pSort)
			{
				Log.HistoryBufferForErrorLog("GUI Thread beginning method 'EndUpdate'");
				// Each EndUpdate lowers the count. The resume steps below run only when it reaches
				// zero or less, that is, at the end of the outermost block.
				mPauseControlUpdating--;
				if (mPauseControlUpdating <= 0)
				{
					//--- Set the color of a AisleID column if it is null to the dept color
					Process_DeptNodes_AisleColumn(GetRootNode());

					//- Now resume the event firing after the item changed.
					TLV_FocusedNodeManager.EndSuspend();
					// The count is reset to zero so a surplus EndUpdate cannot leave it negative
					// for the next BeginUpdate.
					mPauseControlUpdating = 0;
					// Passing false skips the full sort of visible nodes.
					// Add_TreeListView_ShoppingItem does this because it sorts only the parent it
					// added to.
					if (pSort == true)
					{
						SortAllVisible_TreeNodes();
					}
					//- Turn back off the sorting
					TreeListView.EndUnboundLoad();
					// The tree node column is set back to ascending before EndSort, whatever order
					// was set while sorting was suspended.
					tlcTreeNodeColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
					TreeListView.EndSort();
					// The selection is cleared at the end of every outermost update. Nodes
					// selected inside a BeginUpdate block do not stay selected.
					TreeListView.Selection.Clear();

					//- Fire the event so main form can update totals at bottom and also reset button status.
					if (mAfterUpdate != null) mAfterUpdate.Invoke(this, EventArgs.Empty);
				}
			}

		#endregion
		//-------------------------------------------------------------
		#region New Row Addition Methods

			//--------
			//- Adds a special seller node to the tree.
			public TreeListNode Add_TreeListView_SpecialSeller(LifeMgrDataSet.SellerRow pDataRow)
			{
				Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_TreeListView_SpecialSeller'");

				TreeListNode lSellerNode = null;
				try
				{
					//-  Only add the special seller when the node heirarchy displays seller nodes.
					if ((mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER) ||
							(mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE) ||
							(mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.NOT_DEFINED) ||
							(mTreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT))
					{
						//- This descends into the nodes as needed
						TreeListNode Cur_TreeListView_TreeNode = TreeListView.Nodes[0];     //- Start with the root node and search from mid Levels down to bottom data values
						//- Append the string data that will be used in the new node.
						object[] FilledNodeData = new object[TreeListView.Columns.Count];
						// Only the tree node and notes cells are filled. All other cells of the
						// new node stay null.
						FilledNodeData[tlcTreeNodeColumn.AbsoluteIndex] = pDataRow.SellerName;
						FilledNodeData[tlcNotesColumn.AbsoluteIndex] = pDataRow.SellerNotes;
						// Searching starts at Nodes[0], so a root node must already exist. Without
						// one the index throws, and the exception is logged below, so the method
						// returns null.
						lSellerNode = Find_Needed_TreeNode_Create(Cur_TreeListView_TreeNode, pDataRow.SellerID, FilledNodeData, Global.TableType.SELLER, false, null);
						((TreeList_NodeTag)(lSellerNode.Tag)).AutoRemove = false;
					}
					else
					{
						Log.LogError("Error!  Attempt was made to add special seller to main form TreeListView when the node heirarchy is NOT set to display seller nodes!");
						return null;
					}
				}
				catch (Exception e)
				{
					// On any exception the method returns whatever lSellerNode held, which is null
					// if the failure came before the node was found or created.
					Log.LogException(e);
				}

				//- Return a reference to the new node
				return lSellerNode;
			}

			//--------
			//- Adds a shopping item node and makes it visible.
			public TreeListNode Add_TreeListView_ShoppingItem_MakeVisible(LifeMgrDataSet.ShoppingItemViewRow pDataRow, bool pSort, bool pAutoAdded)
			{
				// Returns null in the same cases as Add_TreeListView_ShoppingItem.
				TreeListNode lTreeListNode = Add_TreeListView_ShoppingItem(pDataRow, pSort, pAutoAdded);

				//- Make the node visible so that the recently created node is visible to the user
				TreeListView.MakeNodeVisible(lTreeListNode);

				//- Retrurn the node associated with the shopping item.
				return lTreeListNode;
			
			}

			//--------
			//- Adds a shopping item node below its seller node.
			private TreeListNode Add_TreeListView_ShoppingItem(LifeMgrDataSet.ShoppingItemViewRow pDataRow, bool pSort, bool pAutoAdded)
			{
				Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_TreeListView_ShoppingItem'");

				TreeListNode lSellerNode = null;
				try
				{
					BeginUpdate();
					TreeListNode lParentNode = TreeListView.Nodes[0];

					//-- Shopping trips and shopping lists both add the seller node and its descendants
					switch (mTlvTripOrListType)
					{
						// Only trips and lists build the seller chain. Any other view type adds
						// nothing and returns null.
						case  UcTreeListView.TreeListView_Type.SHOPPING_TRIP:
						case  UcTreeListView.TreeListView_Type.SHOPPING_LIST:
							lParentNode = Find_orAdd_SellerNode_AndDescendants(lParentNode, pDataRow);
							break;
						default:
							return null;
					}

					//-- Add the Item node now that the sellers and chains are in place.
					lSellerNode = ConstructShoppingItemTreeNodeData(pDataRow, pAutoAdded, lParentNode);

					//- Sort the children of the parent node
					if (pSort == true)
					{
						((TreeList_NodeTag)(lParentNode.Tag)).Sorted = false;
						SortChild_TreeNodes(lParentNode);
					}
				}
				catch (Exception e)
				{
					Log.LogException(e);
				}
				finally
				{
					// The finally block always calls EndUpdate(false), even on the early null
					// return or an exception, so the count from BeginUpdate stays balanced.
					EndUpdate(false);
				}
				return lSellerNode;
			}

		#endregion
		//-------------------------------------------------------------
		#region Core Module Variables and Properties

			//-- 'Private mRootNodeID is used when an "Expand_Event" happens right after a "Tree_Clear" This indicates that the user
			//      selected a new node and the current icon may not be valid. The last displayed image could be either a seller/chain/major item
			private int mRootNodeID = -1; // = -1   'This is the node ID of the node that was last singled selected
		#endregion
		#region Module globals

			#region Row Pointers and Field Positions

				//- TreeList Column Tags
				private DevExpress.XtraEditors.Repository.RepositoryItem mNoRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();

				private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mRpiRimePrintWrapedText = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();

				//- Tooltip shown for the notes column
				private DevExpress.Utils.SuperToolTip mNotesColumnToolTip = new DevExpress.Utils.SuperToolTip();

				//- previous notes size for the control
				private System.Drawing.Size mShopItemNotes_PrevSize = Size.Empty;

				//- This handles the ticker update on item search
				private int Find_ShopItemNode_ProductID = -1;

		#endregion
			#region Picture and Record Handling Variables

				//- This handls the ItemNode generic data associated with
				public UserNodeActionManagement TLV_UserNodeActionManagement = new UserNodeActionManagement();

				//-- Event suspension objects
				public ShopMgr.Managers.TargetSuspensionObject TLVeventObject_ShowingEditor = new ShopMgr.Managers.TargetSuspensionObject();
				public ShopMgr.Managers.TargetSuspensionObject TLVeventObject_FocusingColumn = new ShopMgr.Managers.TargetSuspensionObject();
				public ShopMgr.Managers.TargetSuspensionObject TLVeventObject_CellValueChanging = new ShopMgr.Managers.TargetSuspensionObject();

				//-- Manager of the checked items in the TreeListView.
				public ShopMgr.Managers.CheckedItemsManager TLV_CheckedItemsManager
				{
					get { return mTLV_CheckedItemsManager; }
				}

				//-- Manager of the focused node in the TreeListView.
				public ShopMgr.Managers.FocusedNodeManager TLV_FocusedNodeManager
				{
					// The focused node manager belongs to the inner TreeListView, not to this
					// control.
					get { return TreeListView.mFocusedNode_Manager; }
				}

			#endregion
		#endregion
			//-------------------------------------------------------------
		#region COMMON: Module code routines executed at load time and runtime Constructors

			//-- 'New' Operator
			//-- Constructor and setup calls for the base class constructor
			public UcTreeListView()
			{
				InitializeComponentsAndProperties(UcTreeListView.TreeListView_Type.NOT_DEFINED);
			}

			//-----
			//-- Constructor for setup by the forms designer, it will pass these values in to the data referfence user control at once.
			public UcTreeListView(System.Windows.Forms.ImageList pTreeNodeTypeImageList, System.Windows.Forms.ImageList pTreeNodeStateImageList,  UcTreeListView.TreeListView_Type pTreeListView_Type)
			{
				// The image lists are assigned after initialization, so they replace the lists set
				// up by InitializeComponent.
				InitializeComponentsAndProperties(pTreeListView_Type);
				TreeNodeTypeImageList = pTreeNodeTypeImageList;
				TreeNodeStateImageList = pTreeNodeStateImageList;
			}

			//----
			//-- Constructor and setup calls for the base class constructor
			private void InitializeComponentsAndProperties(UcTreeListView.TreeListView_Type pTreeListView_Type)
			{
				Log.HistoryBufferForErrorLog("GUI Thread beginning method 'InitializeComponentsAndProperties'");
				try
				{
					InitializeComponent();

						// Everything below is runtime-only. In the designer none of the icons,
						// managers, handlers or tooltips are attached.
						if (Global.DesignTime == false)
						{
							//--- Add 'Tree' icons to imagecode the shopping item nodes on all levels
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.BlankNodeIcon);

							// The image codes must match this strip, so each Add takes the next
							// index after the blank icon at 0. Department is 1, product 2, brand
							// type 3, seller 4, shopping item 5, ghost item 6, list 7, trip 8,
							// returns 9, aisle 10, then the disabled seller, returns, aisle and
							// item icons at 11 to 14, and the recurring list at 15. Inserting or
							// reordering an Add shifts every later index.
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.DepartmentNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ProductNodeBitmap);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.BrandTypeNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.SellerNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ShoppingItemNodeIcon);

							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ShoppingItemNodeIconGhost);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ListNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.TripNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ReturnsNodeIcon);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.AisleNodeIcon);

							treeNodeTypeImageList.Images.Add(ImagesShopMgr.SellerNodeIcon_Disabled);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ReturnsNodeIcon_Disabled);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.AisleNodeIcon_Disabled);

							treeNodeTypeImageList.Images.Add(ImagesShopMgr.ShoppingItemNodeIcon_Disabled);
							treeNodeTypeImageList.Images.Add(ImagesShopMgr.RecurringList);
							//--- Set the Coupon checkbox image
							rpiCkeCoupon.PictureChecked = ImagesShopMgr.CouponImageStandard;

							TreeListView.NodeHotTracking = true;

							//--- Create a Checked Manager for this TreeListView.
							this.mTLV_CheckedItemsManager = new CheckedItemsManager(TreeListView);

							//--- Manage the focused node
							TLV_FocusedNodeManager.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(TLV_FocusedNodeManager_BeforeFocusNode);

							//- Create the class to work on the TreeListView
							mUtilities = new TreeListViewUtilities(TreeListView);


							//--DB Synchronization
							InitTreeListDBsynchronization();

							//--- Image icon/Text approach
							rpiCkeCoupon.FWJ_ModifyImageBrick += new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit.FWJ_ModifyImageBrickEventHandler(rpiCkeCoupon_FWJ_ModifyImageBrick);

							rpiChkeItemChecked.FWJ_ModifyImageBrick += new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit.FWJ_ModifyImageBrickEventHandler(rpiChkeItemChecked_FWJ_ModifyImageBrick);
							TreeListView.FWJ_BeforePrintingCellBrickCreated += new DevExpress.XtraTreeList.FWJ_BeforePrintingBrickEventHandler(treeListView_FWJ_BeforePrintingBrickCreated);

							//--- Assign 
							mNoRepositoryItem.AllowFocused = false;

							//- These event capture letting go of the buttons and highlight the node when an rightclick menu
							//    appears outside of the node boundry.  Capture these so we know what node must be highlighted.
							tlcQuantityColumn.ColumnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(ColumnEdit_MouseUp);
							// The same handlers are attached to the editors of the quantity,
							// aisle, seller, total price and unit price columns, so a right-click
							// or double-click inside an open editor is still seen.
							tlcQuantityColumn.ColumnEdit.DoubleClick += new System.EventHandler(ColumnEdit_DoubleClick);

							tlcAisleColumn.ColumnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(ColumnEdit_MouseUp);
							tlcAisleColumn.ColumnEdit.DoubleClick += new System.EventHandler(ColumnEdit_DoubleClick);

							tlcSellerColumn.ColumnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(ColumnEdit_MouseUp);
							tlcSellerColumn.ColumnEdit.DoubleClick += new System.EventHandler(ColumnEdit_DoubleClick);

							tlcTotalPriceColumn.ColumnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(ColumnEdit_MouseUp);
							tlcTotalPriceColumn.ColumnEdit.DoubleClick += new System.EventHandler(ColumnEdit_DoubleClick);

							tlcUnitPriceColumn.ColumnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(ColumnEdit_MouseUp);
							tlcUnitPriceColumn.ColumnEdit.DoubleClick += new System.EventHandler(ColumnEdit_DoubleClick);

							//---------------------

							//--- Initialize the Treenode setting when needed
							if (pTreeListView_Type != UcTreeListView.TreeListView_Type.NOT_DEFINED)
							{
								mTlvTripOrListType = pTreeListView_Type;
							}

							//--- Use the poup closed event to check/set the states for these controls
							rpiCstmPupeSeller.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(rpiCstmPupeSeller_CustomPopUpClosed);
							rpiCstmPupeAisle.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(rpiCstmPupeAisle_CustomPopUpClosed);
							rpiCstmPupeBrandType.ValidatingSelection += new CustomXtraEditor.ValidatingSelectionEventHandler(rpiCstmPupeBrandType_ValidatingSelection);
							rpiCstmPupeBrandType.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(rpiCstmPupeBrandType_CustomPopUpClosed);
							rpiCstmPupeUnit.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(rpiCstmPupeUnit_CustomPopUpClosed);
							rpiCstmPupeTag.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(rpiCstmPupeTag_CustomPopUpClosed);

							//- Textbox 
							rpiRimeNotes.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(rpiRimeNotes_Closed);

							//---------------------
							//=============
							//--- Display user notes
							//=============
							mAisleUserInformation = new DevExpress.Utils.ToolTipController();
							//-- Set the tool tip controller of the TreeListView
							this.TreeListView.ToolTipController = mAisleUserInformation;
							// With the largest possible delay, a tooltip is not hidden on a timer.
							mAisleUserInformation.AutoPopDelay = int.MaxValue;
							mAisleUserInformation.Rounded = true;
							mAisleUserInformation.ShowBeak = true;
							mAisleUserInformation.ToolTipLocation = ToolTipLocation.RightTop;
							// SuperTip is the default here. BeforeShow falls back to a standard
							// tooltip for every cell except a shopping item's notes.
							mAisleUserInformation.ToolTipType = ToolTipType.SuperTip;
							mAisleUserInformation.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(mAisleUserInformation_BeforeShow);
							//=============
							this.TreeListView.MouseHover += new System.EventHandler(TreeListView_MouseHover);
						}
				}
				catch (Exception e)
				{
					// A failure anywhere in setup is logged, not rethrown, so the control is still
					// constructed, possibly only partly set up.
					Log.LogException(e);
				}
			}

		#endregion
			//-------------------------------------------------------------

		#region TreeList NodeType Image Setup

			//-- This is used to set the image list in the main form and build the image codes from this class that must match the image strip.
			public System.Windows.Forms.ImageList TreeNodeTypeImageList
			{
				get { return treeNodeTypeImageList; }
				set { treeNodeTypeImageList = value; }
			}

			//-- This TreeList_ImageList image includes images defined in the 'LifeImages.Designer.cs' file so we can create the 
			//-    TreeList_ImageList directly in the Data Designer.
			public System.Windows.Forms.ImageList TreeNodeStateImageList
			{
				get { return treeNodeStateImageList; }
				set
				{
					treeNodeStateImageList = value;
					// FireChanged is called so the tree picks up the newly assigned image list.
					TreeListView.FireChanged();
				}
			}


		#endregion
		//==============================================================================================================
		//==============================================================================================================
		#region enumeration & property Codes to Manage the Sellers, Departments, etc.
			
				#region Form State Properties and exposed property enumeration

					//-- This property holds the mode the user runs the program in.
					public Global.AppUserMode UserMode
					{
						get { return mUserMode; }
						set { mUserMode = value; }
					}

					//-- This property holds whether the TreeListView shows a shopping trip or a shopping list.
					[Browsable(false)]
					[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
					public UcTreeListView.TreeListView_Type TripOrList_Type
					{
						get { return mTlvTripOrListType; }
						set
						{
							// Setting NOT_DEFINED is ignored. Switching to a different type clears
							// all nodes, and setting the current type keeps them.
							if ((mTlvTripOrListType != value) && (value != UcTreeListView.TreeListView_Type.NOT_DEFINED))
							{
								mTlvTripOrListType = value;
								TreeListView.ClearNodes();
							}
						}
					}

					//-- This method controls whether to come up with the generic view, or the users opted view (see enumeration)
					private UcTreeListView.TreeNodeColumn_States mTreeNodeColumnState = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT;

					//------
					public bool ChangingTreeNodeState
					{
						get { return mChangingTreeNodeState; }
					}
					//-- This property contains the state of the treenode column.
					public TreeNodeColumn_States TreeNodeColumnState
					{
						get { return mTreeNodeColumnState; }
						set
						{
							TreeNodeColumn_States newValue = value;
							bool changingState = false;

							if (mTreeNodeColumnState != newValue)
							{
								// The change event and the node rebuild below happen only when the
								// stored state actually changes.
								changingState = true;
								mTreeNodeColumnState = newValue;
							}

							//- Disable all colunms the handle data visibility changes
							mChangingTreeNodeState = true;        //- Disable dragndrop and other actions that could change the column focus

							switch (mTreeNodeColumnState)
							{
								case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_DEPARTMENT:
									//- Just the list name in the tree structure
									tlcDepartmentColumn.Visible = false;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcAisleColumn.Visible = false;
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcSellerColumn.Visible = false;
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcTreeNodeColumn.Caption = "List/Seller/Aisle/Department";
									break;
								case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT:
									//- Uneeded column remove from the tree structure
									tlcSellerColumn.Visible = false;
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;

									//- The picklist can be set to individual aisle level again.
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = true;


									tlcDepartmentColumn.Visible = false;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = false;
									break;
								case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE:
									//- Uneeded column remove from the tree structure
									tlcSellerColumn.Visible = false;
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcAisleColumn.Visible = false;
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = false;

									//- The picklist can show the department column
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = true;
									break;
								case UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT:
									//- Allow user to select regular column list for this nodetype
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = true;

									//- The picklist can be set to individual aisle level again.
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = true;

									tlcDepartmentColumn.Visible = false;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcTreeNodeColumn.Caption = "List/Department";
									break;
								case UcTreeListView.TreeNodeColumn_States.LIST:
									//- Allow user to select regular column list for this nodetype
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = true;
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = true;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = true;

									tlcTreeNodeColumn.Caption = "List";

									break;
								case UcTreeListView.TreeNodeColumn_States.LIST_SELLER:
									//- Allow user to select regular column list for this nodetype
									tlcSellerColumn.Visible = false;
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = true;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = true;

									tlcTreeNodeColumn.Caption = "List/Seller";
									break;
								default:
									tlcDepartmentColumn.Visible = false;
									tlcDepartmentColumn.OptionsColumn.ShowInCustomizationForm = false;
									tlcAisleColumn.Visible = false;
									tlcAisleColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcSellerColumn.Visible = false;
									tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;

									tlcTreeNodeColumn.Caption = "List/Seller/Aisle/Department";
									// An unknown state is stored as LIST_SELLER_AISLE_DEPARTMENT,
									// matching the caption set here.
									mTreeNodeColumnState = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_DEPARTMENT;
									break;
							}

							// Reenable dragndrop and other actions that could change the column focus
							mChangingTreeNodeState = false;

							// Only reload if changed
							if (changingState)
							{
								//- Fire event
								if (mTreeNodeColumnState_Changed != null) mTreeNodeColumnState_Changed.Invoke(this, EventArgs.Empty);

								//- Reconstruct the data
								Reload_ExistingTreeNodes_KeepNodeFocused();
							}
						}
					}

		#endregion
		#endregion

	#region Scroll and MouseHover Handling Events

	public void Scroll_TreeListView(object sender, System.Windows.Forms.MouseEventArgs e)
	{
	// Mouse wheel scrolling is passed straight to the inner TreeListView.
	TreeListView.Scroll_TreeListView(sender, e);
	}

	#region Control handlers

	private void TreeListView_MouseHover(object sender, System.EventArgs e)
	{
	}

	#endregion

	#region Event sources

	//------ Tooltop Nodes -------

	//-- BeforeShown event for tooltip
	private void mAisleUserInformation_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
	{
	try
	{
	// This is an exact type match, so subclasses of TreeListCellToolTipInfo get the standard
	// tooltip.
	if ((e.SelectedControl == TreeListView) && (e.SelectedObject.GetType() == typeof(DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo)))
	{
	DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo ToolInfo = (DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo)e.SelectedObject;
	NodeTag CurNodeTag = ((NodeTag)(ToolInfo.Node.Tag));

	//- Can't use toolcolumn = ToolInfo.GetToolTip(),  because data is in-cell and not in a seperate field (Node.GetDisplayText(Column.AbsoluteIndex))
	if ((ToolInfo.Column == tlcNotesColumn) && (CurNodeTag.TableType == Global.TableType.SHOPPINGITEM))
	{
	//This shows the notes and icons in the tooltip
	mNotesColumnToolTip.Items.Clear();
	// The lookups chain item to brand type to product. If any row is not found, the next
	// dereference throws and the exception is logged below instead of a tooltip being built.
	LifeMgrDataSet.ShoppingItemRow lShopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(CurNodeTag.ID);
	LifeMgrDataSet.BrandTypeRow lBrandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(lShopItemRow.BrandTypeID);
	LifeMgrDataSet.ProductRow lProdRow = GlobalDBaccess.gProductTable.FindByProductID(lBrandTypeRow.ProductID);

	DevExpress.Utils.ToolTipTitleItem titleShopItem = new DevExpress.Utils.ToolTipTitleItem();
	titleShopItem.Text = "Purchase Notes:";
	titleShopItem.Image = ImagesShopMgr.ShoppingItemNodeIcon;
	mNotesColumnToolTip.Items.Add(titleShopItem);
	mNotesColumnToolTip.Items.Add(lShopItemRow.ShoppingItemNotes);
	mNotesColumnToolTip.Items.AddSeparator();
	DevExpress.Utils.ToolTipTitleItem titleProd = new DevExpress.Utils.ToolTipTitleItem();
	titleProd.Text = ShopMgr.Strings.ProductUIName + ":  " + lProdRow.ProductName;
	titleProd.Image = ImagesShopMgr.ProductNodeBitmap;
	mNotesColumnToolTip.Items.Add(titleProd);
	mNotesColumnToolTip.Items.Add(lProdRow.ProductNotes);
	mNotesColumnToolTip.Items.AddSeparator();
	DevExpress.Utils.ToolTipTitleItem titleBrand = new DevExpress.Utils.ToolTipTitleItem();
	titleBrand.Text = ShopMgr.Strings.BrandTypeUIName + ":  " + lBrandTypeRow.BrandTypeName;
	titleBrand.Image = ImagesShopMgr.BrandTypeNodeIcon;
	mNotesColumnToolTip.Items.Add(titleBrand);
	mNotesColumnToolTip.Items.Add(lBrandTypeRow.BrandTypeNotes);
	// The one SuperToolTip instance is reused for every cell and is cleared and refilled on each
	// show.
	e.SuperTip = mNotesColumnToolTip;
	e.ToolTipType = ToolTipType.SuperTip;
	}
	else
	{
	e.ToolTipType = ToolTipType.Standard;
	}
	}
	else
	{
	e.ToolTipType = ToolTipType.Standard;
	}
	}
	catch (Exception Exc)
	{
	// Exceptions are logged and not rethrown, so a failed lookup never escapes the tooltip event.
	Log.LogException(Exc);
	}
	}

	
	#endregion

		#endregion
	}
}
