using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace ShopMgr.Managers
{
	/// <summary>
	/// Records the user actions done on tree nodes. BeginAction/EndAction pairs nest; each
	/// EndAction(nodes, action, previousValue) raises ActionDone at once and keeps the action, and when
	/// the outermost EndAction ends, AllConcurrentActionsDone gets every action kept since the outermost
	/// BeginAction (the undo history is built from them).
	/// </summary>
	public class NodeActionManager
	{
		public delegate void ActionDoneEventHandler(object sender, ActionNodeArgs e);
		public delegate void CumulativeActionNodesEventHandler(object sender, CumulativeActionNodesArgs e);

		/// <summary>
		/// One action: the nodes acted on, what was done and the value before it (for undo).
		/// </summary>
		public class ActionNodeArgs : EventArgs
		{
			public readonly TreeListNode[] Nodes;
			public readonly UserNodeActionManagement.UserActions UserAction;
			public readonly object PreviousValue;

			public ActionNodeArgs(TreeListNode[] pNodes, UserNodeActionManagement.UserActions pUserAction, object pPreviousValue)
			{
				Nodes = pNodes ?? new TreeListNode[0];
				UserAction = pUserAction;
				PreviousValue = pPreviousValue;
			}
		}

		public class CumulativeActionNodesArgs : EventArgs
		{
			public readonly List<ActionNodeArgs> CumulativeActionNodes;

			public CumulativeActionNodesArgs(List<ActionNodeArgs> pCumulativeActionNodes)
			{
				CumulativeActionNodes = pCumulativeActionNodes;
			}
		}

		public event ActionDoneEventHandler ActionDone;
		public event CumulativeActionNodesEventHandler AllConcurrentActionsDone;

		private int mActionDepth;
		private List<ActionNodeArgs> mCumulativeActionNodes = new List<ActionNodeArgs>();

		public void BeginAction()
		{
			mActionDepth++;
		}

		/// <summary>
		/// Ends an action that recorded nothing.
		/// </summary>
		public void EndAction()
		{
			if (mActionDepth > 0)
				mActionDepth--;
			if (mActionDepth == 0)
				FireAllConcurrentActionsDone();
		}

		public void EndAction(TreeListNode[] pNodes, UserNodeActionManagement.UserActions pUserAction, object pPreviousValue)
		{
			RecordAction(pNodes, pUserAction, pPreviousValue);
			EndAction();
		}

		/// <summary>
		/// Records an action done outside BeginAction/EndAction (e.g. a database change); alone, it
		/// is reported as its own set at once.
		/// </summary>
		public void FireActionDone_Manually(TreeListNode[] pNodes, UserNodeActionManagement.UserActions pUserAction, object pPreviousValue)
		{
			RecordAction(pNodes, pUserAction, pPreviousValue);
			if (mActionDepth == 0)
				FireAllConcurrentActionsDone();
		}

		private void RecordAction(TreeListNode[] pNodes, UserNodeActionManagement.UserActions pUserAction, object pPreviousValue)
		{
			ActionNodeArgs args = new ActionNodeArgs(pNodes, pUserAction, pPreviousValue);
			mCumulativeActionNodes.Add(args);
			if (ActionDone != null)
				ActionDone(this, args);
		}

		private void FireAllConcurrentActionsDone()
		{
			if (mCumulativeActionNodes.Count == 0)
				return;
			List<ActionNodeArgs> done = mCumulativeActionNodes;
			mCumulativeActionNodes = new List<ActionNodeArgs>();
			if (AllConcurrentActionsDone != null)
				AllConcurrentActionsDone(this, new CumulativeActionNodesArgs(done));
		}
	}
}
