/*
 * Keeps an in-memory index of forward contributor scrip records in two hashtables: one keyed by
 * segment, instrument type, FTCode and composite symbol, and one that also adds the source.
 * UpdateTPContributorsFWDScripDetail is the write path. It stores or refreshes an entry in both
 * tables, assigns record numbers from the caller's counter, and registers the symbol in the shared
 * forex symbol tree. The Get overloads read entries back by key, by a prebuilt key string, or by
 * walking the whole first table. Cleanup empties both tables but leaves the symbol tree nodes in
 * place.
 */
namespace NorbeRa
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	
	public class CTPContributorsFWDScripDetail
	{
		/// <summary>
		/// Holds one entry per segment|instrument-type|FTCode|compositesymbol key, whatever the
		/// source.
		/// </summary>
		private Hashtable m_objTPContributorsFWDScripDetailHashTable = new Hashtable();
		/// <summary>
		/// Holds one entry per key that also ends in the source, so several sources for one symbol
		/// get separate entries here.
		/// </summary>
		private Hashtable m_objTPContributorsFWDScripDetailWithSourceHashTable = new Hashtable();

		// key string format (1|2|3|4): this key is constructed in the order of segment-id|instrument-type|FTCode|compositesymbol
		public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btCompositeSymbol, ref string f_strTPContributorsFWDScripKey)
		{
			// With segment 17, instrument type 2 and FTCode 5, the result is "17|2|5|" followed by
			// the symbol text returned by RemoveTrailingNullChar. This method always returns 0.
			f_strTPContributorsFWDScripKey = f_nSegmentId.ToString() + "|" +
											 f_nInstrumentType.ToString() + 
											 "|" + f_nFTCode.ToString() + "|" +
											 CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}

		// if the key is present, this method returns 1
		// if the key is not present, this method return 0
		Int16 IsKeyExist(string f_strTPContributorsFWDScripKey)
		{
			// Only the first table is checked. Source keys must go through IsSourceKeyExist.
			if (false == m_objTPContributorsFWDScripDetailHashTable.ContainsKey(f_strTPContributorsFWDScripKey))
				return 0;
			return 1;
		}

		// key string format (1|2|3|4|5): this key is constructed in the order of segment-id|instrument-type|FTCode|compositesymbol|source
		public static Int16 CreateSourceKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btCompositeSymbol, Byte[] f_btSource, ref string f_strTPContributorsFWDScripWithSourceKey)
		{
			// This is the same layout as CreateKey with "|" and the source text appended. This
			// method always returns 0.
			f_strTPContributorsFWDScripWithSourceKey = f_nSegmentId.ToString() + "|"
													    + f_nInstrumentType.ToString() + "|"
														+ f_nFTCode.ToString() + "|" 
														+ CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + "|"
														+ CCommonFunctions.RemoveTrailingNullChar(f_btSource);
			return 0;
		}

		// if the key is present, this method returns 1
		// if the key is not present, this method return 0
		Int16 IsSourceKeyExist(string f_strTPContributorsFWDScripWithSourceKey)
		{
			if (false == m_objTPContributorsFWDScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsFWDScripWithSourceKey))
				return 0;
			return 1;
		}

		/// <summary>
		/// The nodes that AddOrUpdateTPContributorsFWDScrip added to
		/// CTerminalConstants.m_objSymbolDescrAllForex are not removed here.
		/// </summary>
		public Int16 Cleanup()
		{
			m_objTPContributorsFWDScripDetailHashTable.Clear();
			m_objTPContributorsFWDScripDetailWithSourceHashTable.Clear();
			return 0;
		}

		/// <summary>
		/// Segment 17 and instrument type 2 are fixed for every key built here. f_nRecordNo is the
		/// caller's running record counter, and -1 turns off record number assignment.
		/// </summary>
		private Int16 AddOrUpdateTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref Int32 f_nRecordNo)
		{
			string strKey = "";
			string strSourceKey = "";
			string strKeyOut = "";

			if (-1 == CreateKey(17, 
				                2,
				                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, 
								f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 
								ref strKey))
				return -1;

			// Once a key is in the first table, later calls leave that entry unchanged. Only the
			// source table gets refreshed.
			if (1 != IsKeyExist(strKey))
			{
				CTPContributorsFWDScrip objTPContributorsFWDScrip = new CTPContributorsFWDScrip();
				if (null != objTPContributorsFWDScrip)
				{
					// The incoming record number is swapped in only for this write and set back to
					// 0 afterwards. That way the source-table branch below still sees 0, assigns
					// the same number and advances f_nRecordNo. With f_nRecordNo 4, both entries
					// get record 5 and the caller's counter ends at 5.
					if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo && -1 != f_nRecordNo)
					{
						f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1;
						objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
						f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
					}
					else
						objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);

					// Hashtable.Add throws on a duplicate key, so the IsKeyExist check above must
					// stay in front of it.
					m_objTPContributorsFWDScripDetailHashTable.Add(strKey, objTPContributorsFWDScrip);
				}
			}

			// Added for FNO symbol tree
			if (("" != CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol)) && (null != CTerminalConstants.m_objSymbolDescrAllForex))
			{	
				 // A composite symbol such as "eurusd" becomes the node key "EURUSD.FX". The node
				 // value is the plain key followed by "@@1", for example "17|2|5|EURUSD@@1".
				 strKeyOut = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) 
					 + ".FX").ToUpper();
				CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(strKeyOut, strKey + "@@" + 1);
			}

			Int32 lRetVal = CreateSourceKey(17, 
									   2,
									   f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
										f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 
										f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 
										ref strSourceKey);
			if (-1 == lRetVal)
				return -1;

			// For a source key that is already known, the stored record number replaces the
			// incoming one. The update then rewrites the same record slot instead of taking a new
			// number.
			if (1 == IsSourceKeyExist(strSourceKey))
			{
				// here we should overwrite the record
				CTPContributorsFWDScrip objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailWithSourceHashTable[strSourceKey];
				if (null != objTPContributorsFWDScrip)
				{
					// as m_nRecordNo is already present in the file we have to update the exact record
					// so we have to get that record nos and merge it and again write that record nos in file
					CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
					// this will get the record nos from the file
					objTPContributorsFWDScrip.GetTPContributorsFWDScrip(objTickerPlantTPContributorsFOREXScripInfo);
					// update the record nos in the information with the record no from file
					f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
					// finally update the merged record nos in the file
					objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
				}
			}
			else
			{
				// if it does not exist, create a new object and add it to hash table
				CTPContributorsFWDScrip objTPContributorsFWDScrip = new CTPContributorsFWDScrip();
				if (null != objTPContributorsFWDScrip)
				{
					if (0 == f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo && -1 != f_nRecordNo)
					{
						// This is the only place that advances the caller's counter. A record that
						// already carries a nonzero number, or a counter of -1, leaves f_nRecordNo
						// unchanged.
						f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
					}

					objTPContributorsFWDScrip.UpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
					m_objTPContributorsFWDScripDetailWithSourceHashTable.Add(strSourceKey, objTPContributorsFWDScrip);
				}
			}
			return 0;
		}

		public Int16 UpdateTPContributorsFWDScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref Int32 f_nRecordNo)
		{
			// The result of AddOrUpdateTPContributorsFWDScrip is passed through as -1 or 0.
			// f_nRecordNo comes back advanced by one when a new source entry took a fresh number.
			if (-1 == AddOrUpdateTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo))
				return -1;
			return 0;
		}
		
		/// <summary>
		/// The key is rebuilt with the fixed segment 17 and instrument type 2. The lookup therefore
		/// matches only entries stored by AddOrUpdateTPContributorsFWDScrip.
		/// </summary>
		public short GetTPContributorsFWDScripDetail(int f_nFTCode, Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string strTPContributorsFWDScripKey = "";
			CTPContributorsFWDScrip objTPContributorsFWDScrip = new CTPContributorsFWDScrip();

			if (-1 == CreateKey(17, 
				                2,
				                f_nFTCode, 
								f_btCompositeSymbol, 
								ref strTPContributorsFWDScripKey))
				return -1;
			
			// A missing key returns -1 and leaves the caller's info object untouched. If the key
			// is present but holds null, the method returns 0 without filling anything.
			if (1 == IsKeyExist(strTPContributorsFWDScripKey))
			{
				objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailHashTable[strTPContributorsFWDScripKey];
				if (null != objTPContributorsFWDScrip)
					objTPContributorsFWDScrip.GetTPContributorsFWDScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
			}
			else
				return -1; // if it is not present return failure
			
			return 0;
		}        
		
		/// <summary>
		/// The key must already be in the CreateKey format without a source. A source key will not
		/// be found here.
		/// </summary>
		public Int16 GetTPContributorsFWDScripDetail(string f_strTPContributorsFWDKey, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFWDScripInfo)
		{
			string strTPContributorsFWDScripKey = f_strTPContributorsFWDKey;
			CTPContributorsFWDScrip objTPContributorsFWDScrip = new CTPContributorsFWDScrip();

			if (1 == IsKeyExist(strTPContributorsFWDScripKey))
			{
				objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailHashTable[strTPContributorsFWDScripKey];
				if (null != objTPContributorsFWDScrip)
					objTPContributorsFWDScrip.GetTPContributorsFWDScrip(f_objTickerPlantTPContributorsFWDScripInfo);
			}
			else
				return -1; // if it is not present return failure
			
			return 0;
		}

		public Int16 GetTPContributorsFWDScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
		{
			// iterate through the hash table
			CTPContributorsFWDScrip objTPContributorsFWDScrip;
			CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo;
			IDictionaryEnumerator objIDictionaryEnumerator = m_objTPContributorsFWDScripDetailHashTable.GetEnumerator();
			// Each entry is read into its own new info object.
			while (objIDictionaryEnumerator.MoveNext())
			{
				objTPContributorsFWDScrip = (CTPContributorsFWDScrip)objIDictionaryEnumerator.Value;
				objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
				objTPContributorsFWDScrip.GetTPContributorsFWDScrip(objTickerPlantTPContributorsFOREXScripInfo);
			}
			return 0;
		}

		/// <summary>
		/// Entries are appended in hashtable enumeration order, which follows no key order.
		/// </summary>
		public Int16 GetTPContributorsFWDDetailRecords(CLINKLIST f_objListTPContributorsFWDScripMasterDetail)
		{
			IDictionaryEnumerator objIDictionaryEnumerator = m_objTPContributorsFWDScripDetailHashTable.GetEnumerator();
			CTPContributorsFWDScrip objTPContributorsFWDScrip;
			CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFWDRecord = new CTickerPlantTPContributorsFOREXScripInfo();

			while (objIDictionaryEnumerator.MoveNext())
			{
				// A fresh object is made for every entry so the list nodes do not share one
				// instance.
				objTPContributorsFWDRecord = new CTickerPlantTPContributorsFOREXScripInfo();
				objTPContributorsFWDScrip = (CTPContributorsFWDScrip)objIDictionaryEnumerator.Value;
				objTPContributorsFWDScrip.GetTPContributorsFWDScrip(objTPContributorsFWDRecord);
				if (null != objTPContributorsFWDRecord)
					f_objListTPContributorsFWDScripMasterDetail.AddNode(objTPContributorsFWDRecord);
			}
			return 0;
		}

		/// <summary>
		/// The key must be in the CreateSourceKey format. On success, the entry's file position is
		/// narrowed to Int32 by the cast and returned through f_nRecordPosition. On failure the
		/// method returns -1 and leaves f_nRecordPosition as it was.
		/// </summary>
		public Int16 GetTPContributorsFWDScripDetail(string f_strTPContributorsFWDWithSourceKey, ref Int32 f_nRecordPosition)
		{
			CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
			string strKey = f_strTPContributorsFWDWithSourceKey;
			CTPContributorsFWDScrip objTPContributorsFWDScrip = new CTPContributorsFWDScrip();

			if (1 == IsSourceKeyExist(strKey))
			{
				objTPContributorsFWDScrip = (CTPContributorsFWDScrip)m_objTPContributorsFWDScripDetailWithSourceHashTable[strKey];
				if (null != objTPContributorsFWDScrip)
				{
					objTPContributorsFWDScrip.GetTPContributorsFWDScrip(objTickerPlantTPContributorsFOREXScripInfo);
					f_nRecordPosition = (Int32)objTPContributorsFWDScrip.m_longPositionInFile;
				}
			}
			else
				return -1; // if it is not present return failure

			return 0;
		}
	}
}
