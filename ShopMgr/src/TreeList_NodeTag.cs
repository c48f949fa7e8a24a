using System.Collections.Generic;
using System.Drawing;

namespace ShopMgr
{
    /// <summary>
    /// The tag every tree node carries: which database record (ID) of which table the node shows.
    /// The shopping-list trees use TreeList_NodeTag, the Organizer TreeListOrg_NodeTag.
    /// </summary>
    public class NodeTag
    {
        /// <summary>
        /// Node kinds as the Find_TreeNodes type argument (the node's table type).
        /// </summary>
        public static class NodeType
        {
            public const int SellerRegularNode = (int)Global.TableType.SELLER;
            public const int ShoppingItem = (int)Global.TableType.SHOPPINGITEM;
        }

        public int ID;
        public Global.TableType TableType = Global.TableType.NO_TYPE;
        /// <summary>
        /// The node's cell value while its siblings are compared for sorting.
        /// </summary>
        public object Tag;
        /// <summary>
        /// False when the node's children must be sorted again.
        /// </summary>
        public bool Sorted;
    }

    /// <summary>
    /// Tag of a shopping list or trip node (UcTreeListView).
    /// </summary>
    public class TreeList_NodeTag : NodeTag
    {
        /// <summary>
        /// False for a bought (or otherwise finished) item, drawn greyed; a group is enabled while
        /// one of its children is.
        /// </summary>
        public bool Enabled = true;
        public Color FontColor = Color.Empty;
        public string PreviewText = string.Empty;
        /// <summary>
        /// The product of a shopping item node (-1 for other nodes).
        /// </summary>
        public int ProductID = -1;
        /// <summary>
        /// AutoAdded: the node was added by the program, not by the user. AutoRemove: the item node may
        /// be taken out of the tree (Remove_ShoppingItem_TreeNode) with the parents it leaves empty;
        /// on unless a caller keeps the node (e.g. a seller added to the list by hand).
        /// </summary>
        public bool AutoAdded;
        public bool AutoRemove = true;
        /// <summary>
        /// The department lineage of a department, aisle or item node, nearest first.
        /// </summary>
        public List<int> parentDeptIDs = new List<int>();
        /// <summary>
        /// One flag per column (by AbsoluteIndex).
        /// </summary>
        public bool[] cellValueChangedFlags = new bool[0];
        public bool[] newCellFocusedFlags = new bool[0];
    }

    /// <summary>
    /// Tag of an Organizer node (department, product, brand/type).
    /// </summary>
    public class TreeListOrg_NodeTag : NodeTag
    {
        /// <summary>
        /// True while the node is cut (to be pasted elsewhere).
        /// </summary>
        public bool CutStatus;
    }
}
