/*
 * Keeps an in-memory index of DGCX F&O scrip records in a Hashtable, keyed by a pipe-joined string
 * of segment, instrument type, FT code, underlying identifier, option type, expiry and strike.
 * UpdateDGCXFAOScripDetail adds or refreshes a record: it builds the key, keeps the stored record
 * number for a known key, or assigns the next number from the caller's counter for a new one.
 * Lookups either rebuild the key from its parts or take a ready-made key. The bulk readers walk
 * the table and fill fresh CTickerPlantDGCXScripInfo objects, which they append to a CLINKLIST.
 * Cleanup empties the table.
 */
using System;
using System.Collections;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	public class CDGCXFAOScripDetail
	{
		public CDGCXFAOScripDetail()
		{
		}

		/// <summary>
		/// This function gets the specific record details from the record from hashtable.
		/// </summary>
		public short GetDGCXFAOScripDetail(
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying,
			int f_nExpiryDate,
			int f_nStrikePrice,
			byte[] f_btOptionType,
			CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
		{
			string l_strKey = "";
			CDGCXFAOScrip l_objDGCXFAOScrip = new CDGCXFAOScrip(); 

			// Segment 10 and instrument type 1 are fixed here and in AddOrUpdateDGCXFAOScrip, so a
			// lookup only finds records stored through that method with the same parts.
			if(  -1 == CDGCXFAOScripDetail.CreateKey(10,1,f_nFTCode,f_nIdentifierOfTheUnderlying,f_nExpiryDate,f_nStrikePrice,f_btOptionType ,ref l_strKey))
			{
				CErrorLog.WriteLog("DGCXScripInfo.cs"," GetDGCXFAOScripDetail()"," CreateKey() Failed.",39);
				return -1;
			}
			
			// If the key is absent, -1 is returned and the caller's info object is left as it was.
			if(1 == this.IsKeyExist(l_strKey))
			{
				l_objDGCXFAOScrip = (CDGCXFAOScrip)this.m_objDGCXFAOScripDetailHashtable[l_strKey];
				if(null != l_objDGCXFAOScrip)
				{
					l_objDGCXFAOScrip.GetDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This function gets the specific record details from the record from hashtable.
		/// </summary>
		public short GetDGCXFAOScripDetail(
			string f_strDGCXFAOKey, 
			ref int f_nRecordPosition)
		{
			CTickerPlantDGCXScripInfo l_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
			string l_strKey = f_strDGCXFAOKey;

			CDGCXFAOScrip l_objDGCXFAOScrip = new CDGCXFAOScrip();
			// The key must already have the exact CreateKey layout. The record's fields go into a
			// local object, so only the file position reaches the caller.
			if(1 == this.IsKeyExist(l_strKey))
			{
				l_objDGCXFAOScrip = (CDGCXFAOScrip)this.m_objDGCXFAOScripDetailHashtable[l_strKey];
				if(null != l_objDGCXFAOScrip)
				{
					l_objDGCXFAOScrip.GetDGCXFAOScrip(l_objTickerPlantDGCXScripInfo);
					f_nRecordPosition = l_objDGCXFAOScrip.m_longPositionInFile;
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This function adds or updates the specific details in hashtable.
		/// </summary>
		public short UpdateDGCXFAOScripDetail(
			CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo, 
			ref int f_nRecordNo)
		{
			if(-1 == this.AddOrUpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo,ref f_nRecordNo))
			{
				CErrorLog.WriteLog("DGCXScripInfo.cs"," UpdateDGCXFAOScripDetail()","   AddOrUpdateDGCXFAOScrip() Failed.",39);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Finds the duplicates and Creates the new key in hashtable and  adds the record in hashtable
		/// </summary>
		private short AddOrUpdateDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo, ref int f_nRecordNo)
		{
			string	l_strKey = "" ; 
	
			if(-1 == CDGCXFAOScripDetail.CreateKey(10,1,f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode,f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier,f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate,f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice,f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType ,ref l_strKey))
			{
				CErrorLog.WriteLog("DGCXScripInfo.cs"," AddOrUpdateDGCXFAOScrip()","CreateKey() Failed.",39);
				return -1;
			}

			CDGCXFAOScrip l_objDGCXFAOScrip;

			// For a known key, the stored record number is copied onto the incoming data before
			// the overwrite. An update therefore keeps the record's original number whatever
			// number the caller sent.
			if(1 == this.IsKeyExist(l_strKey))    // If key is already there, update the record.
			{
				l_objDGCXFAOScrip = (CDGCXFAOScrip)this.m_objDGCXFAOScripDetailHashtable[l_strKey];
				if(null != l_objDGCXFAOScrip)
				{
					CTickerPlantDGCXScripInfo l_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
					l_objDGCXFAOScrip.GetDGCXFAOScrip(l_objTickerPlantDGCXScripInfo);

					f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = l_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo;
					l_objDGCXFAOScrip.UpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
				}
			}
			else
			{
				// A new key gets a fresh record. The table never holds two entries for one key,
				// because IsKeyExist has just returned 0.
				l_objDGCXFAOScrip = new CDGCXFAOScrip();
				if(null != l_objDGCXFAOScrip)
				{
					// Increment record number by 1 and update the RecordNo field in the record.
					if(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo == 0 && -1 != f_nRecordNo)
					{
						// The number is assigned only when the incoming number is 0 and the
						// counter is not -1. It is pre-incremented: a counter of 5 gives the
						// record number 6 and leaves 6 in the caller's variable. A nonzero
						// incoming number is kept, and the counter does not move.
						f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = ++f_nRecordNo;
					}
					l_objDGCXFAOScrip.UpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
					this.m_objDGCXFAOScripDetailHashtable.Add(l_strKey,l_objDGCXFAOScrip);
				}
			}
			return 0;
		}
		/// <summary>
		/// This function is used to create the key for hashtable.
		/// Here, the key structure is f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' + f_btOptionType.ToString() + '|' + f_nExpiryDate + '|' +f_nStrikePrice.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strDGCXFAOScripKey)
		{
			// The option type comes before expiry and strike, unlike the order in the summary. For
			// example, FT code 7, underlying 42, expiry 1234 and strike 500 give
			// "10|1|7|42|<option type>|1234|500". A lookup must pass the same values and
			// option-type bytes to reach the stored entry.
			f_strDGCXFAOScripKey	=	f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' +
										f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' +
										CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + f_nExpiryDate + '|' +
										f_nStrikePrice;

			return 0;
		}

		/// <summary>
		/// This function checks whether the record is present or not in the hashtable. If present returns 1 else 0.
		/// </summary>
		private short IsKeyExist(string f_strDGCXFAOScripKey)
		{
			// This returns 1 or 0 rather than bool, and callers compare against 1.
			if(this.m_objDGCXFAOScripDetailHashtable.ContainsKey(f_strDGCXFAOScripKey) == false)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Only the table is emptied. The record-number counter lives with the caller and is not
		/// reset here.
		/// </summary>
		public short Cleanup()
		{
			this.m_objDGCXFAOScripDetailHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// This function searchs and gets the specific detail record from hashtable and gets the details from the record.
		/// </summary>
		public short GetDGCXFAOScripInfo(
			CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			CLINKLIST f_objLinkListDGCXFAOScripMaster)
		{
			String l_strScripSymbol = "";
			String l_strTickerPlantScripSymbol = "";

			CDGCXFAOScrip l_objDGCXFAOScrip;
			CTickerPlantDGCXScripInfo l_objTickerPlantDGCXScripInfo;

			IDictionaryEnumerator enumerator = m_objDGCXFAOScripDetailHashtable.GetEnumerator();

			while(enumerator.MoveNext())
			{
				l_objDGCXFAOScrip = (CDGCXFAOScrip)enumerator.Value;
				l_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
				l_objDGCXFAOScrip.GetDGCXFAOScrip(l_objTickerPlantDGCXScripInfo);

				// Both byte arrays are decoded at their full length. Any padding bytes therefore
				// become characters in the strings being compared.
				l_strScripSymbol = Encoding.ASCII.GetString(l_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription,0,l_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription.Length);
				l_strTickerPlantScripSymbol   = Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol,0,f_objTickerPlantPortFolioInfo.m_btCodeSymbol.Length);
			
				// A record matches when its description begins with the portfolio's code symbol.
				// An empty symbol matches every record.
				if(l_strScripSymbol.StartsWith(l_strTickerPlantScripSymbol))
				{
					// A portfolio expiry of 0 acts as a wildcard that takes every matching record.
					// Any other value takes only records with exactly that expiry.
					if(f_objTickerPlantPortFolioInfo.m_nExpiryDate == 0)
					{
						f_objLinkListDGCXFAOScripMaster.AddNode(l_objTickerPlantDGCXScripInfo);
					}
					else if(f_objTickerPlantPortFolioInfo.m_nExpiryDate == l_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate)
					{
						f_objLinkListDGCXFAOScripMaster.AddNode(l_objTickerPlantDGCXScripInfo);
					}
				}
			}
			return 0;
		}

		public short GetAllDetailInfo(object f_objObject)
		{
			CDGCXFAOScrip l_objDGCXFAOScrip = new CDGCXFAOScrip();
			CDGCXFAOScripInfo l_objDGCXFAOScripInfo = new CDGCXFAOScripInfo();
			CDGCXFAOScripDetail l_objDGCXFAOScripDetail = (CDGCXFAOScripDetail)f_objObject;   

			return 0;
		}

		/// <summary>
		/// This function gets all the details of the records of the hashtable.
		/// </summary>
		public short GetDGCXDetailRecords(CLINKLIST f_objListDGCXFAOScripMasterDetail)
		{
			// Hashtable enumeration order is not defined, so the list order is arbitrary. The
			// table must not be changed during this loop, or MoveNext throws.
			IDictionaryEnumerator enumerator = this.m_objDGCXFAOScripDetailHashtable.GetEnumerator();

			CDGCXFAOScrip l_objDGCXFAOScrip;
			CTickerPlantDGCXScripInfo l_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();

			while(enumerator.MoveNext())
			{
				// A new info object is made for each record, so no two list nodes share one
				// instance.
				l_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
				l_objDGCXFAOScrip = (CDGCXFAOScrip)enumerator.Value;
				l_objDGCXFAOScrip.GetDGCXFAOScrip(l_objTickerPlantDGCXScripInfo);
			
				if(null != l_objTickerPlantDGCXScripInfo)
				{
					f_objListDGCXFAOScripMasterDetail.AddNode(l_objTickerPlantDGCXScripInfo);
				}
			}
			return 0;
		}

		/// <summary>
		/// Maps each CreateKey string to its CDGCXFAOScrip. Entries are added or overwritten in
		/// place, and only Cleanup removes them.
		/// </summary>
		private Hashtable m_objDGCXFAOScripDetailHashtable = new Hashtable();
	}
}
