/*
 * Converts one raw touchline feed struct plus a per-item record of prior-day and indicator values
 * into a CTickerPlantNCXFAOTouchline object. It also keeps a Hashtable of CNCXFAOTouchlineDetail
 * objects keyed by the text "segment|instrumentType|FTCode". AddOrUpdateNCXFAOTouchlineInfo and
 * UpdateNCXFAOTouchlineInfo build the key from the touchline object's own header and FTCode.
 * GetNCXFAOTouchlineInfo and DeleteNCXFAOTouchlineInfo build it with the fixed values 35 and 1, so
 * they reach only entries stored under that segment and instrument type. The remaining item fields
 * are passed down to the detail object to pick the contract within it.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
	/// <summary>
	/// Summary description for CNCXFAOTouchlineInfo.
	/// </summary>
	public class CNCXFAOTouchlineInfo
	{
		/// <summary>
		/// Hashtable storing the CNCXFAOTouchlineDetail objects
		/// </summary>
		private Hashtable m_objNCXFAOTouchlineInfoHashtable = new Hashtable();

		/// <summary>
		/// Fills the target from two sources. Header, prices, quantities, five buy and five sell
		/// depth levels, OHLC, totals, name bytes and open-interest figures come from the feed
		/// struct. Previous-day values and the 50 indicator entries come from the additional
		/// object, and the 52-week high and low are derived from both. The target's nested objects
		/// and arrays must already exist and be large enough, or an indexer or BlockCopy throws.
		/// Always returns 0.
		/// </summary>
		public short  ConvertStructToClassInfo(tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline,
								CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional,
								CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
		{
			f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 1 whatever code the feed header carried.
			f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			// Copies 12 bytes, so both version arrays must be at least 12 bytes long or
			// Buffer.BlockCopy throws ArgumentException.
			Buffer.BlockCopy(f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			
			f_objTickerPlantNCXFAOTouchline.m_nExpiryDate = f_stInfoFeedNCXFAOTouchline.ExpiryDate;
			f_objTickerPlantNCXFAOTouchline.m_nFTCode = f_stInfoFeedNCXFAOTouchline.FTCode;
			f_objTickerPlantNCXFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNCXFAOTouchline.LastTradedPrice;
			f_objTickerPlantNCXFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNCXFAOTouchline.PreviousClosePrice;
			f_objTickerPlantNCXFAOTouchline.m_nStrikePrice = f_stInfoFeedNCXFAOTouchline.StrikePrice;
			f_objTickerPlantNCXFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNCXFAOTouchline.TotalTradedQty;
			f_objTickerPlantNCXFAOTouchline.m_btMarketType = f_stInfoFeedNCXFAOTouchline.MarketType;
			f_objTickerPlantNCXFAOTouchline.m_btSecurityStatus = f_stInfoFeedNCXFAOTouchline.SecurityStatus	;

			// Five depth levels on each side: both the feed arrays and the target arrays need at
			// least five elements, and every target element must already be allocated.
			for(int i=0;i<5;i++)
			{
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[i].BestBuyOrderPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderQty = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[i].BestBuyOrderQty;
			}
			for(int i=0;i<5;i++)
			{
					f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[i].BestSellOrderPrice;
					f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderQty = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[i].BestSellOrderQty;
			}

            f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.ClosingPrice;
            f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice;
            f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice;
            f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.OpeningPrice;

            f_objTickerPlantNCXFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNCXFAOTouchline.TotalBuyQty;
            f_objTickerPlantNCXFAOTouchline.m_nTotalSellQty = f_stInfoFeedNCXFAOTouchline.TotalSellQty;
            f_objTickerPlantNCXFAOTouchline.m_nTotalTurnover = f_stInfoFeedNCXFAOTouchline.TotalTurnover;

            f_objTickerPlantNCXFAOTouchline.m_nAverageTradedPrice	= f_stInfoFeedNCXFAOTouchline.AverageTradedPrice;

			// Fixed byte lengths of 7, 3 and 11; the target arrays keep any bytes past these
			// lengths from earlier contents.
			Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.Instrument, 0, f_objTickerPlantNCXFAOTouchline.m_btInstrument, 0, 7  );
			Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.OptionType, 0, f_objTickerPlantNCXFAOTouchline.m_btOptionType, 0, 3  );
			Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.Symbol, 0, f_objTickerPlantNCXFAOTouchline.m_btSymbol, 0, 11 );
			// This step runs after OHLC has been copied, so it compares today's high with the
			// stored 52-week high. Example: stored 5000 and today's high 5200 gives 5200, while
			// stored 5300 keeps 5300. A stored value of 0, or today's high of 0 or less, always
			// yields the stored value unchanged.
			if(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice > 0)
			{
				if((f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice != 0) && (f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice))
				{
					f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice;
			}
			// Mirror of the high rule using "greater than". Example: stored 4800 and today's low
			// 4700 gives 4700, while stored 4600 keeps 4600. A stored value of 0, or today's low
			// of 0 or less, keeps the stored value.
			if(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice > 0)
			{
				if((f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice))
				{					
					f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice;
			}
			// These prior-day and indicator settings are taken from the additional object, not
			// from the feed, so the caller must have loaded that object for the same item
			// beforehand.
			f_objTickerPlantNCXFAOTouchline.m_nPreviousOI = f_objTickerPlantNCXFAOAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNCXFAOTouchline.m_nPrevATP = f_objTickerPlantNCXFAOAdditional.m_nPrevATP;
			f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayClose;
			f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayOI;
			f_objTickerPlantNCXFAOTouchline.m_nPrevLow = f_objTickerPlantNCXFAOAdditional.m_nPrevLowPrice;
			f_objTickerPlantNCXFAOTouchline.m_nPrevHigh = f_objTickerPlantNCXFAOAdditional.m_nPrevHighPrice;
			f_objTickerPlantNCXFAOTouchline.m_nPrevOpen = f_objTickerPlantNCXFAOAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNCXFAOTouchline.m_nPrevValue = f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNCXFAOTouchline.m_nPrevVolume = f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradedQty;
			f_objTickerPlantNCXFAOTouchline.m_nIndicatorType = f_objTickerPlantNCXFAOAdditional.m_nIndicatorType;
			f_objTickerPlantNCXFAOTouchline.m_nFrequency = f_objTickerPlantNCXFAOAdditional.m_nFrequency;
			f_objTickerPlantNCXFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNCXFAOAdditional.m_nReferenceTimeStamp;
			f_objTickerPlantNCXFAOTouchline.m_nNoOfRecords = f_objTickerPlantNCXFAOAdditional.m_nNoOfRecords;

			// Copies all 50 indicator slots regardless of the record count copied above, so both
			// arrays need 50 allocated elements.
			for(int i=0;i<50;i++)
			{
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType= f_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
			}

            // Open-interest and cumulative figures come back from the feed struct.
            f_objTickerPlantNCXFAOTouchline.m_nChangeInOI = f_stInfoFeedNCXFAOTouchline.ChangeInOI;
            f_objTickerPlantNCXFAOTouchline.m_nNetChangeInOI = f_stInfoFeedNCXFAOTouchline.NetChangeInOI;
            f_objTickerPlantNCXFAOTouchline.m_nCumOIForAllExp = f_stInfoFeedNCXFAOTouchline.CumOIForAllExp;
            f_objTickerPlantNCXFAOTouchline.m_nCumVolForAllExp = f_stInfoFeedNCXFAOTouchline.CumVolForAllExp;
			
			return 0;
		}

		/// <summary>
		/// Same conversion as the three-argument overload, but guarded by a flag and with only the
		/// first depth level copied. When the flag is false nothing is written, the target keeps
		/// its previous contents, and 0 is still returned.
		/// </summary>
		public short  ConvertStructToClassInfo(tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline,
								CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional,
								CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline,
								bool f_bNOMDFlag)
		{
			if(f_bNOMDFlag == true)
			{

				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.SegmentId;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgCategory;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
				Buffer.BlockCopy(f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			
				f_objTickerPlantNCXFAOTouchline.m_nExpiryDate = f_stInfoFeedNCXFAOTouchline.ExpiryDate;
				f_objTickerPlantNCXFAOTouchline.m_nFTCode = f_stInfoFeedNCXFAOTouchline.FTCode;
				f_objTickerPlantNCXFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNCXFAOTouchline.LastTradedPrice;
				f_objTickerPlantNCXFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNCXFAOTouchline.PreviousClosePrice;
				f_objTickerPlantNCXFAOTouchline.m_nStrikePrice = f_stInfoFeedNCXFAOTouchline.StrikePrice;
				f_objTickerPlantNCXFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNCXFAOTouchline.TotalTradedQty;
				f_objTickerPlantNCXFAOTouchline.m_btMarketType = f_stInfoFeedNCXFAOTouchline.MarketType;
				f_objTickerPlantNCXFAOTouchline.m_btSecurityStatus = f_stInfoFeedNCXFAOTouchline.SecurityStatus	;

				// Only level 0 of each side is refreshed here; levels 1 to 4 of the target keep
				// whatever values they held before.
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[0].BestBuyOrderPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[0].BestBuyOrderQty;


				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[0].BestSellOrderPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[0].BestSellOrderQty;
					
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.ClosingPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice;
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice = f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.OpeningPrice;

				f_objTickerPlantNCXFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNCXFAOTouchline.TotalBuyQty;
				f_objTickerPlantNCXFAOTouchline.m_nTotalSellQty = f_stInfoFeedNCXFAOTouchline.TotalSellQty;
				f_objTickerPlantNCXFAOTouchline.m_nTotalTurnover = f_stInfoFeedNCXFAOTouchline.TotalTurnover;

				f_objTickerPlantNCXFAOTouchline.m_nAverageTradedPrice	= f_stInfoFeedNCXFAOTouchline.AverageTradedPrice;

				Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.Instrument, 0, f_objTickerPlantNCXFAOTouchline.m_btInstrument, 0, 7  );
				Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.OptionType, 0, f_objTickerPlantNCXFAOTouchline.m_btOptionType, 0, 3  );
				Buffer.BlockCopy( f_stInfoFeedNCXFAOTouchline.Symbol, 0, f_objTickerPlantNCXFAOTouchline.m_btSymbol, 0, 11 );
				// Same 52-week high and low derivation as in the other overload, applied after
				// OHLC is copied.
				if(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice > 0)
				{
					if((f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice != 0) && (f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice))
					{
						f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
					}
					else
					{
						f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice;
					}
				}
				else
				{
					f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52HighPrice;
				}
				if(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice > 0)
				{
					if((f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice != 0) && (f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice))
					{					
						f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
					}
					else
					{
						f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice;
					}
				}
				else
				{
					f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXFAOAdditional.m_nWeek52LowPrice;
				}
				// Prior-day fields and indicators again come from the additional object.
				f_objTickerPlantNCXFAOTouchline.m_nPreviousOI = f_objTickerPlantNCXFAOAdditional.m_nPrevOpenInterest;
				f_objTickerPlantNCXFAOTouchline.m_nPrevATP = f_objTickerPlantNCXFAOAdditional.m_nPrevATP;
				f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayClose;
				f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNCXFAOAdditional.m_nPreviousToPreviousDayOI;
				f_objTickerPlantNCXFAOTouchline.m_nPrevLow = f_objTickerPlantNCXFAOAdditional.m_nPrevLowPrice;
				f_objTickerPlantNCXFAOTouchline.m_nPrevHigh = f_objTickerPlantNCXFAOAdditional.m_nPrevHighPrice;
				f_objTickerPlantNCXFAOTouchline.m_nPrevOpen = f_objTickerPlantNCXFAOAdditional.m_nPrevOpenPrice;
				f_objTickerPlantNCXFAOTouchline.m_nPrevValue = f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradeValue;
				f_objTickerPlantNCXFAOTouchline.m_nPrevVolume = f_objTickerPlantNCXFAOAdditional.m_nPrevTotalTradedQty;
				f_objTickerPlantNCXFAOTouchline.m_nIndicatorType = f_objTickerPlantNCXFAOAdditional.m_nIndicatorType;
				f_objTickerPlantNCXFAOTouchline.m_nFrequency = f_objTickerPlantNCXFAOAdditional.m_nFrequency;
				f_objTickerPlantNCXFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNCXFAOAdditional.m_nReferenceTimeStamp;
				f_objTickerPlantNCXFAOTouchline.m_nNoOfRecords = f_objTickerPlantNCXFAOAdditional.m_nNoOfRecords;

				for(int i=0;i<50;i++)
				{
					f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
					f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType= f_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
				}

				// Open-interest fields from the feed struct, as in the other overload.
				f_objTickerPlantNCXFAOTouchline.m_nChangeInOI = f_stInfoFeedNCXFAOTouchline.ChangeInOI;
				f_objTickerPlantNCXFAOTouchline.m_nNetChangeInOI = f_stInfoFeedNCXFAOTouchline.NetChangeInOI;
				f_objTickerPlantNCXFAOTouchline.m_nCumOIForAllExp = f_stInfoFeedNCXFAOTouchline.CumOIForAllExp;
				f_objTickerPlantNCXFAOTouchline.m_nCumVolForAllExp = f_stInfoFeedNCXFAOTouchline.CumVolForAllExp;
			}
			return 0;
		}

		/// <summary>
		///  This method will Add or update the NCXFAOTouchlineInfo into Hashtable
		/// </summary>
		/// <param name="f_objTickerPlantNCXFAOTouchline">Reference to CTickerPlantNCXFAOTouchline object</param>
		/// <returns>
		///		Returns 0 on Success
		///		Returns -1 on Error:If 1. CreateKey() returns -1. 
		/// </returns>
		public short AddOrUpdateNCXFAOTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
		{
			// The key comes from the object's own header segment, instrument type and FTCode. For
			// example, 35, 1 and 1234 give "35|1|1234".
			string lStrNCXFAOTouchlineKey="";
	
			if( -1 == CreateKey(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
				f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
				f_objTickerPlantNCXFAOTouchline.m_nFTCode,
				ref lStrNCXFAOTouchlineKey))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs"," AddOrUpdateNCXFAOTouchlineInfo()"," CreateKey() Failed.",16 ); 
				
				return -1;
			}
			
			CNCXFAOTouchlineDetail	lObjNCXFAOTouchlineDetail;
			// Checking for the key first means Hashtable.Add is reached only for a new key, since
			// Add throws ArgumentException on a duplicate. An existing detail is updated in place.
			if( 1 == IsKeyExist(lStrNCXFAOTouchlineKey))
			{
				// Get CNCXFAOTouchlineDetail object Corresponding to this Key from HashTable
				lObjNCXFAOTouchlineDetail = (CNCXFAOTouchlineDetail)m_objNCXFAOTouchlineInfoHashtable[lStrNCXFAOTouchlineKey];
					
				if(null != lObjNCXFAOTouchlineDetail)
				{
					// Update  the CNCXFAOTouchlineDetail
					lObjNCXFAOTouchlineDetail.UpdateNCXFAOTouchlineDetail(f_objTickerPlantNCXFAOTouchline);
				}
			}
			else
			{
				// A new detail is filled from the touchline before it is stored, so a lookup never
				// finds an empty entry added by this path.
				lObjNCXFAOTouchlineDetail = new CNCXFAOTouchlineDetail();
				
				if(null != lObjNCXFAOTouchlineDetail)
				{
					// Update  the CNCXFAOTouchlineDetail
					lObjNCXFAOTouchlineDetail.UpdateNCXFAOTouchlineDetail(f_objTickerPlantNCXFAOTouchline);
					// Add the key and CNCXFAOTouchlineDetail into Hashtable
					m_objNCXFAOTouchlineInfoHashtable.Add(lStrNCXFAOTouchlineKey,lObjNCXFAOTouchlineDetail);
				}
			}

			return 0;			
		}

		/// <summary>
		///	This method creates a NCXFAOTouchlineKey for given item.
		/// </summary>
		/// <param name="f_nSegmentId">Segment Id of the exchange segment</param>
		/// <param name="f_nInstrumentType">Instrument Type of the item</param>
		/// <param name="f_nFTCode">FTCode is unique for every tradeable item</param>
		/// <param name="f_strNCXFAOTouchlineKey">NCXFAOTouchlineKey returned</param>
		/// <returns>
		///		Returns 0.
		/// </returns>
		public static short CreateKey( int f_nSegmentId, 
									int f_nInstrumentType,
									int f_nFTCode, 
									ref string f_strNCXFAOTouchlineKey)
		{
			// The '|' separators keep distinct triples apart. For example, segment 1 with type 23
			// gives "1|23|…", while segment 12 with type 3 gives "12|3|…". The method always
			// returns 0.
			f_strNCXFAOTouchlineKey=f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + 
															'|' + f_nFTCode.ToString();

			return 0;
		}


		/// <summary>
		/// This methods checks whether NCXFAOTouchlineInfo object with specified Key is exist or not.
		/// </summary>
		/// <param name="f_strNCXFAOTouchlineKey">NCXFAOTouchlineKey for the Item.</param>
		/// <returns>
		///		Returns 1 on Success i.e If NCXFAOTouchlineInfo object with specified Key is exist.
		///		Returns 0 if NCXFAOTouchlineInfo object with specified Key is not exist.
		/// </returns>
		private short IsKeyExist(string f_strNCXFAOTouchlineKey)
		{
			// Returns 1 when present and 0 when absent, matching the short-code style the callers
			// compare against.
			if(!m_objNCXFAOTouchlineInfoHashtable.ContainsKey(f_strNCXFAOTouchlineKey))
			{
				return 0;
			}
			return 1;

		}

		/// <summary>
		/// This methods frees all resources corresponding CNCXFAOTouchlineDetail objects and clears the Hashtable.
		/// </summary>
		/// <returns>
		///		Returns 0.
		/// </returns>
		public short Cleanup()
		{
			// Each detail is cleaned while enumerating, and the table is cleared only after the
			// loop. Changing a Hashtable during enumeration throws InvalidOperationException.
			// After this, Get and Delete return -1 until items are added again.
			System.Collections.IDictionaryEnumerator lObjEnumerator = m_objNCXFAOTouchlineInfoHashtable.GetEnumerator();

			CNCXFAOTouchlineDetail lObjNCXFAOTouchlineDetail ;
			while(lObjEnumerator.MoveNext())
			{
				lObjNCXFAOTouchlineDetail = (CNCXFAOTouchlineDetail)lObjEnumerator.Value;
				// Null values are skipped but still removed by the Clear below.
				if(null != lObjNCXFAOTouchlineDetail)
				{
					lObjNCXFAOTouchlineDetail.CleanUp();
				}			
			}

			m_objNCXFAOTouchlineInfoHashtable.Clear();		
			return 0;
		}

		/// <summary>
		/// This methods Gets NCXFAOTouchlineInfo corresponding to the given members.
		/// </summary>
		/// <param name="f_nFTCode">FTCode of the item.</param>
		/// <param name="f_btInstrument">Instrument of the item.</param>
		/// <param name="f_nExpiryDate">Expiry date of the item.</param>
		/// <param name="f_nStrikePrice">Strike price of the item.</param>
		/// <param name="f_btoptionType">Option type of the item.</param>
		/// <param name="f_objTickerPlantNCXFAOTouchline">Reference to CTickerPlantNCXFAOTouchline object</param>
		/// <returns>
		///		Returns 0 on Success.
		///		Returns -1 on Error
		///			1.If the key does not Exist in Hashtable
		///			2.on GetNCXFAOTouchlineDetail() returns -1
		/// </returns>
		public short GetNCXFAOTouchlineInfo(int f_nFTCode, 
			byte[] f_btInstrument, int f_nExpiryDate,
			int f_nStrikePrice,byte[] f_btoptionType,
			CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
		{
			string 	lStrNCXFAOTouchlineKey="";
			CNCXFAOTouchlineDetail lObjNCXFAOTouchlineDetail = new CNCXFAOTouchlineDetail();
			
		
			// The fixed segment 35 and instrument type 1 are used instead of values from the
			// caller. An item stored under any other segment or type gives -1 here.
			if( -1 == CreateKey(35,1,
								f_nFTCode,ref lStrNCXFAOTouchlineKey))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs"," GetNCXFAOTouchlineInfo()"," CreateKey() Failed.",16 ); 
				
				return -1;
			}
		
			if( 1 == IsKeyExist(lStrNCXFAOTouchlineKey))
			{
				// Get CNCXFAOTouchlineDetail object Corresponding to this Key from HashTable
				lObjNCXFAOTouchlineDetail = (CNCXFAOTouchlineDetail)m_objNCXFAOTouchlineInfoHashtable[lStrNCXFAOTouchlineKey];
		
				
				// A null stored value falls through to return 0 with the caller's object left
				// untouched.
				if(null != lObjNCXFAOTouchlineDetail)
				{
					// The detail object selects the contract by instrument, expiry, strike and
					// option type and copies it into the caller's object. Its -1 is passed
					// straight back.
					if( -1 == lObjNCXFAOTouchlineDetail.GetNCXFAOTouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, 
						f_nStrikePrice,f_btoptionType,f_objTickerPlantNCXFAOTouchline))
					{
						return -1;
					}
				}
			}
			else
			{
				// A missing key returns -1 and leaves the caller's object unchanged.
				return -1;
			}

			return 0;
	
		}
		/// <summary>
		/// This methods updates an NCXFAOTouchlineInfo object with given members.
		/// </summary>
		/// <param name="f_objTickerPlantNCXFAOTouchline">Reference to CTickerPlantNCXFAOTouchline object</param>
		/// <returns>
		///		Returns 0 on Success.
		///		Returns -1 on Error
		///		 If AddOrUpdateNCXFAOTouchlineInfo() returns -1.
		/// </returns>
		public short  UpdateNCXFAOTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
		{
			// Delegates entirely to AddOrUpdateNCXFAOTouchlineInfo, so an unknown key is added
			// rather than rejected. A failure is logged before -1 is returned.
			if( -1 == AddOrUpdateNCXFAOTouchlineInfo(f_objTickerPlantNCXFAOTouchline))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs"," UpdateNCDEXFAOTouchlineInfo()"," AddOrUpdateNCXFAOTouchlineInfo() Failed.",16 ); 
				
				return -1;
			}			
			
			return 0;
		}

		/// <summary>
		/// This methods deletes an NCXFAOTouchlineInfo object with given key.
		/// </summary>
		/// <param name="f_nFTCode">FTCode indicates the FTCode of an itemdetail. </param>
		///	<param name="f_btInstrument">Instrument indicates the Instrument.</param>
		/// <param name="f_nExpiryDate">Discription indicates the f_nExpiryDate. </param>
		/// <param name="f_nStrikePrice">StrikePrice indicates the f_nStrikePrice.</param>
		/// <param name="f_btoptionType">OptionTyoe indicate the f_btoptionType.</param>
		/// 
		/// <returns>
		///		Returns 0 on Success
		///		Returns -1 on Error if
		///			1.CreateKey() returns -1.
		///			2.IsKeyExist() returns 0.
		///			3.DeleteNCXFAOouchlineDetail() returns -1.
		/// </returns>
		public short DeleteNCXFAOTouchlineInfo(int f_nFTCode, 
			byte[] f_btInstrument, int f_nExpiryDate,
			int f_nStrikePrice,byte[] f_btoptionType)
		{
			string lStrNCXFAOTouchlineKey="";
			CNCXFAOTouchlineDetail lObjNCXFAOTouchlineDetail = new CNCXFAOTouchlineDetail();
			
			
			// Uses the same fixed segment and instrument type as the lookup, so a delete can reach
			// only what a Get could find.
			if( -1 == CreateKey(35,1,
				f_nFTCode,ref lStrNCXFAOTouchlineKey))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs"," DeleteNCXFAOTouchlineInfo()"," CreateKey() Failed.",16 ); 
				
				return -1;
			}
			
			if( 1 == IsKeyExist(lStrNCXFAOTouchlineKey))
			{
				// Get CNCXFAOTouchlineDetail object Corresponding to this Key from HashTable
				lObjNCXFAOTouchlineDetail = (CNCXFAOTouchlineDetail)m_objNCXFAOTouchlineInfoHashtable[lStrNCXFAOTouchlineKey];
		
				
				if(null != lObjNCXFAOTouchlineDetail)
				{
					// The detail removes the matching contract. On -1 the outer entry is left in
					// the table as it was.
					if( -1 == lObjNCXFAOTouchlineDetail.DeleteNCXFAOouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, 
						f_nStrikePrice,f_btoptionType))
					{
						return -1;
					}
					// The outer key is dropped once its detail holds nothing. Example: a detail
					// with two contracts keeps its key after the first delete (count 1) and loses
					// it after the second (count 0). A later add then creates a fresh detail.
					if(0 == lObjNCXFAOTouchlineDetail.GetDetailHashCount())
					{
						m_objNCXFAOTouchlineInfoHashtable.Remove(lStrNCXFAOTouchlineKey);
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
		/// This methods frees all resources corresponding CNCXFAOTouchlineDetail objects
		/// </summary>
		/// <returns>
		///		Returns 0.
		/// </returns>
		public short CleanUp()
		{
			// Unlike Cleanup, this calls CleanUp on every value without a null check and does not
			// clear the table. The keys therefore stay findable afterwards.
			System.Collections.IDictionaryEnumerator lObjEnumerator = m_objNCXFAOTouchlineInfoHashtable.GetEnumerator();

			CNCXFAOTouchlineDetail lObjNCXFAOTouchlineDetail;
			while(lObjEnumerator.MoveNext())
			{

				lObjNCXFAOTouchlineDetail = (CNCXFAOTouchlineDetail)lObjEnumerator.Value;
				lObjNCXFAOTouchlineDetail.CleanUp();
			}

			return 0;
		}

	}
}
