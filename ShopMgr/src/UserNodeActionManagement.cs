/*
 * Keeps one record per tree node that the user has acted on, keyed by the ID and table type in the
 * node's tag, so a record still matches after the tree is rebuilt with new node objects. Actions
 * come in through NewTreeNodeAction, called directly or from a NodeActionManager's ActionDone
 * event, and are folded into coarse NodeActions: deletions drop the record, additions stick, and
 * other actions replace the stored one. A LastActionStatus flag marks the nodes touched by the
 * most recent call, and each call clears it on all other records. Lookups go through shared search
 * fields that must be set before every Find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using ShopMgr.Managers;

namespace ShopMgr
{
    public class UserNodeActionManagement
    {
        #region Enums

        /// <summary>
        /// Translate_UserAction_ToNodeAction maps these detailed actions onto NodeActions;
        /// NOT_DEFINED and SKIP_ACTION_INFO both become NodeActions.NOT_DEFINED, which the
        /// ActionDone handler ignores.
        /// </summary>
        public enum UserActions
        {
            ITEM_ADDED,
            ITEM_CHANGED_LIST,
            ITEM_CHANGED_TRIP,
            ITEM_MOVEDTO_TRIP,
            ITEM_MOVEDTO_LIST,
            ITEM_COPIEDTO_TRIP,
            ITEM_COPIEDTO_LIST,
            ITEM_MODIFIED,
            ITEM_ASSIGNED_AISLE,
            ITEM_DELETED_AISLE,
            ITEM_CHANGED_SELLER,
            ITEM_CHANGED_AISLE,
            ITEM_RETURNING,
            ITEM_PURCHASED,
            ITEM_CANCELED,
            ITEM_RETURNED,
            ITEM_DELETED,


            NOT_DEFINED,
            SKIP_ACTION_INFO
        }

        public enum NodeActions
        {
            ITEM_ADDED,
            ITEM_MODIFIED,
            ITEM_DELETED,
            ITEM_COPIEDFROM,
            ITEM_MOVEDTO,
            NOT_DEFINED
        }

        #endregion

        #region Variables

        /// <summary>
        /// Search key read by FindNode_IDandTypeMatch; each lookup sets it together with
        /// mFindNodeID just before calling Find.
        /// </summary>
        private Global.TableType mFindNodeType;

        #endregion

        #region Constants and Readonly Fields

        private int mFindNodeID = -1;
        /// <summary>
        /// Node can be replaced by a newer object for the same ID and type; LastActionStatus is
        /// true while the node belongs to the most recent action.
        /// </summary>
        public class ActionTreeNode
        {
            public TreeListNode Node;
            public UserActions UserAction = UserActions.NOT_DEFINED;
            public bool LastActionStatus = true;
        }

        /// <summary>
        /// Holds at most one entry per ID and type pair, because NewTreeNodeAction updates an
        /// existing match instead of adding another.
        /// </summary>
        private readonly List<ActionTreeNode> mActionTreeNodes = new List<ActionTreeNode>();

        private ShopMgr.Managers.NodeActionManager mNodeActionManager;

        public ShopMgr.Managers.NodeActionManager NodeActionManager
        {
            get { return this.mNodeActionManager; }
            // Assigning the manager already held does nothing; any other non-null manager gets the
            // ActionDone handler attached.
            set
            {
                if (this.mNodeActionManager != value)
                {
                    mNodeActionManager = value;
                    if (mNodeActionManager != null)
                    {
                        mNodeActionManager.ActionDone +=
                            new NodeActionManager.ActionDoneEventHandler(mNodeManager_ActionDone);
                    }
                }
            }
        }
        /// <summary>
        /// Turned off while a batch is processed so each node does not clear the flags of the nodes
        /// before it in the same batch.
        /// </summary>
        private bool mAllowClearLastActionStatus = true;
        private bool mEnabled = true;
        private bool mAllowNodeActionUpdating = true;

        /// <summary>
        /// When false, NewTreeNodeAction, Clear_ActionNodes and ClearNodes_LastActionStatus return
        /// without changes; the lookup methods still work.
        /// </summary>
        public bool AllowNodeActionUpdating
        {
            get { return this.mAllowNodeActionUpdating; }
            set { mAllowNodeActionUpdating = value; }
        }

        public bool Enabled
        {
            get { return this.mEnabled; }
            set { mEnabled = value; }
        }

        #endregion

        #region Events

        private void mNodeManager_ActionDone(object sender, NodeActionManager.ActionNodeArgs e)
        {
            // Events with no nodes, or with actions that translate to NOT_DEFINED, leave the
            // records untouched.
            if (e.Nodes.Length > 0 && Translate_UserAction_ToNodeAction(e.UserAction) != NodeActions.NOT_DEFINED)
            {
                NewTreeNodeAction(e.Nodes, e.UserAction);
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Nodes are recorded one by one with clearing suspended, then one clear excludes the whole
        /// batch: for a batch {A, B} with an older record C, A and B stay flagged and C is cleared.
        /// </summary>
        public void NewTreeNodeAction(TreeListNode[] pNodes, UserActions pUserAction)
        {
            if (!mAllowNodeActionUpdating)
                return;

            mAllowClearLastActionStatus = false;
            foreach (TreeListNode node in pNodes)
            {
                NewTreeNodeAction(node, pUserAction);

            }
            mAllowClearLastActionStatus = true;
            ClearNodes_LastActionStatus(pNodes);
        }
        /// <summary>
        /// Examples: a node added and then modified keeps ITEM_ADDED; a node moved and then
        /// modified becomes ITEM_MODIFIED; a purchase removes its record; deleting a node with no
        /// record adds nothing.
        /// </summary>
        public void NewTreeNodeAction(TreeListNode pNode, UserActions pUserAction)
        {
            if (!mAllowNodeActionUpdating)
                return;
            // The tag must be a TreeList_NodeTag; its ID and type become the search key.
            TreeList_NodeTag tlTag = (TreeList_NodeTag)pNode.Tag;
            mFindNodeID = tlTag.ID;
            mFindNodeType = tlTag.TableType;
            

            ActionTreeNode origActionNode =
                mActionTreeNodes.Find(FindNode_IDandTypeMatch);


            if (origActionNode == null)
            {
                // add a new one
                if (Translate_UserAction_ToNodeAction(pUserAction) != NodeActions.ITEM_DELETED)
                {
                    ActionTreeNode actionNode = new ActionTreeNode();
                    actionNode.Node = pNode;
                    actionNode.UserAction = pUserAction;

                    mActionTreeNodes.Add(actionNode);
                }
            }
            else
            {
                // item is in the Action collection

                if (Translate_UserAction_ToNodeAction(pUserAction) == NodeActions.ITEM_DELETED)
                {
                    // remove from the collection
                    mActionTreeNodes.Remove(origActionNode);
                }
                else
                {
                    // a newly added node keeps its added action,
                    // otherwise only one kind of action per node is kept
                    if (Translate_UserAction_ToNodeAction(origActionNode.UserAction) != NodeActions.ITEM_ADDED)
                    {
                        origActionNode.UserAction = pUserAction;
                    }

                    // in case tree was refreshed and node objects are different, update the node
                    // otherwise... color coding etc don't work
                    origActionNode.Node = pNode;
                    // The record is flagged again as part of the latest action even when its
                    // stored action was left as ITEM_ADDED.
                    origActionNode.LastActionStatus = true;
                }

            }

            // For a single call this clears the flag on every other record, including after a
            // deletion, when the excluded node no longer has a record.
            if (mAllowClearLastActionStatus)
            {
                ClearNodes_LastActionStatus(new TreeListNode[] { pNode });

            }
        }
        public void Clear_ActionNodes()
        {
            if (!mAllowNodeActionUpdating)
                return;

            mActionTreeNodes.Clear();

        }

        /// <summary>
        /// A null exclusion array clears the flag on every record.
        /// </summary>
        public void ClearNodes_LastActionStatus(TreeListNode[] pExcludeNodes)
        {
            if (!mAllowNodeActionUpdating)
                return;

            foreach (ActionTreeNode node in mActionTreeNodes)
            {
                if (!CheckFor_NodeMatch(node, pExcludeNodes))
                {
                    node.LastActionStatus = false;
                }
            }
        }

        /// <summary>
        /// Compares node objects by reference, so a record still holding a node object from before
        /// a refresh does not match the new object.
        /// </summary>
        private bool CheckFor_NodeMatch(ActionTreeNode pActionNode, TreeListNode[] pExcludeNodes)
        {
            if (pExcludeNodes != null)
            {
                foreach (TreeListNode node in pExcludeNodes)
                {
                    if (node == pActionNode.Node)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches by tag ID and type rather than by reference, so it still finds the record after
        /// the tree is refreshed.
        /// </summary>
        public bool Contains(TreeListNode pNode)
        {
            TreeList_NodeTag tlTag = (TreeList_NodeTag)pNode.Tag;
            mFindNodeID = tlTag.ID;
            mFindNodeType = tlTag.TableType;

            ActionTreeNode origActionNode = mActionTreeNodes.Find(FindNode_IDandTypeMatch);

            if (origActionNode == null)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns null when the node has no record; the returned record is the stored one, not a
        /// copy.
        /// </summary>
        public ActionTreeNode Get_ActionNode(TreeListNode pNode)
        {
            TreeList_NodeTag tlTag = (TreeList_NodeTag)pNode.Tag;
            mFindNodeID = tlTag.ID;
            mFindNodeType = tlTag.TableType;

            return mActionTreeNodes.Find(FindNode_IDandTypeMatch);
        }

        /// <summary>
        /// The list is new, but its entries are the stored records themselves.
        /// </summary>
        public List<ActionTreeNode> GetAll_LastActionNodes()
        {
            List<ActionTreeNode> lastNodeList = new List<ActionTreeNode>();
            foreach (ActionTreeNode node in mActionTreeNodes)
            {
                if (node.LastActionStatus)
                {
                    lastNodeList.Add(node);
                }
            }


            return lastNodeList;
        }

        #endregion

        #region Private Function Methods

        /// <summary>
        /// Find predicate; the record's node tag is compared with the search key last set by the
        /// caller.
        /// </summary>
        private bool FindNode_IDandTypeMatch(ActionTreeNode x)
        {
            TreeList_NodeTag tlni = (TreeList_NodeTag)x.Node.Tag;
            if (tlni.ID == mFindNodeID && tlni.TableType == mFindNodeType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves and list or trip changes become ITEM_MOVEDTO, copies ITEM_COPIEDFROM, aisle,
        /// seller and returning changes ITEM_MODIFIED, and purchase, cancel, return and delete
        /// ITEM_DELETED, so a purchased item's record is removed.
        /// </summary>
        public static NodeActions Translate_UserAction_ToNodeAction(UserActions pUserAction)
        {
            switch (pUserAction)
            {
                case UserActions.ITEM_ADDED:
                    return NodeActions.ITEM_ADDED;
                case UserActions.ITEM_CHANGED_LIST:
                    return NodeActions.ITEM_MOVEDTO;
                case UserActions.ITEM_CHANGED_TRIP:
                    return NodeActions.ITEM_MOVEDTO;
                case UserActions.ITEM_MOVEDTO_TRIP:
                    return NodeActions.ITEM_MOVEDTO;
                case UserActions.ITEM_MOVEDTO_LIST:
                    return NodeActions.ITEM_MOVEDTO;
                case UserActions.ITEM_COPIEDTO_TRIP:
                    return NodeActions.ITEM_COPIEDFROM;
                case UserActions.ITEM_COPIEDTO_LIST:
                    return NodeActions.ITEM_COPIEDFROM;
                case UserActions.ITEM_MODIFIED:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_ASSIGNED_AISLE:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_DELETED_AISLE:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_CHANGED_SELLER:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_CHANGED_AISLE:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_RETURNING:
                    return NodeActions.ITEM_MODIFIED;
                case UserActions.ITEM_PURCHASED:
                    return NodeActions.ITEM_DELETED;
                case UserActions.ITEM_CANCELED:
                    return NodeActions.ITEM_DELETED;
                case UserActions.ITEM_RETURNED:
                    return NodeActions.ITEM_DELETED;
                case UserActions.ITEM_DELETED:
                    return NodeActions.ITEM_DELETED;
                case UserActions.NOT_DEFINED:
                default:
                    return NodeActions.NOT_DEFINED;
            }
        }

        #endregion
    }
}
