using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CDGCXFNOAdditionalInfo.
	/// </summary>
	internal class CDGCXFNOAdditionalInfo
	{
		//Hashtable For holding DGCX_FNO_ADDITIONAL Feed
		private Hashtable m_objDGCXFNOAdditionalInfoHashtable = new Hashtable();

		/// <summary>
		/// Updates the DGCXFNOAdditionalDetails.
		/// </summary>
		/// <param name="f_objTickerPlantDGCXFNOAdditionalInfo">Object Of CTickerPlantDGCXFNOAdditional.</param>
		/// <returns>On Success 0 else -1 on Failure.</returns>
		public short AddOrUpdateDGCXFNOAdditionalDetail(CTickerPlantDGCXFNOAdditional f_objTickerPlantDGCXFNOAdditionalInfo)
		{
			// FNO keys use segment 10 and instrument type 2, which keeps them apart from FAO keys
			// built with type 1.
			string l_strDGCXFNOAdditionalKey=""; //DGCX_FNO_ADDITIONAL Object Key

			//Generate DGCX_FNO_ADDITIONAL Object Key
			if(-1 == CreateKey(10, 
				2,
				f_objTickerPlantDGCXFNOAdditionalInfo.m_nFTCode,
				f_objTickerPlantDGCXFNOAdditionalInfo.m_btUniqueIdentifier,
				f_objTickerPlantDGCXFNOAdditionalInfo.m_btSymbol,
				ref l_strDGCXFNOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					"AddOrUpdateDGCXFNOAdditionalDetail()",
					"CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);

				return -1;
			}

			//Check for key in Hashtable
			if(1 == IsKeyExist(l_strDGCXFNOAdditionalKey))
			{
				//KeyExist,Just update the Existing record with newincoming tick
				m_objDGCXFNOAdditionalInfoHashtable[l_strDGCXFNOAdditionalKey] = f_objTickerPlantDGCXFNOAdditionalInfo;
				return 0;
			}

			//NO,Detail Exist, Insert New One
			m_objDGCXFNOAdditionalInfoHashtable.Add(l_strDGCXFNOAdditionalKey, f_objTickerPlantDGCXFNOAdditionalInfo);
			
			return 0;
		}

		/// <summary>
		/// Deletes the DGCX FNO Additional .
		/// </summary>
		/// <param name="f_nSegmentId">The segment id of the instrument.</param>
		/// <param name="f_nInstrumentType">The instrument type.</param>
		/// <param name="f_nFTCode">The fto code the used to identify the instrument</param>
		/// <param name="f_btUniqueIdentifier">The unique identifier.</param>
		/// <param name="f_btSymbol">The symbol of the instrument.</param>
		/// <returns>On Success of Success 0 else -1 on Failure.</returns>
		public short DeleteDGCXFNOAdditionalInfo(int f_nSegmentId,
			int f_nInstrumentType,
			int f_nFTCode,
			byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol)
		{
			string l_strDGCXFNOAdditionalKey="";
			CTickerPlantDGCXFNOAdditional l_objCTickerPlantDGCXFNOAdditional = new CTickerPlantDGCXFNOAdditional();
   
			//Generate KET for DGCX FNO ADDITIONAL element
			if(-1 == CreateKey(f_nSegmentId, 
				f_nInstrumentType,
				f_nFTCode,
				f_btUniqueIdentifier,
				f_btSymbol,
				ref l_strDGCXFNOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					" DeleteDGCXFNOAdditionalInfo()",
					" CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);
				
				return -1;
			}

			//Check for key in Hashtable
			if(1==IsKeyExist(l_strDGCXFNOAdditionalKey))
			{		
				//Key Exist,Retrieve the element		
				l_objCTickerPlantDGCXFNOAdditional = (CTickerPlantDGCXFNOAdditional)m_objDGCXFNOAdditionalInfoHashtable[l_strDGCXFNOAdditionalKey];
						
				//If found, Delete from Hashtable
				if(null !=l_objCTickerPlantDGCXFNOAdditional)
					m_objDGCXFNOAdditionalInfoHashtable.Remove(l_strDGCXFNOAdditionalKey);
			}
			else
			{
				//No Key
				return -1;
			}
			
			return 0;
		}

		/// <summary>
		/// This method creates Key to refer data from HashTable
		/// </summary>
		/// <param name="f_nSegmentId">Integer for SegmentId of the InstrumentIdentifier</param>
		/// <param name="f_nInstrumentType">Integer for InstrumentType of the InstrumentIdentifier</param>
		/// <param name="f_nFTCode">Integer for FTCode of the InstrumentIdentifier</param>
		/// <param name="f_btUniqueIdentifier">Array of Byte for UniqueIdentifier of the InstrumentIdentifier</param>
		/// <param name="f_btSymbol">Array of Byte for Symbol of the InstrumentIdentifier</param>
		/// <param name="f_strDGCXFNOTouchlineKey">The ref variable for the DGCX Touchline key.</param>
		/// <returns>returns 0 on success else returns -1 on failure</returns>
		public static short CreateKey(int f_nSegmentId, 
			int f_nInstrumentType, 
			int f_nFTCode,
			byte[] f_btUniqueIdentifier, 
			byte[] f_btSymbol, 
			ref string f_strDGCXFNOTouchlineKey)
		{
			// The key looks like "10|2|123|" followed by the unique identifier and symbol, each
			// with trailing nulls stripped and single quotes handled by the common helper. Both
			// byte fields take part, so the same identifier under a different symbol is a separate
			// entry.
			f_strDGCXFNOTouchlineKey =  f_nSegmentId.ToString() + '|' + 
				f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString() + '|' +
				CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + '|' + 
				CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);
			return 0;
		}

		/// <summary>
		/// This method checks whether KEY exist in HashTable
		/// </summary>
		/// <param name="f_strDGCXFNOAdditionalKey">Key for DGCX FNO additional</param>
		/// <returns>Returns 1 if exist else returns 0 if doesn't exits</returns>
		private short IsKeyExist(string f_strDGCXFNOAdditionalKey)
		{
			if(false == m_objDGCXFNOAdditionalInfoHashtable.ContainsKey(f_strDGCXFNOAdditionalKey))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Gets the DGCX FNO Additional.
		/// </summary>
		/// <param name="f_nSegmentId">SegmentId of the Instrument.</param>
		/// <param name="f_nInstrumentType">Instrument Type Of the Instrument.</param>
		/// <param name="f_nFTCode">Instrument Identifer.</param>
		/// <param name="f_btUniqueIdentifier">Unique Identifier OF the Underlying.</param>
		/// <param name="f_btSymbol"> Symbol of the instrument.</param>
		/// <param name="f_objTickerPlantDGCXFNOAdditionalInfo">Object Of CTickerPlantDGCXFNOAdditional.</param>
		/// <returns>On Success of Success 0 else -1 on Failure.</returns>
		public short GetDGCXFNOAdditionalDetail(int f_nSegmentId,
			int f_nInstrumentType,
			int f_nFTCode,
			byte[] f_btUniqueIdentifier,
			byte[] f_btSymbol,
			ref CTickerPlantDGCXFNOAdditional f_objTickerPlantDGCXFNOAdditionalInfo)
		{
			string l_strDGCXFNOAdditionalKey="";

			// The segment and instrument type arguments are not used; 10 and 2 are fixed so the
			// key matches the add path.
			if(-1 == CreateKey(10, 
				2,
				f_nFTCode,
				f_btUniqueIdentifier,
				f_btSymbol,
				ref l_strDGCXFNOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					" GetDGCXFNOAdditionalDetail()",
					" CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);
				return -1;
			}

			if(1 == IsKeyExist(l_strDGCXFNOAdditionalKey))
			{
				// The cached reference is returned directly, not a copy.
				f_objTickerPlantDGCXFNOAdditionalInfo = (CTickerPlantDGCXFNOAdditional)m_objDGCXFNOAdditionalInfoHashtable[l_strDGCXFNOAdditionalKey];
			}
			else
			{
				// On a miss the ref argument is left as it was.
				return -1;
			}
			return 0;

		}

		/// <summary>
		/// Converts DGCXAdditional Details Struct to Class.
		/// </summary>
		/// <param name="f_stInfoFeedDGCXFNOAdditionalInfo">Struct Of tagInfoFeedDGCXFNOAdditionalInfo.</param>
		/// <param name="f_objTickerPlantDGCXFNOAdditionalInfo">Object Of CTickerPlantDGCXFNOAdditional.</param>
		/// <returns>On Success 0 else -1 on Failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFNOAdditionalInfo f_stInfoFeedDGCXFNOAdditionalInfo, 
			CTickerPlantDGCXFNOAdditional f_objTickerPlantDGCXFNOAdditionalInfo)
		{
			//-------------------------	Header 	 ----------------------

			f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId       = f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType  = f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader.InstrumentType; 
			f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory     = f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is fixed at the FNO additional-information code, the one GetMsgCode reports.
			f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode         = 90040;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp    = f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 
				0, 
				f_objTickerPlantDGCXFNOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 
				0, 
				12);

			f_objTickerPlantDGCXFNOAdditionalInfo.m_nFTCode = f_stInfoFeedDGCXFNOAdditionalInfo.FTCode;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nOrderBookId = f_stInfoFeedDGCXFNOAdditionalInfo.OrderBookId;
			// The identifier arrays copy 65 bytes each and the symbol 33, so both source and
			// destination must be at least that long.
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOAdditionalInfo.UniqueIdentifier,0,f_objTickerPlantDGCXFNOAdditionalInfo.m_btUniqueIdentifier, 0, 65);	
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOAdditionalInfo.UnderlyingUniqueIdentifier,0,f_objTickerPlantDGCXFNOAdditionalInfo.m_btUnderlyingUniqueIdentifier, 0, 65);
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOAdditionalInfo.Symbol, 0,f_objTickerPlantDGCXFNOAdditionalInfo.m_btSymbol, 0, 33);
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nExpiryDate = f_stInfoFeedDGCXFNOAdditionalInfo.ExpiryDate;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nStrikePrice = f_stInfoFeedDGCXFNOAdditionalInfo.StrikePrice;
			// The option type copies 3 bytes, the same width as in FAO.
			Buffer.BlockCopy(f_stInfoFeedDGCXFNOAdditionalInfo.OptionType, 0, f_objTickerPlantDGCXFNOAdditionalInfo.m_btOptionType, 0, 3);	
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPriceMultiplier = f_stInfoFeedDGCXFNOAdditionalInfo.PriceMultiplier;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nStrikePriceMultiplier = f_stInfoFeedDGCXFNOAdditionalInfo.StrikePriceMultiplier;
			
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevToPrevOI = f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevOI;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedDGCXFNOAdditionalInfo.PrevHighPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedDGCXFNOAdditionalInfo.PrevLowPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevToPrevClose = f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevClose;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevATP = f_stInfoFeedDGCXFNOAdditionalInfo.PrevATP;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevWAP = f_stInfoFeedDGCXFNOAdditionalInfo.PrevWAP;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevSettlementPrice = f_stInfoFeedDGCXFNOAdditionalInfo.PrevSettlementPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenInterest;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevNoOfTrades = f_stInfoFeedDGCXFNOAdditionalInfo.PrevNoOfTrades;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedDGCXFNOAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedDGCXFNOAdditionalInfo.PrevTotalTradeValue;
			
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedDGCXFNOAdditionalInfo.WeekTotalTradedQty;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedDGCXFNOAdditionalInfo.WeekTotalTradeValue;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedDGCXFNOAdditionalInfo.WeekClosePrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedDGCXFNOAdditionalInfo.WeekHighPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedDGCXFNOAdditionalInfo.WeekLowPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedDGCXFNOAdditionalInfo.MonthHighPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedDGCXFNOAdditionalInfo.MonthLowPrice;
			
			// These extremes are stored as sent. The FNO cache has no touchline path that widens
			// them.
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedDGCXFNOAdditionalInfo.Week52HighPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedDGCXFNOAdditionalInfo.Week52LowPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantDGCXFNOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeLowPrice;

			return 0;
		}
	}
}
