/*
 * Converts incoming feed structures for RBINDSCALLMONEY touchlines into ticker-plant objects and
 * caches the latest values per instrument in a Hashtable. A ConvertStructToClassInfo overload
 * fills a target object field by field. AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo takes such an
 * object, builds a string key with CreateKey, and then either refreshes the wrapper already stored
 * under that key or adds a new one. GetCCILRBINDSCALLMONEYTouchlineInfo and
 * DeleteCCILRBINDSCALLMONEYTouchlineInfo rebuild the same key from their arguments with fixed
 * segment and instrument-type values, so they only reach entries stored under those header values.
 * Results are reported as short codes, with -1 marking failure where a method can fail.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
	public class CCCILRBINDSCALLMONEYTouchlineInfo
	{
		/// <summary>
		/// Maps each key string from CreateKey to a CCCILRBINDSCALLMONEYTouchline wrapper that
		/// holds that instrument's latest values. The table is non-generic, so reads cast the
		/// stored object back to the wrapper type; an entry of any other type would make those
		/// casts throw InvalidCastException.
		/// </summary>
		private Hashtable m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable = new Hashtable();

		/// <summary>
		/// Does nothing, because the table is created by the field initializer; an instance can be
		/// used right after construction.
		/// </summary>
		public CCCILRBINDSCALLMONEYTouchlineInfo()
		{
			
		}

		/// <summary>
		/// Copies a feed structure into an existing target object field by field and returns 0.
		/// Both arguments must be non-null. Every nested header, OHLC, market-by-rate and best-five
		/// object in the target must already exist, because the method only assigns into them and
		/// never creates them.
		/// </summary>
		public	short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline, CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory		= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to the constant 6 instead of being taken from the feed
			// header, so every converted record carries the same code whatever the incoming header
			// held.
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCode			= 6;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgLength;
			// The header timestamp is taken from the record's LastTradeTimeStamp rather than from
			// a header field, so it equals the value also stored in m_nLastTradeTimeStamp further
			// down.
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp;
			// Buffer.BlockCopy copies a fixed 12 bytes. It throws ArgumentNullException if either
			// array is null and ArgumentException if either holds fewer than 12 bytes. The same
			// rule applies to the 6, 21 and 5 byte copies that follow.
			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
	
			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btDealIndicator, 0, 6);
			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIdentity, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, 5);
			
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate;

			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.BorrowLendIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, 5);
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.RateSerialNumber;

			// Copies all five best-rate levels in order, index 0 through 4. Both the feed's and
			// the target's best-five arrays need at least five elements, and each target element
			// must be non-null. Otherwise the loop throws partway, leaving the earlier levels
			// already overwritten.
			for(int i = 0; i < 5; i++)
			{
				
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestBorrowRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[i].m_nBestLendRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendRate;
			}
			
			// The remaining scalar fields are plain assignments, so the target ends with exactly
			// the feed's values; nothing is accumulated or compared with what the target held
			// before.
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PreviousCloseRate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nFTCode = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.FTCode;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.ContractSeqNumber;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator;
			Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, 5);
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PriceMultiplier;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nSettlementDate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementDate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nMaturityDate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.MaturityDate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalBorrowQuantity;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalLendQuantity;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedRate;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedQuantity;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeQuantity;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeCount;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.WeightAverageTradeRate;
			
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradeTimeStamp = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp;
			f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealSeqNumber;

			return 0;
		}

		/// <summary>
		/// Performs the same conversion as the overload above but is guarded by f_bNOMDFlag. When
		/// the flag is false nothing is written and the target keeps its previous contents, yet the
		/// method still returns 0, so the return value does not show whether any copying happened.
		/// </summary>
		public	short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline, CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline, bool f_bNOMDFlag)
		{
			if(f_bNOMDFlag)
			{
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.SegmentId;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory		= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgCategory;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgCode			= 6;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgLength;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp;
				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
	
				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btDealIndicator, 0, 6);
				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIdentity, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, 21);
				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, 5);
			
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate;

				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.BorrowLendIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, 5);
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.RateSerialNumber;

				// Unlike the other overload, this copies only best-five level 0; levels 1 to 4 of
				// the target keep whatever values they held before this call.
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestBorrowQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestBorrowQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestBorrowRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestBorrowRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestLendQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestLendQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[0].m_nBestLendRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestLendRate;
			
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PreviousCloseRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nFTCode = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.FTCode;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.ContractSeqNumber;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator;
				Buffer.BlockCopy(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator, 0, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, 5);
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PriceMultiplier;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nSettlementDate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementDate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nMaturityDate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.MaturityDate;
				// This path sets the total borrow quantity and the total lend quantity.
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalBorrowQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalLendQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedRate;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeQuantity;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeCount;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.WeightAverageTradeRate;
			
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradeTimeStamp = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp;
				f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealSeqNumber;
			}
			return 0;
		}

		//Add or update the Series of the CCIL Touchline data.
		public short AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			string	l_strCCILRBINDSCALLMONEYTouchlineKey = "";

			// The key comes from the target's own header segment and instrument type, plus its
			// FTCode and three byte-array fields, so records that differ in any of these six
			// values are cached separately. For example, segment 5, type 3 and FTCode 100 give a
			// key starting "5|3|100|".
			if(-1 == CreateKey(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nFTCode, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, ref l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs", "AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo()", "CreateKey() Failed.", 18);
				return -1;
			}

			// An existing key refreshes the wrapper already in the table in place, so the table
			// keeps one entry per key and holds no history. If that stored entry is null, nothing
			// is updated and the method still returns 0.
			if(1 == IsKeyExist(l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				CCCILRBINDSCALLMONEYTouchline l_objCCILRBINDSCALLMONEYTouchline = (CCCILRBINDSCALLMONEYTouchline)m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable[l_strCCILRBINDSCALLMONEYTouchlineKey];

				if(l_objCCILRBINDSCALLMONEYTouchline != null)
				{
					l_objCCILRBINDSCALLMONEYTouchline.UpdateCCILRBINDSCALLMONEYTouchline(f_objTickerPlantCCILRBINDSCALLMONEYTouchline);
				}
			}
			else
			{
				// For a new key, a fresh wrapper is created, filled through its
				// UpdateCCILRBINDSCALLMONEYTouchline and then added. The table holds the wrapper's
				// own instance, filled by CopyFrom, never the caller's object. Hashtable.Add
				// throws on a duplicate key, which the IsKeyExist check above rules out for this
				// call.
				CCCILRBINDSCALLMONEYTouchline l_objCCILRBINDSCALLMONEYTouchline = new CCCILRBINDSCALLMONEYTouchline();

				if(l_objCCILRBINDSCALLMONEYTouchline != null)
				{
					l_objCCILRBINDSCALLMONEYTouchline.UpdateCCILRBINDSCALLMONEYTouchline(f_objTickerPlantCCILRBINDSCALLMONEYTouchline);

					m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable.Add(l_strCCILRBINDSCALLMONEYTouchlineKey, l_objCCILRBINDSCALLMONEYTouchline);
				}
			}

			return 0;
		}

		/// <summary>
		/// Joins six values with '|' in a fixed order: segment, instrument type, FTCode, then each
		/// byte array after CCommonFunctions.RemoveTrailingNullChar. For example, segment 5, type 3
		/// and FTCode 100 give "5|3|100|" followed by the three converted strings, also separated
		/// by '|'. Add, get and delete all build keys here, so changing the format or order changes
		/// every key together.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrumentIdentity, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, ref string f_strCCILRBINDSCALLMONEYTouchlineKey)
		{
			
			f_strCCILRBINDSCALLMONEYTouchlineKey
				= f_nSegmentId.ToString() + '|'
				+ f_nInstrumentType.ToString() + '|'
				+ f_nFTCode.ToString() + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIdentity) + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIndicator) + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator);
					
			return 0;
		}


		/// <summary>
		/// Returns 1 when the key is in the table and 0 otherwise, as a short rather than a bool;
		/// callers test for these values explicitly with 1 == or 0 ==.
		/// </summary>
		public short IsKeyExist(string f_strCCILRBINDSCALLMONEYTouchlineInfoKey)
		{
			if(!m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable.ContainsKey(f_strCCILRBINDSCALLMONEYTouchlineInfoKey))
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Removes every cached entry at once. Afterwards, GetCCILRBINDSCALLMONEYTouchlineInfo
		/// returns -1 for every key and GetCCILRBINDSCALLMONEYDetailHashCount returns 0 until
		/// records are added again.
		/// </summary>
		public short CleanUp()
		{
			m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable.Clear();

			return 0;
		}

		/// <summary>
		/// Fills the caller's target object from the cached entry for the given FTCode and byte
		/// arrays. It returns -1 when no entry exists and leaves the target untouched in that case.
		/// </summary>
		public short GetCCILRBINDSCALLMONEYTouchlineInfo(int f_nFTCode, byte[] f_btInstrumentIdentity, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			string	l_strCCILRBINDSCALLMONEYTouchlineKey = "";
			CCCILRBINDSCALLMONEYTouchline l_objCCILRBINDSCALLMONEYTouchline = new CCCILRBINDSCALLMONEYTouchline();
			
			// The key is built with segment 24 and instrument type 2 fixed. Only entries whose
			// header held exactly those values when they were added can be found here, so records
			// added under other header values are not returned.
			if(-1 == CreateKey(24, 2, f_nFTCode, f_btInstrumentIdentity, f_btInstrumentIndicator, f_btSettlementIndicator, ref l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs", "GetCCILRBINDSCALLMONEYTouchlineInfo()", "CreateKey() Failed.", 18);
				return -1;
			}

			if(1 == IsKeyExist(l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				l_objCCILRBINDSCALLMONEYTouchline = (CCCILRBINDSCALLMONEYTouchline)m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable[l_strCCILRBINDSCALLMONEYTouchlineKey];

				// A null stored value skips the copy but still falls through to return 0, so the
				// target stays unchanged even though the call reports success.
				if(l_objCCILRBINDSCALLMONEYTouchline != null)
				{
					if(-1 == l_objCCILRBINDSCALLMONEYTouchline.GetCCILRBINDSCALLMONEYTouchline(f_objTickerPlantCCILRBINDSCALLMONEYTouchline))
					{
						return -1;
					}
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}
		
		/// <summary>
		/// Wraps AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo. When the inner call returns -1, it
		/// writes a log entry naming this method and then passes -1 on.
		/// </summary>
		public short UpdateCCILRBINDSCALLMONEYTouchlineInfo(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
		{
			if(-1 == AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo(f_objTickerPlantCCILRBINDSCALLMONEYTouchline))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs", "UpdateCCILRBINDSCALLMONEYTouchlineInfo()", "AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo() Failed.", 18);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes the cached entry for the given FTCode and byte arrays, building the key with the
		/// same fixed segment and instrument type as the lookup. A missing key returns -1 without
		/// touching the table.
		/// </summary>
		public short DeleteCCILRBINDSCALLMONEYTouchlineInfo(int f_nFTCode, byte[] f_btInstrumentIdentity, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, string f_strSettlementType)
		{
			string l_strCCILRBINDSCALLMONEYTouchlineKey = "";
			CCCILRBINDSCALLMONEYTouchlineInfo l_objCCILRBINDSCALLMONEYTouchlineInfo = new CCCILRBINDSCALLMONEYTouchlineInfo();

			if(-1 == CreateKey(24, 2, f_nFTCode, f_btInstrumentIdentity, f_btInstrumentIndicator, f_btSettlementIndicator, ref l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs", "DeleteCCILRBINDSCALLMONEYTouchlineInfo()", "CreateKey() Failed.", 18);
				return -1;
			}

			if(0 == IsKeyExist(l_strCCILRBINDSCALLMONEYTouchlineKey))
			{
				return -1;
			}

			if(0 == l_objCCILRBINDSCALLMONEYTouchlineInfo.GetCCILRBINDSCALLMONEYDetailHashCount())
			{
				m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable.Remove(l_strCCILRBINDSCALLMONEYTouchlineKey);
			}

			// Returns 0 once the key has been found, whether or not the count check above led to
			// the entry's removal.
			return 0;
		}

		/// <summary>
		/// Returns the number of keys currently cached. The count is 0 for a new instance and after
		/// CleanUp, and each distinct key counts once however often its entry is updated.
		/// </summary>
		public int GetCCILRBINDSCALLMONEYDetailHashCount()
		{
			return m_objCCILRBINDSCALLMONEYTouchlineInfoHashTable.Count;
		}
	}
}
