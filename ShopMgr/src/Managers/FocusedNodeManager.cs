using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ShopMgr.Managers
{
	/// <summary>
	/// Passes a tree's BeforeFocusNode and FocusedNodeChanged on to its subscribers unless suspended.
	/// Suspensions nest; when the last one ends and the focused node differs from the one focused when
	/// the first began, FocusedNodeChanged is raised once for the whole change.
	/// </summary>
	public class FocusedNodeManager
	{
		private readonly TreeList mTreeList;
		private int mSuspendCount;
		private TreeListNode mNodeBeforeSuspend;

		public event BeforeFocusNodeEventHandler BeforeFocusNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public FocusedNodeManager(TreeList pTreeList)
		{
			mTreeList = pTreeList;
			mTreeList.BeforeFocusNode += mTreeList_BeforeFocusNode;
			mTreeList.FocusedNodeChanged += mTreeList_FocusedNodeChanged;
		}

		public void BeginSuspend()
		{
			if (mSuspendCount++ == 0)
				mNodeBeforeSuspend = mTreeList.FocusedNode;
		}

		public void EndSuspend()
		{
			if (mSuspendCount == 0)
				return;
			if (--mSuspendCount == 0 && mTreeList.FocusedNode != mNodeBeforeSuspend)
				FireFocusedNodeChanged(mNodeBeforeSuspend, mTreeList.FocusedNode);
		}

		public bool CanTargetRun()
		{
			return mSuspendCount == 0;
		}

		/// <summary>
		/// Raises FocusedNodeChanged now, suspended or not (pOldNode may be null).
		/// </summary>
		public void FireFocusedNodeChanged(TreeListNode pOldNode, TreeListNode pNode)
		{
			if (FocusedNodeChanged != null)
				FocusedNodeChanged(mTreeList, new FocusedNodeChangedEventArgs(pOldNode, pNode));
		}

		private void mTreeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			if (CanTargetRun() && BeforeFocusNode != null)
				BeforeFocusNode(sender, e);
		}

		private void mTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (CanTargetRun() && FocusedNodeChanged != null)
				FocusedNodeChanged(sender, e);
		}
	}
}
