/*
 * Converts feed structures for spread, five-level and twenty-level touchlines into ticker plant
 * touchline objects, and keeps an in-memory table of spread touchline details. The conversion
 * overloads copy header, price, quantity and name fields, and the depth overloads also fold in
 * reference values from an additional-info object, including a running 52-week high and low.
 * Converted spread touchlines go through UpdateNSEFAOTouchlineInfo to
 * AddOrUpdateNSEFAOSpreadTouchlineInfo, which keys them by segment, instrument type and first FT
 * code. GetNSEFAOSpreadTouchlineInfo and DeleteNSEFAOSpreadTouchlineInfo look entries up with a
 * fixed segment of 4 and instrument type of 8, so they find only entries that were added under
 * those header values. The single Hashtable field is the only state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary>
	/// Holds the spread touchline table and the conversion routines that fill ticker plant
	/// touchline objects from feed structs and additional-info objects. Every public method returns
	/// a short status: 0 for success and -1 for a failed lookup or key step.
	/// </summary>
	public class CNSEFAOSpreadTouchlineInfo
	{
		/// <summary>
		/// Fills a spread touchline object from a spread feed struct alone, with no additional-info
		/// merge. The caller supplies the destination with its header, best buy/sell object and
		/// extended array already allocated, because the method only assigns into them. It always
		/// returns 0.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNSEFAOSpreadTouchline f_stInfoFeedNSEFAOSpreadOrderUpdateInfo,
											  CTickerPlantNSEFAOSpreadTouchline f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo)
		{
			// Header fields are copied one by one from the struct header into the object's
			// existing header object.
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 1 here instead of being taken from the feed header. The
			// overload that also takes an additional-info object copies the feed's own code.
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// The 12-byte version copy runs only when the feed supplied a version array. When it
			// is null, the destination keeps whatever version bytes it already held.
			// Buffer.BlockCopy throws if either array is shorter than 12 bytes.
			if (f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}
			// These six name fields are assigned by reference. The object then shares the struct's
			// arrays, unlike the other overloads, which copy a fixed number of bytes into arrays
			// the object already owns.
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btInstrument1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.Instrument1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btInstrument2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.Instrument2;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btOptionType1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.OptionType1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btOptionType2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.OptionType2;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btSymbol1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.Symbol1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_btSymbol2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.Symbol2;
			// Price fields for the spread are carried as differences, and they are copied as
			// given, with no arithmetic applied.
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nClosePriceDifference = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.ClosePriceDifference;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nDayHighPriceDifference = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.DayHighPriceDifference;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nDayLowPriceDifference = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.DayLowPriceDifference;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nExpiryDate1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.ExpiryDate1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nExpiryDate2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.ExpiryDate2;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nFTCode1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.FTCode1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nFTCode2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.FTCode2;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nLastTradedPriceDifference = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.LastTradedPriceDifference;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nOpeningPriceDifference = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.OpeningPriceDifference;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nPreviousClosePrice = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.PreviousClosePrice;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nStrikePrice1 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.StrikePrice1;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nStrikePrice2 = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.StrikePrice2;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nTimeStamp = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.TimeStamp;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nTotalBuyQuantity = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.TotalBuyQuantity;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nTotalSellQuantity = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.TotalSellQuantity;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_nTotalTradedQty = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.TotalTradedQty;
			// Only the top-of-book level is copied from the struct into the object's single best
			// buy/sell holder.
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderPrice;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderQty;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderPrice;
			f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOSpreadOrderUpdateInfo.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderQty;
			// The four extended depth slots are replaced with new, empty best buy/sell objects
			// instead of being filled from the feed. Any depth the destination held before is
			// discarded, and the array must already have at least four slots.
			for (int iCounter = 0; iCounter < 4; ++iCounter)
			{
				f_objTickerPlanttNSEFAOSpreadOrderUpdateInfo.m_objNSEFAOSpreadBestBuySellExtended[iCounter] = new CTickerPlantNSEFAOSpreadBestBuySell();
			}
			return 0;
		}
		/// <summary>
		/// Fills a spread touchline from the feed struct and then overlays previous-day, weekly,
		/// monthly, 52-week and lifetime values from the spread additional-info object. The name
		/// arrays are copied into the destination's own arrays, so the destination must have them
		/// allocated at the expected lengths.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNSEFAOSpreadTouchline f_stInfoFeedNSEFAOTouchline,
												CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional,
												CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgCategory;
			// Unlike the struct-only spread overload, this one keeps the feed's own message code.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			if (f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0,
							f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}
			
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate1 = f_stInfoFeedNSEFAOTouchline.ExpiryDate1;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode1 = f_stInfoFeedNSEFAOTouchline.FTCode1;
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate2 = f_stInfoFeedNSEFAOTouchline.ExpiryDate2;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode2 = f_stInfoFeedNSEFAOTouchline.FTCode2;
			f_objTickerPlantNSEFAOTouchline.m_nLastTradedPriceDifference = f_stInfoFeedNSEFAOTouchline.LastTradedPriceDifference;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOTouchline.PreviousClosePrice;
			// The feed's previous close is written to two fields here. m_nPrevClosePrice is
			// overwritten further down by the additional-info value, so only m_nPreviousClosePrice
			// keeps the feed's figure.
			f_objTickerPlantNSEFAOTouchline.m_nPrevClosePrice = f_stInfoFeedNSEFAOTouchline.PreviousClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice1 = f_stInfoFeedNSEFAOTouchline.StrikePrice1;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice2 = f_stInfoFeedNSEFAOTouchline.StrikePrice2;
			f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOTouchline.TotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQuantity = f_stInfoFeedNSEFAOTouchline.TotalBuyQuantity;
			f_objTickerPlantNSEFAOTouchline.m_nTotalSellQuantity = f_stInfoFeedNSEFAOTouchline.TotalSellQuantity;
			f_objTickerPlantNSEFAOTouchline.m_nClosePriceDifference = f_stInfoFeedNSEFAOTouchline.ClosePriceDifference;
			f_objTickerPlantNSEFAOTouchline.m_nDayHighPriceDifference = f_stInfoFeedNSEFAOTouchline.DayHighPriceDifference;
			f_objTickerPlantNSEFAOTouchline.m_nDayLowPriceDifference = f_stInfoFeedNSEFAOTouchline.DayLowPriceDifference;
			f_objTickerPlantNSEFAOTouchline.m_nOpeningPriceDifference = f_stInfoFeedNSEFAOTouchline.OpeningPriceDifference;
			// The fixed lengths are 7 bytes for instrument, 3 for option type and 11 for symbol,
			// for each leg. These copies have no null checks, so a null array on either side makes
			// Buffer.BlockCopy throw, and a shorter array throws as well.
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Instrument1, 0,
						f_objTickerPlantNSEFAOTouchline.m_btInstrument1, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.OptionType1, 0,
						f_objTickerPlantNSEFAOTouchline.m_btOptionType1, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Symbol1, 0,
						f_objTickerPlantNSEFAOTouchline.m_btSymbol1, 0, 11);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Instrument2, 0,
						f_objTickerPlantNSEFAOTouchline.m_btInstrument2, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.OptionType2, 0,
						f_objTickerPlantNSEFAOTouchline.m_btOptionType2, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOTouchline.Symbol2, 0,
						f_objTickerPlantNSEFAOTouchline.m_btSymbol2, 0, 11);
			// From here on, every value comes from the additional-info object rather than the
			// feed. These fields therefore reflect the state of that object at call time.
			f_objTickerPlantNSEFAOTouchline.m_nPrevOpenPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevHighPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevLowPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
			// This assignment replaces the feed's previous close, which was stored in this field
			// above, with the additional-info value.
			f_objTickerPlantNSEFAOTouchline.m_nPrevClosePrice = f_objTickerPlantNSEFAOAdditional.m_nPrevClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nWeekClosePrice = f_objTickerPlantNSEFAOAdditional.m_nWeekClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeekTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nWeekTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nWeekHighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeekLowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nMonthHighPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nMonthLowPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice;
			
			return 0;
		}
		/// <summary>
		/// Converts a five-level depth touchline struct into a touchline object, then merges
		/// reference data from the additional-info object. It derives the 52-week high and low from
		/// today's OHLC and the stored 52-week values. It always returns 0, and every destination
		/// sub-object and array must already be allocated.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNSEFAOMD5Touchline f_stInfoFeedNSEFAOMD5Touchline,
												CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional,
												CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
		{
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is forced to 1, as in the other depth and spread conversions that
			// do not copy the feed code.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgTimeStamp;
			if (f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader.MsgVersion, 0,
							f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}
			
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOMD5Touchline.ExpiryDate;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOMD5Touchline.FTCode;
			f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOMD5Touchline.LastTradedPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOMD5Touchline.PreviousClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOMD5Touchline.StrikePrice;
			f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOMD5Touchline.TotalTradedQty;
			// Market type and security status are copied as single values, with no validation of
			// their range.
			f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOMD5Touchline.MarketType;
			f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOMD5Touchline.SecurityStatus;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSEFAOMD5Touchline.TotalBuyQty;
			f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSEFAOMD5Touchline.TotalSellQty;
			// These four aggregate depth values are copied as given, with no calculation done
			// here.
			f_objTickerPlantNSEFAOTouchline.m_nTBQ20 = f_stInfoFeedNSEFAOMD5Touchline.TBQ20;
			f_objTickerPlantNSEFAOTouchline.m_nTAQ20 = f_stInfoFeedNSEFAOMD5Touchline.TAQ20;
			f_objTickerPlantNSEFAOTouchline.m_nWABP20 = f_stInfoFeedNSEFAOMD5Touchline.WABP20;
			f_objTickerPlantNSEFAOTouchline.m_nWASP20 = f_stInfoFeedNSEFAOMD5Touchline.WASP20;

			// Four extended levels are copied, which together with the best buy/sell above give
			// five levels. The destination's extended array must already hold four constructed
			// elements, because fields are assigned on existing entries and no objects are
			// created. When the feed has no extended array, the destination's extended levels keep
			// their previous values.
			if (f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended != null)
			{
				for (int iCount = 0; iCount < 4; iCount++)
				{
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestBuyOrderPrice;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestBuyOrderQty;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestSellOrderPrice;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestSellOrderQty;
				}
			}

			// OHLC is copied before the 52-week calculation below, which reads the high and low
			// back from the destination object.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.ClosingPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.HighPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.LowPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.OpeningPrice;
			// The symbol copied here from the feed is overwritten later by the additional-info
			// symbol.
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.Instrument, 0,
						f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.OptionType, 0,
						f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD5Touchline.Symbol, 0,
						f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
			f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOMD5Touchline.AverageTradedPrice;
			f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOMD5Touchline.TotalTurnover;
			// A non-positive high means there is no trade today, so the stored 52-week high is
			// kept. With a positive high, a stored value of 0 is treated as "no history". For
			// example, stored 0 and high 250 gives 250, stored 200 and high 250 gives 250, and
			// stored 300 and high 250 gives 300.
			if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0)
			{
				if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice == 0)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
				}
				else if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
			}

			// The low mirrors the high, except that a smaller price wins. For example, stored 0
			// and low 90 gives 90, stored 100 and low 90 gives 90, and stored 80 and low 90 gives
			// 80. A non-positive low keeps the stored value, even when that value is 0.
			if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0)
			{
				if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice == 0)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
				}
				else if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
			}
			// Previous-day values are copied directly from the additional-info object, with no
			// fallback when it holds zeros.
			f_objTickerPlantNSEFAOTouchline.m_nPreviousOI = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNSEFAOTouchline.m_nPrevHigh = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevOpen = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nPrevVolume = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nPrevLow = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
			// The additional-info symbol replaces the 11 symbol bytes copied from the feed above.
			// If a feed symbol should win, this copy has to move before the feed copy or be
			// removed.
			Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, 
								f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 
								11);

			// Contract dates, lot size, tick size and indicator settings are copied as plain
			// values from the additional-info object.
			f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
			f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
			f_objTickerPlantNSEFAOTouchline.m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
			f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
			f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
			f_objTickerPlantNSEFAOTouchline.m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
			f_objTickerPlantNSEFAOTouchline.m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
			f_objTickerPlantNSEFAOTouchline.m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
			f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
			f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
			
			// Exactly 50 indicator entries are copied field by field. Both indicator arrays must
			// have at least 50 already-constructed elements, and m_nNoOfRecords does not limit the
			// loop.
			for (int iCount = 0; iCount < 50; ++iCount)
			{
				f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorValues;
				f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorType;
			}
			
			return 0;
		}
		/// <summary>
		/// Does the same conversion as the five-level overload for a twenty-level depth struct. The
		/// only difference is the number of extended levels copied: 19 here, which with the best
		/// buy/sell level gives twenty.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNSEFAOMD20Touchline f_stInfoFeedNSEFAOMD20Touchline,
												CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional,
												CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
		{
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 1 here, just as in the five-level conversion.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgTimeStamp;
			if (f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader.MsgVersion, 0,
							f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}
			
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate = f_stInfoFeedNSEFAOMD20Touchline.ExpiryDate;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode = f_stInfoFeedNSEFAOMD20Touchline.FTCode;
			f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice = f_stInfoFeedNSEFAOMD20Touchline.LastTradedPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice = f_stInfoFeedNSEFAOMD20Touchline.PreviousClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice = f_stInfoFeedNSEFAOMD20Touchline.StrikePrice;
			f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty = f_stInfoFeedNSEFAOMD20Touchline.TotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_btMarketType = f_stInfoFeedNSEFAOMD20Touchline.MarketType;
			f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus = f_stInfoFeedNSEFAOMD20Touchline.SecurityStatus;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty;
			f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty = f_stInfoFeedNSEFAOMD20Touchline.TotalBuyQty;
			f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty = f_stInfoFeedNSEFAOMD20Touchline.TotalSellQty;
			f_objTickerPlantNSEFAOTouchline.m_nTBQ20 = f_stInfoFeedNSEFAOMD20Touchline.TBQ20;
			f_objTickerPlantNSEFAOTouchline.m_nTAQ20 = f_stInfoFeedNSEFAOMD20Touchline.TAQ20;
			f_objTickerPlantNSEFAOTouchline.m_nWABP20 = f_stInfoFeedNSEFAOMD20Touchline.WABP20;
			f_objTickerPlantNSEFAOTouchline.m_nWASP20 = f_stInfoFeedNSEFAOMD20Touchline.WASP20;
			// When the feed has no extended array, the destination's extended levels are left
			// unchanged. Otherwise the loop needs at least 19 constructed destination elements and
			// 19 source entries.
			if (f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended != null)
			{
				for (int iCount = 0; iCount < 19; iCount++)
				{
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestBuyOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestBuyOrderPrice;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestBuyOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestBuyOrderQty;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestSellOrderPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestSellOrderPrice;
					f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[iCount].m_nBestSellOrderQty = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[iCount].BestSellOrderQty;
				}
			}
			// OHLC has to be stored before the 52-week step, which reads the high and low from the
			// destination.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.ClosingPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.HighPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.LowPrice;
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.OpeningPrice;
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.Instrument, 0,
						f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.OptionType, 0,
						f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNSEFAOMD20Touchline.Symbol, 0,
						f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, 11);
			f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice = f_stInfoFeedNSEFAOMD20Touchline.AverageTradedPrice;
			f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover = f_stInfoFeedNSEFAOMD20Touchline.TotalTurnover;
			// The high rule is the same as in the five-level overload. For example, high 0 keeps
			// the stored value, stored 0 takes today's high, and otherwise the larger of the two
			// is kept.
			if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice > 0)
			{
				if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice == 0)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
				}
				else if (f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
			}

			// The low rule is the same as in the five-level overload. For example, low 0 keeps the
			// stored value, stored 0 takes today's low, and otherwise the smaller of the two is
			// kept.
			if (f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice > 0)
			{
				if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice == 0)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
				}
				else if (f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice)
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEFAOTouchline.m_n52WeekLow = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
			}
			f_objTickerPlantNSEFAOTouchline.m_nPreviousOI = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNSEFAOTouchline.m_nPrevHigh = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevOpen = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nPrevVolume = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nPrevLow = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
			// As in the five-level overload, the additional-info symbol overwrites the symbol
			// copied from the feed.
			Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0,
								f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0,
								11);

			f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
			f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
			f_objTickerPlantNSEFAOTouchline.m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
			f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
			f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
			f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
			f_objTickerPlantNSEFAOTouchline.m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
			f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
			f_objTickerPlantNSEFAOTouchline.m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
			f_objTickerPlantNSEFAOTouchline.m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
			f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
			f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
			
			// Exactly 50 indicator pairs are copied, whatever the value of m_nNoOfRecords.
			for (int iCount = 0; iCount < 50; ++iCount)
			{
				f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorValues;
				f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[iCount].m_nIndicatorType;
			}
			
			return 0;
		}
		/// <summary>
		/// Builds a spread touchline from additional-info alone. It first tries to fill the
		/// destination from the stored spread detail table, and then overlays header, contract and
		/// historical values from the additional-info object. It returns 0 whether or not the
		/// stored lookup succeeded.
		/// </summary>
		public short ConvertStructToClassInfo(CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional,
												CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			
			// The lookup key uses only the first leg's FT code, with segment 4 and instrument type
			// 8. The remaining leg values are passed on for the detail object to match. A return
			// of -1 means the key was missing or the detail lookup failed.
			if (-1 == GetNSEFAOSpreadTouchlineInfo(	f_objTickerPlantNSEFAOAdditional.m_nFTCode1,
													f_objTickerPlantNSEFAOAdditional.m_btInstrument1,
													f_objTickerPlantNSEFAOAdditional.m_nExpiryDate1,
													f_objTickerPlantNSEFAOAdditional.m_nStrikePrice1,
													f_objTickerPlantNSEFAOAdditional.m_btOptionType1,
													f_objTickerPlantNSEFAOAdditional.m_nFTCode2,
													f_objTickerPlantNSEFAOAdditional.m_btInstrument2,
													f_objTickerPlantNSEFAOAdditional.m_nExpiryDate2,
													f_objTickerPlantNSEFAOAdditional.m_nStrikePrice2,
													f_objTickerPlantNSEFAOAdditional.m_btOptionType2,f_objTickerPlantNSEFAOTouchline))
			{
				// When the lookup fails, the names for both legs are copied from the
				// additional-info object instead, using the same 7, 3 and 11 byte lengths. When it
				// succeeds, the destination keeps whatever names the stored detail supplied.
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btInstrument1, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btInstrument1, 0,
							7);
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btOptionType1, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btOptionType1, 0,
							3);
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol1, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btSymbol1, 0,
							11);
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btInstrument2, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btInstrument2, 0,
							7);
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btOptionType2, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btOptionType2, 0,
							3);
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol2, 0, 
							f_objTickerPlantNSEFAOTouchline.m_btSymbol2, 0,
							11);
				
			}
			
			// The header comes from the additional-info object's header, and no message timestamp
			// is set. Any timestamp left by the stored lookup therefore remains.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nSegmentId; 
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nInstrumentType; 
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_nMsgCategory; 
			// The message code is fixed at 1, whatever value the additional-info header carried.
			f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			if (f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_btMsgVersion != null)
			{
				Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_objInfoFeedMsgHeader.m_btMsgVersion, 0,
							f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}

			// These leg identifiers are written after the lookup, so they override any values the
			// stored detail put into these fields.
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate1 = f_objTickerPlantNSEFAOAdditional.m_nExpiryDate1;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode1 = f_objTickerPlantNSEFAOAdditional.m_nFTCode1;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice1 = f_objTickerPlantNSEFAOAdditional.m_nStrikePrice1;
			f_objTickerPlantNSEFAOTouchline.m_nExpiryDate2 = f_objTickerPlantNSEFAOAdditional.m_nExpiryDate2;
			f_objTickerPlantNSEFAOTouchline.m_nFTCode2 = f_objTickerPlantNSEFAOAdditional.m_nFTCode2;
			f_objTickerPlantNSEFAOTouchline.m_nStrikePrice2 = f_objTickerPlantNSEFAOAdditional.m_nStrikePrice2;
			// Historical and range values overwrite anything the lookup filled in, so these fields
			// always match the additional-info object when the method returns.
			f_objTickerPlantNSEFAOTouchline.m_nPrevOpenPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevHighPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevLowPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevClosePrice = f_objTickerPlantNSEFAOAdditional.m_nPrevClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nWeekClosePrice = f_objTickerPlantNSEFAOAdditional.m_nWeekClosePrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeekTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradedQty;
			f_objTickerPlantNSEFAOTouchline.m_nWeekTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradeValue;
			f_objTickerPlantNSEFAOTouchline.m_nWeekHighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeekLowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nMonthHighPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nMonthLowPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeek52HighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nWeek52LowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
			f_objTickerPlantNSEFAOTouchline.m_nLifeTimeHighPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice;
			f_objTickerPlantNSEFAOTouchline.m_nLifeTimeLowPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice;
			return 0;
		}
		#region AddOrUpdateNSEFAOSpreadTouchlineInfo
		/// <summary>
		/// Stores a spread touchline under its header segment, header instrument type and first-leg
		/// FT code. An existing detail is updated in place, and otherwise a new detail is created
		/// and added. It returns -1 only when key creation reports failure.
		/// </summary>
		public short AddOrUpdateNSEFAOSpreadTouchlineInfo(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			string Key = "";
			// The key comes from the touchline's own header. Entries added with a segment other
			// than 4 or an instrument type other than 8 cannot be reached by the Get and Delete
			// methods, which use those fixed values.
			if (-1 == CNSEFAOSpreadTouchlineInfo.CreateKey(f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
															f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
															f_objTickerPlantNSEFAOTouchline.m_nFTCode1,
															ref Key))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " AddOrUpdateNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)10);
				return -1;
			}
			// Checking for the key first keeps Hashtable.Add from being called with a duplicate
			// key, which would throw.
			if (1 == IsKeyExist(Key))
			{
				// A key that maps to a null value is skipped, so the update is dropped silently
				// and the method still returns 0.
				CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail = ((CNSEFAOSpreadTouchlineDetail)m_objNSEFAOSpreadTouchlineInfoHashtable[Key]);
				if (objNSEFAOTouchlineDetail != null)
				{
					objNSEFAOTouchlineDetail.UpdateNSEFAOSpreadTouchlineDetail(f_objTickerPlantNSEFAOTouchline);
				}
			}
			else
			{
				CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail = new CNSEFAOSpreadTouchlineDetail();
				if (objNSEFAOTouchlineDetail != null)
				{
					objNSEFAOTouchlineDetail.UpdateNSEFAOSpreadTouchlineDetail(f_objTickerPlantNSEFAOTouchline);
					// The detail is filled before it is added, so the table never holds an empty
					// new detail.
					m_objNSEFAOSpreadTouchlineInfoHashtable.Add(Key, objNSEFAOTouchlineDetail);
				}
			}
			return 0;
		}
		#endregion AddOrUpdateNSEFAOSpreadTouchlineInfo
		#region CreateKey
		/// <summary>
		/// Joins the three numbers with '|' separators. For example, segment 4, instrument type 8
		/// and FT code 35001 give "4|8|35001". The separators keep combinations apart that would
		/// otherwise look alike, such as 4 and 18 against 41 and 8. It returns 0 on every call.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOTouchlineKey)
		{
			f_strNSEFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

			return 0;
		}
		#endregion CreateKey
		#region IsKeyExist
		/// <summary>
		/// Returns 1 when the key is present and 0 when it is not. Callers compare against 1 rather
		/// than testing a bool.
		/// </summary>
		private short IsKeyExist(string f_strNSEFAOTouchlineKey)
		{
			if (false == m_objNSEFAOSpreadTouchlineInfoHashtable.ContainsKey(f_strNSEFAOTouchlineKey))
			{
				return 0;

			}
			return 1;
		}
		#endregion IsKeyExist
		/// <summary>
		/// Calls CleanUp on every stored detail, skipping null values, and then empties the table.
		/// It always returns 0.
		/// </summary>
		public short Cleanup()
		{
			CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail;
			// The enumerator runs to completion before Clear is called, because the table must not
			// change while it is being enumerated.
			IDictionaryEnumerator ide = m_objNSEFAOSpreadTouchlineInfoHashtable.GetEnumerator();
			while (ide.MoveNext())
			{
				objNSEFAOTouchlineDetail = ((CNSEFAOSpreadTouchlineDetail)ide.Value);
				if (objNSEFAOTouchlineDetail != null)
				{
					objNSEFAOTouchlineDetail.CleanUp();
				}
			}
			m_objNSEFAOSpreadTouchlineInfoHashtable.Clear();
			return 0;
		}
		#region GetNSEFAOSpreadTouchlineInfo
		/// <summary>
		/// Looks up the detail stored under segment 4, instrument type 8 and the first-leg FT code,
		/// and asks it to fill the given touchline for the described two-leg contract. It returns
		/// -1 when the key is absent or the detail reports failure. It returns 0 on success, and
		/// also when the key maps to a null value, in which case nothing is filled.
		/// </summary>
		public short GetNSEFAOSpreadTouchlineInfo(int f_nFTCode1,
													byte[] f_btInstrument1,
													int f_nExpiryDate1,
													int f_nStrikePrice1,
													byte[] f_btoptionType1,
													int f_nFTCode2,
													byte[] f_btInstrument2,
													int f_nExpiryDate2,
													int f_nStrikePrice2,
													byte[] f_btoptionType2,
													CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			string strKey = "";
			CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail = new CNSEFAOSpreadTouchlineDetail();
			// The segment and instrument type are fixed at 4 and 8 instead of being taken from
			// arguments. For example, FT code 35001 always looks up "4|8|35001".
			if (-1 == CreateKey(4, 8, f_nFTCode1, ref strKey))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " GetNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)10);
				return -1;
			}
			if (1 == IsKeyExist(strKey))
			{
				objNSEFAOTouchlineDetail = ((CNSEFAOSpreadTouchlineDetail)m_objNSEFAOSpreadTouchlineInfoHashtable[strKey]);
				if (objNSEFAOTouchlineDetail != null)
				{
					// Matching between the legs happens inside the detail object. One key can hold
					// several spreads that share a first-leg FT code.
					if (-1 == objNSEFAOTouchlineDetail.GetNSEFAOSpreadTouchlineDetail(f_nFTCode1,
																						f_btInstrument1,
																						f_nExpiryDate1,
																						f_nStrikePrice1,
																						f_btoptionType1,
																						f_nFTCode2,
																						f_btInstrument2,
																						f_nExpiryDate2,
																						f_nStrikePrice2,
																						f_btoptionType2,
																						f_objTickerPlantNSEFAOTouchline))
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
		#endregion GetNSEFAOSpreadTouchlineInfo
		#region UpdateNSEFAOTouchlineInfo
		/// <summary>
		/// Stores a converted spread touchline through AddOrUpdateNSEFAOSpreadTouchlineInfo and
		/// logs the failure when that returns -1. It returns that method's status unchanged.
		/// </summary>
		public short UpdateNSEFAOTouchlineInfo(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			if (-1 == AddOrUpdateNSEFAOSpreadTouchlineInfo(f_objTickerPlantNSEFAOTouchline))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " UpdateNCDEXFAOTouchlineInfo()", " AddOrUpdateNSEFAOTouchlineInfo() Failed.", (short)10);
				return -1;
			}
			return 0;
		}
		#endregion UpdateNSEFAOTouchlineInfo
		#region DeleteNSEFAOSpreadTouchlineInfo
		/// <summary>
		/// Asks the detail under "4|8|FTCode1" to delete the described spread. When that detail has
		/// no entries left afterwards, the table entry is removed as well. It returns -1 when the
		/// key is absent or the detail's delete fails, and in the failure case the table entry
		/// stays.
		/// </summary>
		public short DeleteNSEFAOSpreadTouchlineInfo(int f_nFTCode1,
													byte[] f_btInstrument1,
													int f_nExpiryDate1,
													int f_nStrikePrice1,
													byte[] f_btoptionType1,
													int f_nFTCode2,
													byte[] f_btInstrument2,
													int f_nExpiryDate2,
													int f_nStrikePrice2,
													byte[] f_btoptionType2)
		{
			string strKey = "";
			CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail = new CNSEFAOSpreadTouchlineDetail();
			// This uses the same fixed segment 4 and instrument type 8 as the lookup, so it
			// removes only entries stored under those header values.
			if (-1 == CreateKey(4, 8, f_nFTCode1, ref strKey))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " DeleteNSEFAOTouchlineInfo()", " CreateKey() Failed.", (short)10);
				return -1;
			}
			if (1 == IsKeyExist(strKey))
			{
				objNSEFAOTouchlineDetail = ((CNSEFAOSpreadTouchlineDetail)m_objNSEFAOSpreadTouchlineInfoHashtable[strKey]);
				if (objNSEFAOTouchlineDetail != null)
				{
					if (-1 == objNSEFAOTouchlineDetail.DeleteNSEFAOSpreadTouchlineDetail(f_nFTCode1,
																						f_btInstrument1,
																						f_btInstrument1,
																						f_nExpiryDate1,
																						f_nStrikePrice1,
																						f_btoptionType1,
																						f_nFTCode2,
																						f_btInstrument2,
																						f_btInstrument2,
																						f_nExpiryDate2,
																						f_nStrikePrice2,
																						f_btoptionType2))
					{
						return -1;
					}

					// Removing the outer entry once the detail's count reaches 0 stops empty
					// details from building up in the table. A later add for the same key then
					// creates a new detail.
					if (0 == objNSEFAOTouchlineDetail.GetDetailHashCount())
					{
						m_objNSEFAOSpreadTouchlineInfoHashtable.Remove(strKey);
					}
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}
		#endregion DeleteNSEFAOSpreadTouchlineInfo
		/// <summary>
		/// Calls CleanUp on every stored detail and leaves all table entries in place. Unlike
		/// Cleanup, it does not skip null values, so a null value would throw when its CleanUp is
		/// called.
		/// </summary>
		public short CleanUp()
		{
			CNSEFAOSpreadTouchlineDetail objNSEFAOTouchlineDetail;
			IDictionaryEnumerator ide = m_objNSEFAOSpreadTouchlineInfoHashtable.GetEnumerator();
			while (ide.MoveNext())
			{
				objNSEFAOTouchlineDetail = ((CNSEFAOSpreadTouchlineDetail)ide.Value);
				objNSEFAOTouchlineDetail.CleanUp();
			}
			return 0;
		}
		/// <summary>
		/// Maps "segment|instrumentType|FTCode1" strings to CNSEFAOSpreadTouchlineDetail objects.
		/// The Hashtable is non-generic, so every read casts the value, and a value of any other
		/// type would throw at the cast.
		/// </summary>
		Hashtable m_objNSEFAOSpreadTouchlineInfoHashtable = new Hashtable();
	}
}
