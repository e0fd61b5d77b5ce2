/*
 * Wraps one scrip-master store and one touchline store for NMCE, and each public method forwards
 * to the matching method of one of them. Touchline calls go straight through. Every scrip call
 * except the file-size check runs inside a lock on the class-wide static object, so scrip queries
 * from all instances run one at a time. Most wrappers reduce the inner result to two values: -1
 * stays -1 and any other value becomes 0. Some of them also write an error-log entry when the call
 * fails.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{ 
	/// <summary>
	/// Each instance owns its own pair of stores, created in the constructor, but shares the static
	/// lock with every other instance. Two instances therefore hold separate data, yet their scrip
	/// calls never overlap.
	/// </summary>
	public class CNMCEDataInfo
	{
		private CNMCEScripInfo m_objNMCEScripInfo;
		private CNMCETouchlineInfo m_objNMCETouchlineInfo;
		/// <summary>
		/// Public static lock target for every locked scrip call below. It stays null until the
		/// first constructor runs, and C# rejects a lock on null.
		/// </summary>
		public static object m_objMRENMCEFAOScrip;

		public CNMCEDataInfo()
		{
			// The static lock field is set here only by the first instance; later instances keep the
			// same boxed value.
			System.Threading.Interlocked.CompareExchange(ref m_objMRENMCEFAOScrip, (object)1, null);
			m_objNMCEScripInfo = new CNMCEScripInfo();
			m_objNMCETouchlineInfo = new CNMCETouchlineInfo();
		}

		/// <summary>
		/// Delegates conversion of a raw feed struct into the caller-supplied touchline object. A
		/// -1 from the store is logged and returned, and any other result is reported as 0.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNMCETouchline f_stInfoFeedNMCETouchline, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline )
		{
			if (-1 == m_objNMCETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNMCETouchline, f_objTickerPlantNMCETouchline))
			{
				CErrorLog.WriteLog("NMCEDataInfo.cs"," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.",32);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Looks up an FAO touchline by its full key and fills the caller's object. A failure is
		/// returned as -1 without a log entry, unlike the conversion and add/update paths.
		/// </summary>
		public short GetNMCEFAOTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfUnderlyings, byte [] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte [] f_btOptiontype, byte f_btMarketType, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if (-1 == m_objNMCETouchlineInfo.GetNMCEFAOTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfUnderlyings,f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNMCETouchline))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The spot lookup needs only the code and the instrument identifier, not the full contract
		/// key used for FAO records.
		/// </summary>
		public short GetNMCESpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if (-1 == m_objNMCETouchlineInfo.GetNMCESpotTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_objTickerPlantNMCETouchline))
			{
				return -1;
			}
			return 0;
		}

		public short DeleteNMCEFAOTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfTheUnderlying, byte [] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte [] f_btOptionType, byte f_btMarketType)
		{
			if (-1 == m_objNMCETouchlineInfo.DeleteNMCEFAOTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfTheUnderlying, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Takes the same full key as the FAO delete, and the whole key is passed through to the
		/// store.
		/// </summary>
		public short DeleteNMCESpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfTheUnderlying, byte [] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte [] f_btOptionType, byte f_btMarketType)
		{
			if (-1 == m_objNMCETouchlineInfo.DeleteNMCESpotTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfTheUnderlying, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Only the touchline store is cleared; the scrip store is left as it is.
		/// </summary>
		public void CleanUp()
		{
			m_objNMCETouchlineInfo.CleanUp();
		}

		/// <summary>
		/// Returns the scrip store's result unchanged and takes no lock, unlike the other scrip
		/// calls.
		/// </summary>
		public short CheckFileSizeIntegrityNMCEScrip(long f_nFileSize)
		{
			return (m_objNMCEScripInfo.CheckFileSizeIntegrity(f_nFileSize));
		}

		/// <summary>
		/// Adds or replaces the touchline held by the store; a -1 result is logged and returned.
		/// </summary>
		public short AddOrUpdateNMCETouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if( -1 == m_objNMCETouchlineInfo.AddOrUpdateNMCETouchlineInfo(f_objTickerPlantNMCETouchline))
			{
				CErrorLog.WriteLog("NMCEDataInfo.cs","AddOrUpdateNMCETouchlineInfo()", "AddOrUpdateNMCETouchlineInfo() Failed.",32);
				return -1;
			}
			return 0;
		}

		public short GetNMCEFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfTheUnderlying, byte [] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte [] f_btOptionType, byte f_btMarketType, ref CGetQuoteScripDataInfo f_objGetQuoteInfo)
		{
			// The lock covers only the store call; the filled object is used by the caller after
			// the lock is released.
			lock(m_objMRENMCEFAOScrip)
			{
				if( -1 == m_objNMCEScripInfo.GetNMCEFAOGetQuoteScripDataInfo(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfTheUnderlying, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType, ref f_objGetQuoteInfo ))
				{
					CErrorLog.WriteLog("NMCEDataInfo.cs","AddOrUpdateNMCETouchlineInfo()", "AddOrUpdateNMCETouchlineInfo() Failed.",32);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// The three time getters return the store's value directly, with no failure code. The
		/// initial 0 is always overwritten inside the lock.
		/// </summary>
		public int GetNMCEFAOTempMaxLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;

			lock(m_objMRENMCEFAOScrip)
			{
				nMaxLastUpdateTime = m_objNMCEScripInfo.GetNMCEFAOTempMaxLastUpdateTime();
			}
			return nMaxLastUpdateTime;
		}

		public int GetNMCEFAOTempMinLastUpdateTime()
		{
			int nMinLastUpdateTime = 0;

			lock(m_objMRENMCEFAOScrip)
			{
				nMinLastUpdateTime = m_objNMCEScripInfo.GetNMCEFAOTempMinLastUpdateTime();
			}
			return nMinLastUpdateTime;
		}

		public int GetNMCEFAOMaxLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;

			lock(m_objMRENMCEFAOScrip)
			{
				nMaxLastUpdateTime = m_objNMCEScripInfo.GetNMCEFAOMaxLastUpdateTime();
			}
			return nMaxLastUpdateTime;
		}

		/// <summary>
		/// Fills the caller's list with the store's contract-type records under the lock. The list
		/// is passed by ref, so the store may replace the reference itself.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.GetContractTypeRecords(ref f_objLinkListNMCEFAOScripMaster))
				{
					CErrorLog.WriteLog("NMCEScripInfo.cs", "GetContractTypeRecords()",
						"GetMCXFAOGetQuoteScripDataInfo() Failed.",32);
					return -1;
				}
				return 0;
			}
		}

		/// <summary>
		/// f_bExactmatch is passed straight through, so the store decides how the symbol is
		/// matched.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListNMCEFAOScripMaster))
				{
					CErrorLog.WriteLog("NMCEScripInfo.cs", "GetContractTypeRecordsWithSymbol()",
						"GetMCXFAOGetQuoteScripDataInfo() Failed.",32);
					return -1;
				}
				return 0;
			}
		}

		/// <summary>
		/// The two expiry lookups differ only in the container they fill: an ArrayList here and a
		/// SortedList in GetExpiryDate.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if (-1 == m_objNMCEScripInfo.GetExpiryDates (f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
				{
					CErrorLog.WriteLog("NMCEDataInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.",32);
					return -1;
				}
				return (0);
			}
		}

		public short GetExpiryDate(string f_strSymbol, bool f_bExactmatch, ref SortedList f_nSortledListExpiryDates)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if (-1 == m_objNMCEScripInfo.GetExpiryDate (f_strSymbol, f_bExactmatch, ref f_nSortledListExpiryDates ))
				{
					CErrorLog.WriteLog("NMCEDataInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.",32);
					return -1;
				}
				return (0);
			}
		}

		/// <summary>
		/// There are three overloads of GetNMCEFAOScripInfo. This one fills a symbol list, the next
		/// looks up one scrip by its full key, and the third collects records for a portfolio
		/// entry.
		/// </summary>
		public short GetNMCEFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.GetNMCEFAOScripInfo(ref f_strArrayListSymbol))
				{
					CErrorLog.WriteLog("NMCEDataInfo.cs", "GetNMCEFAOScripInfo()",
						"GetNMCEFAOScripInfo() Failed.",32);
					return -1;
				}
				return 0;
			}
		}

		public short GetNMCEFAOScripInfo(int f_nFTCode, int f_nSeriesId, int f_nAssertId, byte [] f_btSymbol, int f_nSeriesExpiryDate, 
            int f_nStrikePrice, byte[] f_btOptionType, byte f_btSeriesType, ref CTickerPlantNMCEScripInfo f_objTickerPlantNMCEScripInfo)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.GetNMCEFAOScripInfo(f_nFTCode, f_nSeriesId, f_nAssertId, f_btSymbol, f_nSeriesExpiryDate, 
                    f_nStrikePrice, f_btOptionType, f_btSeriesType, ref f_objTickerPlantNMCEScripInfo))
				{
					return -1;
				}
				return 0;
			}
		}

		public short GetNMCEFAOScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if (-1 == m_objNMCEScripInfo.GetNMCEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNMCEFAOScripMaster))
				{
					return -1;
				}
				return 0;
			}
		}

		public short GetNMCEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantNMCEScripInfo f_objTickerPlantScripInfo)
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.GetNMCEFAOQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
				{
					return -1;
				}
				return 0;
			}
		}

		/// <summary>
		/// Applies an incremental scrip-master file under the shared lock, so no locked query from
		/// any instance reads the store while it is being updated.
		/// </summary>
		public short UpdateScripMasterIncrementalFileInfo( string f_strFileName )
		{
			lock(m_objMRENMCEFAOScrip)
			{
				if(-1 == m_objNMCEScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
				{
					return -1;
				}
				return 0;
			}
		}
	}
}
