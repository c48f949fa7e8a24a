/*
 * Keeps running counts of checked nodes in a custom tree list and raises ItemsCheckedChanged when
 * the total changes. Adds, removes and state image changes arrive through the tree's NodeChanged
 * event. Each one adjusts the total and one of three shopping item counters, then pushes the
 * node's state down to its descendants and up through its ancestors. A reentrancy flag keeps state
 * changes made during that cascade from starting another, and a suspension flag stops counting.
 * ReCalculate_AllCheckedNodes rebuilds every count from the tree when the incremental counts may
 * have drifted.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace ShopMgr.Managers {
	public class CheckedItemsManager {
        /// <summary>
        /// Step values passed to Check_Node_IsReturnsType to add or remove one node from a counter.
        /// </summary>
        private const int NODECOUNT_ADDONE = 1;
        private const int NODECOUNT_SUBTRACTONE = -1;
		
        private readonly CustomTreeList mTreeList;

		/// <summary>
		/// Set by the CheckedNodes setter only when the stored count actually changes, and cleared
		/// when the event is raised.
		/// </summary>
		private bool mCheckedNodesChanged;
		/// <summary>
		/// True while a cascade started from NodeChanged runs; NodeChanged calls arriving then
		/// still adjust counts but skip the cascade and the event.
		/// </summary>
		private bool mManuallyChangingNodeCheckedStates;
        /// <summary>
        /// When true, NodeChanged is ignored; exposed as SuspendCheckedNodeManagement and set
        /// temporarily during a full recount.
        /// </summary>
        private bool mSuspendCheckedNodeCounting;
		private int mCheckedNodes;


        #region ****************** ref events ************************
        public delegate void ItemsCheckedChangedEventHandler(object sender, ItemsCheckedChangedArgs e);
        public event ItemsCheckedChangedEventHandler ItemsCheckedChanged;
        #endregion



        /// <summary>
        /// Carries whether anything is checked plus a snapshot of the three shopping item counters
        /// taken when the event is raised.
        /// </summary>
        public class ItemsCheckedChangedArgs : EventArgs {
            private readonly bool mTreeListItemsChecked;

            public bool TreeListItemsChecked { get { return mTreeListItemsChecked; } }

            private readonly int mReturnsItems;
            private readonly int mNonReturnsItems;
            private readonly int mPurchasedNodes;

            public int ReturnsItems { get { return mReturnsItems; } }
            public int NonReturnsItems { get { return mNonReturnsItems; } }
            public int PurchasedNodes { get { return mPurchasedNodes; } }

            public ItemsCheckedChangedArgs(bool pTreeListItemsChecked, int pReturnsItems, int pNonReturnsItems, int pPurchasedNodes) {
                mTreeListItemsChecked = pTreeListItemsChecked;
                mReturnsItems = pReturnsItems;
                mNonReturnsItems = pNonReturnsItems;
                mPurchasedNodes = pPurchasedNodes;
            }
        }


        public bool SuspendCheckedNodeManagement {
            get { return mSuspendCheckedNodeCounting; }
            set { mSuspendCheckedNodeCounting = value; }
        }


        /// <summary>
        /// Checked shopping item counts split by the parent node's kind, maintained by
        /// Check_Node_IsReturnsType and reset by the full recount.
        /// </summary>
        public int PurchasedNodes { get; set; }
        public int NonReturnsNodes { get; set; }
        public int ReturnsNodes { get; set; }

	    #region ****************** private checkednodes ************************
        protected int CheckedNodes {
            get { return mCheckedNodes; }
            set
            {
                // A drop to zero or below lands on 0, e.g. 3 set to -2 stores 0, and 0 set to
                // -1 stays 0.
                if (value < 0)
                    value = 0;

                // Storing the same value leaves the changed flag untouched, so no event follows.
                if (mCheckedNodes == value)
                    return;

                mCheckedNodes = value;
                mCheckedNodesChanged = true;
            }
        }
        #endregion


		public CheckedItemsManager(CustomTreeList pTreeList) {
			mTreeList = pTreeList;

            mTreeList.NodeChanged += mTreeList_NodeChanged;
		}

        /// <summary>
        /// State image changes count in both directions, but adds and removes count only when the
        /// node itself is checked; removing an unchecked node changes nothing.
        /// </summary>
        private void mTreeList_NodeChanged(object sender, NodeChangedEventArgs e) {
            try {
                if (mSuspendCheckedNodeCounting)
                    return;

                if (e.ChangeType == NodeChangeTypeEnum.StateImageIndex) {
                    if (((NodeEventArgs) e).Node.StateImageIndex == (int)CustomTreeList.CheckState.CHECKED) {
                        ++CheckedNodes;

                        Check_Node_IsReturnsType(((NodeEventArgs)e).Node, NODECOUNT_ADDONE);
                    } else {
                        --CheckedNodes;

                        Check_Node_IsReturnsType(((NodeEventArgs)e).Node, NODECOUNT_SUBTRACTONE);
                    }
                    // Also runs after an uncheck, so the node's ancestors get unchecked too.
                    CheckParentNodes_FireChangedEvent(((NodeEventArgs) e).Node);
                }
                else if (e.ChangeType == NodeChangeTypeEnum.Add) {
                    if (((NodeEventArgs)e).Node.StateImageIndex == (int)CustomTreeList.CheckState.CHECKED) {
                        ++CheckedNodes;

                        Check_Node_IsReturnsType(((NodeEventArgs) e).Node, NODECOUNT_ADDONE);

                        CheckParentNodes_FireChangedEvent(((NodeEventArgs) e).Node);
                    }
                }
                else if (e.ChangeType == NodeChangeTypeEnum.Remove) {
                    if (((NodeEventArgs)e).Node.StateImageIndex == (int)CustomTreeList.CheckState.CHECKED) {
                        --CheckedNodes;

                        Check_Node_IsReturnsType(((NodeEventArgs)e).Node, NODECOUNT_SUBTRACTONE);
                        
                        CheckParentNodes_FireChangedEvent(((NodeEventArgs) e).Node);
                    }
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Does nothing inside a running cascade; the outer call raises the event once after all
        /// nested changes are counted.
        /// </summary>
        private void CheckParentNodes_FireChangedEvent(TreeListNode pNode) {
			if (!mManuallyChangingNodeCheckedStates) {
				mManuallyChangingNodeCheckedStates = true;
				ReCalculate_CheckedNodes_FromNode(pNode);
				Check_CheckedNodesStateChanged_FireEvent();
				mManuallyChangingNodeCheckedStates = false;
			} 
		}

		/// <summary>
		/// Raises true for any nonzero count: going from 1 to 2 checked nodes raises true again,
		/// and dropping to 0 raises false.
		/// </summary>
		private void Check_CheckedNodesStateChanged_FireEvent() {
			if (mCheckedNodesChanged) {
				mCheckedNodesChanged = false;
				if (CheckedNodes == 0) {
					RaiseItemsCheckedChanged(false);
				} else {
					RaiseItemsCheckedChanged(true);
				}
			}
		}
 
        /// <summary>
        /// re calculates the API memory of checked nodes.  Useful if any node edit gets more users touching
        /// the same node state, this may be out of sync.  This method will cure that.
        /// </summary>
        /// <returns>
        /// True if anything checked otherwise false
        /// </returns>
        public bool ReCalculate_AllCheckedNodes() {
            try {
                if (mTreeList.Nodes.Count == 0) {
                    CheckedNodes = 0;
                    ReturnsNodes = 0;
                    NonReturnsNodes = 0;
                    PurchasedNodes = 0;
                } else {
                    // The caller's suspension state is saved and restored in finally, so a recount
                    // during suspension leaves counting suspended.
                    bool wasSuspended = mSuspendCheckedNodeCounting;
                    mSuspendCheckedNodeCounting = true;
                    try {

                    // recalculate nodes that are checked, this will check all nodes at
                    // minimum to the state image is correct
                    //
                    TreeListNode[] nodes = mTreeList.FindTreeNodesChecked(mTreeList.Nodes[0], -1, -1);
                    // The first pass settles state images around every checked node, so the second
                    // search sees the final checked set.
                    foreach (TreeListNode node in nodes)
                        ReCalculate_CheckedNodes_FromNode(node);

                    // recount all nodes now after check have been added
                    //
                    nodes = mTreeList.FindTreeNodesChecked(mTreeList.Nodes[0], -1, -1);
                    // The total is replaced outright by the search result, discarding any drift in
                    // the incremental count.
                    CheckedNodes = nodes.Length;

                    ReturnsNodes = 0;
                    NonReturnsNodes = 0;
                    PurchasedNodes = 0;
                    // Each checked node adds one to exactly one counter, or to none when it is not
                    // a shopping item node.
                    foreach (TreeListNode node in nodes)
                        Check_Node_IsReturnsType(node, NODECOUNT_ADDONE);

                    } finally {
                        mSuspendCheckedNodeCounting = wasSuspended;
                    }
                }

                // Raises only if the recount changed the total, through the same changed flag.
                Check_CheckedNodesStateChanged_FireEvent();
                return (CheckedNodes != 0);

            } catch (Exception e) {
                Log.LogException(e);
                return false;
            }
        }


        /// <summary>
        /// Only shopping item nodes count: under a RETURNS parent they go to ReturnsNodes; under a
        /// TreeList_NodeTag parent with their own tag not Enabled they go to PurchasedNodes;
        /// otherwise they go to NonReturnsNodes.
        /// </summary>
        private void Check_Node_IsReturnsType(TreeListNode tlNode, int pAddSubtractAmount) {
            NodeTag tag = (NodeTag) tlNode.Tag;

            if (tag.TableType == Global.TableType.SHOPPINGITEM) {
                if (tlNode.ParentNode != null && ((NodeTag) tlNode.ParentNode.Tag).TableType == Global.TableType.RETURNS)
                    ReturnsNodes += pAddSubtractAmount;
                else if (tlNode.ParentNode != null && tlNode.ParentNode.Tag.GetType() == typeof(TreeList_NodeTag) && !((TreeList_NodeTag) tlNode.Tag).Enabled)
                    PurchasedNodes += pAddSubtractAmount;
                else
                    NonReturnsNodes += pAddSubtractAmount;
            }
        }



        private void ReCalculate_CheckedNodes_FromNode(TreeListNode pNode) {
			try {
				// A root without children has nothing to push down or up.
				if (!pNode.HasChildren && pNode.ParentNode == null)
					return;

                // Batches the state image changes between BeginUnboundLoad and EndUnboundLoad.
                mTreeList.BeginUnboundLoad();

                if (pNode.HasChildren) {
					TreeListNode[] nodes = mTreeList.FindTreeNodes(pNode, -1, -1);
					for (int i = 0; i < nodes.Length; ++i) {
						// Every descendant takes the node's state, except SELLER nodes without
						// children, which keep their own.
						if (((NodeTag)nodes[i].Tag).TableType != Global.TableType.SELLER || nodes[i].HasChildren)
							nodes[i].StateImageIndex = pNode.StateImageIndex;
					}
				}
				if (pNode.ParentNode != null) {
					var parentNode = pNode;
					while (parentNode.ParentNode != null) {
						parentNode = parentNode.ParentNode;
						// A checked node checks each ancestor only if all its counted children are
						// checked: children A and B both checked make the parent checked, B
						// unchecked leaves it unchecked. An unchecked node unchecks every
						// ancestor.
						if (pNode.StateImageIndex == (int)CustomTreeList.CheckState.CHECKED) {
							var checkCount = false;
							foreach (TreeListNode childNode in parentNode.Nodes) {
								if (((NodeTag)childNode.Tag).TableType != Global.TableType.SELLER || childNode.HasChildren)
									if (childNode.StateImageIndex != (int)CustomTreeList.CheckState.CHECKED) {
										checkCount = true;
										break;
									}
							}
							if (checkCount)
								parentNode.StateImageIndex = (int)CustomTreeList.CheckState.UNCHECKED;
							else
								parentNode.StateImageIndex = (int)CustomTreeList.CheckState.CHECKED;
						} else {
							parentNode.StateImageIndex = (int)CustomTreeList.CheckState.UNCHECKED;
						}
					}
				}

                mTreeList.EndUnboundLoad();
			} catch (Exception e) {
                Log.LogException(e);
            }
		}


        /// <summary>
        /// Lets callers raise ItemsCheckedChanged with their own flag alongside the current
        /// counters.
        /// </summary>
        public void FireItemsCheckedChanged(bool pTreeListItemsChecked) {
            RaiseItemsCheckedChanged(pTreeListItemsChecked);
        }

        private void RaiseItemsCheckedChanged(bool pTreeListItemsChecked) {
            ItemsCheckedChangedArgs arg = new ItemsCheckedChangedArgs(pTreeListItemsChecked, ReturnsNodes, NonReturnsNodes, PurchasedNodes);
            if (ItemsCheckedChanged != null)
                ItemsCheckedChanged(this, arg);
        }
    }
}
