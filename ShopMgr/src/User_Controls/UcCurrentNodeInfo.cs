/*
 * Shows a one-line summary of where the focused tree node sits (seller, aisle, product, brand
 * type) in a red, underlined label, and keeps that summary current. InitNodeInfo sets
 * MainFormParent, which hooks the main form's tab-change and viewed-list events, and also
 * subscribes to column edits on seven global tables. Each time the viewed tab changes, the focus
 * and node handlers move to that tab's tree list. A focus change resets and refills the cached
 * record IDs through Determine_FocusedNode_DBrecords, then Update_CurrentNodeInfoText builds the
 * label text from those IDs alone. A table edit whose row matches a cached ID adjusts that ID or
 * recomputes all of them, then rebuilds the text.
 */
using System;
using DevExpress.XtraEditors;

using System.Windows.Forms;


using ShopMgr.DB;

namespace ShopMgr.User_Controls
{
	/// <summary>
	/// Summary description for UcCurrentNodeInfo.
	/// </summary>
	public class UcCurrentNodeInfo : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		#region CTOR + Windows Forms Designer generated code
		/// <summary>
		/// Only builds the designer layout, so the label shows its placeholder and reacts to
		/// nothing until InitNodeInfo is called with the main form.
		/// </summary>
		public UcCurrentNodeInfo()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// The single child label, docked to fill the control; Update_CurrentNodeInfoText fills its
		/// six part-text properties one by one and then joins them into Text and ToolTip.
		/// </summary>
		private CustomLabelNodeInfoControl cstmLblCurrentNodeInfo;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cstmLblCurrentNodeInfo = new CustomLabelNodeInfoControl();
			this.SuspendLayout();
			// 
			// cstmLblCurrentNodeInfo
			// 
			this.cstmLblCurrentNodeInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 7.333333F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cstmLblCurrentNodeInfo.Appearance.ForeColor = System.Drawing.Color.Red;
			this.cstmLblCurrentNodeInfo.Appearance.Options.UseFont = true;
			this.cstmLblCurrentNodeInfo.Appearance.Options.UseForeColor = true;
			this.cstmLblCurrentNodeInfo.AutoEllipsis = true;
			this.cstmLblCurrentNodeInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.cstmLblCurrentNodeInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cstmLblCurrentNodeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cstmLblCurrentNodeInfo.Location = new System.Drawing.Point(0, 0);
			this.cstmLblCurrentNodeInfo.Name = "cstmLblCurrentNodeInfo";
			this.cstmLblCurrentNodeInfo.Size = new System.Drawing.Size(307, 19);
			this.cstmLblCurrentNodeInfo.TabIndex = 39;
			this.cstmLblCurrentNodeInfo.Text = "Current Node Info: ...";
			this.cstmLblCurrentNodeInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cstmLblCurrentNodeInfo_MouseClick);
			// 
			// UcCurrentNodeInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cstmLblCurrentNodeInfo);
			this.Name = "UcCurrentNodeInfo";
			this.Size = new System.Drawing.Size(307, 19);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Variable for FormMain referencing
		/// <summary>
		/// Main form whose tab and list events drive this control; it stays null until
		/// MainFormParent is assigned.
		/// </summary>
		MainForm mMainFormParent;
		public MainForm MainFormParent
		{
			get
			{
				return mMainFormParent;
			}
			set
			{
				// Assigning the same instance again does nothing, so repeated assignment never
				// adds a second subscription.
				if (mMainFormParent != value)
				{
					// assign new MainFormParent
					mMainFormParent = value;

					// Removing before adding is a no-op when the handler is absent, so this form
					// ends up with exactly one subscription of each handler.
					if (mMainFormParent != null)
					{
						// remove existing event handlers to avoid duplicate subscriptions
						mMainFormParent.TabbedLists.ViewedTabbedListChanged -= new System.EventHandler(this.TabbedLists_ViewedTabbedListChanged);
						mMainFormParent.AfterViewedListChanged -= new MainForm.ViewedListChangeEventHandler(this.mMainFormParent_ViewedListChanged);

						// add event handler for ViewedListChanged event to new MainFormParent
						mMainFormParent.TabbedLists.ViewedTabbedListChanged += new System.EventHandler(this.TabbedLists_ViewedTabbedListChanged);
						mMainFormParent.AfterViewedListChanged += new MainForm.ViewedListChangeEventHandler(this.mMainFormParent_ViewedListChanged);
					}
				}
			}
		}

		/// <summary>
		/// Runs when another tab's tree list becomes the viewed one. It unhooks the previous tree
		/// before hooking the new one, so only the visible tree drives the label. The text itself
		/// is not rebuilt here; that waits for the new tree's focus event.
		/// </summary>
		private void TabbedLists_ViewedTabbedListChanged(object sender, System.EventArgs e)
		{
			if (mTreeListView != null)
			{
				mTreeListView.NodeChanged -=new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeListView_NodeChanged);
				mTreeListView.TLV_FocusedNodeManager.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TLV_FocusedNodeManager_FocusedNodeChanged);
			}

			// Reads the main form's tabbed lists, so this depends on MainFormParent having been
			// set, which is also what subscribed this handler.
			mTreeListView = mMainFormParent.TabbedLists.CurrentlyViewedTreeList;
			mTreeListView.NodeChanged +=new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeListView_NodeChanged);
			mTreeListView.TLV_FocusedNodeManager.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TLV_FocusedNodeManager_FocusedNodeChanged);
		}
        #endregion


        #region Init NodeInfo Label
        /// <summary>
        /// Table handlers are added with += and no prior removal, so each call to this method adds
        /// another subscription of every handler, and each edit then triggers that many rebuilds.
        /// </summary>
        public void InitNodeInfo(MainForm pMainFormParent)
		{
			MainFormParent = pMainFormParent;

			// subscribe to DataColumnModified events
        	GlobalDBaccess.gSellerTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gSellerTable_ColumnModified);
			GlobalDBaccess.gDepartmentTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gDepartmentTable_ColumnModified);
			GlobalDBaccess.gShoppingListTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gShoppingListTable_ColumnModified);
			GlobalDBaccess.gSellerAisleTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gSellerAisleTable_ColumnModified);
			GlobalDBaccess.gProductTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gProductTable_ColumnModified);
			GlobalDBaccess.gBrandTypeTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gBrandTypeTable_ColumnModified);
			GlobalDBaccess.gShoppingItemTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(this.gShoppingItemTable_ColumnModified);
		}

		#region Class Data
		/// <summary>
		/// Last non-null node reported by the focus manager; it is kept when a focus event carries
		/// a null node.
		/// </summary>
		DevExpress.XtraTreeList.Nodes.TreeListNode mCurrentlyFocusedNode;
		UcTreeListView mTreeListView;

		/// <summary>
		/// Cached IDs of the records in the focused node's context, where -1 means none.
		/// Determine_FocusedNode_DBrecords resets and refills them, and the table handlers compare
		/// each edited row's key against them.
		/// </summary>
		int mCurrentlyViewedListID = -1;
		int mCurrentlyViewedSellerID = -1;
		int mCurrentlyViewedAisleID = -1;
		int mCurrentlyViewedDeptID = -1;
		int mCurrentlyViewedProductID = -1;
		int mCurrentlyViewedBrandTypeID = -1;
		int mCurrentlyViewedShoppingItemID = -1;
		#endregion

		#region Updates from DBref changes
		/// <summary>
		/// A brand-type change on the viewed shopping item takes e.ProposedValue as the new ID
		/// instead of reading the row. The cached product and department IDs stay as they were, so
		/// only the brand-type part follows the change.
		/// </summary>
		private void gShoppingItemTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if (e.Column == GlobalDBaccess.gShoppingItemTable.BrandTypeIDColumn )
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal] == mCurrentlyViewedShoppingItemID)
				{
					mCurrentlyViewedBrandTypeID = (int)e.ProposedValue;
					Update_CurrentNodeInfoText();
				}
			}
		}

		/// <summary>
		/// A name change only rebuilds the text. A ProductID change first repoints the cached
		/// product ID, so the product part then shows the new product.
		/// </summary>
		private void gBrandTypeTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gBrandTypeTable.BrandTypeNameColumn) ||
				(e.Column == GlobalDBaccess.gBrandTypeTable.ProductIDColumn ))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gBrandTypeTable.BrandTypeIDColumn.Ordinal] == mCurrentlyViewedBrandTypeID)
				{
					if ((e.Column == GlobalDBaccess.gBrandTypeTable.ProductIDColumn))
					{
						mCurrentlyViewedProductID = (int)e.ProposedValue;
					}

					Update_CurrentNodeInfoText();
				}
			}
		}

		/// <summary>
		/// Same pattern one level up: a DepartmentID change updates the cached department ID, which
		/// the department handler then uses for matching.
		/// </summary>
		private void gProductTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gProductTable.ProductNameColumn) || 
				(e.Column == GlobalDBaccess.gProductTable.DepartmentIDColumn ))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gProductTable.ProductIDColumn.Ordinal] == mCurrentlyViewedProductID)
				{
					if ((e.Column == GlobalDBaccess.gProductTable.DepartmentIDColumn))
					{
						mCurrentlyViewedDeptID = (int)e.ProposedValue;
					}

					Update_CurrentNodeInfoText();
				}
			}
		}

		/// <summary>
		/// The aisle, list and seller handlers react only to their name column, and only for the
		/// cached row; they rebuild the text without changing any ID.
		/// </summary>
		private void gSellerAisleTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gSellerAisleTable.AisleNameColumn))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gSellerAisleTable.AisleIDColumn.Ordinal] == mCurrentlyViewedAisleID)
				{
					Update_CurrentNodeInfoText();
				}
			}
		}

		private void gShoppingListTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gShoppingListTable.ListNameColumn))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal] == mCurrentlyViewedListID)
				{
					Update_CurrentNodeInfoText();
				}
			}
		}

		/// <summary>
		/// Unlike the other handlers, a department name or parent change recomputes every ID from
		/// the focused node before the text is rebuilt.
		/// </summary>
		private void gDepartmentTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gDepartmentTable.DepartmentNameColumn ) ||
				(e.Column == GlobalDBaccess.gDepartmentTable.ParentDepartmentIDColumn))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal] == mCurrentlyViewedDeptID)
				{
					Determine_FocusedNode_DBrecords();
					Update_CurrentNodeInfoText();
				}
			}
		}

		private void gSellerTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if ((e.Column == GlobalDBaccess.gSellerTable.SellerNameColumn ))
			{
				if ((int)e.Row.ItemArray[GlobalDBaccess.gSellerTable.SellerIDColumn.Ordinal] == mCurrentlyViewedSellerID)
				{
					Update_CurrentNodeInfoText();
				}
			}
		}

		#endregion

		#endregion

		#region Event Handlers
		/// <summary>
		/// Stores the list ID the main form reports and rebuilds; the other cached IDs are kept.
		/// </summary>
		private void mMainFormParent_ViewedListChanged(object sender, MainForm.ViewedListArgs e)
		{
			mCurrentlyViewedListID = e.ListID;
			Update_CurrentNodeInfoText();
		}

		/// <summary>
		/// Reacts only to newly added aisle nodes while a node is focused.
		/// Find_TreeNodes_IncludeRef searches from the added node for the focused record's ID and
		/// table type, and a non-empty result leads to a full recompute.
		/// </summary>
		private void treeListView_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
		{
			if (e.ChangeType == DevExpress.XtraTreeList.NodeChangeTypeEnum.Add && ((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.AISLE && mTreeListView != null && mCurrentlyFocusedNode != null )
			{
				TreeList_NodeTag tag = (TreeList_NodeTag)this.mCurrentlyFocusedNode.Tag;

				DevExpress.XtraTreeList.Nodes.TreeListNode[] TNs = mTreeListView.Find_TreeNodes_IncludeRef(e.Node,tag.ID, (int)tag.TableType);
				if (TNs.Length > 0)
				{
					// Node modification may have resulted in the modification of ancestor INFO                 
					Determine_FocusedNode_DBrecords();
					Update_CurrentNodeInfoText();
				}
			}
		}

		/// <summary>
		/// A null node is ignored, so the label keeps describing the previous node.
		/// </summary>
		private void TLV_FocusedNodeManager_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (e.Node != null)
			{
				mCurrentlyFocusedNode = e.Node;
				Determine_FocusedNode_DBrecords();
				Update_CurrentNodeInfoText();
			}
		}

		// core method - responsible for determining the accurate node info
		private void Determine_FocusedNode_DBrecords()
		{
			// Derives the cached IDs for mCurrentlyFocusedNode, using tree ancestry for most node
			// types and database rows for shopping items.
			try
			{
				// Resetting first keeps IDs from the previous node from leaking into the new
				// node's text.
				mCurrentlyViewedListID = -1;
				mCurrentlyViewedSellerID = -1;
				mCurrentlyViewedAisleID = -1;
				mCurrentlyViewedDeptID = -1;
				mCurrentlyViewedProductID = -1;
				mCurrentlyViewedBrandTypeID = -1;
				mCurrentlyViewedShoppingItemID = -1;

				if (mCurrentlyFocusedNode == null || mTreeListView == null )
					return;

				TreeList_NodeTag Tag = (TreeList_NodeTag)mCurrentlyFocusedNode.Tag;
				// The list ID comes from the tree's root node, so every focused node type gets it.
				mCurrentlyViewedListID = ((TreeList_NodeTag)mTreeListView.GetRootNode().Tag).ID;

                DevExpress.XtraTreeList.Nodes.TreeListNode SellerNode;
				DevExpress.XtraTreeList.Nodes.TreeListNode AisleNode;

				// Example: for a focused aisle, the seller ID comes from the parent seller node
				// and the aisle ID from the aisle's own tag, while product, brand type and
				// department stay -1.
				switch ( Tag.TableType )
				{
						// the focused node is a 'List' - the list ID was already set above
					case Global.TableType.LIST:
						break;

					case Global.TableType.SELLER:
						mCurrentlyViewedSellerID = ((TreeList_NodeTag)mCurrentlyFocusedNode.Tag).ID;
						break;

					case Global.TableType.AISLE:
						// get parent seller node
						SellerNode = mTreeListView.GetParentSellerNode(mCurrentlyFocusedNode);
						if (SellerNode != null)
						{
							mCurrentlyViewedSellerID = ((TreeList_NodeTag)SellerNode.Tag).ID;
						}

						mCurrentlyViewedAisleID = ((TreeList_NodeTag)mCurrentlyFocusedNode.Tag).ID;
						break;


					// The seller ancestor is looked up only when the column state is neither
					// LIST_DEPARTMENT nor LIST. The aisle ancestor is looked up only in the two
					// LIST_SELLER_AISLE states. A returns node gets no ID of its own.
					case Global.TableType.RETURNS:
						if (mTreeListView.TreeNodeColumnState != UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT
							&& mTreeListView.TreeNodeColumnState != UcTreeListView.TreeNodeColumn_States.LIST)
						{
							// get parent seller node
							SellerNode = mTreeListView.GetParentSellerNode(mCurrentlyFocusedNode);
							if (SellerNode != null)
							{
								mCurrentlyViewedSellerID = ((TreeList_NodeTag)SellerNode.Tag).ID;
							}
						}


						if (mTreeListView.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_ITEM
							|| mTreeListView.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE)
						{
							// get parent aisle node
							AisleNode = mTreeListView.GetParentAisleNode(mCurrentlyFocusedNode);
							if (AisleNode != null)
							{
								mCurrentlyViewedAisleID = ((TreeList_NodeTag)AisleNode.Tag).ID;
							}
						}
						break;


					case Global.TableType.DEPARTMENT:
						if (mTreeListView.TreeNodeColumnState != UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT
							&& mTreeListView.TreeNodeColumnState != UcTreeListView.TreeNodeColumn_States.LIST)
						{
							// get parent seller node
							SellerNode = mTreeListView.GetParentSellerNode(mCurrentlyFocusedNode);
							if (SellerNode != null)
							{
								mCurrentlyViewedSellerID = ((TreeList_NodeTag)SellerNode.Tag).ID;
							}
						}


						if (mTreeListView.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_ITEM
							|| mTreeListView.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE)
						{
							// get parent aisle node
							AisleNode = mTreeListView.GetParentAisleNode(mCurrentlyFocusedNode);
							if (AisleNode != null)
							{
								mCurrentlyViewedAisleID = ((TreeList_NodeTag)AisleNode.Tag).ID;
							}
						}

						mCurrentlyViewedDeptID = ((TreeList_NodeTag)mCurrentlyFocusedNode.Tag).ID;
						break;

					// A shopping item's IDs come from rows: item to seller and brand type, brand
					// type to product, and product to department. The FindBy results are not
					// checked, so a missing row throws, and the catch logs it with the IDs set so
					// far kept.
					case Global.TableType.SHOPPINGITEM:
						LifeMgrDataSet.ShoppingItemRow SIrow = GlobalDBaccess.gShoppingItemTable.FindByItemID(Tag.ID);
						mCurrentlyViewedShoppingItemID = SIrow.ItemID;
						mCurrentlyViewedSellerID = SIrow.SellerID;

						LifeMgrDataSet.BrandTypeRow BTrow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(SIrow.BrandTypeID);
						mCurrentlyViewedProductID = BTrow.ProductID;
						mCurrentlyViewedBrandTypeID = BTrow.BrandTypeID;
						mCurrentlyViewedDeptID = GlobalDBaccess.gProductTable.FindByProductID(BTrow.ProductID).DepartmentID;

						Int32? SellerId = SIrow.SellerID;
						Int32? DeptID = mCurrentlyViewedDeptID;
						Int32? ResultAisleId = 0;
						String outputParam1 = String.Empty;
						String outputParam2 = String.Empty;
						// The aisle comes from a stored query keyed by seller and department.
						// ResultAisleId starts at 0 and is used only when the query reports
						// affected rows and returns a non-zero ID; otherwise the aisle ID stays
						// -1.
						Int32 RowsAffected  = GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(SellerId, DeptID, ref ResultAisleId, ref outputParam1, ref outputParam2);
						if ( RowsAffected != 0 && ResultAisleId.Value != 0 )
						{
							mCurrentlyViewedAisleID  = ResultAisleId.Value;
						}
						
						break;
				}
			}
			catch (Exception ex)
			{
                // The exception is logged and swallowed, so callers go on to
                // Update_CurrentNodeInfoText with whatever IDs were set.
                Log.LogException(ex);
			}
		}
		#endregion
		
		#region Update Method - responsible for displaying accurate node info
		/// <summary>
		/// Builds the text from the cached IDs and table lookups only; it never walks the tree.
		/// </summary>
		private void Update_CurrentNodeInfoText()
		{
			try
			{

				// With no focused node or tree, the placeholder is shown and the part texts are
				// left untouched.
				if (mCurrentlyFocusedNode == null || mTreeListView == null)
				{
					cstmLblCurrentNodeInfo.Text = "Current Node Info: ...";
					cstmLblCurrentNodeInfo.ToolTip = "Current Node Info: ...";
					return;
				}
				
				TreeList_NodeTag Tag = (TreeList_NodeTag)mCurrentlyFocusedNode.Tag;

				cstmLblCurrentNodeInfo.ListText = String.Empty;
				cstmLblCurrentNodeInfo.SellerText = String.Empty;
				cstmLblCurrentNodeInfo.AisleText = String.Empty;
				cstmLblCurrentNodeInfo.DepartmentText = String.Empty;
				cstmLblCurrentNodeInfo.ProductText = String.Empty;
				cstmLblCurrentNodeInfo.BrandTypeText = String.Empty;

				// The seller lookup is not null-checked, unlike the aisle lookup. A missing seller
				// throws, and after logging, the label keeps its previous Text.
				if (mCurrentlyViewedSellerID != -1)
				{
					cstmLblCurrentNodeInfo.SellerText = GlobalDBaccess.gSellerTable.FindBySellerID(mCurrentlyViewedSellerID).SellerName ;
				}

				if (mCurrentlyViewedAisleID != -1)
				{
					LifeMgrDataSet.SellerAisleRow aisle = GlobalDBaccess.gSellerAisleTable.FindByAisleID(mCurrentlyViewedAisleID);
					if (aisle != null)
					{
						cstmLblCurrentNodeInfo.AisleText = Strings.SellerAisleDeptName + ": " + aisle.AisleName;
					}
				}

				
				// DepartmentText is set to empty either way, so the department never appears in
				// the output.
				if (mCurrentlyViewedDeptID != -1)
				{
					cstmLblCurrentNodeInfo.DepartmentText = "";
				}

				if (mCurrentlyViewedProductID != -1)
				{
					LifeMgrDataSet.ProductRow Prow = GlobalDBaccess.gProductTable.FindByProductID(mCurrentlyViewedProductID);
					if (Prow != null)
					{
						cstmLblCurrentNodeInfo.ProductText = Strings.ProductUIName + ": " + Prow.ProductName;
					}
					// A trailing comma is added in anticipation of a brand type. It is stripped
					// again below when the brand-type row is missing or its name is empty.
					if (cstmLblCurrentNodeInfo.ProductText.Trim() != String.Empty)
					{
						cstmLblCurrentNodeInfo.ProductText += ",";
					}
				}

				if (mCurrentlyViewedBrandTypeID != -1)
				{
					LifeMgrDataSet.BrandTypeRow BTrow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(mCurrentlyViewedBrandTypeID);
					if (BTrow != null && BTrow.BrandTypeName != String.Empty)
					{
						cstmLblCurrentNodeInfo.BrandTypeText = Strings.BrandTypeUIName + ": " + BTrow.BrandTypeName ;
					}
					else
					{
						cstmLblCurrentNodeInfo.ProductText = cstmLblCurrentNodeInfo.ProductText.Trim(new char[] {','} );
					}
				}


				
				// Separator rules: the seller gets a comma when aisle text follows, or when there
				// is no aisle ID and product text follows. With an aisle ID whose row is missing,
				// the seller gets no comma even if a product follows.
				if ( cstmLblCurrentNodeInfo.SellerText.Trim() != String.Empty && cstmLblCurrentNodeInfo.AisleText.Trim() != String.Empty)
				{
					cstmLblCurrentNodeInfo.SellerText += ",";
				}
				else if ( mCurrentlyViewedAisleID == -1 && cstmLblCurrentNodeInfo.ProductText.Trim() != String.Empty)
				{
					cstmLblCurrentNodeInfo.SellerText += ",";
				}


				// Example: seller S, aisle A, product P and brand B give "S," + "<aisle label>:
				// A," + "<product label>: P," + "<brand label>: B", each part comma-joined.
				if ( cstmLblCurrentNodeInfo.AisleText.Trim() != String.Empty && cstmLblCurrentNodeInfo.ProductText.Trim() != String.Empty)
				{
					cstmLblCurrentNodeInfo.AisleText += ",";
				}


				String sNewText = cstmLblCurrentNodeInfo.ListText + cstmLblCurrentNodeInfo.SellerText + cstmLblCurrentNodeInfo.AisleText + cstmLblCurrentNodeInfo.DepartmentText + cstmLblCurrentNodeInfo.ProductText + cstmLblCurrentNodeInfo.BrandTypeText;
				// Trimming removes only leading and trailing commas, such as a seller's comma when
				// nothing after it produced text.
				String sFinalText = sNewText.Trim(new char[] {','} );
				cstmLblCurrentNodeInfo.Text = sFinalText;
				cstmLblCurrentNodeInfo.ToolTip = sFinalText;

			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// A left click scrolls the tree so that its own FocusedNode is centered; any other button,
		/// or no tree yet, does nothing.
		/// </summary>
		private void cstmLblCurrentNodeInfo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (mTreeListView != null)
				{
					mTreeListView.Focus_TreeNode_CenterInControl(mTreeListView.FocusedNode);
				}
			}
		}
		#endregion 		
	}
}
