using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace ShopMgr
{
	/// <summary>
	/// Remembers, per viewed list, which nodes were expanded and which was focused, so a list shows
	/// the same nodes again after its tree is rebuilt or another list was viewed in between. Unless
	/// SuspendAuto_NodeVisibilityManaging is set, it saves before the main form changes the viewed
	/// list and restores after.
	/// </summary>
	public class Lists_VisibleNodesManager
	{
		private class VisibleNodes
		{
			public readonly HashSet<string> ExpandedNodes = new HashSet<string>();
			public string FocusedNode;
		}

		private readonly MainForm mMainForm;
		private readonly Dictionary<int, VisibleNodes> mListsVisibleNodes = new Dictionary<int, VisibleNodes>();

		public bool SuspendAuto_NodeVisibilityManaging { get; set; }

		public Lists_VisibleNodesManager(MainForm pMainForm)
		{
			mMainForm = pMainForm;
			mMainForm.BeforeViewedListChanged += mMainForm_BeforeViewedListChanged;
			mMainForm.AfterViewedListChanged += mMainForm_AfterViewedListChanged;
		}

		private void mMainForm_BeforeViewedListChanged(object sender, MainForm.ViewedListArgs e)
		{
			if (!SuspendAuto_NodeVisibilityManaging && mMainForm.CurrentTreeList != null)
				ProcessCurrentList_SaveVisibleNodes(mMainForm.CurrentTreeList);
		}

		private void mMainForm_AfterViewedListChanged(object sender, MainForm.ViewedListArgs e)
		{
			if (!SuspendAuto_NodeVisibilityManaging && mMainForm.CurrentTreeList != null)
				ProcessCurrentList_RestoreVisibleNodes(e.ListID, mMainForm.CurrentTreeList);
		}

		/// <summary>
		/// A node's key: the table type and ID of each node from the root down to it, so the same
		/// record under the same parents is found again in a rebuilt tree.
		/// </summary>
		private static string NodeKey(TreeListNode pNode)
		{
			string key = string.Empty;
			for (TreeListNode node = pNode; node != null; node = node.ParentNode)
			{
				NodeTag tag = node.Tag as NodeTag;
				key = (tag == null ? "?" : (int)tag.TableType + ":" + tag.ID) + "/" + key;
			}
			return key;
		}

		private static IEnumerable<TreeListNode> AllNodes(TreeListNodes pNodes)
		{
			foreach (TreeListNode node in pNodes)
			{
				yield return node;
				if (node.HasChildren)
					foreach (TreeListNode child in AllNodes(node.Nodes))
						yield return child;
			}
		}

		/// <summary>
		/// Saves the expanded and focused nodes of the list the tree shows (its root node's ID).
		/// </summary>
		public void ProcessCurrentList_SaveVisibleNodes(UcTreeListView pTreeList)
		{
			TreeListNode root = pTreeList.GetRootNode();
			if (root == null)
				return;
			VisibleNodes visible = new VisibleNodes();
			foreach (TreeListNode node in AllNodes(pTreeList.RootNodes))
			{
				if (node.HasChildren && node.Expanded)
					visible.ExpandedNodes.Add(NodeKey(node));
			}
			if (pTreeList.FocusedNode != null)
				visible.FocusedNode = NodeKey(pTreeList.FocusedNode);
			mListsVisibleNodes[pTreeList.GetNodeDBID(root)] = visible;
		}

		/// <summary>
		/// Expands exactly the nodes saved for the list and focuses the saved node; a list saved
		/// never is left as it is.
		/// </summary>
		public void ProcessCurrentList_RestoreVisibleNodes(int pListID, UcTreeListView pTreeList)
		{
			VisibleNodes visible;
			if (!mListsVisibleNodes.TryGetValue(pListID, out visible))
				return;
			TreeListNode focusNode = null;
			foreach (TreeListNode node in AllNodes(pTreeList.RootNodes))
			{
				string key = NodeKey(node);
				if (node.HasChildren)
					node.Expanded = visible.ExpandedNodes.Contains(key);
				if (key == visible.FocusedNode)
					focusNode = node;
			}
			if (focusNode != null)
				pTreeList.FocusedNode = focusNode;
		}
	}
}
