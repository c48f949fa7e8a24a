/*
 * Shows the most recent user action on a tree list as a single clickable label. The control
 * subscribes to a NodeActionManager's AllConcurrentActionsDone event, takes the final action of
 * each finished batch, and rebuilds the custom label from it. The label gets a colored verb,
 * per-item seller, quantity, product and unit pieces looked up in the shopping-item view table,
 * and a tooltip string assembled alongside. A left click asks the main form's current tree list
 * for its own last action nodes and centers the first matching node. MainFormRef must be set
 * before the label can be left-clicked.
 */
using ShopMgr.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using static ShopMgr.UserNodeActionManagement;
using ShopMgr.Managers;

namespace ShopMgr.User_Controls
{
    public partial class UcLastActionInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Reached only from the click handler, to get at the main form's current tree list.
        /// </summary>
        private MainForm mMainForm;
        /// <summary>
        /// Backing field for TLV_NodeActionManager; the setter keeps this control subscribed to at
        /// most this one manager's event.
        /// </summary>
        private NodeActionManager mTLV_NodeActionManager;

        public MainForm MainFormRef
        {
            get { return mMainForm; }
            set
            {
                if (mMainForm != value)
                    mMainForm = value;
            }
        }

        public NodeActionManager TLV_NodeActionManager
        {
            get { return mTLV_NodeActionManager; }
            set
            {
                // Assigning the same manager again returns here, so the handler is never attached
                // twice.
                if (mTLV_NodeActionManager == value)
                    return;

                // Detaching from the previous manager first stops it from updating this label
                // after it has been replaced.
                if (mTLV_NodeActionManager != null)
                    // Remove the current ConcurrentActions Handler
                    mTLV_NodeActionManager.AllConcurrentActionsDone -= new NodeActionManager.CumulativeActionNodesEventHandler(mNodeManager_AllConcurrentActionsDone);

                mTLV_NodeActionManager = value;
                // Assigning null leaves the control detached from every manager.
                if (mTLV_NodeActionManager != null)
                    // Add the current ConcurrentActions Handler
                    mTLV_NodeActionManager.AllConcurrentActionsDone += new NodeActionManager.CumulativeActionNodesEventHandler(mNodeManager_AllConcurrentActionsDone);
            }
        }

        public UcLastActionInfo()
        {
            InitializeComponent();
        }

        private void mNodeManager_AllConcurrentActionsDone(object sender, NodeActionManager.CumulativeActionNodesArgs e)
        {
            // An empty batch leaves the label unchanged.
            if (e.CumulativeActionNodes.Count > 0)
            {
                NodeActionManager.ActionNodeArgs ActionNode;

                // Only the last entry of the batch is displayed; earlier entries are ignored.
                ActionNode = e.CumulativeActionNodes[e.CumulativeActionNodes.Count - 1];

                // Actions marked SKIP_ACTION_INFO leave the previous label content in place.
                if (ActionNode.UserAction != UserActions.SKIP_ACTION_INFO)
                    Update_User_LastAction(ActionNode.Nodes, ActionNode.UserAction);
            }
        }

