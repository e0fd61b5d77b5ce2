using System;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// Front over the futures (instrument type 1) and spot (instrument type 2) touchline stores: it
	/// owns one of each and passes conversions, look-ups, deletes and updates to the store the
	/// record's instrument type names. Methods return 0 on success and -1 on failure.
	/// </summary>
	public class CNMCETouchlineInfo
	{
		private CNMCEFAOTouchlineInfo m_objNMCEFAOTouchlineInfo;
		private CNMCESpotTouchlineInfo m_objNMCESpotTouchlineInfo;

		public CNMCETouchlineInfo()
		{
			m_objNMCEFAOTouchlineInfo = new CNMCEFAOTouchlineInfo();
			m_objNMCESpotTouchlineInfo = new CNMCESpotTouchlineInfo();
		}

		/// <summary>
		/// Copies a feed record into the touchline object through the store of its header's
		/// instrument type; any other type is logged and rejected.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNMCETouchline f_stInfoFeedNMCETouchline, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if ((int)CCommonConstants.INSTRUMENT_TYPE_AGRI.FUTURES == f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.InstrumentType)
			{
				return m_objNMCEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNMCETouchline, f_objTickerPlantNMCETouchline);
			}
			else if ((int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT == f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.InstrumentType)
			{
				return m_objNMCESpotTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNMCETouchline, f_objTickerPlantNMCETouchline);
			}
			CErrorLog.WriteLog("NMCETouchlineInfo.cs", " ConvertStructToClassInfo()", " Unknown Instrument Type.", (short)CErrorLog.LOG_TYPE.ERROR_LOG);
			return -1;
		}

		public short GetNMCEFAOTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfUnderlyings, byte[] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if (-1 == m_objNMCEFAOTouchlineInfo.GetNMCEFAOTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfUnderlyings, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNMCETouchline))
			{
				return -1;
			}
			return 0;
		}

		public short GetNMCESpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if (-1 == m_objNMCESpotTouchlineInfo.GetNMCESpotTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_objTickerPlantNMCETouchline))
			{
				return -1;
			}
			return 0;
		}

		public short DeleteNMCEFAOTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfTheUnderlying, byte[] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType)
		{
			if (-1 == m_objNMCEFAOTouchlineInfo.DeleteNMCEFAOTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfTheUnderlying, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType))
			{
				return -1;
			}
			return 0;
		}

		public short DeleteNMCESpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, int f_nIdentifierOfTheUnderlying, byte[] f_btSymbol, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType)
		{
			if (-1 == m_objNMCESpotTouchlineInfo.DeleteNMCESpotTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_nIdentifierOfTheUnderlying, f_btSymbol, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Stores the touchline in the store of its header's instrument type; any other type is
		/// logged and rejected without touching either store.
		/// </summary>
		public short AddOrUpdateNMCETouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			if ((int)CCommonConstants.INSTRUMENT_TYPE_AGRI.FUTURES == f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
			{
				return m_objNMCEFAOTouchlineInfo.UpdateNMCEFAOTouchlineInfo(f_objTickerPlantNMCETouchline);
			}
			else if ((int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT == f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
			{
				return m_objNMCESpotTouchlineInfo.UpdateNMCESpotTouchlineInfo(f_objTickerPlantNMCETouchline);
			}
			CErrorLog.WriteLog("NMCETouchlineInfo.cs", " AddOrUpdateNMCETouchlineInfo()", " Unknown Instrument Type.", (short)CErrorLog.LOG_TYPE.ERROR_LOG);
			return -1;
		}

		public void CleanUp()
		{
			m_objNMCEFAOTouchlineInfo.CleanUp();
			m_objNMCESpotTouchlineInfo.CleanUpNMCESpot();
		}
	}
}
