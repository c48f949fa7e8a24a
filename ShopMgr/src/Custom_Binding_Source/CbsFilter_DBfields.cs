using System;
using System.Collections.Generic;

using ShopMgr.Managers;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// Filter used to remove items from the unfiltered list, leaving whats in the filtered list
    /// </summary>
    public class CbsFilter_DBfields
    {
        /// <summary>
        /// Filters are applied in list order on every rebuild, so each one narrows what the earlier
        /// ones left.
        /// </summary>
        private readonly List<FilterObject> mAppliedFilters = new List<FilterObject>();
        public enum FilterTypes : int
        {
            Filter_RemoveTableTypeMatches = 0,

            /// <summary>
            /// Removes all, except the id requested
            /// </summary>
            Filter_KeepParentIDMatches = 1,
            Filter_RemoveIDsAndParentIDsMatches = 2,

            Filter_KeepIDsMatches = 3,
            /// <summary>
            /// FilterData is expected to be a list of type int.  
            /// Items that have an id from this list are removed
            /// </summary>
            Filter_RemoveIDsMatches = 4
        }
        public class FilterObject
        {
            public FilterTypes FilterType;
            /// <summary>
            /// FilterData is expected to be a list of type int or type Global.TableType
            /// </summary>
            public object FilterData;
            /// <summary>
            /// For some kind of unique integer
            /// </summary>
            public int FilterKey;
        }

        /// <summary>
        /// While filtering is paused, Process_Filter returns early and leaves mListNeedsFiltering
        /// set, so the rebuild happens once the pause ends.
        /// </summary>
        private readonly Managers.TargetSuspensionObject mPauseFiltering = new ShopMgr.Managers.TargetSuspensionObject();

        /// <summary>
        /// Determines if filter have been applied to the list
        /// </summary>
        private bool mListWasFiltered;
        public bool ListWasFiltered { get { return this.mListWasFiltered; } set { mListWasFiltered = false; } }

        /// <summary>
        /// Determines if the list need to be filtered.  This flag is set to true if the unfiltered list is modified, etc...
        /// </summary>
        private bool mListNeedsFiltering = true;
        /// <summary>
        /// This list becomes filtered of unfiltered items per the requirements of the filter object
        /// </summary>
        private CbsList mFilteredList;
        public CbsList FilteredList { get { return mFilteredList; } set { mFilteredList = value; } }

        /// <summary>
        /// This list is where the filtering originates; its items are passed through it
        /// and those found wanting are removed...
        /// </summary>
        private CbsList mUnFilteredList;
        /// <summary>
        /// Setting null just stores null. A non-null list triggers a rebuild whenever it changes or
        /// is re-sorted.
        /// </summary>
        public CbsList UnFilteredList{get{return this.mUnFilteredList;}set{
            this.mUnFilteredList = value;
            if(this.mUnFilteredList == null)
            {
                return;
            }
            this.mUnFilteredList.CollectionChanged += new EventHandler(mUnFilteredList_CollectionChanged);
            this.mUnFilteredList.CollectionSorted += new EventHandler(mUnFilteredList_CollectionSorted);
        }
        }
        /// <summary>
        /// Wrap several filter changes in Begin/End so the filtered list is rebuilt once, not after
        /// each change.
        /// </summary>
        public void BeginPauseFiltering()
        {
            mPauseFiltering.PreventTargetRun();
        }
        public void EndPauseFiltering()
        {
            mPauseFiltering.AllowTargetRun();
            // The rebuild runs only when the suspension object reports that the target may run
            // again.
            if (!mPauseFiltering.CanTargetRun() == false)
            {
                Process_Filter();
            }
        }

        /// <summary>
        /// Rebuilds the filtered list from scratch by copying the unfiltered list and then removing
        /// items filter by filter. It does nothing while paused or when nothing has changed since
        /// the last rebuild.
        /// </summary>
        public void Process_Filter()
        {
            try
            {
                if (!mPauseFiltering.CanTargetRun() || !mListNeedsFiltering)
                {
                    return;
                }
                // The flag is cleared before the rebuild, so changes raised during it ask for a
                // fresh rebuild.
                mListNeedsFiltering = false;
                mFilteredList.Clear();
                mFilteredList.AddRange(mUnFilteredList);
                {
                    foreach (FilterObject fo in mAppliedFilters)
                    {
                        switch (fo.FilterType)
                        {                            
                            case FilterTypes.Filter_RemoveTableTypeMatches:
                                {
                                    // The FilterData cast must match the filter type. A wrong type
                                    // throws here and is logged by the catch below.
                                    List<Global.TableType> tableTypes = (List<Global.TableType>)fo.FilterData;
                                    this.mFilteredList.RemoveAll(delegate(DBLstObject dbObj)
                                    {
                                        return tableTypes.Contains(dbObj.TableType);
                                    });

                                    break;
                                }
                            case FilterTypes.Filter_KeepParentIDMatches:
                                {
                                    List<int> parentIDs = (List<int>)fo.FilterData;
                                    this.mFilteredList.RemoveAll(delegate(DBLstObject dBLstObj)
                                    {
                                        // Items with a negative TableType are never removed by
                                        // this filter. Only typed items with a parentDBID outside
                                        // the list are removed. Example: with parentIDs {1}, a
                                        // typed item whose parentDBID is 2 goes, and one whose
                                        // parentDBID is 1 stays.
                                        return (int)dBLstObj.TableType >= 0 &&
                                            !parentIDs.Contains(dBLstObj.parentDBID);
                                    });
                                    break;
                                }
                            case FilterTypes.Filter_RemoveIDsAndParentIDsMatches:
                                break;
                            case FilterTypes.Filter_RemoveIDsMatches:
                                {
                                    List<int> IDsToRemove = (List<int>)fo.FilterData;
                                    this.mFilteredList.RemoveAll(delegate(DBLstObject o)
                                    {
                                        return IDsToRemove.Contains(o.ID);
                                    });

                                    break;
                                }
                            case FilterTypes.Filter_KeepIDsMatches:
                                break;
                            // An unknown type stops processing here. Filters applied so far stay
                            // in effect, and AfterListFiltered is not raised.
                            default:
                                Log.LogError("Error!  Filter specified is invalid for the binding source in method 'Process_Filter'!");
                                return;
                        }
                    }
                    this.mListWasFiltered = true;
                    RaiseAfterListFiltered();
                }
            }
            catch (Exception ee) { Log.LogException(ee); }
        }

        /// <summary>
        /// Raised only after a rebuild that ran to the end, not when it was skipped or stopped.
        /// </summary>
        public event EventHandler AfterListFiltered;
        private void RaiseAfterListFiltered()
        {
            if (AfterListFiltered != null)
            {
                AfterListFiltered(this, EventArgs.Empty);
            }
        }

        private void mUnFilteredList_CollectionChanged(object sender, EventArgs e)
        {
            this.mListNeedsFiltering = true;
            Process_Filter();
        }
        /// <summary>
        /// Sorting reorders the unfiltered list, so the filtered copy is rebuilt to follow the new
        /// order.
        /// </summary>
        private void mUnFilteredList_CollectionSorted(object sender, EventArgs e)
        {
            this.mListNeedsFiltering = true;
            Process_Filter();
        }

        public void AddFilter_RemoveTableTypes(Global.TableType pTableTypeToFilter, int pFilterKey)
        {
            AddFilter_RemoveTableTypes(new Global.TableType[] { pTableTypeToFilter }, pFilterKey);
        }
        /// <summary>
        /// The array is copied, so later changes to it by the caller don't affect this filter.
        /// </summary>
        public void AddFilter_RemoveTableTypes(Global.TableType[] pTableTypesToFilter, int pFilterKey)
        {
            try
            {
                //  Cat, Aisle, Brand, UPC, etc...
                List<Global.TableType> tableTypes = new List<Global.TableType>(pTableTypesToFilter.Length);
                tableTypes.AddRange(pTableTypesToFilter);
                FilterObject f = new FilterObject();
                f.FilterData = tableTypes;
                f.FilterType = FilterTypes.Filter_RemoveTableTypeMatches;
                f.FilterKey = pFilterKey;
                this.mAppliedFilters.Add(f);
                this.mListNeedsFiltering = true;
                this.Process_Filter();
            }
            catch (Exception e) { Log.LogException(e); }
        }
        /// <summary>
        /// Removes items from the unfiltered list based on the key owner id requested,
        ///     all other keys except the key owner are removed from the filtered list ex:
        ///     (CAT, parentcat = 2), (CAT, parentcat = 44), (CAT, parentcat = 5), (CAT, parentcat = 4433), (parentcat = 1),
        ///     all except parentcat 1 are removed (string reps. left off) ex: (id = 0, parentcat = 2) are removed
        /// </summary>
        /// <param name="pParentIDsToKeep">IDs of keys that own the items. ex: seller ids, if all items belonged to one seller only, should only contain one id</param>
        /// <param name="pFilterKey"></param>
        public void AddFilter_RemoveAllExceptParentID(List<int> pParentIDsToKeep, int pFilterKey)
        {
            try
            {
                FilterObject f = new FilterObject();
                f.FilterData = pParentIDsToKeep;
                f.FilterType = FilterTypes.Filter_KeepParentIDMatches;
                f.FilterKey = pFilterKey;
                this.mAppliedFilters.Add(f);
                this.mListNeedsFiltering = true;
                this.Process_Filter();
            }
            catch (Exception e) { Log.LogException(e); }
        }
        public void AddFilter_RemoveIDs(List<int> pIDsToRemove, int pFilterKey)
        {
            try
            {
                FilterObject f = new FilterObject();
                f.FilterData = pIDsToRemove;
                f.FilterType = FilterTypes.Filter_RemoveIDsMatches;
                f.FilterKey = pFilterKey;
                mAppliedFilters.Add(f);
                this.mListNeedsFiltering = true;
                this.Process_Filter();
            }
            catch (Exception e) { Log.LogException(e); }
        }

        /// <summary>
        /// With no filters applied, nothing is rebuilt.
        /// </summary>
        public void Clear_AllFilters()
        {
            if (this.mAppliedFilters.Count != 0)
            {
                this.mAppliedFilters.Clear();
                this.mListNeedsFiltering = true;
                Process_Filter();
            }
        }

        public bool Check_FilterObject_Applied(int pFilterKey)
        {
            foreach (FilterObject fo in this.mAppliedFilters)
            {
                if (fo.FilterKey == pFilterKey)
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// Removes every filter that has this key, since keys may repeat. Returns false, with no
        /// rebuild, when none match.
        /// </summary>
        public bool Remove_AppliedFilters(int pFilterKey)
        {
            try
            {
                // Matches are collected first because removing from mAppliedFilters inside its own
                // foreach would throw.
                List<FilterObject> filterList = new List<FilterObject>();
                foreach (FilterObject fo in this.mAppliedFilters)
                {
                    if (fo.FilterKey == pFilterKey)
                    {
                        filterList.Add(fo);
                    }
                }
                if (filterList.Count == 0)
                { return false; }

                foreach (FilterObject fo in filterList)
                {
                    mAppliedFilters.Remove(fo);
                }
                this.mListNeedsFiltering = true;
                Process_Filter();
                return true;
            }
            catch (Exception e) { Log.LogException(e); return false; }
        }
    }
}