        private void Update_User_LastAction(TreeListNode[] pActionNodes, UserActions pLastUserAction)
        {
            try
            {
                string H2_LastActionInfo = string.Empty;
                string LastActionVerb = string.Empty;

                // Cleared before the switch, so even the default branch below ends with no items.
                cstmLblLastActionInfo.ActionInfoItems.Clear();
                // Each listed action sets verb text and color: green for most, salmon for
                // returning and returned, red for canceled and deleted. Any other action resets
                // the label and returns without building items.
                switch (pLastUserAction)
                {
                    case UserActions.ITEM_ADDED:
                        LastActionVerb = " added";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_CHANGED_LIST:
                        LastActionVerb = " changed list";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_COPIEDTO_LIST:
                        LastActionVerb = " copied to list";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_MODIFIED:
                        LastActionVerb = " modified";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_ASSIGNED_AISLE:
                        LastActionVerb = " assigned aisle";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_DELETED_AISLE:
                        LastActionVerb = " deleted aisle";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_CHANGED_SELLER:
                        LastActionVerb = " changed seller";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_CHANGED_AISLE:
                        LastActionVerb = " changed aisle";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_RETURNING:
                        LastActionVerb = " returning";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Salmon;
                        break;
                    case UserActions.ITEM_PURCHASED:
                        LastActionVerb = " purchased";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Green;
                        break;
                    case UserActions.ITEM_CANCELED:
                        LastActionVerb = " canceled";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Red;
                        break;
                    case UserActions.ITEM_RETURNED:
                        LastActionVerb = " returned";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Salmon;
                        break;
                    case UserActions.ITEM_DELETED:
                        LastActionVerb = " deleted";
                        cstmLblLastActionInfo.LastActionVerbTextColor = Color.Red;
                        break;
                    default:
                        Reset_Label();
                        return;
                }
                cstmLblLastActionInfo.LastActionVerbText = LastActionVerb;

                if (pActionNodes.Length > 0)
                {
                    string LastSellerName = string.Empty;

                    // One ActionInfoItem is built per node, in array order; its text pieces are
                    // drawn by the custom label.
                    for (int ActionNodeIndex = 0; ActionNodeIndex < pActionNodes.Length; ActionNodeIndex++)
                    {
                        CustomLabelActionInfoControl.ActionInfoItem ActionItem = new CustomLabelActionInfoControl.ActionInfoItem();

                        TreeListNode LastActionNode = pActionNodes[ActionNodeIndex];
                        TreeList_NodeTag nodeTag = (TreeList_NodeTag)LastActionNode.Tag;
                        DataRow[] FoundRows;

                        // The node tag's ID selects the matching row of the in-memory view table
                        // by its primary ID field.
                        FoundRows = GlobalDBaccess.gShoppingItemViewTable.Select(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + nodeTag.ID.ToString() + "'");
                        // The first node without a row stops the loop, so later nodes get no item,
                        // although the tooltip count still uses the full array length.
                        if (FoundRows.Length == 0)
                            break;

                        string SellerName;
                        string Quantity;
                        string ProductBrandTypeName;
                        string ProductName;
                        string ProductFullName;
                        string UnitName;

                        SellerName = FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerNameColumn.Ordinal].ToString();
                        // Seller text is emitted only when the seller differs from the previous
                        // node's. For sellers A, A, B, the item texts are "<A", none, "><B", so
                        // consecutive items from one seller share one group.
                        if (SellerName != LastSellerName)
                        {
                            if (ActionNodeIndex == 0)
                            {
                                H2_LastActionInfo = @"<" + SellerName;
                                ActionItem.SellerText = @"<" + SellerName;
                            }
                            else
                            {
                                H2_LastActionInfo = H2_LastActionInfo + @"><" + SellerName;
                                ActionItem.SellerText = @"><" + SellerName;
                            }
                            LastSellerName = SellerName;
                        }
                        Quantity = FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.QuantityColumn.Ordinal].ToString();
                        ProductBrandTypeName = (string)FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.BrandTypeNameColumn.Ordinal];
                        ProductName = (string)FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.ProductNameColumn.Ordinal];
                        // A non-blank brand type is followed by a space before the product name.
                        // Brand "Acme" with product "Milk" gives "Acme Milk"; a blank brand gives
                        // just "Milk".
                        ProductFullName = ProductBrandTypeName;
                        if (ProductFullName.Trim() != string.Empty)
                            ProductFullName = ProductFullName + " ";
                        ProductFullName = ProductFullName + ProductName;
                        UnitName = (string)FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.UnitNameColumn.Ordinal];
                        H2_LastActionInfo = H2_LastActionInfo + @", (" + Quantity + @") " + ProductFullName + @", " + UnitName;
                        ActionItem.QuantityText = @", (" + Quantity + @") ";
                        ActionItem.ConcatonatedShopItemText = ProductFullName;
                        ActionItem.UnitsText = @", " + UnitName;
                        cstmLblLastActionInfo.ActionInfoItems.Add(ActionItem);
                    }
                    // LastActionVerb already starts with a space, so one added item reads "Last
                    // Action: 1  added <A, (2) Acme Milk, kg>" with a double space before the
                    // verb.
                    H2_LastActionInfo = @"Last Action: " + pActionNodes.Length.ToString() + " " + LastActionVerb + " " + H2_LastActionInfo + ">";
                }
                // With no nodes, the verb set above is discarded and the placeholder text is
                // restored.
                if (pActionNodes.Length == 0)
                {
                    Reset_Label();
                }
                else
                {
                    // Repaints so the custom control draws the new verb and items; the tooltip and
                    // hand cursor then signal that the label can be clicked.
                    cstmLblLastActionInfo.Refresh();
                    cstmLblLastActionInfo.ToolTip = H2_LastActionInfo;
                    cstmLblLastActionInfo.Cursor = Cursors.Hand;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the label can keep items added before
                // the failure.
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Restores the placeholder text, tooltip and default cursor; ActionInfoItems is not
        /// touched here.
        /// </summary>
        private void Reset_Label()
        {
            cstmLblLastActionInfo.Text = "Last Action: ...";
            cstmLblLastActionInfo.ToolTip = "Last Action: ...";
            cstmLblLastActionInfo.Cursor = Cursors.Default;
        }

        private void cstmLblLastActionInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button navigates; other buttons do nothing.
            if (e.Button == MouseButtons.Left)
            {
                if (mMainForm.CurrentTreeList == null)
                {
                    return;
                }
                // The target comes from the current tree list's own action management, not from
                // the last event this control received.
                List<ActionTreeNode> LastActionNodes = mMainForm.CurrentTreeList.TLV_UserNodeActionManagement.GetAll_LastActionNodes();

                if (LastActionNodes.Count == 0)
                {
                    return;
                }
                ActionTreeNode ActionTreeNode;
                // The final entry is used, matching how the event handler picks the displayed
                // action.
                ActionTreeNode = LastActionNodes[LastActionNodes.Count - 1];
                TreeListNode LastActionTreeNode = ActionTreeNode.Node;
                TreeList_NodeTag nodeTag = (TreeList_NodeTag)LastActionTreeNode.Tag;
                TreeListNode[] NodesFound;

                // Searches the whole tree from the root for nodes with the same ID and table type.
                // When several match, only the first is focused.
                NodesFound = mMainForm.CurrentTreeList.Find_TreeNodes_IncludeRef(mMainForm.CurrentTreeList.GetRootNode(), nodeTag.ID, (int)nodeTag.TableType);
                if (NodesFound.Length > 0)
                {
                    mMainForm.CurrentTreeList.Focus_TreeNode_CenterInControl(NodesFound[0]);
                }
            }
        }
    }
}
