using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CDGCXFAOAdditionalInfo.
	/// </summary>
	internal class CDGCXFAOAdditionalInfo
	{
		//Hashtable For holding DGCX_FAO_ADDITIONAL Feed
		private Hashtable m_objDGCXFAOAdditionalInfoHashtable = new Hashtable();

		/// <summary>
		/// Updates the DGCXFAOAdditionalDetails.
		/// </summary>
		/// <param name="f_objTickerPlantDGCXFAOAdditionalInfo">Object Of CTickerPlantDGCXFAOAdditional.</param>
		/// <returns>On Success 0 else -1 on Failure.</returns>
		public short AddOrUpdateDGCXFAOAdditionalDetail(CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditionalInfo)
		{
			// The key is built with segment 10 and instrument type 1 whatever the header holds, so
			// lookups must use the same pair to find this entry.
			string l_strDGCXFAOAdditionalKey=""; //DGCX_FAO_ADDITIONAL Object Key

			//Generate DGCX_FAO_ADDITIONAL Object Key
			if(-1 == CreateKey(10, 
				1,
				f_objTickerPlantDGCXFAOAdditionalInfo.m_nFTCode,
				f_objTickerPlantDGCXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying,
				f_objTickerPlantDGCXFAOAdditionalInfo.m_nExpiryDate,
				f_objTickerPlantDGCXFAOAdditionalInfo.m_nStrikePrice,
				f_objTickerPlantDGCXFAOAdditionalInfo.m_btOptionType,
				ref l_strDGCXFAOAdditionalKey))
			{
				// The error branch stays in place for the return-code contract; the key builder
				// shown here always returns 0.
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					"AddOrUpdateDGCXFAOAdditionalDetail()",
					"CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);

				return -1;
			}

			//Check for key in Hashtable
			if(1 == IsKeyExist(l_strDGCXFAOAdditionalKey))
			{
				//KeyExist,Just update the Existing record with newincoming tick
				m_objDGCXFAOAdditionalInfoHashtable[l_strDGCXFAOAdditionalKey] = f_objTickerPlantDGCXFAOAdditionalInfo;
				return 0;
			}

			//NO,Detail Exist, Insert New One
			m_objDGCXFAOAdditionalInfoHashtable.Add(l_strDGCXFAOAdditionalKey, f_objTickerPlantDGCXFAOAdditionalInfo);
			
			return 0;
		}

		/// <summary>
		/// Updates the DGCXFAOAdditionalDetails.
		/// </summary>
		/// <param name="f_stInfoFeedDGCXFAOTouchline">Struct Of tagInfoFeedDGCXFAOTouchline.</param>
		/// <returns>On Success 0 else -1 on Failure.</returns>
		public short AddOrUpdateDGCXFAOAdditionalDetail(tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline)
		{
			// This overload only amends entries that already exist. It never inserts, so the
			// object overload must have seeded the key first.
			string l_strDGCXFAOAdditionalKey=""; //DGCX_FAO_ADDITIONAL Object Key

			//Generate DGCX_FAO_ADDITIONAL Object Key
			if(-1 == CreateKey(10, 
				1,
				f_stInfoFeedDGCXFAOTouchline.FTCode,
				f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying,
				f_stInfoFeedDGCXFAOTouchline.ExpiryDate,
				f_stInfoFeedDGCXFAOTouchline.StrikePrice,
				f_stInfoFeedDGCXFAOTouchline.OptionType,
				ref l_strDGCXFAOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					"AddOrUpdateDGCXFAOAdditionalDetail()",
					"CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);

				return -1;
			}

			//Check for key in Hashtable
			if(1 == IsKeyExist(l_strDGCXFAOAdditionalKey))
			{
				//KeyExist,Just update the Existing record with newincoming tick
				CTickerPlantDGCXFAOAdditional l_objTickerPlantDGCXFAOAdditionalInfo = (CTickerPlantDGCXFAOAdditional)m_objDGCXFAOAdditionalInfoHashtable[l_strDGCXFAOAdditionalKey];
				
				//Update High-Low
				if(f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice>0)
				{
					// A stored zero is treated as unset and is left at zero rather than seeded
					// from the tick. For example, a stored high of 1500 and a tick high of 1520
					// gives 1520, but a stored 0 stays 0.
					if(l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice!=0 &&  l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice<f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice)
						l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice=f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice;
			
					// The lifetime high follows the same rule as the 52-week high, with zero
					// meaning unset.
					if(l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeHighPrice!=0 && l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeHighPrice<f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice)
						l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeHighPrice=f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice;
	
				}
				// Lows move only downward. For example, a stored low of 1400 and a tick low of
				// 1380 gives 1380, and a stored 0 stays 0.
				if(f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice>0)
				{
					if(l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice!=0 && l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice>f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice)
						l_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice=f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice;
			
					// The lifetime low follows the same rule as the 52-week low.
					if(l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeLowPrice!=0 && l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeLowPrice>f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice)
						l_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeLowPrice=f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice;
	
				}
				// The stored object is changed in place, so any caller holding a reference from
				// GetDGCXFAOAdditionalDetail sees the new extremes.
				return 0;
			}
			// Returning -1 here means no entry exists for the key yet; it is not a key-building
			// failure.
			return -1;
		}

		/// <summary>
		/// Deletes the DGCX FAO Additional.
		/// </summary>
		/// <param name="f_nSegmentId">SegmentId of the Instrument.</param>
		/// <param name="f_nInstrumentType">Instrument Type Of the Instrument.</param>
		/// <param name="f_nFTCode">Instrument Identifer.</param>
		/// <param name="f_nIdentifierOfTheUnderlying">Identifier OF the Underlying.</param>
		/// <param name="f_nExpiryDate">Expiry Date of the instrument.</param>
		/// <param name="f_nStrikePrice">strike price of the instrument.</param>
		/// <param name="f_btOptionType">option Type of the instrument.</param>
		/// <returns>On Success of Success 0 else -1 on Failure.</returns>
		public short DeleteDGCXFAOAdditionalInfo(int f_nSegmentId,
			int f_nInstrumentType,
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying, 
			int f_nExpiryDate, 
			int f_nStrikePrice, 
			byte[] f_btOptionType)
		{
			string l_strDGCXFAOAdditionalKey="";
			CTickerPlantDGCXFAOAdditional l_objCTickerPlantDGCXFAOAdditional = new CTickerPlantDGCXFAOAdditional();
   
			//Generate KET for DGCX FAO ADDITIONAL element
			if(-1 == CreateKey(f_nSegmentId, 
				f_nInstrumentType,
				f_nFTCode,
				f_nIdentifierOfTheUnderlying,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType,
				ref l_strDGCXFAOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					" DeleteDGCXFAOAdditionalInfo()",
					" CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);
				
				return -1;
			}

			//Check for key in Hashtable
			if(1==IsKeyExist(l_strDGCXFAOAdditionalKey))
			{		
				//Key Exist,Retrieve the element		
				l_objCTickerPlantDGCXFAOAdditional = (CTickerPlantDGCXFAOAdditional)m_objDGCXFAOAdditionalInfoHashtable[l_strDGCXFAOAdditionalKey];
						
				//If found, Delete from Hashtable
				if(null !=l_objCTickerPlantDGCXFAOAdditional)
					m_objDGCXFAOAdditionalInfoHashtable.Remove(l_strDGCXFAOAdditionalKey);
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
		/// <param name="f_nIdentifierOfTheUnderlying">Integer for Identifier of the Underlying</param>
		/// <param name="f_nExpiryDate">Integer for Expiry Date of the instrument</param>
		/// <param name="f_nStrikePrice">Integer for Strike Price of the instrument</param>
		/// <param name="f_btOptionType">Array of Byte for Option Type of the instrument</param>
		/// <param name="f_strDGCXFAOTouchlineKey">Ref Variable for DGCX FAO Touchline Key</param>
		/// <returns>returns 0 on success else returns -1 on failure</returns>
		public static short CreateKey(int f_nSegmentId, 
			int f_nInstrumentType, 
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying , 
			int f_nExpiryDate,
			int f_nStrikePrice,
			byte[] f_btOptionType, 
			ref string f_strDGCXFAOTouchlineKey)
		{
			// The pipe-joined fields give a key like "10|1|123|45|987|5000|" followed by the
			// option-type text with trailing nulls removed. Fields that differ only in trailing
			// nulls map to the same key.
			f_strDGCXFAOTouchlineKey =  f_nSegmentId.ToString() + '|' + 
				f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString() + '|' + 
				f_nIdentifierOfTheUnderlying.ToString() + '|' + 
				f_nExpiryDate.ToString() + '|' + 
				f_nStrikePrice + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
			return 0;
		}

		/// <summary>
		/// This method checks whether KEY exist in HashTable
		/// </summary>
		/// <param name="f_strDGCXFAOAdditionalKey">Key for DGCX FAO additional</param>
		/// <returns>Returns 1 if exist else returns 0 if doesn't exits</returns>
		private short IsKeyExist(string f_strDGCXFAOAdditionalKey)
		{
			// The 0/1 short return mirrors the other methods' numeric status style; callers
			// compare against 1.
			if(false == m_objDGCXFAOAdditionalInfoHashtable.ContainsKey(f_strDGCXFAOAdditionalKey))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// This method cleans the hashtable
		/// </summary>
		/// <returns>Returns 0</returns>
		public short CleanUp()
		{
			// Clear drops every reference, but objects already handed out through the get method
			// stay alive for their holders.
			m_objDGCXFAOAdditionalInfoHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Gets the DGCX FAO Additional.
		/// </summary>
		/// <param name="f_nSegmentId">SegmentId of the Instrument.</param>
		/// <param name="f_nInstrumentType">Instrument Type Of the Instrument.</param>
		/// <param name="f_nFTCode">Instrument Identifer.</param>
		/// <param name="f_nIdentifierOfTheUnderlying">Identifier OF the Underlying.</param>
		/// <param name="f_nExpiryDate">Expiry Date of the instrument.</param>
		/// <param name="f_nStrikePrice">strike price of the instrument.</param>
		/// <param name="f_btOptionType">option Type of the instrument.</param>
		/// <param name="f_objTickerPlantDGCXFAOAdditionalInfo">Object Of CTickerPlantDGCXFAOAdditional.</param>
		/// <returns>On Success of Success 0 else -1 on Failure.</returns>
		public short GetDGCXFAOAdditionalDetail(int f_nSegmentId,
			int f_nInstrumentType,
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying, 
			int f_nExpiryDate, 
			int f_nStrikePrice, 
			byte[] f_btOptionType,
			ref CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditionalInfo)
		{
			string l_strDGCXFAOAdditionalKey="";

			// Segment and instrument type arguments are ignored here; the key is always built with
			// 10 and 1 to match how entries are added.
			if(-1 == CreateKey(10, 
				1,
				f_nFTCode,
				f_nIdentifierOfTheUnderlying,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType,
				ref l_strDGCXFAOAdditionalKey))
			{
				CErrorLog.WriteLog("DGCXAdditionalInfo.cs",
					" GetDGCXFAOAdditionalDetail()",
					" CreateKey() Failed.",
					(short)TickerPlantErrorCodes.TICKERPLANT_ERROR_NO_NEW);
				return -1;
			}

			if(1 == IsKeyExist(l_strDGCXFAOAdditionalKey))
			{
				// This returns the stored reference, not a copy, so changes the caller makes alter
				// the cached entry.
				f_objTickerPlantDGCXFAOAdditionalInfo = (CTickerPlantDGCXFAOAdditional)m_objDGCXFAOAdditionalInfoHashtable[l_strDGCXFAOAdditionalKey];
			}
			else
			{
				// A missing key leaves the caller's ref argument unchanged, so it must check the
				// return value before using it.
				return -1;
			}
			return 0;

		}
		/// <summary>
		/// Gets Count of the Hashtable.
		/// </summary>
		/// <returns>The count of Hash-table</returns>
		public int GetDetailHashCount()
		{
		    return m_objDGCXFAOAdditionalInfoHashtable.Count;
		}

		/// <summary>
		/// Converts DGCXAdditional Details Struct to Class.
		/// </summary>
		/// <param name="f_stInfoFeedDGCXFAOAdditionalInfo">Struct Of tagInfoFeedDGCXFAOAdditionalInfo.</param>
		/// <param name="f_objTickerPlantDGCXFAOAdditionalInfo">Object Of CTickerPlantDGCXFAOAdditional.</param>
		/// <returns>On Success 0 else -1 on Failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedDGCXFAOAdditionalInfo f_stInfoFeedDGCXFAOAdditionalInfo, 
											  CTickerPlantDGCXFAOAdditional f_objTickerPlantDGCXFAOAdditionalInfo)
		{
			//-------------------------	Header 	 ----------------------

			f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId       = f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType  = f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType; 
			f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory     = f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is fixed rather than copied from the feed header.
			f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode         = 90017;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp    = f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// BlockCopy needs both arrays to hold at least 12 bytes, or it throws
			// ArgumentException.
			Buffer.BlockCopy(f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 
				0, 
				f_objTickerPlantDGCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 
				0, 
				12);


			f_objTickerPlantDGCXFAOAdditionalInfo.m_nFTCode = f_stInfoFeedDGCXFAOAdditionalInfo.FTCode;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nInstrumentIdentifier = f_stInfoFeedDGCXFAOAdditionalInfo.InstrumentIdentifier;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedDGCXFAOAdditionalInfo.IdentifierOfTheUnderlying;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nExpiryDate = f_stInfoFeedDGCXFAOAdditionalInfo.ExpiryDate;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nStrikePrice = f_stInfoFeedDGCXFAOAdditionalInfo.StrikePrice;
			// The option type copies 3 bytes and the symbol 16; the destination arrays must be at
			// least that long.
			Buffer.BlockCopy(f_stInfoFeedDGCXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantDGCXFAOAdditionalInfo.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedDGCXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantDGCXFAOAdditionalInfo.m_btSymbol, 0, 16);


			// The 52-week and lifetime extremes set here are the baseline that touchline ticks
			// later push outward. A zero here disables that widening.
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedDGCXFAOAdditionalInfo.Week52HighPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedDGCXFAOAdditionalInfo.Week52LowPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeLowPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenInterest= f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenInterest;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedDGCXFAOAdditionalInfo.PrevHighPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedDGCXFAOAdditionalInfo.PrevLowPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradeValue= f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradedQty;
			
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedDGCXFAOAdditionalInfo.MonthHighPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedDGCXFAOAdditionalInfo.MonthLowPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedDGCXFAOAdditionalInfo.WeekHighPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedDGCXFAOAdditionalInfo.WeekLowPrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeekClosePrice=f_stInfoFeedDGCXFAOAdditionalInfo.WeekClosePrice;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradedQty;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradeValue;
			
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevATP = f_stInfoFeedDGCXFAOAdditionalInfo.PrevATP;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevWAP = f_stInfoFeedDGCXFAOAdditionalInfo.PrevWAP;
			f_objTickerPlantDGCXFAOAdditionalInfo.m_nPrevLTP = f_stInfoFeedDGCXFAOAdditionalInfo.PrevLTP;
		
			return 0;

		}
	}
}
