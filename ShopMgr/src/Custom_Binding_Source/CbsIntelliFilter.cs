/*
 * Narrows a master list of objects to those whose search strings contain the text a user is
 * typing, and picks one of them to highlight. Process_UserTypedText compares the new text with the
 * previous text and calls IntelliFilter_Process, which filters SuggestionList through
 * FilterUserText, can widen it with items linked to matching departments, raises
 * BeforeDetermineHighlightItem and then ranks the matches to set HighLightItemIndex. Items that a
 * filtering pass removes are parked in FilteredObjectsList with a stamp from a pass counter, so
 * later passes can put them back without searching FullSearchList again. The three lists and the
 * counter are shared state across calls, so UserTypedText must be set before each
 * Process_UserTypedText call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LifeMgrUtils;
using LifeMgrDBUtils;

#region Package Summary Comments
// ---------------------------------------------------------
// -- Package Summary
// ---------------------------------------------------------
//  As user types into auto-complete textbox, these routines get executed and do the
//  searching/filtering of the master list.
// ---------------------------------------------------------
#endregion

namespace ShopMgr.Custom_Binding_Source
{
    public class CbsIntelliFilter
    {
        /// <summary>
        /// Master list. Each rebuild of SuggestionList copies its items, and linked searching
        /// filters copies of it, so neither pass removes anything from it.
        /// </summary>
        public CbsList FullSearchList = new CbsList();
        /// <summary>
        /// Items that still match the current text. HighLightItemIndex is an index into this list,
        /// and each pass rebuilds or narrows it in place.
        /// </summary>
        public CbsList SuggestionList = new CbsList();
        /// <summary>
        /// Items taken out of SuggestionList by filtering passes. Each carries in FilterStamp the
        /// number of the pass that removed it, so it can be put back as passes are undone.
        /// </summary>
        public CbsList FilteredObjectsList = new CbsList();
        /// <summary>
        /// Raw text from the caller. It is compared untrimmed and case-sensitively with
        /// mPreviousTypedText, but it is lowercased and trimmed before searching.
        /// </summary>
        public string UserTypedText = string.Empty;
        private string mPreviousTypedText = string.Empty;
        /// <summary>
        /// -1 means nothing is highlighted; any other value is an index into SuggestionList.
        /// </summary>
        private int mHighLightItemIndex = -1;
        /// <summary>
        /// Linked searching runs only when the trimmed text has at least this many characters: "da"
        /// is skipped and "dai" is searched.
        /// </summary>
        private const int MINIMUM_LINKEDSEARCHING_CHARS = 3;   
        /// <summary>
        /// Number of filtering passes since the last reset. A value of 0 forces a rebuild from
        /// FullSearchList on the next pass; each narrowing pass raises it by one and each undone
        /// pass lowers it by one.
        /// </summary>
        private int mFltObjLstHistoryIndex;
        /// <summary>
        /// When false, IntelliFilter_Process sets HighLightItemIndex to -1 instead of ranking
        /// matches. A BeforeDetermineHighlightItem handler can change it before that check is made.
        /// </summary>
        public bool mDetermineSelectedObject = true;
        public bool LinkedSearching = false;

        public int HighLightItemIndex
        {
            get { return mHighLightItemIndex; }
            set { mHighLightItemIndex = value; }
        }

        #region Custom Event Handlers
        /// <summary>
        /// Raised in IntelliFilter_Process after filtering and before the highlight is chosen.
        /// </summary>
        public event EventHandler BeforeDetermineHighlightItem;
        #endregion
        
        /// <summary>
        /// Decides whether the new text only extends the previous text or replaces it, and passes
        /// that decision to IntelliFilter_Process.
        /// </summary>
        public void Process_UserTypedText()
        {
            try
            {
                bool srchLstChanged = false;
            
                // Text that does not extend the previous text, or any text after an empty previous
                // text, means SuggestionList cannot simply be narrowed. For example, going from
                // "app" to "ap" fails StartsWith, so the call becomes IntelliFilter_Process(true,
                // false): the list is rebuilt from FullSearchList and filtered by "ap".
                if (!UserTypedText.StartsWith(mPreviousTypedText) || mPreviousTypedText.Length == 0)
                    srchLstChanged = true;

                // Equal lengths take the shrinking branch. For example, replacing "apa" with "apb"
                // fails StartsWith, which gives the call (true, false).
                if( UserTypedText.Length > mPreviousTypedText.Length )
                    IntelliFilter_Process(srchLstChanged, true);        // true = text grown      
                else if (UserTypedText.Length <= mPreviousTypedText.Length)
                    IntelliFilter_Process(srchLstChanged, false);       // false = text shrank
                
                // Stored after processing, so the next call compares against the text this pass
                // filtered with.
                mPreviousTypedText = UserTypedText;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }										 

        /// <summary>
        /// Runs one full pass in a fixed order: filter, optional linked search, event, then
        /// highlight choice. Callers may call it directly with their own flags instead of going
        /// through Process_UserTypedText.
        /// </summary>
        public void IntelliFilter_Process(bool underlyingListChanged, bool userTextGrowing)
        {
            try
            {
                #region Search And Filter Existing List
                // Searching uses String.Contains, which is case-sensitive. Lowercasing here gives
                // case-insensitive matching only against search strings that are themselves
                // lowercase.
                string lowercaseTypedText = UserTypedText.ToLower();            // Case insensitive search
                // After trimming, "red " and "red" search the same way, and
                // Determine_HighlightItem treats a space as a word break only when it falls inside
                // the text.
                string typedText = lowercaseTypedText.Trim();                   // Remove excess spaces

                // Search and filter current object list. First-time when list changes, new items are added to it
                FilterUserText(underlyingListChanged, userTextGrowing, typedText);
                #endregion

                #region Linked Searching
                // Runs after filtering, so it expands the already-narrowed SuggestionList rather
                // than FullSearchList.
                if (LinkedSearching && typedText.Length >= MINIMUM_LINKEDSEARCHING_CHARS)
                {
                    Process_LinkedSearching(typedText);
                }
                #endregion

                #region Determine Which Object To Highlight
                // Raised before mDetermineSelectedObject is read, so a handler that changes that
                // field affects this pass.
                Raise_BeforeDetermineHighlightItem();

                if (mDetermineSelectedObject)
                {
                    Determine_HighlightItem(typedText);
                }
                else
                    HighLightItemIndex = -1;
                #endregion
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Appends to the suggestions every FullSearchList item whose search strings contain the
        /// name of a suggested department, where that department's strings from the second one on
        /// contain the typed text. Repeats are then removed.
        /// </summary>
        private void Process_LinkedSearching(string pTypedText)
        {
            // Works on a copy because the foreach below enumerates SuggestionList while matches
            // are appended. The copy replaces the list's contents at the end.
            CbsList expandedList = new CbsList(SuggestionList);

            #region Search Loop For Departments Containing User Text
            bool found;
            int suggListIndex;   // Used for looping through SearchStrings from [1], skip [0] since we checked it
            string departmentName;
            CbsList departmentSpecificSearchList;
            foreach (DBLstObject obj in SuggestionList)
            {
                if (obj.TableType >= 0)
                {
                    // Only department items among the current suggestions trigger expansion.
                    if (obj.TableType == Global.TableType.DEPARTMENT)
                    {
                        found = false;

                        // Starts at index 1, so a department's first search string never triggers
                        // expansion. A hit therefore needs at least two strings, which also
                        // guarantees that PrimarySearchText[1] exists below.
                        for (suggListIndex = 1; suggListIndex < obj.PrimarySearchText.Length; suggListIndex++)
                        {
                            if (obj.PrimarySearchText[suggListIndex].Contains(pTypedText))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            // The second search string is used as the department name, whichever
                            // string matched the typed text.
                            departmentName = obj.PrimarySearchText[1];
                            // A fresh copy is made for each department because
                            // SearchAndFilterSuggestionList removes non-matching items from the
                            // list it is given. Passing false keeps those removals out of
                            // FilteredObjectsList and leaves their FilterStamp unchanged.
                            departmentSpecificSearchList = new CbsList(FullSearchList);

                            // Items with a negative TableType are kept without being searched and
                            // are moved to the end, so they join expandedList too. The duplicate
                            // pass below drops the repeats.
                            SearchAndFilterSuggestionList(departmentName, departmentSpecificSearchList, false);
                            expandedList.AddRange(departmentSpecificSearchList);
                        }
                    }
                }
            }
            #endregion

            #region Remove Any Duplicates
            int expandedListIndex;
            int expandedListDuplicateIndex;
            int expandedListID;
            Global.TableType expandedListTableType;
            // Keeps the first occurrence of each (ID, TableType) pair and deletes later ones, so
            // the original suggestions stay ahead of the linked additions. For example, [A1, B2,
            // A1, C3, B2] becomes [A1, B2, C3].
            for (expandedListIndex = 0; expandedListIndex < expandedList.Count; expandedListIndex++)
            {
                expandedListDuplicateIndex = expandedListIndex + 1;
                expandedListID = expandedList[expandedListIndex].ID;
                expandedListTableType = expandedList[expandedListIndex].TableType;
                
                // The inner index advances only when nothing is removed, because RemoveAt shifts
                // the next item into the current slot.
                while (expandedListDuplicateIndex < expandedList.Count)
                {
                    if (expandedList[expandedListDuplicateIndex].ID == expandedListID
                        && expandedList[expandedListDuplicateIndex].TableType == expandedListTableType)
                    {
                        expandedList.RemoveAt(expandedListDuplicateIndex);
                    }
                    else
                        expandedListDuplicateIndex++;                    
                }
            }

            // SuggestionList keeps the same instance; only its contents are replaced with the
            // de-duplicated list.
            SuggestionList.Clear();
            SuggestionList.AddRange(expandedList);
            #endregion
        }

        /// <summary>
        /// Brings SuggestionList and FilteredObjectsList in line with the text in one of four ways:
        /// rebuild, narrow, restore everything, or undo the latest pass.
        /// </summary>
        private void FilterUserText(bool underlyingListChanged, bool userTextGrowing, string sTypedText)
        {
            try
            {
                // Underlying List Changed, so need new Suggestion List
                if (underlyingListChanged || mFltObjLstHistoryIndex == 0)
                {
                    // Stamps from earlier passes are discarded here; they are no longer needed
                    // because SuggestionList is refilled from FullSearchList.
                    SuggestionList.Clear();
                    FilteredObjectsList.Clear();
                    mFltObjLstHistoryIndex = 0;        // Reset

                    for (int i = 0; i < FullSearchList.Count; i++)
                        SuggestionList.Add(FullSearchList[i]);
                }
                // User Text Growing? THEN Take existing filtered list, and search it
                // with new text.
                if (userTextGrowing || underlyingListChanged)
                {
                    // A changed list is narrowed by the full typed text right after the rebuild.
                    // For example, changing "app" to "ap" resets the counter to 0, refills the
                    // list, raises the counter to 1 and parks every item lacking "ap" with stamp
                    // 1.
                    mFltObjLstHistoryIndex++;
                    // Growing text only needs to search the current suggestions, since an item
                    // that lacks "ap" cannot contain "app".
                    SearchAndFilterSuggestionList(sTypedText, SuggestionList, true);
                }
                else if (sTypedText.Length == 0)
                {
                    // Empty text matches everything, so every parked item returns and the counter
                    // resets. Restored items are appended after the remaining ones, so
                    // FullSearchList order is not recovered.
                    for (int i = 0; i < FilteredObjectsList.Count; i++)
                        SuggestionList.Add(FilteredObjectsList[i]);

                    FilteredObjectsList.Clear();
                    mFltObjLstHistoryIndex = 0;
                }
                else     // User Text Shrinking, take back out some items that don't contain user text anymore
                {
                    int i = 0;
                    while (i < FilteredObjectsList.Count)
                    {
                        // Only items stamped with the current counter were removed by the latest
                        // pass. They are appended back and the counter steps down, so the next
                        // undo reaches the pass before. For example, after passes 1 to 3, the
                        // items stamped 3 return and the counter becomes 2.
                        if (FilteredObjectsList[i].FilterStamp == mFltObjLstHistoryIndex)
                        {
                            SuggestionList.Add(FilteredObjectsList[i]);
                            FilteredObjectsList.RemoveAt(i);
                        }
                        else
                            i++;
                    }
                    mFltObjLstHistoryIndex--;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #region Event Raisers (Unsynchronized)
        private void Raise_BeforeDetermineHighlightItem()
        {
            if (BeforeDetermineHighlightItem != null)
            {
                BeforeDetermineHighlightItem(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Removes from pListToSearch, in place, every item whose primary and secondary search
        /// strings all lack pTypedText. When pUseFilterList is true, the removed items are stamped
        /// with the current counter and parked in FilteredObjectsList.
        /// </summary>
        private void SearchAndFilterSuggestionList(string pTypedText, CbsList pListToSearch, bool pUseFilterList)
        {
            //  Loop through objects, searching for the typed text. If found, nothing happens. But if NOT found, 
            //  we take that item out of the "Full Object List", AND RESTORE IT into a "Filtered Objects List"
            //  which we will do an "Add" to pick it back up again as user text changes
            try
            {
                // While the text is non-empty, items with a negative TableType skip the search.
                // They are collected here and re-added at the end, so they survive filtering and
                // sit after the matching items.
                List<DBLstObject> extraItemsTempList = new List<DBLstObject>();

                int pListIndex = 0;
                // The index advances only past kept items, because RemoveAt shifts the next item
                // into the current position.
                while (pListIndex < pListToSearch.Count)
                {
                    // With empty text these items are searched like the others. Contains("") is
                    // true for any string, so an item is dropped only if it has no search strings
                    // at all.
                    if (pListToSearch[pListIndex].TableType < 0 && pTypedText.Length != 0)
                    {
                        extraItemsTempList.Add(pListToSearch[pListIndex]);
                        pListToSearch.RemoveAt(pListIndex);
                        continue;
                    }

                    bool found = false;
                    // Primary strings are checked first, and secondary strings only when no
                    // primary string matches; one hit in either keeps the item.
                    for (int ssIndex = 0; ssIndex < pListToSearch[pListIndex].PrimarySearchText.Length; ssIndex++)
                    {
                        if (pListToSearch[pListIndex].PrimarySearchText[ssIndex].Contains(pTypedText))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        for (int ssIndex = 0; ssIndex < pListToSearch[pListIndex].SecondarySearchText.Length; ssIndex++)
                        {
                            if (pListToSearch[pListIndex].SecondarySearchText[ssIndex].Contains(pTypedText))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                                    
                    if (!found)
                    {
                        if(pUseFilterList)
                        {
                            // The stamp records which pass removed the item, which lets
                            // FilterUserText undo passes one at a time.
                            pListToSearch[pListIndex].FilterStamp = mFltObjLstHistoryIndex;
                            FilteredObjectsList.Add(pListToSearch[pListIndex]);
                        }
                            
                        pListToSearch.RemoveAt(pListIndex);
                    }
                    else
                        pListIndex++;    
                }

                #region Align "Extra Items" to bottom of list
                for (int i = 0; i < extraItemsTempList.Count; i++)
                {
                    pListToSearch.Add(extraItemsTempList[i]);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        // Returns true on a complete phrase match.
        private bool Check_Objects_SearchStrings_ForPhraseMatch(List<int> pCompletePhraseMatches,
                                                            List<int> pStartsWithPhraseMatches,
                                                            List<int> pContainsPhraseMatches,
                                                            List<int> pFirstWordMatches,
                                                            string pFirstWord,
                                                            int pSuggListIndex,
                                                            int pSrchTxtIndex,
                                                            string pTypedText,
                                                            DBLstObject.SearchStrings pSearchStringsType)
        {
            // Places one search string of SuggestionList[pSuggListIndex] in the first tier whose
            // test passes: equal, starts with, contains, and then, only when pFirstWordMatches is
            // non-null, starts with the first typed word. One call adds the index to at most one
            // list, but an item can reach several lists through different strings.
            if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].Equals(pTypedText))
            {
                pCompletePhraseMatches.Add(pSuggListIndex);
				return true;
            }
                            
            else if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].StartsWith(pTypedText))
            {
                pStartsWithPhraseMatches.Add(pSuggListIndex);
            }
            else if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].Contains(pTypedText))
            {
                pContainsPhraseMatches.Add(pSuggListIndex);
            }
            else if(pFirstWordMatches != null && SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].StartsWith(pFirstWord))
            {
                pFirstWordMatches.Add(pSuggListIndex);
            }
			return false;
        }
        // Returns true on a complete word match.
        private bool Check_Objects_SearchStrings_ForWordMatch(List<int> pCompleteWordMatches,
                                                            List<int> pStartsWithWordMatches,
                                                            List<int> pContainsWordMatches,
                                                            int pSuggListIndex,
                                                            int pSrchTxtIndex,
                                                            string pTypedText,
                                                            DBLstObject.SearchStrings pSearchStringsType)
        {
            // Uses the same tiers as the phrase check but has no first-word tier; it is used when
            // the typed text has no inner space.
            if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].Equals(pTypedText))
            {
                pCompleteWordMatches.Add(pSuggListIndex);
				return true;
            }
            else if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].StartsWith(pTypedText))
            {
                pStartsWithWordMatches.Add(pSuggListIndex);
            }
            else if(SuggestionList[pSuggListIndex].GetSearchStrings(pSearchStringsType)[pSrchTxtIndex].Contains(pTypedText))
            {
                pContainsWordMatches.Add(pSuggListIndex);
            }
			return false;
        }

        /// <summary>
        /// Sets HighLightItemIndex to the SuggestionList index of the best-ranked match. A space
        /// inside the trimmed text selects the multi-word ranking; otherwise the single-word
        /// ranking is used.
        /// </summary>
        private void Determine_HighlightItem(string pTypedText)
        {
            try
            {
                #region Mult-word Phrase Searching
                if (pTypedText.Contains(@" "))
				{
					List<int> cmpltPhraseMatches = new List<int>();
                    List<int> strtsWthPhraseMatches = new List<int>();
                    List<int> firstWordMatches = new List<int>();
					List<int> contains1PhraseMatches = new List<int>();
                    List<int> firstWord2Matches = new List<int>();
					

                    // With two spaces, as in "red  apple", Split still returns "red" as its first
                    // element.
                    string firstWord = pTypedText.Split(' ')[0];
					
					List<int> cmpltWordMatches = new List<int>();
					List<int> contains1WordMatches = new List<int>();
                    List<int> strtsWth2WordMatches = new List<int>();                  

					for(int sugLstIdx = 0; sugLstIdx < SuggestionList.Count; sugLstIdx++)
                    {
                        // Only items with a TableType above zero are ranked. Other items can still
                        // be highlighted through the index-0 fallback.
                        if (SuggestionList[sugLstIdx].TableType > 0)
                        {
                            bool exitFlag = false;
                            // Loop through suggestion list's search terms for matches
							for(int pSearchTxtIdx = 0; pSearchTxtIdx < SuggestionList[sugLstIdx].PrimarySearchText.Length; pSearchTxtIdx++)
							{
								// An exact primary match stops scanning this item and skips its
								// secondary strings.
								if(Check_Objects_SearchStrings_ForPhraseMatch(cmpltPhraseMatches, strtsWthPhraseMatches,
												contains1PhraseMatches, firstWordMatches, firstWord, sugLstIdx, pSearchTxtIdx,
													pTypedText, DBLstObject.SearchStrings.PRIMARY))
                                {
                                    exitFlag = true;
									break;
                                }
							}
							// Secondary strings are ranked into their own lists. Primary equal,
							// starts-with and contains tiers all outrank every secondary tier, and
							// first-word matches from either rank below all full-phrase matches.
							if (!exitFlag)
							{
								for(int scndarySearchTxtIdx = 0; scndarySearchTxtIdx < SuggestionList[sugLstIdx].SecondarySearchText.Length; scndarySearchTxtIdx++)
									if(Check_Objects_SearchStrings_ForPhraseMatch(cmpltWordMatches, strtsWth2WordMatches,
												contains1WordMatches, firstWord2Matches, firstWord, sugLstIdx, scndarySearchTxtIdx,
													pTypedText, DBLstObject.SearchStrings.SECONDARY))
                                    {
                                        exitFlag = true;
                                        break;
                                    }
							}
                        }
                    }
					
					// Takes the first index of the highest non-empty tier, so ties go to the
					// earliest suggestion. For example, item 7 containing the phrase in a primary
					// string beats item 4 equal to it in a secondary string. With no ranked match
					// the first suggestion is used, and -1 is set only when the list is empty.
					if(cmpltPhraseMatches.Count > 0)
						HighLightItemIndex = cmpltPhraseMatches[0];
                    else if (strtsWthPhraseMatches.Count > 0)
						HighLightItemIndex = strtsWthPhraseMatches[0];
					else if(contains1PhraseMatches.Count > 0)
						HighLightItemIndex = contains1PhraseMatches[0];
					else if(cmpltWordMatches.Count > 0)
						HighLightItemIndex = cmpltWordMatches[0];
                    else if (strtsWth2WordMatches.Count > 0)
						HighLightItemIndex = strtsWth2WordMatches[0];
					else if(contains1WordMatches.Count > 0)
						HighLightItemIndex = contains1WordMatches[0];
					else if(firstWordMatches.Count > 0)
						HighLightItemIndex = firstWordMatches[0];
					else if(firstWord2Matches.Count > 0)
						HighLightItemIndex = firstWord2Matches[0];
					else if (SuggestionList.Count > 0)
						HighLightItemIndex = 0;
					else
						HighLightItemIndex = -1;
                }
                #endregion
                #region Single Word Search
			    else
			    {
					string typedText = pTypedText;

                    // The ...PhraseMatches lists collect results from primary strings, and the
                    // ...WordMatches lists collect results from secondary strings.
                    List<int> cmpltPhraseMatches = new List<int>();
                    List<int> strtsWthPhraseMatches = new List<int>();
					List<int> contains1PhraseMatches = new List<int>();

					List<int> cmpltWordMatches = new List<int>();
                    List<int> strtsWthWordMatches = new List<int>();
					List<int> contains1WordMatches = new List<int>();                   

					for(int sugLstIdx = 0; sugLstIdx < SuggestionList.Count; sugLstIdx++)
                    {
                        if (SuggestionList[sugLstIdx].TableType > 0)
                        {
                            bool exitFlag = false;
                            // Loop through suggestion list's search terms for matches
							for(int pSearchTxtIdx = 0; pSearchTxtIdx < SuggestionList[sugLstIdx].PrimarySearchText.Length; pSearchTxtIdx++)
							{
								if(Check_Objects_SearchStrings_ForWordMatch(cmpltPhraseMatches, strtsWthPhraseMatches,
												contains1PhraseMatches, sugLstIdx, pSearchTxtIdx,
													typedText, DBLstObject.SearchStrings.PRIMARY))
                                {
                                    exitFlag = true;
									break;
                                }
							}
							if (!exitFlag)
							{
								for(int scndarySearchTxtIdx = 0; scndarySearchTxtIdx < SuggestionList[sugLstIdx].SecondarySearchText.Length; scndarySearchTxtIdx++)
									if(Check_Objects_SearchStrings_ForWordMatch(cmpltWordMatches, strtsWthWordMatches,
												contains1WordMatches, sugLstIdx, scndarySearchTxtIdx,
													typedText, DBLstObject.SearchStrings.SECONDARY))
                                    {
                                        exitFlag = true;
                                        break;
                                    }
							}
                        }
                    }

					// Unlike the multi-word ranking, an exact secondary match outranks primary
					// starts-with and contains matches. For example, item 5 equal on a secondary
					// string beats item 2 whose primary string only starts with the text. The
					// fallback is the first suggestion, or -1 when the list is empty.
					if(cmpltPhraseMatches.Count > 0)
						HighLightItemIndex = cmpltPhraseMatches[0];
					else if(cmpltWordMatches.Count > 0)
						HighLightItemIndex = cmpltWordMatches[0];
                    else if (strtsWthPhraseMatches.Count > 0)
						HighLightItemIndex = strtsWthPhraseMatches[0];
					else if(contains1PhraseMatches.Count > 0)
						HighLightItemIndex = contains1PhraseMatches[0];
                    else if (strtsWthWordMatches.Count > 0)
						HighLightItemIndex = strtsWthWordMatches[0];
					else if(contains1WordMatches.Count > 0)
						HighLightItemIndex = contains1WordMatches[0];
					else if (SuggestionList.Count > 0)
						HighLightItemIndex = 0;
					else
						HighLightItemIndex = -1;
			    }
                #endregion
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
    }
}
