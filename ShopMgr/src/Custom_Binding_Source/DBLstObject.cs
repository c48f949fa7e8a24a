using System;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// One entry of a binding source's list: a database record (ID and TableType), the text shown
    /// for it and the strings the IntelliFilter searches. Search strings are stored lower case,
    /// because the filter lower-cases the typed text and compares ordinally.
    /// </summary>
    public class DBLstObject
    {
        public enum SearchStrings { PRIMARY, SECONDARY }

        private string[] mPrimarySearchText;
        private string[] mSecondarySearchText = new string[0];

        public int ID;
        public int parentDBID;
        public Global.TableType TableType;
        /// <summary>
        /// Text the output control shows (may be indented).
        /// </summary>
        public string DisplayText = String.Empty;
        /// <summary>
        /// Text used for sorting and for matching typed text against display text.
        /// </summary>
        public string RawDisplayText = String.Empty;
        /// <summary>
        /// Higher values sort first; 0 is an ordinary entry.
        /// </summary>
        public int SortPriority;
        /// <summary>
        /// Filtering depth at which the IntelliFilter removed this entry.
        /// </summary>
        public int FilterStamp;

        /// <summary>
        /// Null until set; a binding source refuses an entry without primary search text.
        /// </summary>
        public string[] PrimarySearchText
        {
            get { return mPrimarySearchText; }
            set { mPrimarySearchText = ToLower(value); }
        }

        public string[] SecondarySearchText
        {
            get { return mSecondarySearchText; }
            set { mSecondarySearchText = ToLower(value) ?? new string[0]; }
        }

        public string[] GetSearchStrings(SearchStrings pSearchStringsType)
        {
            return pSearchStringsType == SearchStrings.PRIMARY ? mPrimarySearchText : mSecondarySearchText;
        }

        /// <summary>
        /// A null element becomes an empty string, so the filter can test every element.
        /// </summary>
        private static string[] ToLower(string[] pStrings)
        {
            if (pStrings == null)
                return null;

            string[] lowered = new string[pStrings.Length];
            for (int i = 0; i < pStrings.Length; i++)
                lowered[i] = (pStrings[i] ?? String.Empty).ToLower();
            return lowered;
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
