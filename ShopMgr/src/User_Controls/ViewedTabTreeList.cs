using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraTab;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// One viewed list: its tab page and the tree list showing it.
    /// </summary>
    public class ViewedTabTreeList
    {
        public int ListID = -1;
        public XtraTabPage TabPage;
        public UcTreeListView TreeList;
        /// <summary>
        /// Set when the view settings changed on another tab; the tree list takes them again when
        /// its tab is shown.
        /// </summary>
        public bool ReloadTreeListViewSettings;
    }

    /// <summary>
    /// The viewed lists in tab order. Add, Insert and Remove raise CollectionChanged.
    /// </summary>
    public class ViewedTabTreeLists : List<ViewedTabTreeList>
    {
        public class ListCollectionArgs : EventArgs
        {
            public readonly CollectionChangeAction Action;
            public readonly int ChangedListID;

            public ListCollectionArgs(CollectionChangeAction pAction, int pChangedListID)
            {
                Action = pAction;
                ChangedListID = pChangedListID;
            }
        }

        public delegate void CollectionChangedEventHandler(object sender, ListCollectionArgs e);

        public event CollectionChangedEventHandler CollectionChanged;

        private void RaiseCollectionChanged(CollectionChangeAction pAction, int pListID)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, new ListCollectionArgs(pAction, pListID));
        }

        public new void Add(ViewedTabTreeList pItem)
        {
            base.Add(pItem);
            RaiseCollectionChanged(CollectionChangeAction.Add, pItem.ListID);
        }

        public new void Insert(int pIndex, ViewedTabTreeList pItem)
        {
            base.Insert(pIndex, pItem);
            RaiseCollectionChanged(CollectionChangeAction.Add, pItem.ListID);
        }

        public new bool Remove(ViewedTabTreeList pItem)
        {
            if (!base.Remove(pItem))
                return false;
            RaiseCollectionChanged(CollectionChangeAction.Remove, pItem.ListID);
            return true;
        }
    }
}
