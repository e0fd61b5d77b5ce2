/*
 * Keeps DGCX FAO scrip records in memory, keyed by a '|'-joined string of segment, instrument
 * type, FT code, underlying, option type, expiry and strike. UpdateDGCXFAOScripDetail inserts new
 * records or refreshes stored ones, numbering new records from a counter the caller owns. The
 * GetDGCXFAOScripDetail overloads look a record up either by its fields or by a key the caller
 * already built. GetDGCXFAOScripInfo and GetDGCXDetailRecords copy records out into
 * caller-supplied linked lists. Methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections;

using NSEFO.RealTime;

using NSEFO.Research;
using NSEFO.Research.CoreLoader;
using NSEFO.Trading.TradingClient;
using NSEUTIL;
using PrilavikDLLProject;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CDGCXFAOScripDetail.
	/// </summary>
	public class CDGCXFAOScripDetail
	{
		/// <summary>
		/// Maps each CreateKey string to its stored CDGCXFAOScrip; a key is added once, and later
		/// updates change that stored object in place.
		/// </summary>
		private Hashtable m_objDGCXFAOScripDetailHashtable = new Hashtable();

		/// <summary>
		/// Builds the key, then refreshes or adds. For a key already stored, the stored record
		/// number is copied into the incoming detail first, so the update carries the number
		/// already held. For a new key whose record number is 0, the caller's counter is
		/// pre-incremented and used: a counter of 4 gives record number 5 and leaves the caller
		/// holding 5, while a counter of -1 leaves the number at 0.
		/// </summary>
		private Int16 AddOrUpdateDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo, ref Int32 f_nRecordNo)
		{
			string strDGCXFAOScripKey = "";

			if (-1 == CreateKey(10, 1, f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nFTCode,
				f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nUnderlyingUniqueIdentifier,
				f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nExpiryDate,
				f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nStrikePrice, 
				f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btOptionType,
				ref strDGCXFAOScripKey))
			{
				return -1;
			}
			
			CDGCXFAOScrip objDGCXFAOScrip;
			if (1 == IsKeyExist(strDGCXFAOScripKey))
			{
				objDGCXFAOScrip = (CDGCXFAOScrip) m_objDGCXFAOScripDetailHashtable[strDGCXFAOScripKey];
				if(objDGCXFAOScrip != null)
				{
					CTickerPlantDGCXScripInfo objTempTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
				
					// The stored record is read into a scratch object only to fetch its record
					// number.
					objDGCXFAOScrip.GetDGCXFAOScrip(objTempTickerPlantDGCXScripInfo);

					f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo = 
						objTempTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo;
					objDGCXFAOScrip.UpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
				}
			}
			else
			{
				objDGCXFAOScrip = new CDGCXFAOScrip();
				if(objDGCXFAOScrip != null)
				{
					if (f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
					{
						f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo = ++f_nRecordNo;
					}
					
					objDGCXFAOScrip.UpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
					// Hashtable.Add throws on a duplicate key; the IsKeyExist check above
					// restricts this branch to new keys.
					m_objDGCXFAOScripDetailHashtable.Add(strDGCXFAOScripKey, objDGCXFAOScrip);
				}
			}
			
			return 0;
		}

		/// <summary>
		/// Fields are joined in the order segment, instrument type, FT code, underlying, option
		/// type, expiry, strike, which is not the parameter order. Example: 10, 1, 5, 7, option
		/// bytes that RemoveTrailingNullChar turns into CE, expiry 20 and strike 300 give
		/// 10|1|5|7|CE|20|300.
		/// </summary>
		public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, 
			Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderlying, Int32 f_nExpiryDate, 
			Int32 f_nStrikePrice, byte[] f_btOptionType, ref string f_strDGCXFAOScripKey)
		{
			f_strDGCXFAOScripKey = ((Int32) f_nSegmentId).ToString() + '|' + ((Int32) f_nInstrumentType).ToString() + '|' +
				((Int32) f_nFTCode).ToString() + '|' + ((Int32) f_nIdentifierOfTheUnderlying).ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + ((Int32) f_nExpiryDate) + '|' + 
				((Int32) f_nStrikePrice);
			
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is stored and 0 otherwise; callers compare the result against 1.
		/// </summary>
		private Int16 IsKeyExist(string f_strDGCXFAOScripKey)
		{
			if (!m_objDGCXFAOScripDetailHashtable.ContainsKey(f_strDGCXFAOScripKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Drops every stored scrip; the record-number counter lives with callers and is not reset
		/// here.
		/// </summary>
		public Int16 Cleanup()
		{
			m_objDGCXFAOScripDetailHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Looks a scrip up by its fields, passing the same segment 10 and instrument type 1 as the
		/// insert path, and fills the caller's object from the stored record. Returns -1 when no
		/// record has that key, and in that case the caller's object is not written.
		/// </summary>
		public Int16 GetDGCXFAOScripDetail(Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderlying,
			Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, 
			CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
		{
			
			string strDGCXFAOScripKey = "";
			CDGCXFAOScrip objDGCXFAOScrip = new CDGCXFAOScrip();
			
			if (-1 == CreateKey(10, 1, f_nFTCode, f_nIdentifierOfTheUnderlying,
																						f_nExpiryDate, f_nStrikePrice, f_btOptionType,
																						ref strDGCXFAOScripKey))
			{
				return -1;
			}

			if (1 == IsKeyExist(strDGCXFAOScripKey))
			{
				objDGCXFAOScrip = (CDGCXFAOScrip) m_objDGCXFAOScripDetailHashtable[strDGCXFAOScripKey];
				if(objDGCXFAOScrip != null)
				{
					objDGCXFAOScrip.GetDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
				}
			}
			else
			{
				//record not found.
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Expects a key already in CreateKey format and passes back only the stored record's file
		/// position; the detail read into the local object does not reach the caller. Returns -1
		/// and leaves the position unchanged when the key is absent.
		/// </summary>
		public Int16 GetDGCXFAOScripDetail(string f_strDGCXFAOKey, ref Int32 f_nRecordPosition)
		{
			CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
			string strDGCXFAOScripKey = f_strDGCXFAOKey;

			CDGCXFAOScrip objDGCXFAOScrip = new CDGCXFAOScrip();

			if (1 == IsKeyExist(strDGCXFAOScripKey))
			{
				objDGCXFAOScrip = (CDGCXFAOScrip) m_objDGCXFAOScripDetailHashtable[strDGCXFAOScripKey];
				if(objDGCXFAOScrip != null)
				{
					objDGCXFAOScrip.GetDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
					f_nRecordPosition = objDGCXFAOScrip.m_longPositionInFile;
				}
			}
			else
			{
				//record not found.
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// f_nRecordNo is the caller's running record counter, advanced only when a new key is
		/// stored without a record number; a value of -1 turns numbering off.
		/// </summary>
		public Int16 UpdateDGCXFAOScripDetail(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo,
										 ref Int32 f_nRecordNo)
		{
			if (-1 == AddOrUpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo, ref f_nRecordNo))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Appends each stored scrip whose description starts with the portfolio's code symbol,
		/// each as its own freshly filled object. A portfolio expiry of 0 matches every expiry; any
		/// other value must equal the scrip's expiry exactly. Hashtable order is unspecified, so
		/// the list order is too.
		/// </summary>
		public Int16 GetDGCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
										CLINKLIST f_objLinkListDGCXFAOScripMaster)
		{
			string strSymbol = "";
			string strSymbol2 = "";

			CDGCXFAOScrip objDGCXFAOScrip;
			CTickerPlantDGCXScripInfo objTickerPlantDGCXScripInfo;

			System.Collections.IDictionaryEnumerator objIDicEnum = m_objDGCXFAOScripDetailHashtable.GetEnumerator();
						
			while(objIDicEnum.MoveNext())
				{
				objDGCXFAOScrip = (CDGCXFAOScrip) objIDicEnum.Value;
				objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
				objDGCXFAOScrip.GetDGCXFAOScrip(objTickerPlantDGCXScripInfo);

				// Both byte arrays are decoded as ASCII over their full length, so any trailing
				// zero bytes in the code symbol become part of the prefix that must match.
				strSymbol = System.Text.Encoding.ASCII.GetString(
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btDescription,0,
                    objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btDescription.Length);

				strSymbol2 = System.Text.Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol,0,
                    f_objTickerPlantPortFolioInfo.m_btCodeSymbol.Length);

				if(strSymbol.StartsWith(strSymbol2))
				{
    				if(f_objTickerPlantPortFolioInfo.m_nExpiryDate == 0)
					    f_objLinkListDGCXFAOScripMaster.AddNode(objTickerPlantDGCXScripInfo);
                    else
                        if (f_objTickerPlantPortFolioInfo.m_nExpiryDate ==
                            objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nExpiryDate)
						f_objLinkListDGCXFAOScripMaster.AddNode(objTickerPlantDGCXScripInfo);
				}
				}

			return 0;

		}

		/// <summary>
		/// Casts the argument to CDGCXFAOScripDetail, which throws InvalidCastException for any
		/// other non-null type; nothing is read or changed, and it returns 0.
		/// </summary>
		public Int16 GetAllDetailInfo(Object f_objObject)
		{
			
			CDGCXFAOScrip objDGCXFAOScrip = new CDGCXFAOScrip();
			CDGCXFAOScripInfo objDGCXFAOScripInfo = new CDGCXFAOScripInfo();

			CDGCXFAOScripDetail f_objDGCXFAOScripDetail = (CDGCXFAOScripDetail) f_objObject;

			return 0;
		}

        /// <summary>
        /// Appends a separate copy of every stored scrip to the caller's list, in Hashtable
        /// enumeration order.
        /// </summary>
        public Int16 GetDGCXDetailRecords(CLINKLIST f_objListDGCXFAOScripMasterDetail)
        {
            System.Collections.IDictionaryEnumerator objIDicEnum = m_objDGCXFAOScripDetailHashtable.GetEnumerator();
            CDGCXFAOScrip objDGCXFAOScrip;
            CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
            while (objIDicEnum.MoveNext())
            {
                f_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                
                objDGCXFAOScrip = (CDGCXFAOScrip)objIDicEnum.Value;
                objDGCXFAOScrip.GetDGCXFAOScrip(f_objTickerPlantDGCXScripInfo);
                if (f_objTickerPlantDGCXScripInfo != null)
                {
                    f_objListDGCXFAOScripMasterDetail.AddNode(f_objTickerPlantDGCXScripInfo);
                }
            }
            return 0;
        }
    }
}
