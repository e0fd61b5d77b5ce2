/*
 * Keeps an in-memory table of CTickerPlantNSECOMFAOAdditional records, keyed by a pipe-joined
 * string that CreateKey builds from the record's identifying fields. ConvertStructToClassInfo
 * fills a record object from a feed struct, and the record overload of
 * AddOrUpdateNSECOMFAOAdditionalDetail stores or replaces it under its key. The touchline overload
 * then widens the stored high and low fields of an existing record in place. Get and Delete
 * rebuild the key from caller-supplied fields, so a lookup matches only when every key part equals
 * the one used at insert. Failure is reported as -1 and success as 0.
 */
using System;
using System.Data.OleDb;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for NSECOMMFAOAdditional.
	/// </summary>
	public class NSECOMMFAOAdditional
	{
		//declaration
		Hashtable m_objNSECOMFAOAdditionalInfoHashtable	= new Hashtable();

		//construction

		public NSECOMMFAOAdditional()
		{
		}
		//methods
		public short AddOrUpdateNSECOMFAOAdditionalDetail (CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
		{
			string strKey = "";

			// The key uses the fixed segment and instrument-type values seen here, so
			// GetNSECOMFAOAdditionalDetail builds the same string for the same record fields.
			if (-1 == CreateKey(68,1,f_objTickerPlantNSECOMFAOAdditional.m_nFTCode,f_objTickerPlantNSECOMFAOAdditional.m_btInstrument ,f_objTickerPlantNSECOMFAOAdditional.m_btSymbol ,f_objTickerPlantNSECOMFAOAdditional.m_nExpiryDate,f_objTickerPlantNSECOMFAOAdditional.m_nStrikePrice ,f_objTickerPlantNSECOMFAOAdditional.m_btMarketType,f_objTickerPlantNSECOMFAOAdditional.m_btOptionType,ref strKey))
			{
				CErrorLog.WriteLog("NSECOMAdditional.cs","AddOrUpdateNSECOMFAOAdditionalDetail()" ,"CreateKey() Failed.",CConstants.ERROR_LOG);
				return -1;
			}
								

			// Hashtable.Add throws ArgumentException on a duplicate key, so an existing key is
			// overwritten through the indexer instead; the newer object wins.
			if(1 == IsKeyExist(strKey))
			{
				// update
				m_objNSECOMFAOAdditionalInfoHashtable [strKey] = f_objTickerPlantNSECOMFAOAdditional;
			}
			else
			{
				// add
				m_objNSECOMFAOAdditionalInfoHashtable.Add (strKey,f_objTickerPlantNSECOMFAOAdditional);
		
			}
			return 0;
		}
		/// <summary>
		/// Touchline overload: it only adjusts records that are already stored and returns -1
		/// without creating one when the key is absent.
		/// </summary>
		public short AddOrUpdateNSECOMFAOAdditionalDetail (tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline)
		{
			string strKey = "";

			if (-1 == CreateKey(68,1,f_stInfoFeedNSECOMFAOTouchline.FTCode  ,f_stInfoFeedNSECOMFAOTouchline.Instrument,f_stInfoFeedNSECOMFAOTouchline.Symbol, f_stInfoFeedNSECOMFAOTouchline.ExpiryDate, f_stInfoFeedNSECOMFAOTouchline.StrikePrice,f_stInfoFeedNSECOMFAOTouchline.MarketType,f_stInfoFeedNSECOMFAOTouchline.OptionType ,ref strKey))
			{
				CErrorLog.WriteLog("NSECOMAdditional.cs","AddOrUpdateNSECOMFAOAdditionalDetail()" ,"CreateKey() Failed.",CConstants.FEED_ERROR_LOG);	
				return -1;
			}

			if (1 == IsKeyExist(strKey))
			{
				CTickerPlantNSECOMFAOAdditional l_objTickerPlantNSECOMFAOAdditional=(CTickerPlantNSECOMFAOAdditional)m_objNSECOMFAOAdditionalInfoHashtable[strKey];
				
				// A high of 0 or less is ignored, and a stored high of 0 is treated as unset and
				// never replaced; e.g. a stored 52-week high of 1500 and a touchline high of 1620
				// make it 1620, while a stored 0 stays 0.
				if(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice  > 0)
				{
					if (l_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice !=0 && l_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice )
						l_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice ;
					if (l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeHighPrice != 0 &&l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice )
						l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice ;
				}
				// Lows mirror the highs: only a positive incoming low can lower a nonzero stored
				// value, e.g. a stored lifetime low of 900 and a touchline low of 850 make it 850.
				if(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice  > 0)
				{
					if (l_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice !=0 &&l_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice  )
						l_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice  ;
					if (l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeLowPrice != 0 && l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice  )
						l_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice ;
				}
			}
			else
				return -1;
			return 0;
		}
		/// <summary>
		/// On a hit the ref argument receives the stored object itself, so later updates show
		/// through it; on a miss it is left unchanged and -1 is returned.
		/// </summary>
		public short GetNSECOMFAOAdditionalDetail (int f_nSegmentId ,int f_nInstrumentType ,int f_nFTCode  ,byte[] f_btInstrument ,byte[] f_btSymbol , int f_nExpiryDate, int f_nStrikePrice,byte f_btmarketType ,byte [] f_btoptionType,ref CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
		{
			string strKey = "";

			if (-1 == CreateKey(68,1,f_nFTCode ,f_btInstrument,f_btSymbol , f_nExpiryDate, f_nStrikePrice,f_btmarketType ,f_btoptionType,ref strKey))
			{
				CErrorLog.WriteLog("NSECOMAdditional.cs"," GetNSECOMFAOAdditionalDetail()" ," CreateKey() Failed.",CConstants.FEED_ERROR_LOG);	
				return -1;
			}

			if(1 == IsKeyExist(strKey))
			{
				f_objTickerPlantNSECOMFAOAdditional = (CTickerPlantNSECOMFAOAdditional)m_objNSECOMFAOAdditionalInfoHashtable[strKey];
			}
			else
			{
				return -1;
			}
		
			return 0;
		}
		public static short CreateKey (int f_nSegmentId ,int f_nInstrumentType ,int f_nFTCode  ,byte[] f_btInstrument ,byte[] f_btSymbol , int f_nExpiryDate, int f_nStrikePrice,byte f_btMarketType ,byte[] f_btoptionType,ref string f_strNSECOMFAOScripKey )
		{
			// Numbers, including the market-type byte, are written as decimal text, e.g. segment
			// 68, type 1, FT code 5, expiry 123, strike 0 and market type 2 give
			// 68|1|5|<instrument>|<symbol>|123|0|2|<option>.
			f_strNSECOMFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + "|" + f_nExpiryDate + "|" + f_nStrikePrice + "|" + f_btMarketType + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
			return 0;
		}
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, matching the 1 == tests its callers
		/// use.
		/// </summary>
		private short IsKeyExist(string f_strNSECOMFAOScripKey)
		{
						
			if (false == m_objNSECOMFAOAdditionalInfoHashtable.ContainsKey (f_strNSECOMFAOScripKey))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}
		public short DeleteNSECOMFAOAdditionalInfo (int f_nSegmentId ,int f_nInstrumentType ,int f_nFTCode  ,byte[] f_btInstrument ,byte[] f_btSymbol , int f_nExpiryDate, int f_nStrikePrice,byte[] f_btoptionType,byte f_btMarketType)
		{
		
			string strKey = "";
			CTickerPlantNSECOMFAOAdditional l_objTickerPlantNSECOMFAOAdditional=new CTickerPlantNSECOMFAOAdditional();
			
			// Unlike Add and Get, the key here uses the caller's segment and instrument type, so
			// an entry is found only when these equal the fixed values used when it was stored.
			if (-1 == CreateKey(f_nSegmentId,f_nInstrumentType,f_nFTCode ,f_btInstrument,f_btSymbol , f_nExpiryDate, f_nStrikePrice,f_btMarketType ,f_btoptionType,ref strKey))
			{
				CErrorLog.WriteLog("NSECOMAdditional.cs"," DeleteNSECOMFAOAdditionalInfo()"," CreateKey() Failed.",CConstants.FEED_ERROR_LOG);	

				return -1;
			}
		
			if(1 == IsKeyExist(strKey))
			{
				l_objTickerPlantNSECOMFAOAdditional=(CTickerPlantNSECOMFAOAdditional)m_objNSECOMFAOAdditionalInfoHashtable[strKey];
				if (l_objTickerPlantNSECOMFAOAdditional!=null)
				{
					m_objNSECOMFAOAdditionalInfoHashtable.Remove(strKey);
				}
			}
			else
			{
				return -1;
			}
			
			return 0;
		}
		/// <summary>
		/// Copies one feed struct into the caller-supplied object without storing it; the object
		/// must be passed to AddOrUpdateNSECOMFAOAdditionalDetail to enter the table.
		/// </summary>
		public short ConvertStructToClassInfo  (tagInfoFeedNSECOMFAOAdditionalInfo f_stInfoFeedNSEFAOFAOAdditionalInfo ,CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
		{
			f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to a fixed value, not taken from the feed header.
			f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90047;
			f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// Buffer.BlockCopy needs the destination arrays already allocated and at least the
			// copied length, or it throws.
			System.Buffer.BlockCopy(f_stInfoFeedNSEFAOFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0 , f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion , 0 , 12);
			f_objTickerPlantNSECOMFAOAdditional.m_nFTCode  = f_stInfoFeedNSEFAOFAOAdditionalInfo.FTCode ;
			f_objTickerPlantNSECOMFAOAdditional.m_nExpiryDate = f_stInfoFeedNSEFAOFAOAdditionalInfo.ExpiryDate;
			f_objTickerPlantNSECOMFAOAdditional.m_nStrikePrice = f_stInfoFeedNSEFAOFAOAdditionalInfo.StrikePrice;
			f_objTickerPlantNSECOMFAOAdditional.m_btMarketType  = f_stInfoFeedNSEFAOFAOAdditionalInfo.MarketType ;
			System.Buffer.BlockCopy(f_stInfoFeedNSEFAOFAOAdditionalInfo.OptionType, 0, f_objTickerPlantNSECOMFAOAdditional.m_btOptionType , 0 , 3);
			System.Buffer.BlockCopy(f_stInfoFeedNSEFAOFAOAdditionalInfo.Symbol , 0 , f_objTickerPlantNSECOMFAOAdditional.m_btSymbol , 0 , 11);
			System.Buffer.BlockCopy(f_stInfoFeedNSEFAOFAOAdditionalInfo.Instrument  , 0 , f_objTickerPlantNSECOMFAOAdditional.m_btInstrument , 0 , 7);

			f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.Week52HighPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.Week52LowPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEFAOFAOAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEFAOFAOAdditionalInfo.LifeTimeLowPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenInterest= f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevOpenInterest ;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevHighPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevHighPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevLowPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevLowPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradedQty=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradeValue=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevATP= f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevATP ;
			// The feed's PrevLTP is stored as the previous-to-previous-day close.
			f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevLTP;			
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradedQty=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradeValue=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeekHighPrice= f_stInfoFeedNSEFAOFAOAdditionalInfo.WeekHighPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeekLowPrice=f_stInfoFeedNSEFAOFAOAdditionalInfo.WeekLowPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeekClosePrice=f_stInfoFeedNSEFAOFAOAdditionalInfo.WeekClosePrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeekTotalTradedQty=f_stInfoFeedNSEFAOFAOAdditionalInfo.WeekTotalTradedQty;
			f_objTickerPlantNSECOMFAOAdditional.m_nWeekTotalTradeValue=f_stInfoFeedNSEFAOFAOAdditionalInfo.WeekTotalTradeValue;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevWAP=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevWAP;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevSettlementPrice=f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevSettlementPrice;
			f_objTickerPlantNSECOMFAOAdditional.m_nPrevNoOfTrades =f_stInfoFeedNSEFAOFAOAdditionalInfo.PrevNoOfTrades ;
			f_objTickerPlantNSECOMFAOAdditional.m_nMonthHighPrice=f_stInfoFeedNSEFAOFAOAdditionalInfo.MonthHighPrice;	
			f_objTickerPlantNSECOMFAOAdditional.m_nMonthLowPrice=f_stInfoFeedNSEFAOFAOAdditionalInfo.MonthLowPrice;	
			return 0;
		}
	}
}
