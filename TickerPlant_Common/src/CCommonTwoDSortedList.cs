using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TickerPlant_Common
{
    /// <summary>
    /// A double dimension array-based sorted list is developed for fast filtering of string's list and is used
    /// in watch list & top tool tip control.
    /// Underlying concept is that in a double dimension sorted list, first column is sorted using heap sort algorithm
    /// and second column is a non-sorted string. In both these columns in future some data can be appended & updated.
    /// Searching is done on sorted column i.e. first column using a customized binary search algorithm.
    /// </summary>
    /// Class Name: CCommonTwoDSortedList
    /// Purpose this class is to store url based list item in sorted order.
    /// This class has variety of methods which facilitate accessing of the stored object.
    /// <remarks>
    /// Example
    /// tCommonTwoDSortedListObj.AddOrUpdateNode(strkey, strData);
    /// After insertion of all the nodes call Sort method.
    /// objTwoDSortedList.Sort();
    /// This will sort the 2D array in the ascending order;
    /// </remarks>

    public class CCommonTwoDSortedList
    {
        /// <summary>
        /// Number of rows filled so far. Rows from this index up to capacity stay null.
        /// </summary>
        private int m_nNoOfNodes;
        private string[,] m_objStringArray;
        /// <summary>
        /// Row of the most recent prefix match in the current search. GetIndex resets it to -1
        /// before each search.
        /// </summary>
        private int m_nPreviousMatchedIndex = -1;
        private int m_nMaxNoOfCount = 1000000;
        /// <summary>
        /// GetFilteredList returns at most this many rows per call.
        /// </summary>
        private int m_nMaxNoOfSymbolRequired = 500;
        /// <summary>
        /// Maps each key to its current row. Every move in heap_sort rewrites the entry, so after
        /// Sort a key still finds its row.
        /// </summary>
        private Hashtable m_objHash = new Hashtable();

        /// <summary>
        /// Constructor of CommonTwoDSortedList class.
        /// Is used to initialize class members to their default values
        /// </summary>
        public CCommonTwoDSortedList(int f_nMaxRecords)
        {
            // Capacity is fixed here. The array never grows, and adds beyond it are dropped.
            m_nMaxNoOfCount = f_nMaxRecords;
            m_objStringArray = new string[m_nMaxNoOfCount, 2];
        }

        /// <summary>
        /// This function is used to sort the two dimension array in specified order using heap sort algorithm.
        /// </summary>
        /// 
        private void heap_sort(string[,] This, int len)
        {
            try
            {
                // Zero or one row is already in order.
                if (len <= 1) return;

                string[,] t = new string[1, 2];
                int i, j, n, l;

                // Heap positions count from 1 here, so row r is position r+1. n is the last
                // position that has a child; for len 7, n is 3.
                n = len >> 1;

                // Build the heap bottom-up. Each pass walks from position i down to a leaf along
                // the larger child, counting the levels in j.
                for (i = n; i >= 1; i--)
                {
                    j = 0; l = i;
                    while (l <= n)
                    {
                        j++;
                        l += l;
                        if (l < len && cmpfun(This[l, 0], This[l - 1, 0]) > 0) l++;
                    }

                    t[0, 0] = This[i - 1, 0];
                    t[0, 1] = This[i - 1, 1];
                    // Climb back up that path until reaching a node not smaller than the saved
                    // row.
                    while (i != l && cmpfun(t[0, 0], This[l - 1, 0]) > 0)
                    {
                        l >>= 1; j--;
                    }

                    // Shift every row on the path from i to l up one level, then place the saved
                    // row at l. Position l >> j is the ancestor of l that sits j levels up; for l
                    // 12 and j 2 it is 3.
                    while (j > 0)
                    {
                        This[(l >> j) - 1, 0] = This[(l >> (j - 1)) - 1, 0];
                        This[(l >> j) - 1, 1] = This[(l >> (j - 1)) - 1, 1];
                        this.m_objHash[This[(l >> j) - 1, 0]] = (l >> j) - 1;
                        j--;
                    }
                    This[l - 1, 0] = t[0, 0];
                    This[l - 1, 1] = t[0, 1];
                    this.m_objHash[This[l - 1, 0]] = l - 1;

                }
                // len now holds the last row index, which is the end of the unsorted part.
                len--;

                // Swap the largest row at the root with the last unsorted row, then sift the new
                // root down within rows 0 to len-1. The loop ends when the smallest row is left at
                // the top.
                do
                {
                    string[,] t1 = new string[1, 2];
                    int p = 0;
                    t1[0, 0] = This[len, 0];
                    t1[0, 1] = This[len, 1];
                    This[len, 0] = This[0, 0];
                    This[len, 1] = This[0, 1];
                    This[0, 0] = t1[0, 0];
                    This[0, 1] = t1[0, 1];

                    this.m_objHash[This[len, 0]] = len;
                    this.m_objHash[This[0, 0]] = 0;

                    i = j = 1;
                    n = len >> 1;

                    while (j <= n)
                    {
                        p++;
                        j = j + j;

                        if (j < len && cmpfun(This[j, 0], This[j - 1, 0]) > 0) j++;
                    }

                    while (i != j && cmpfun(t1[0, 0], This[j - 1, 0]) > 0)
                    {
                        j >>= 1; p--;
                    }

                    while (p > 0)
                    {
                        This[(j >> p) - 1, 0] = This[(j >> (p - 1)) - 1, 0];
                        This[(j >> p) - 1, 1] = This[(j >> (p - 1)) - 1, 1];
                        this.m_objHash[This[(j >> p) - 1, 0]] = (j >> p) - 1;
                        p--;
                    }
                    This[j - 1, 0] = t1[0, 0];
                    This[j - 1, 1] = t1[0, 1];
                    this.m_objHash[This[j - 1, 0]] = j - 1;

                    --len;

                } while (len >= 1);
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Compares two strings and returns an integer: if a is greater than b it returns 1, if b is greater than a it returns -1.
        /// if two strings are equal it returns 0.
        /// </summary>
        private int cmpfun(string a, string b)
        {
            // string.Compare uses the current culture, so the sort order follows it. This narrows
            // the result to -1, 0 or 1.
            if (0 < string.Compare(a, b))
                return 1;
            if (0 > string.Compare(a, b))
                return -1;
            return 0;
        }

        /// <summary>
        /// This function is used to get some elements of the array which statrts with specified string using a custom algo for binary search.
        /// </summary>
        private int BinarySearch(string[,] in_array, int low, int high, string in_string)
        {
            try
            {
                // A blank prefix matches nothing and returns -1.
                if (in_string.Trim() == "") return -1;

                if (low >= high)
                {
                    // The range is down to one row. Either it is the first match, or the last
                    // match seen on the way down is.
                    if (in_array[low, 0].ToUpper().StartsWith(in_string))
                        return low;
                    if (in_array[m_nPreviousMatchedIndex, 0].ToUpper().StartsWith(in_string))
                        return (m_nPreviousMatchedIndex);

                    return -1;
                }

                int middle = (low + high) >> 1;

                // On a match, keep searching the left half so the result is the first row with
                // this prefix. For rows ABB, ACC, ACE, ADA and prefix AC: middle 1 matches, range
                // 0..0 holds ABB, so row 1 is returned.
                if (in_array[middle, 0].ToUpper().StartsWith(in_string))
                {
                    m_nPreviousMatchedIndex = middle;
                    return BinarySearch(in_array, low, middle - 1, in_string);
                }

                // Stored keys are upper-cased only for the StartsWith test. This comparison uses
                // them as stored.
                if (0 > string.Compare(in_string, in_array[middle, 0]))
                    return BinarySearch(in_array, low, (middle - 1), in_string);

                return BinarySearch(in_array, middle + 1, high, in_string);

            }

            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// This function is used to get the element from the array which statrts with specified string using a custom algo for binary search.
        /// </summary>
        private int GetIndex(string f_strIput)
        {
            int nReturnVal = -1;
            m_nPreviousMatchedIndex = -1;

            // Search only after Sort, because rows added since then are not in order.
            if (m_objStringArray[0, 0] != null) nReturnVal = BinarySearch(m_objStringArray, 0, m_nNoOfNodes - 1, f_strIput);
            return nReturnVal;

        }
        /// <summary>
        /// This function is used to add new nodes to the array
        /// </summary>
        public void AddOrUpdateNode(string f_strKeyInfo, string f_strDataInfo)
        {
            try
            {
                // Blank keys and adds past capacity are ignored without error.
                if (f_strKeyInfo.Trim() == "") return;
                if (m_nNoOfNodes < 0 || m_nNoOfNodes >= m_nMaxNoOfCount) return;

                // A key already present keeps its row and data, and the new data is not stored.
                if (!m_objHash.ContainsKey(f_strKeyInfo))
                {
                    m_objHash.Add(f_strKeyInfo, m_nNoOfNodes);
                    m_objStringArray[m_nNoOfNodes, 0] = f_strKeyInfo;
                    m_objStringArray[m_nNoOfNodes, 1] = f_strDataInfo;
                    m_nNoOfNodes++;

                }

            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This function is used to sort the array after all the element has been added.
        /// </summary>
        public void Sort()
        {
            // Run after the last add and before any GetFilteredList, GetNextSymbol or GetList
            // call.
            heap_sort(m_objStringArray, m_nNoOfNodes);
        }
        /// <summary>
        /// This function is used to get a filtered list on the basis of the input & the sorted array to sorted list.
        /// </summary>
        public void GetFilteredList(bool f_bIstrue, string f_strIput, ref SortedList f_objList)
        {
            try
            {
                // With f_bIstrue false, matches are added to the caller's list. GetList relies on
                // this to merge several asset classes into one result.
                if (f_bIstrue) f_objList = new SortedList();

                int nIndex = GetIndex(f_strIput.ToUpper());
                if (nIndex == -1) return;

                // Rows sharing a prefix sit next to each other after Sort. The walk stops at the
                // first row that does not match, or after m_nMaxNoOfSymbolRequired rows.
                for (int i = nIndex; (i < nIndex + m_nMaxNoOfSymbolRequired) && i < m_nNoOfNodes; i++)
                {
                    if (!m_objStringArray[i, 0].ToString().ToUpper().StartsWith(f_strIput.ToUpper())) break;
                    // A key already in the list, for example from another asset class, keeps its
                    // first entry.
                    if (f_objList.ContainsKey(m_objStringArray[i, 0].ToString())) continue;
                    f_objList.Add(m_objStringArray[i, 0].ToString(), m_objStringArray[i, 1].ToString());
                }

            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This function returns the count of total element stored in the array.
        /// </summary>
        public int Count()
        {
            return m_objHash.Count;
        }
        /// <summary>
        /// This function clears all the data stored in the array.
        /// </summary>
        public void Clear()
        {
            m_objHash.Clear();
            m_nNoOfNodes = 0;
            m_objStringArray = new string[m_nMaxNoOfCount, 2];
        }

        /// <summary>
        /// Searches the shared per-class lists in CCommonFunctions, not this instance. Hits are
        /// merged in the order equity, commodity, forex, insurance, mutual fund, so a key found
        /// twice keeps the earlier class's data.
        /// </summary>
        public void GetList(string f_strSrchString, bool f_nEquity, bool f_nCommodity, bool f_nForex, bool f_nInsurance, bool f_nMutualFund, ref SortedList f_objSortedListFilteredByAssetCls
       )
        {

            if (f_nEquity)
                CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(false, f_strSrchString, ref f_objSortedListFilteredByAssetCls);

            if (f_nCommodity)
                CCommonFunctions.m_objSymbolDescrAllCommodity.GetFilteredList(false, f_strSrchString, ref f_objSortedListFilteredByAssetCls);

            if (f_nForex)
                CCommonFunctions.m_objSymbolDescrAllForex.GetFilteredList(false, f_strSrchString, ref f_objSortedListFilteredByAssetCls);

            if (f_nInsurance)
                CCommonFunctions.m_objSymbolDescrAllInsurance.GetFilteredList(false, f_strSrchString, ref f_objSortedListFilteredByAssetCls);

            if (f_nMutualFund)
                CCommonFunctions.m_objSymbolDescrAllMutualFund.GetFilteredList(false, f_strSrchString, ref f_objSortedListFilteredByAssetCls);
        }

        public void GetNextSymbol(string f_strSymbol, int f_nKeyValue, ref string f_strNextSymbol)
        {
            // Finds the first key starting with f_strSymbol and returns its neighbour in sorted
            // order. f_strNextSymbol is left unchanged when there is no match or no neighbour, and
            // keys other than Up and Down do nothing.
            int nIndex = GetIndex(f_strSymbol.ToUpper());
            if (nIndex == -1) return;

            switch (f_nKeyValue)
            {
                case (int)Keys.Down:
                    if (nIndex + 1 < m_nNoOfNodes)
                        f_strNextSymbol = m_objStringArray[nIndex + 1, 0].ToString();
                    break;
                case (int)Keys.Up:
                    if (nIndex - 1 < m_nNoOfNodes && nIndex > 0)
                        f_strNextSymbol = m_objStringArray[nIndex - 1, 0].ToString();
                    break;
                default:
                    break;
            }
        }
    }
}
