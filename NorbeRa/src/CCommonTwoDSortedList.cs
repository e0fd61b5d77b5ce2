/*
 * Keeps key/data string pairs in a two-column array and finds them by key prefix. A hashtable maps
 * each key to its row, so duplicate keys are rejected. Callers add rows with AddOrUpdateNode, then
 * call Sort, which heap-sorts the rows by key and keeps the hashtable's row numbers current; every
 * lookup relies on that sorted order. GetFilteredList binary-searches for the first row whose
 * upper-cased key starts with a prefix and copies the matching rows that follow into a SortedList.
 * GetList merges the four asset-class lists held in CTerminalConstants, and GetNextSymbol steps
 * one row up or down from a match.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace NorbeRa
{
	/// <summary>
	/// Here we sort the string array with the symbols 
	/// Use Binary search to get nearest symbol
	/// </summary>
	public class CCommonTwoDSortedList
	{
		/// <summary>
		/// Number of filled rows: rows 0 to m_nNoOfNodes-1 are in use, and the sort and the
		/// searches look only at this range.
		/// </summary>
		int m_nNoOfNodes = 0;
		/// <summary>
		/// Column 0 holds the key and column 1 its data; only the sized constructor allocates it,
		/// so with the default constructor it stays null.
		/// </summary>
		string[,] m_objStringArray;
		/// <summary>
		/// Key to current row index: AddOrUpdateNode uses it to skip duplicates, heap_sort rewrites
		/// it as rows move, and Count returns its size.
		/// </summary>
		Hashtable m_objHash = new Hashtable();
		/// <summary>
		/// The last mid row whose key matched, kept so a search whose range closes on a
		/// non-matching row can still return the earliest match seen; GetIndex resets it to -1
		/// before each search.
		/// </summary>
		int m_nPreviousMatchedIndex = -1;
		/// <summary>
		/// Capacity: once this many rows exist, AddOrUpdateNode ignores new keys.
		/// </summary>
		int m_nMaxNoOfCount = 1000000;
		/// <summary>
		/// Upper limit on the rows one GetFilteredList call copies.
		/// </summary>
		int m_nMaxNoOfSymbolRequired = 500;

		public CCommonTwoDSortedList()
		{
			
		}

		public void ClearStringArray()
		{
			m_objStringArray =null;
		}

		public CCommonTwoDSortedList(int f_nMaxRecords)
		{
			m_nMaxNoOfCount = f_nMaxRecords;
			m_objStringArray = new string[m_nMaxNoOfCount,2];
		}

		///<summary>
		///heap sort :
		///   average time: O(n log n)
		///   worst  time: O(n log n)
		///   best   time: O(n)
		///   space: in-place</summary>///
		private void heap_sort(string[,] This,int len)
		{
			try
			{
				if (len <= 1)
					return;

				// Heap positions are 1-based: node n lives in row n-1 with children 2n and 2n+1,
				// so Parent is the last node that has a child. For len 5, Parent is 2.
				int Parent = (len >> 1);
				int Child, i;

				// Build phase: sifts each node down, from the last parent back to the root, giving
				// a max-heap on the key column.
				for  (i = Parent; i >= 1; i--)
				{
					string[,] key = new string[1,2];
                    int height;

					// Walks from i down to a leaf, taking the larger child at each level (Child++
					// picks 2n+1), and counts the levels in height. For len 5 and i 2: Child
					// becomes 4, and becomes 5 if row 4's key beats row 3's.
					for (height = 0, Child = i; Child <= Parent; height++)
					{
						Child <<= 1;
						if (Child < len && cmpfun(This[Child,0], This[Child - 1,0]) > 0)
						{
							Child++;
						}
					}

					key[0,0] = This[i - 1,0];
                    key[0,1] = This[i - 1,1];

					// Climbs back up that path to the first node whose key is not smaller than the
					// saved key, or back to i.
					for(; i != Child && cmpfun(key[0,0], This[Child - 1,0]) > 0; height--)
					{
						Child = (Child >> 1);
					}

					// (Child >> height) is the ancestor height levels above Child; each node on
					// the path below i moves up one level, and the hashtable gets its new row.
					for(; height > 0; height--)
					{
						This[(Child >> height) - 1,0] = This[(Child >> (height - 1)) - 1,0];
						This[(Child >> height) - 1,1] = This[(Child >> (height - 1)) - 1,1];
						m_objHash[This[(Child >> height) - 1,0]]=(Child >> height) - 1;
					}
					 
					This[Child - 1,0] = key[0,0];
                    This[Child - 1,1] = key[0,1];
					m_objHash[This[Child - 1,0]]=Child - 1;
				}

				// Sort phase: swaps the root (largest key) with the last unsorted row, shrinks the
				// heap by one and sifts the new root down the same way, leaving rows in ascending
				// key order.
				for (len--; len >= 1; len--)
				{
					string[,] key = new string[1,2];
					int height;
					key[0,0] = This[len,0];
					key[0,1] = This[len,1];
					This[len,0] = This[0,0];
					This[len,1] = This[0,1];
					This[0,0] = key[0,0];
					This[0,1] = key[0,1];
					
					m_objHash[This[len,0]]=len;
					m_objHash[This[0,0]]=0;

					Parent = (len >> 1);
					for (i = Child = 1, height = 0; Child <= Parent; height++)
					{
						Child <<= 1;
						if (Child < len && cmpfun(This[Child,0], This[Child - 1,0]) > 0)
						{
							Child++;
						}
					}

					for(; i != Child && cmpfun(key[0,0], This[Child - 1,0]) > 0; height--)
					{
						Child = (Child >> 1);
					}

					for(; height > 0; height--)
					{
						This[(Child >> height) - 1,0] = This[(Child >> (height - 1)) - 1,0];
						This[(Child >> height) - 1,1] = This[(Child >> (height - 1)) - 1,1];
						m_objHash[This[(Child >> height) - 1,0]]=(Child >> height) - 1;
					}
					
					This[Child - 1,0] = key[0,0];
					This[Child - 1,1] = key[0,1];
					m_objHash[This[Child - 1,0]]=Child - 1;
				}
			}
			catch(Exception )
			{
			}
		}
		
		/// <summary>
		/// Reduces string.Compare to -1, 0 or 1; string.Compare uses the current culture, so the
		/// order follows culture rules.
		/// </summary>
		private int cmpfun(string a, string b)
		{
			if(0< string.Compare(a,b))
			{
				return 1;
			}
			else if(0> string.Compare(a,b))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// On a match it records mid and keeps searching the left half, so the lowest matching row
		/// wins. Example: keys ABC, ABD, XYZ and prefix "AB": mid 1 matches, then the range 0..0
		/// matches row 0, so it returns 0.
		/// </summary>
		private int BinarySearch(string[,] in_array, int low, int high, string in_string)
		{
			try
			{
				if(in_string.Trim()=="")
				{
					return -1;
				}
				// The range is down to one row or empty (high can drop below low after mid-1): it
				// tries row low, then the recorded match.
				if(low >= high)
				{
					if(in_array[low,0].ToUpper().StartsWith(in_string))
					{
						return low;
					}
					if(in_array[m_nPreviousMatchedIndex,0].ToUpper().StartsWith(in_string))
					{
						return m_nPreviousMatchedIndex;
					}
					return -1;

				}
				int mid = (low + high) >> 1;
				if (in_array[mid,0].ToUpper().StartsWith(in_string))
				{
					m_nPreviousMatchedIndex = mid;
					return BinarySearch(in_array, low, mid-1, in_string);
				}
				else if (0 > string.Compare(in_string, in_array[mid,0]))
				{
					return BinarySearch(in_array, low, mid-1, in_string);
				}
				else
				{
					return BinarySearch(in_array, mid+1, high, in_string);
				}
			}
			catch(Exception )
			{
				return -1;
			}
		}

	

		/// <summary>
		/// Callers pass the input already upper-cased; it returns -1 when there are no rows or no
		/// match.
		/// </summary>
		private int GetIndex(string f_strIput)
		{
			int nMid = -1;
			m_nPreviousMatchedIndex = -1;
			if(m_objStringArray != null && m_objStringArray[0,0] != null)
			{
				nMid = BinarySearch(m_objStringArray,0,(m_nNoOfNodes-1),f_strIput);
			}
			return nMid;
		}

		
		/// <summary>
		/// Appends a trimmed pair at the next free row. Blank keys, keys already present and rows
		/// beyond capacity are ignored, and an existing key's data is left unchanged. New rows stay
		/// unsorted until Sort runs again.
		/// </summary>
		public void AddOrUpdateNode(string f_strKeyInfo, string f_strDataInfo)
		{
			try
			{
				f_strKeyInfo = f_strKeyInfo.Trim();
				f_strDataInfo = f_strDataInfo.Trim();
				if(f_strKeyInfo.Trim()=="")
				{
					return;
				}
				if(m_nNoOfNodes < 0 || m_nNoOfNodes >= m_nMaxNoOfCount)
				{
					return;
				}
				if(!m_objHash.ContainsKey(f_strKeyInfo))
				{
					m_objStringArray[m_nNoOfNodes,0] = f_strKeyInfo;
					m_objStringArray[m_nNoOfNodes,1] = f_strDataInfo;
					m_objHash.Add(f_strKeyInfo,m_nNoOfNodes);
					m_nNoOfNodes++;
				}
				
			}
			catch(Exception )
			{
                
			}
		}

		public void Sort()
		{
			heap_sort(m_objStringArray,m_nNoOfNodes);
		}

		/// <summary>
		/// True starts a new SortedList; false appends to the caller's list, which must already
		/// exist. GetList uses false to gather several lists into one.
		/// </summary>
		public void GetFilteredList(bool f_bIstrue,string f_strIput, ref System.Collections.SortedList f_objList)
		{
			try
			{
				if(f_bIstrue)
				{
					f_objList = new System.Collections.SortedList();
				}
				int nMid = GetIndex(f_strIput.ToUpper());
				if(nMid == -1)
				{
					return;
				}
				// Sorting keeps matches next to each other, so the loop stops at the first
				// non-matching row. Keys already in the list are skipped, as SortedList.Add throws
				// on a duplicate.
				for(int i = nMid;i<(nMid + m_nMaxNoOfSymbolRequired);i++)
				{
					if( i>=m_nNoOfNodes)
					{
						break;
					}
					else if(!(m_objStringArray[i,0].ToString().ToUpper().StartsWith(f_strIput.ToUpper())))
					{
						break;
					}
					else if(!(f_objList.ContainsKey(m_objStringArray[i,0].ToString())))
					{
						f_objList.Add(m_objStringArray[i,0].ToString(), m_objStringArray[i,1].ToString());
					}
				}
				
			}
			catch(Exception )
			{
			}
		}

		/// <summary>Returns the number of key value pairs present in the container.
		/// </summary>
		public int Count()
		{
			return m_objHash.Count;
		}

		/// <summary>
		/// After Clear the row array is null, so AddOrUpdateNode fails inside its catch block and
		/// lookups find nothing until a new instance is created with the sized constructor.
		/// </summary>
		public void Clear()
		{
			m_objHash.Clear();
			m_nNoOfNodes = 0;
			m_objStringArray =null;
		}
				

		/// <summary>
		/// Method to get all the Symbols based on the input string
		/// </summary>
		/// <param name="f_strSrchString">Search String</param>
		/// <param name="f_nEquity">Application Preferences OR NOT</param>
		/// <param name="f_nCommodity">Application Preferences OR NOT</param>
		/// <param name="f_nForex">Application Preferences OR NOT</param>
		/// <param name="f_nMutualFund">Application Preferences OR NOT</param>
		/// <param name="f_objSortedListFilteredByAssetCls">Filtered SortedList</param>
		public void GetList(string f_strSrchString,bool f_nEquity,bool f_nCommodity,bool f_nForex,bool f_nMutualFund , ref System.Collections.SortedList f_objSortedListFilteredByAssetCls)
		{
			// Reads only the static asset-class lists and not this instance's rows; each enabled,
			// non-null list appends its matches to the same SortedList.
			if(f_nEquity )
			{
				if(CTerminalConstants.m_objSymbolDescrAllEquity != null)
				{
					CTerminalConstants.m_objSymbolDescrAllEquity.GetFilteredList(false,f_strSrchString, ref f_objSortedListFilteredByAssetCls);
				}
			}
			if(f_nCommodity)
			{
				if(CTerminalConstants.m_objSymbolDescrAllCommodity != null)
				{
					CTerminalConstants.m_objSymbolDescrAllCommodity.GetFilteredList(false,f_strSrchString, ref f_objSortedListFilteredByAssetCls);
				}
			}
			if(f_nForex)
			{
				if(CTerminalConstants.m_objSymbolDescrAllForex != null)
				{
					CTerminalConstants.m_objSymbolDescrAllForex.GetFilteredList(false,f_strSrchString, ref f_objSortedListFilteredByAssetCls);
				}
			}
			if(f_nMutualFund)
			{
				if(CTerminalConstants.m_objSymbolDescrAllMutualFund != null)
				{
					CTerminalConstants.m_objSymbolDescrAllMutualFund.GetFilteredList(false,f_strSrchString, ref f_objSortedListFilteredByAssetCls);
				}
			}
		}
		/// <summary>
		/// Method to Navigate Keys
		/// </summary>
		/// <param name="f_strSymbol">Given Symbol</param>
		/// <param name="f_nKeyValue">Key Value</param>
		/// <param name="f_strNextSymbol">Out String Next Symbol</param>
		public void GetNextSymbol(string f_strSymbol, int f_nKeyValue, ref string f_strNextSymbol)
		{
			// f_strNextSymbol is left unchanged when nothing matches, at either end of the rows,
			// or for any key but Up and Down.
			int nIndex = GetIndex(f_strSymbol.ToUpper());
			if(nIndex == -1)
			{
				return;
			}
			if(f_nKeyValue==(int)Keys.Down)
			{
				if(nIndex+1 < m_nNoOfNodes)
				{
					f_strNextSymbol = m_objStringArray[nIndex+1,0].ToString();
				}
			}
			else if(f_nKeyValue==(int)Keys.Up)
			{
				if(nIndex-1 < m_nNoOfNodes && nIndex>0)
				{
					f_strNextSymbol = m_objStringArray[nIndex-1,0].ToString();
				}
			}
		}
	}
}
