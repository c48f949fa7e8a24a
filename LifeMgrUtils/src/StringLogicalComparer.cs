/*
 * Walks both strings with one cursor each. A digit run in both is compared as a whole number, any
 * other pair of characters one at a time ignoring case, and the first difference decides.
 */
using System;

namespace LifeMgrUtils
{
    /// <summary>
    /// Compares strings the way a person sorts them: runs of digits by their number, the rest
    /// without regard to case. Example: "Aisle 2" sorts before "Aisle 10".
    /// </summary>
    public static class StringLogicalComparer
    {
        public static int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                // Null sorts before any string, and two nulls are equal.
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int startX = i, startY = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    // Leading zeros are dropped, so "007" equals "7", and an all-zero run becomes
                    // empty.
                    string numX = x.Substring(startX, i - startX).TrimStart('0');
                    string numY = y.Substring(startY, j - startY).TrimStart('0');
                    // Without leading zeros, the longer run is the larger number, so "10" is
                    // larger than "9". Runs of equal length compare digit by digit, and the number
                    // is never parsed, so a long run cannot overflow.
                    int result = numX.Length != numY.Length ? numX.Length.CompareTo(numY.Length) : string.CompareOrdinal(numX, numY);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (result != 0)
                    {
                        return result;
                    }
                    i++;
                    j++;
                }
            }
            // Once either string is used up, the one with characters left sorts after: "Aisle"
            // comes before "Aisle 2".
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
