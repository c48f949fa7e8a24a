/*
 * Wraps List<DBLstObject> so that each change to its contents raises CollectionChanged and each
 * sort raises CollectionSorted. Each hiding member calls the base member first, so handlers see
 * the list already changed. Because these members hide the base ones with `new` rather than
 * override them, events are raised only when the call is made through a CbsList-typed reference; a
 * call through List<DBLstObject> or an interface reaches the base method and raises nothing.
 */
using System;
using System.Collections.Generic;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// A list of binding-source entries that reports its changes: every add or removal raises
    /// CollectionChanged, and a sort raises CollectionSorted, so a filter built on it can rebuild.
    /// </summary>
    public class CbsList : List<DBLstObject>
    {
        public event EventHandler CollectionChanged;
        public event EventHandler CollectionSorted;

        public CbsList() { }

        public CbsList(int pCapacity) : base(pCapacity) { }

        public CbsList(CbsList pList) : base(pList) { }

        public new void Add(DBLstObject pItem)
        {
            base.Add(pItem);
            Raise_CollectionChanged();
        }

        public new void AddRange(IEnumerable<DBLstObject> pItems)
        {
            base.AddRange(pItems);
            Raise_CollectionChanged();
        }

        public new void Insert(int pIndex, DBLstObject pItem)
        {
            base.Insert(pIndex, pItem);
            Raise_CollectionChanged();
        }

        public new bool Remove(DBLstObject pItem)
        {
            bool removed = base.Remove(pItem);
            // The event is raised only when the item was actually found, so removing an absent
            // item leaves listeners untouched.
            if (removed)
                Raise_CollectionChanged();
            return removed;
        }

        public new void RemoveAt(int pIndex)
        {
            base.RemoveAt(pIndex);
            Raise_CollectionChanged();
        }

        public new int RemoveAll(Predicate<DBLstObject> pMatch)
        {
            int removed = base.RemoveAll(pMatch);
            // The event is raised only when at least one entry matched, so a predicate that
            // matches nothing raises no event.
            if (removed != 0)
                Raise_CollectionChanged();
            return removed;
        }

        public new void Clear()
        {
            // The event is raised even when the list was already empty.
            base.Clear();
            Raise_CollectionChanged();
        }

        public new void Sort(Comparison<DBLstObject> pComparison)
        {
            base.Sort(pComparison);
            if (CollectionSorted != null)
                CollectionSorted(this, EventArgs.Empty);
        }

        /// <summary>
        /// The entries that match, in list order.
        /// </summary>
        public List<DBLstObject> Select(Predicate<DBLstObject> pMatch)
        {
            // FindAll builds a new List, so adding to or removing from the result neither changes
            // this list nor raises its events.
            return FindAll(pMatch);
        }

        private void Raise_CollectionChanged()
        {
            if (CollectionChanged != null)
                CollectionChanged(this, EventArgs.Empty);
        }
    }
}
