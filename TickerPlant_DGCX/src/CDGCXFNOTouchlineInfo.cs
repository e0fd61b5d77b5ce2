/*
 * Keeps a Hashtable of CDGCXFNOTouchlineDetail objects and converts raw feed touchline structs
 * into CTickerPlantDGCXFNOTouchline objects. Each entry's key is a pipe-joined string from
 * CreateKey. Every method that touches the table builds that key with segment SEG_DGCX and
 * instrument type ftIdxFut, so only the FT code, unique identifier and symbol tell entries apart.
 * Updates go through UpdateDGCXFNOTouchlineInfo, which creates an entry the first time a key is
 * seen. Reads and deletes find the same entry and hand the work to the detail object, and a delete
 * drops the entry once its detail count reaches zero. Methods report 0 for success and -1 for
 * failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX 
{
	public class CDGCXFNOTouchlineInfo
	{
		/// <summary>
		/// Returns -1 when the key is absent or when the detail object's own Get returns -1. If the
		/// table maps the key to null, it returns 0 and leaves f_objTickerPlantDGCXTouchline
		/// unfilled. The caller's object is the output; the detail object fills it.
		/// </summary>
		public short GetDGCXFNOTouchlineInfo(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
		{
			string strKey = "";
			CDGCXFNOTouchlineDetail objDGCXFNOTouchlineDetail = new CDGCXFNOTouchlineDetail();

			// Segment and instrument type are fixed here rather than taken from the caller, so
			// lookups line up with the keys that AddOrUpdateDGCXFNOTouchlineInfo stores.
			if(-1 == CreateKey((int)enumSegmentIndices.SEG_DGCX, (int)enumInstType.ftIdxFut, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("DGCXTouchLine.cs","GetDGCXFNOTouchlineInfo()","CreateKey() Failed.",(short)enumLogLevel.LOGLEVEL_CRITICAL);

				return -1;
			}

			if(1 == IsKeyExist(strKey))
			{
				// The cast assumes every value in the table is a CDGCXFNOTouchlineDetail, which
				// holds because AddOrUpdateDGCXFNOTouchlineInfo is the only code shown that adds
				// entries.
				objDGCXFNOTouchlineDetail = ((CDGCXFNOTouchlineDetail)m_objDGCXFNOTouchlineInfoHashtable[strKey]);

				if(objDGCXFNOTouchlineDetail != null)
				{
					if(-1 == objDGCXFNOTouchlineDetail.GetDGCXFNOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_objTickerPlantDGCXTouchline))
						return -1;
				}
			}
			else
			{
				// A missing key returns -1 without writing to the error log, unlike the CreateKey
				// branch above.
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Returns 1 when the table holds the key and 0 when it does not, to fit the short return
		/// codes used across the class.
		/// </summary>
		private short IsKeyExist(string  f_strDGCXFNOTouchlineKey)
		{
			if(false == m_objDGCXFNOTouchlineInfoHashtable.ContainsKey(f_strDGCXFNOTouchlineKey))
				return 0;
			
			return 1;
		}

		/// <summary>
		/// Writes the key through the ref parameter and returns 0 in every case. The three integers
		/// are written in decimal, and each byte field becomes text via
		/// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute, with '|' between the five
		/// parts. For example, segment 3, instrument type 1 and FT code 42 give a key starting
		/// "3|1|42|", followed by the identifier text, '|' and the symbol text. The left operand is
		/// already a string, so each + '|' appends the character rather than adding a number.
		/// </summary>
		public static short CreateKey(int    f_nSegmentId,
			int    f_nInstrumentType,
			int    f_nFTCode,
			byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol,
			ref string  f_strDGCXFNOTouchlineKey)
		{
			f_strDGCXFNOTouchlineKey = f_nSegmentId.ToString()				        +'|'+
				f_nInstrumentType.ToString()								+'|'+
				f_nFTCode.ToString()										+'|'+
				CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier)+'|'+
				CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);
			return 0;
		}

		/// <summary>
		/// Builds the same key as the Get and Update paths, so the arguments must match the ones
		/// used when the entry was stored. Returns -1 when the key is absent or when the detail's
		/// delete fails. In the failure case the outer entry stays in the table whatever its count.
		/// </summary>
		public short DeleteDGCXFNOTouchlineInfo(int    f_nFTCode,
			byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol)
		{
			string strKey = "";
			int nListCount = 0;

			if(-1 == CreateKey((int)enumSegmentIndices.SEG_DGCX, (int)enumInstType.ftIdxFut, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("DGCXTouchLine.cs","DeleteDGCXFNOTouchlineInfo()","CreateKey() Failed.",(short)enumLogLevel.LOGLEVEL_CRITICAL);

				return -1;
			}
			if(1 == IsKeyExist(strKey))
			{
				// Get DGCXFNOTouchlineDetail 
				CDGCXFNOTouchlineDetail objDGCXFNOTouchlineDetail = ((CDGCXFNOTouchlineDetail)m_objDGCXFNOTouchlineInfoHashtable[strKey]);

				if(objDGCXFNOTouchlineDetail != null)
				{
					//Call DGCXFNOTouchlineDetail Delete method to Delete TouchlineInfo 
					if(-1 == objDGCXFNOTouchlineDetail.DeleteDGCXFNOTouchlineDetail(f_nFTCode, f_btUniqueIdentifier, f_btSymbol))
						return -1;
					// The count is read only after the detail's delete has run, so the outer entry
					// is removed exactly when that delete emptied it. A detail that still holds
					// items keeps its key.
					nListCount = objDGCXFNOTouchlineDetail.GetDetailHashCount();
					if(nListCount == 0)
						m_objDGCXFNOTouchlineInfoHashtable.Remove(strKey);
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Fills f_objTickerPlantDGCXFNOTouchline from the feed struct and the stored additional
		/// info, and always returns 0. Destination byte arrays must be at least the FieldLengths
		/// sizes and depth arrays at least MARKET_DEPTH long, or Buffer.BlockCopy or the indexing
		/// throws. The 52-week high and low come out in the additional info's price scale, while
		/// OHLC and LTP stay in the touchline's own scale.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOTouchline   f_stInfoFeedDGCXFNOTouchline,
			CTickerPlantDGCXFNOAdditional 	   f_objTickerPlantDGCXFNOAdditionalInfo,
			CTickerPlantDGCXFNOTouchline 	   f_objTickerPlantDGCXFNOTouchline)
		{
			// copy msg header
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to BCAST_DGCX_FNO_TOUCHLINE instead of being copied from the
			// incoming header, so the output always carries this code.
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)MessageCodeValues.BCAST_DGCX_FNO_TOUCHLINE;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.SegmentId;
			// The version is copied only when the source array exists, and always as 11 bytes.
			// When it is null, the destination keeps whatever bytes it held before.
			if (f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgVersion != null)
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);

			f_objTickerPlantDGCXFNOTouchline.m_nFTCode = f_stInfoFeedDGCXFNOTouchline.FTCode;
			f_objTickerPlantDGCXFNOTouchline.m_nOrderBookId = f_stInfoFeedDGCXFNOTouchline.OrderBookId;

			f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate = f_stInfoFeedDGCXFNOTouchline.ExpiryDate;

			f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice = f_stInfoFeedDGCXFNOTouchline.StrikePrice;
			f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier = f_stInfoFeedDGCXFNOTouchline.PriceMultiplier;
			f_objTickerPlantDGCXFNOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedDGCXFNOTouchline.StrikePriceMultiplier;
			f_objTickerPlantDGCXFNOTouchline.m_nNumberOfTrades = f_stInfoFeedDGCXFNOTouchline.NumberOfTrades;
			f_objTickerPlantDGCXFNOTouchline.m_nLTP = f_stInfoFeedDGCXFNOTouchline.LTP;
			f_objTickerPlantDGCXFNOTouchline.m_nLTQ = f_stInfoFeedDGCXFNOTouchline.LTQ;
			f_objTickerPlantDGCXFNOTouchline.m_nATP = f_stInfoFeedDGCXFNOTouchline.ATP;
			f_objTickerPlantDGCXFNOTouchline.m_nTTQ = f_stInfoFeedDGCXFNOTouchline.TTQ;
			f_objTickerPlantDGCXFNOTouchline.m_nOI = f_stInfoFeedDGCXFNOTouchline.OI;
			f_objTickerPlantDGCXFNOTouchline.m_nValue = f_stInfoFeedDGCXFNOTouchline.Value;
			f_objTickerPlantDGCXFNOTouchline.m_nPCP = f_stInfoFeedDGCXFNOTouchline.PCP;	
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.OpenPrice;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.LowPrice;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.HighPrice;
			f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.ClosePrice;	

			// These copies have no null check, so a null source field makes Buffer.BlockCopy throw
			// ArgumentNullException and the conversion stops partway, with earlier fields already
			// written.
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.UniqueIdentifier, 0, f_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, 0, (int)FieldLengths.UniqueIdentifierLength);
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.UnderlyingUniqueIdentifier, 0, f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingUniqueIdentifier, 0, (int)FieldLengths.UniqueIdentifierLength);
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.Symbol, 0, f_objTickerPlantDGCXFNOTouchline.m_btSymbol, 0, (int)FieldLengths.SymbolLength);
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.OptionType, 0, f_objTickerPlantDGCXFNOTouchline.m_btOptionType, 0, (int)FieldLengths.OptionTypeLength);
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.LTT, 0, f_objTickerPlantDGCXFNOTouchline.m_btLTT, 0, (int)FieldLengths.LTTLenght);
			
			// Copies all MARKET_DEPTH levels, index for index, so level 0 of the feed lands in
			// level 0 of the output.
			for(int nBestBuyLoop = 0 ;nBestBuyLoop < (int)Constants.MARKET_DEPTH ;nBestBuyLoop++)
			{
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nBestBuyLoop].m_nBuyPrice = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[nBestBuyLoop].BuyPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nBestBuyLoop].m_nBuyQty = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[nBestBuyLoop].BuyQty;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[nBestBuyLoop].m_nNoOfOrder = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[nBestBuyLoop].NoOfOrder;
			}

			for(int nBestSellLoop = 0 ;nBestSellLoop < (int)Constants.MARKET_DEPTH ;nBestSellLoop++)
			{
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nBestSellLoop].m_nSellPrice = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[nBestSellLoop].SellPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nBestSellLoop].m_nSellQty = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[nBestSellLoop].SellQty;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[nBestSellLoop].m_nNoOfOrder = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[nBestSellLoop].NoOfOrder;
			}

			// Only a positive day high can move the 52-week high. A zero or negative high passes
			// the stored value through unchanged.
			if(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate>0)
			{
				int nWeek52HighPriceMultiplier  =	f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier;
				int nLTPMultiplier 				= 	f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier;
				double nConvertedLTPHighPrice = 0;
				// Math.Pow returns a double, so this is floating-point division and the comparison
				// below works in real price terms. For example, a stored high of 18500 at
				// multiplier 2 gives 185.00.
				double nConvertedWeek52HighPrice = (f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice/Math.Pow(10,f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier));
				// Day high 186000 at multiplier 3 gives 186.000, which beats 185.00 above, so the
				// day high is taken.
				nConvertedLTPHighPrice = (f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate/Math.Pow(10,f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier));
				// A stored 52-week high of zero is treated as no value, so it is replaced by the
				// day high.
				if((0 == f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice) || (nConvertedWeek52HighPrice < nConvertedLTPHighPrice))
				{
					// The day high is rescaled to the additional info's multiplier. In the
					// example, 3 > 2, so 186000 / 10^1 = 18600. The int cast truncates, so a day
					// high of 186005 also becomes 18600 and the last digit is lost.
					if(nLTPMultiplier > nWeek52HighPriceMultiplier)
					{	
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = 
							(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate/Math.Pow(10,(nLTPMultiplier - nWeek52HighPriceMultiplier)));			
					}
					else if(nLTPMultiplier < nWeek52HighPriceMultiplier)
					{	
						// When the touchline scale is coarser, the value is multiplied instead.
						// For example, 1860 at multiplier 1 becomes 1860 * 10^1 = 18600 at
						// multiplier 2.
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = 
							(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate*Math.Pow(10,(nWeek52HighPriceMultiplier - nLTPMultiplier)));			
					}
					else
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
				}
				else
				{
					// The day high is at or below the 52-week high, so the stored value is kept.
					f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice;
				}	
			}
			else
			{
				// Reached when the day high is zero or negative. The stored figure, zero included,
				// is kept as is.
				f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice;
			}

			// This mirrors the high logic. Only a positive day low can lower the 52-week low, and
			// a zero stored low is replaced by it.
			if(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate>0)
			{
				int nWeek52LowPriceMultiplier  =	f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier;
				int nLTPMultiplier 				= 	f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier;
				double nConvertedLTPLowPrice = 0;
				double nConverted52WeekLowPrice = (f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice/Math.Pow(10,f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier));

				// Same floating-point conversion as for the high. For example, a stored low of
				// 17000 at multiplier 2 is 170.00, and a day low of 1695 at multiplier 1 is 169.5.
				nConvertedLTPLowPrice = (f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate/Math.Pow(10,f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier));

				// The comparison is reversed from the high case: the day low wins when it is
				// strictly lower in real terms. In the example, 170.00 > 169.5, so the day low is
				// taken.
				if((0 == f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice) || (nConverted52WeekLowPrice > nConvertedLTPLowPrice))
				{
					if(nLTPMultiplier > nWeek52LowPriceMultiplier)
					{
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice =	
							(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate/Math.Pow(10,(nLTPMultiplier - nWeek52LowPriceMultiplier)));
					}
					else if(nLTPMultiplier < nWeek52LowPriceMultiplier)
					{
						// In the example, the touchline multiplier 1 is below the stored 2, so
						// 1695 * 10^1 = 16950 is stored in the additional info's scale.
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice =	
							(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate*Math.Pow(10,(nWeek52LowPriceMultiplier - nLTPMultiplier)));
					}
					else
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
				}
				else
				{
					f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice;
				}
			}
			else
			{
				// Reached when the day low is zero or negative. The stored 52-week low is kept,
				// zero included.
				f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice;
			}
				
			// Previous-day figures are copied as stored, with no rescaling, so they keep whatever
			// scale the additional info used.
			f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenInterest = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenInterest;
			f_objTickerPlantDGCXFNOTouchline.m_nPrevHighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevHighPrice;
			f_objTickerPlantDGCXFNOTouchline.m_nPrevLowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevLowPrice;
			f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenPrice;
			f_objTickerPlantDGCXFNOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradeValue;
			f_objTickerPlantDGCXFNOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradedQty;	

			// Total ask and bid quantities come straight from the feed. The flagged overload below
			// does not copy them.
			f_objTickerPlantDGCXFNOTouchline.m_nTotalAskQty = f_stInfoFeedDGCXFNOTouchline.TotalAskQty;  
			f_objTickerPlantDGCXFNOTouchline.m_nTotalBidQty = f_stInfoFeedDGCXFNOTouchline.TotalBidQty; 

			return 0;		
		}

		//overloaded function
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOTouchline   f_stInfoFeedDGCXFNOTouchline,
			CTickerPlantDGCXFNOAdditional 	   f_objTickerPlantDGCXFNOAdditionalInfo,
			CTickerPlantDGCXFNOTouchline 	   f_objTickerPlantDGCXFNOTouchline,
			bool							   f_bNoMDFlag)
		{
			// When the flag is false, nothing is written and 0 is returned, so the destination
			// keeps its old contents. When it is true, the work matches the first overload with
			// three differences: only depth level 0 is copied, m_nAdditionalPriceMultiplier is
			// set, and total ask and bid quantities are not copied.
			if(f_bNoMDFlag)
			{
				// copy msg header
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgCategory;
				// As in the first overload, the message code is fixed rather than taken from the
				// feed header.
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)MessageCodeValues.BCAST_DGCX_FNO_TOUCHLINE;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgLength;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.SegmentId;

				// Only a non-null version array is copied, always as 11 bytes.
				if (f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgVersion != null)
					Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);

				f_objTickerPlantDGCXFNOTouchline.m_nFTCode = f_stInfoFeedDGCXFNOTouchline.FTCode;
				f_objTickerPlantDGCXFNOTouchline.m_nOrderBookId = f_stInfoFeedDGCXFNOTouchline.OrderBookId;
				f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate = f_stInfoFeedDGCXFNOTouchline.ExpiryDate;
				f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice = f_stInfoFeedDGCXFNOTouchline.StrikePrice;
				f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier = f_stInfoFeedDGCXFNOTouchline.PriceMultiplier;
				f_objTickerPlantDGCXFNOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedDGCXFNOTouchline.StrikePriceMultiplier;
				f_objTickerPlantDGCXFNOTouchline.m_nNumberOfTrades = f_stInfoFeedDGCXFNOTouchline.NumberOfTrades;
				f_objTickerPlantDGCXFNOTouchline.m_nLTP = f_stInfoFeedDGCXFNOTouchline.LTP;
				f_objTickerPlantDGCXFNOTouchline.m_nLTQ = f_stInfoFeedDGCXFNOTouchline.LTQ;
				f_objTickerPlantDGCXFNOTouchline.m_nATP = f_stInfoFeedDGCXFNOTouchline.ATP;
				f_objTickerPlantDGCXFNOTouchline.m_nTTQ = f_stInfoFeedDGCXFNOTouchline.TTQ;
				f_objTickerPlantDGCXFNOTouchline.m_nOI = f_stInfoFeedDGCXFNOTouchline.OI;
				f_objTickerPlantDGCXFNOTouchline.m_nValue = f_stInfoFeedDGCXFNOTouchline.Value;
				f_objTickerPlantDGCXFNOTouchline.m_nPCP = f_stInfoFeedDGCXFNOTouchline.PCP;	
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.OpenPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.LowPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.HighPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.ClosePrice;	

				// There is no null check here, so a null source field throws from
				// Buffer.BlockCopy.
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.UniqueIdentifier, 0, f_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, 0, (int)FieldLengths.UniqueIdentifierLength);
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.UnderlyingUniqueIdentifier, 0, f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingUniqueIdentifier, 0, (int)FieldLengths.UniqueIdentifierLength);
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.Symbol, 0, f_objTickerPlantDGCXFNOTouchline.m_btSymbol, 0, (int)FieldLengths.SymbolLength);
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.OptionType, 0, f_objTickerPlantDGCXFNOTouchline.m_btOptionType, 0, (int)FieldLengths.OptionTypeLength);
				Buffer.BlockCopy(f_stInfoFeedDGCXFNOTouchline.LTT, 0, f_objTickerPlantDGCXFNOTouchline.m_btLTT, 0, (int)FieldLengths.LTTLenght);

				// Only the best level is copied on each side. Deeper entries in the destination
				// keep their earlier values.
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[0].m_nBuyPrice = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].BuyPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[0].m_nBuyQty = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].BuyQty;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[0].m_nNoOfOrder = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].NoOfOrder;
	

				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[0].m_nSellPrice = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].SellPrice;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[0].m_nSellQty = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].SellQty;
				f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[0].m_nNoOfOrder = f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].NoOfOrder;
	

				// Same 52-week high rule as the overload without the flag: the day high replaces
				// it only when it is positive and exceeds it in real terms or no non-zero stored
				// value exists.
				if(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate>0)
				{
					// Same real-price comparison as the first overload: each value is divided by
					// 10 to the power of its own multiplier before comparing.
					int nWeek52HighPriceMultiplier  =	f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier;
					int nLTPMultiplier 				= 	f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier;
					double nConvertedLTPHighPrice = 0;
					double nConvertedWeek52HighPrice = (f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice/Math.Pow(10,f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier));
					nConvertedLTPHighPrice = (f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate/Math.Pow(10,f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier));
					if((0 == f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice) || (nConvertedWeek52HighPrice < nConvertedLTPHighPrice))
					{
						// The chosen day high is rescaled into the additional info's multiplier,
						// with truncation from the int cast. For example, 186000 at multiplier 3
						// against 2 becomes 18600.
						if(nLTPMultiplier > nWeek52HighPriceMultiplier)
						{	
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = 
								(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate/Math.Pow(10,(nLTPMultiplier - nWeek52HighPriceMultiplier)));			
						}
						else if(nLTPMultiplier < nWeek52HighPriceMultiplier)
						{	
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = 
								(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate*Math.Pow(10,(nWeek52HighPriceMultiplier - nLTPMultiplier)));			
						}
						else
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
					}
					else
					{
						// The day high does not exceed the stored 52-week high in real terms, so
						// the stored value is kept.
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice;
					}	
				}
				else
				{
					// A zero or negative day high leaves the stored 52-week high as it is.
					f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice;
				}

				// Records the scale the 52-week high and low are expressed in. They are rescaled
				// to the additional info's multiplier, not the touchline's m_nPriceMultiplier.
				f_objTickerPlantDGCXFNOTouchline.m_nAdditionalPriceMultiplier = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier;

				if(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate>0)
				{
					int nWeek52LowPriceMultiplier  =	f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier;
					int nLTPMultiplier 				= 	f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier;
					double nConvertedLTPLowPrice = 0;
					double nConverted52WeekLowPrice = (f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice/Math.Pow(10,f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier));
					nConvertedLTPLowPrice = (f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate/Math.Pow(10,f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier));

					// A stored low of zero is replaced, and otherwise only a strictly lower real
					// day low wins, as in the first overload.
					if((0 == f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice) || (nConverted52WeekLowPrice > nConvertedLTPLowPrice))
					{
						if(nLTPMultiplier > nWeek52LowPriceMultiplier)
						{
							// The day low is rescaled from the touchline multiplier to the
							// additional info's multiplier, with truncation. For example, 16955 at
							// multiplier 3 against 2 gives 1695.
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice =	
								(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate/Math.Pow(10,(nLTPMultiplier - nWeek52LowPriceMultiplier)));
						}
						else if(nLTPMultiplier < nWeek52LowPriceMultiplier)
						{
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice =	
								(int)(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate*Math.Pow(10,(nWeek52LowPriceMultiplier - nLTPMultiplier)));
						}
						else
							f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
					}
					else
					{
						f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice;
					}
				}
				else
				{
					// A zero or negative day low leaves the stored 52-week low as it is.
					f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice;
				}


				// Previous-day figures are copied without rescaling, the same as in the first
				// overload.
				f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenInterest = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenInterest;
				f_objTickerPlantDGCXFNOTouchline.m_nPrevHighPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevHighPrice;
				f_objTickerPlantDGCXFNOTouchline.m_nPrevLowPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevLowPrice;
				f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenPrice = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenPrice;
				f_objTickerPlantDGCXFNOTouchline.m_nPrevTotalTradeValue = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradeValue;
				f_objTickerPlantDGCXFNOTouchline.m_nPrevTotalTradedQty = f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradedQty;	
			}
			// Returns 0 whether or not the flag was set, so callers cannot tell from the result
			// whether anything was written.
			return 0;		
		}

		/// <summary>
		/// Public entry for storing a touchline. It adds a critical log entry when the
		/// add-or-update step returns -1, then passes the -1 on.
		/// </summary>
		public short UpdateDGCXFNOTouchlineInfo(CTickerPlantDGCXFNOTouchline   f_objTickerPlantDGCXTouchline)
		{
			if(-1 == AddOrUpdateDGCXFNOTouchlineInfo( f_objTickerPlantDGCXTouchline))
			{
				CErrorLog.WriteLog("DGCXTouchLine.cs","UpdateDGCXFNOTouchlineInfo()","AddOrUpdateDGCXFNOTouchlineInfo() Failed.",(short)enumLogLevel.LOGLEVEL_CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The key comes from the touchline's own FT code, unique identifier and symbol, so those
		/// fields must be filled before the call. An existing entry is updated in place. A new key
		/// gets a fresh detail object, which is updated before it is added, so the table never
		/// holds a detail that has not seen its first update. Returns 0 even when the stored value
		/// is null and no update happens.
		/// </summary>
		private short AddOrUpdateDGCXFNOTouchlineInfo(CTickerPlantDGCXFNOTouchline   f_objTickerPlantDGCXTouchline)
		{
			string strKey = "";
			CDGCXFNOTouchlineDetail objDGCXFNOTouchlineDetail;

			if(-1 == CreateKey((int)enumSegmentIndices.SEG_DGCX, (int)enumInstType.ftIdxFut, f_objTickerPlantDGCXTouchline.m_nFTCode, f_objTickerPlantDGCXTouchline.m_btUniqueIdentifier, f_objTickerPlantDGCXTouchline.m_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("DGCXTouchLine.cs","AddOrUpdateDGCXFNOTouchlineInfo()","CreateKey() Failed.",(short)enumLogLevel.LOGLEVEL_CRITICAL);

				return -1;
			}	

			if(1 == IsKeyExist(strKey))
			{
				objDGCXFNOTouchlineDetail = ((CDGCXFNOTouchlineDetail)m_objDGCXFNOTouchlineInfoHashtable[strKey]);

				if(objDGCXFNOTouchlineDetail != null)
				{
					// The same detail object stays in the table, so this update is seen by later
					// Get and Delete calls without re-inserting it.
					objDGCXFNOTouchlineDetail.UpdateDGCXFNOTouchlineDetail(f_objTickerPlantDGCXTouchline);
				}
			}
			else
			{
				objDGCXFNOTouchlineDetail = new CDGCXFNOTouchlineDetail();

				if(objDGCXFNOTouchlineDetail != null)
				{
					objDGCXFNOTouchlineDetail.UpdateDGCXFNOTouchlineDetail(f_objTickerPlantDGCXTouchline);
					// Hashtable.Add throws on a key that is already present. This branch runs only
					// after IsKeyExist reported the key absent.
					m_objDGCXFNOTouchlineInfoHashtable.Add(strKey, objDGCXFNOTouchlineDetail);
				}
			}
			return 0;
		}
		/// <summary>
		/// Holds one entry per key from CreateKey, each a CDGCXFNOTouchlineDetail. All of this
		/// object's instance methods read or change this same table.
		/// </summary>
		private Hashtable m_objDGCXFNOTouchlineInfoHashtable = new Hashtable();
	}
}
