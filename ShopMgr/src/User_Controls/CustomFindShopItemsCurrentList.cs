/*
 * Gives the main form's currently viewed tree a searchable popup list of its shopping items, and
 * focuses the one the user chooses. Each time the popup opens, the tree's shopping-item nodes are
 * copied into the binding source. When it closes with a selection, the same tree is walked again
 * to find the node with the selected ID. Initialize_FindInViewedList_Data must run before the
 * first opening, because the handlers use BindingSource and the close handler is attached only
 * there. A null MainFormParent or tree list gives an empty list and no focus change.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraTreeList.Nodes;

using ShopMgr.Custom_Binding_Source;
using ShopMgr.Managers;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// The "find in current list" popup: lists the shopping items of the list now viewed in the
    /// main form, filters them as the user types, and focuses the chosen item's node.
    /// </summary>
    public class CustomFindShopItemsCurrentList : CustomPopupControlContainerSimple
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MainForm MainFormParent { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NodeActionManager TLV_NodeActionManager { get; set; }

        /// <summary>
        /// Binds the popup's filter box and list; call once, at run time, before the first opening.
        /// </summary>
        public void Initialize_FindInViewedList_Data()
        {
            BindingSource = new Cbs_DxCustomPopupControl(Global.TableType.SHOPPINGITEM, this);
            BindingSource.Name = "FindInViewedListBindingSource";
            CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(FindShopItems_CustomPopUpClosed);
        }

        /// <summary>
        /// The list is rebuilt from the viewed tree at each opening, so it always matches it.
        /// </summary>
        protected override void CustomPopUpContainer_Popup(object sender, EventArgs e)
        {
            try
            {
                BindingSource.BeginUpdate();
                // Clearing first drops the items from the last opening, so entries from another
                // viewed list or from removed nodes do not linger.
                BindingSource.Clear_ObjectLists();
                UcTreeListView treeList = MainFormParent == null ? null : MainFormParent.CurrentTreeList;
                if (treeList != null)
                {
                    foreach (TreeListNode node in treeList.RootNodes)
                        Add_ShoppingItemNodes(treeList, node);
                }
                BindingSource.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            // The base popup runs after the rebuild, even when the rebuild threw and was logged,
            // so the popup shows whatever items were added before the failure.
            base.CustomPopUpContainer_Popup(sender, e);
        }

        /// <summary>
        /// Depth-first and pre-order: a node is added before its children, so the list follows the
        /// tree from top to bottom. Nodes of other table types are not added, but their children
        /// are still searched.
        /// </summary>
        private void Add_ShoppingItemNodes(UcTreeListView pTreeList, TreeListNode pNode)
        {
            NodeTag tag = pNode.Tag as NodeTag;
            if (tag != null && tag.TableType == Global.TableType.SHOPPINGITEM)
            {
                // The text shown in the tree column serves as the display, raw and only search
                // text, so filtering matches exactly what the user sees in the tree.
                string text = pNode.GetDisplayText(pTreeList.tlcTreeNodeColumn);
                DBLstObject obj = new DBLstObject();
                obj.ID = tag.ID;
                obj.DisplayText = text;
                obj.RawDisplayText = text;
                obj.PrimarySearchText = new string[] { text };
                obj.TableType = Global.TableType.SHOPPINGITEM;
                BindingSource.Add(obj);
            }
            foreach (TreeListNode child in pNode.Nodes)
                Add_ShoppingItemNodes(pTreeList, child);
        }

        private void FindShopItems_CustomPopUpClosed(object sender, CustomXtraEditor.CustomPopUpClosedArgs e)
        {
            // A close without a choice, or with no viewed tree, leaves the focus where it was.
            if (!e.SelectionMade || MainFormParent == null || MainFormParent.CurrentTreeList == null)
                return;

            UcTreeListView treeList = MainFormParent.CurrentTreeList;
            TreeListNode node = null;
            foreach (TreeListNode rootNode in treeList.RootNodes)
            {
                // The search stops at the first root whose subtree holds the selected ID.
                node = Find_Node(rootNode, BindingSource.SelectedObjectID);
                if (node != null)
                    break;
            }
            if (node != null)
            {
                treeList.FocusedNode = node;
                treeList.MakeNodeVisible(node);
            }
        }

        /// <summary>
        /// Matches only SHOPPINGITEM tags, so a node of another table that shares the ID number is
        /// never picked. It returns the first match in pre-order, or null.
        /// </summary>
        private static TreeListNode Find_Node(TreeListNode pNode, int pItemID)
        {
            NodeTag tag = pNode.Tag as NodeTag;
            if (tag != null && tag.TableType == Global.TableType.SHOPPINGITEM && tag.ID == pItemID)
                return pNode;
            foreach (TreeListNode child in pNode.Nodes)
            {
                TreeListNode found = Find_Node(child, pItemID);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
