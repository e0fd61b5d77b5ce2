/*
 * Keeps one CTickerPlantNSEWDMAdditionalInfo per scrip in a Hashtable keyed by
 * "4|4|FTCode|symbol". The segment and instrument type are fixed at 4, and the symbol bytes are
 * turned into text by RemoveTrailingNullChar. ConvertStructToClassInfo copies additional-info feed
 * structs into an object, and the first AddOrUpdateNSEWDMAdditionalDetail overload stores that
 * object by reference. Touchline structs go through the second overload, which only widens the
 * stored 52-week and lifetime high and low of an entry that already exists. Get returns the stored
 * reference itself, so the caller and the table share one object, and Delete and CleanUp remove
 * entries.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary> 
	/// NSE WDM Additional Info Class
	/// </summary>
	public class CNSEWDMAdditionalInfo
	{
        #region Constructor

		/// <summary>
		/// Maps the key string from CreateKey to the stored info object; the values are the
		/// callers' own objects, not copies.
		/// </summary>
		private Hashtable m_objNSEWDMAdditionalInfoHashtable = new Hashtable();

        #endregion

		#region Member Function

        /// <summary>
        /// Stores the given object under its FT code and symbol, replacing any object already held
        /// for that key. The object's header segment and instrument type are ignored because the
        /// key always uses 4 and 4. Later touchline updates change this same object, so reusing it
        /// for another scrip would also change the stored entry.
        /// </summary>
        public Int16 AddOrUpdateNSEWDMAdditionalDetail(CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditionalInfo)
        {
			string strKey = "";
			if(-1 == CreateKey(4 , 4 , 
                               f_objTickerPlantNSEWDMAdditionalInfo.m_nFTCode , f_objTickerPlantNSEWDMAdditionalInfo.m_btSymbol , ref strKey))
			{
				TickerPlant_Common.CErrorLog.WriteLog("NSEWDMAdditionalInfo.cs" , " AddOrUpdateNSEWDMAdditionalDetail()" , " CreateKey() Failed." , 10);
                    return CErrorCodes.C_ERROR;
			}

            if (CErrorCodes.C_TRUE == IsKeyExist(strKey))
			{
                m_objNSEWDMAdditionalInfoHashtable[strKey] = f_objTickerPlantNSEWDMAdditionalInfo;
			}
			else
			{
                m_objNSEWDMAdditionalInfoHashtable.Add(strKey, f_objTickerPlantNSEWDMAdditionalInfo);
			}
            return CErrorCodes.C_OK;
		}

        /// <summary>
        /// Applies one touchline's high and low to an existing entry. Unlike the other overload it
        /// never adds an entry, and it returns C_ERROR when none exists for the FT code and symbol.
        /// </summary>
        public Int16 AddOrUpdateNSEWDMAdditionalDetail(tagInfoFeedNSEWDMTouchline f_stInfoFeedNSEWDMTouchline)
        {
			string strKey = "";
		    if(-1 == CreateKey(4 , 4 , 
                               f_stInfoFeedNSEWDMTouchline.FTCode , f_stInfoFeedNSEWDMTouchline.Symbol , ref strKey))
			{
                TickerPlant_Common.CErrorLog.WriteLog("NSEWDMAdditionalInfo.cs" , " AddOrUpdateNSEWDMAdditionalDetail()" , " CreateKey() Failed." , 10);
                return CErrorCodes.C_ERROR;
			}
	
            
            if (CErrorCodes.C_TRUE == IsKeyExist(strKey))
            {
                CTickerPlantNSEWDMAdditionalInfo objTickerPlantNSEWDMAdditionalInfo =
                        (CTickerPlantNSEWDMAdditionalInfo)m_objNSEWDMAdditionalInfoHashtable[strKey];

                // A touchline high or low of zero or less is ignored. A stored bound of 0 counts
                // as unset and is never replaced here, so it stays 0 until a new additional-info
                // object is stored.
                if (f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice > 0)
                {
                    // The high only rises: with a stored 52-week high of 500, a touchline high of
                    // 520 sets it to 520, while 480 leaves it at 500.
                    if (objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice != 0 &&
                        objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice <
                         f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice)
                    {
                        objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice =
                             f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice;
                    }
                    if (objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice != 0 &&
                       objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice <
                        f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice)
                    {
                        objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice =
                             f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice;
                    }
                }
                if (f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice > 0)
                {
                    // The low only falls: with a stored 52-week low of 300, a touchline low of 290
                    // sets it to 290, while 310 leaves it at 300.
                    if (objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice != 0 &&
                        objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice >
                         f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice)
                    {
                        objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice =
                             f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice;
                    }

                    if (objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice != 0 &&
                       objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice >
                        f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice)
                    {
                        objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice =
                            f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice;
                    }
				}
				return TickerPlant_Common.CErrorCodes.C_OK;
			}
			return TickerPlant_Common.CErrorCodes.C_ERROR;
		}

        /// <summary>
        /// Removes the entry for the FT code and symbol. A missing key returns C_ERROR, while a key
        /// whose value is null stays in the table and C_OK is still returned.
        /// </summary>
        public Int16 DeleteNSEWDMAdditionalInfo( Int32 f_nFTCode, byte[] f_btSymbol)
		{
			string strKey = "";
			CTickerPlantNSEWDMAdditionalInfo objTickerPlantNSEWDMAdditionalInfo = new CTickerPlantNSEWDMAdditionalInfo();

			if(-1 == CreateKey(4 , 4 , f_nFTCode , f_btSymbol , ref strKey))
			{
				TickerPlant_Common.CErrorLog.WriteLog("NSEWDMAdditionalInfo.cs" , " DeleteNSEWDMAdditionalInfo()" , " CreateKey() Failed." , 10);
                    return CErrorCodes.C_ERROR;
			}

			if(CErrorCodes.C_TRUE == IsKeyExist(strKey))
			{
                objTickerPlantNSEWDMAdditionalInfo = (CTickerPlantNSEWDMAdditionalInfo)m_objNSEWDMAdditionalInfoHashtable[strKey];
                if (null != objTickerPlantNSEWDMAdditionalInfo)
				{
					m_objNSEWDMAdditionalInfoHashtable.Remove(strKey);
				}
			}
			else
				return TickerPlant_Common.CErrorCodes.C_ERROR;
			
			return TickerPlant_Common.CErrorCodes.C_OK;
		}	

        /// <summary>
        /// Builds "segment|instrumentType|FTCode|symbol" from the symbol text that
        /// RemoveTrailingNullChar gives. For example, FT code 1001 with a symbol that yields "ABC"
        /// gives "4|4|1001|ABC". The method always returns C_OK.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId , Int32 f_nInstrumentType , Int32 f_nFTCode, byte[] f_btSymbol , ref string f_strNSEWDMScripKey)
		{
			string strSymbol;
			strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			f_strNSEWDMScripKey = f_nSegmentId.ToString()+"|"+f_nInstrumentType.ToString()+"|"+f_nFTCode.ToString()+"|"+strSymbol;
			return TickerPlant_Common.CErrorCodes.C_OK;
		}

		/// <summary>
		/// Turns ContainsKey into the C_TRUE / C_FALSE codes that the callers compare against.
		/// </summary>
		private Int16 IsKeyExist(string f_strNSEWDMAdditionalKey)
		{
			if(false == m_objNSEWDMAdditionalInfoHashtable.ContainsKey(f_strNSEWDMAdditionalKey))
				return TickerPlant_Common.CErrorCodes.C_FALSE;
			else
				return TickerPlant_Common.CErrorCodes.C_TRUE;
		}

        /// <summary>
        /// Empties the table, dropping every stored object at once.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objNSEWDMAdditionalInfoHashtable.Clear();
            return TickerPlant_Common.CErrorCodes.C_OK;
 		}

        /// <summary>
        /// On success the ref argument is replaced with the stored object itself, so changes the
        /// caller makes show up in the table; on C_ERROR the argument is left as it was.
        /// </summary>
        public Int16 GetNSEWDMAdditionalDetail(Int32 f_nFTCode, byte[] f_btSymbol, ref CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditional)
		{
			string strKey = "";
			if(-1 == CreateKey(4 , 4 , f_nFTCode , f_btSymbol , ref strKey))
			{
		        TickerPlant_Common.CErrorLog.WriteLog("NSEWDMAdditionalInfo.cs" , " GetNSEWDMAdditionalDetail()" , " CreateKey() Failed." , 10);
                return CErrorCodes.C_ERROR;
			}
			
			if(CErrorCodes.C_TRUE == IsKeyExist(strKey))
			{
				f_objTickerPlantNSEWDMAdditional = (CTickerPlantNSEWDMAdditionalInfo)m_objNSEWDMAdditionalInfoHashtable[strKey];
			}
			else
				return TickerPlant_Common.CErrorCodes.C_ERROR;
			
			return TickerPlant_Common.CErrorCodes.C_OK;
		}

        /// <summary>
        /// Returns the number of keyed entries currently held.
        /// </summary>
        public Int32 GetDetailHashCount()
        {
			return m_objNSEWDMAdditionalInfoHashtable.Count;
		}

        /// <summary>
        /// Copies one additional-info feed struct into the caller's object, including the message
        /// length, and sets the message code to 1 whatever the feed carried. The header and every
        /// destination byte array must already exist and be at least as long as the fixed counts,
        /// or Buffer.BlockCopy throws.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEWDMAdditionalInfo f_stInfoFeedNSEWDMAdditionalInfo , CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditionalInfo)
        {
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId				 =	f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.SegmentId;									   
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		 =	f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory			 =	f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode				 =	1;
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp			 =	f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion , 0 , 12); 
			f_objTickerPlantNSEWDMAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength			     =	f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader.MsgLength;
		
			f_objTickerPlantNSEWDMAdditionalInfo.m_nFaceValue                    = f_stInfoFeedNSEWDMAdditionalInfo.FaceValue;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nFTCode                       = f_stInfoFeedNSEWDMAdditionalInfo.FTCode;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nIssueDate                    = f_stInfoFeedNSEWDMAdditionalInfo.IssueDate;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nLastIPDate                   = f_stInfoFeedNSEWDMAdditionalInfo.LastIPDate;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice            = f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice             = f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeLowPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nMaturityDate                 = f_stInfoFeedNSEWDMAdditionalInfo.MaturityDate;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nMonthHighPrice               = f_stInfoFeedNSEWDMAdditionalInfo.MonthHighPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nMonthLowPrice                = f_stInfoFeedNSEWDMAdditionalInfo.MonthLowPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nNextIPDate                   = f_stInfoFeedNSEWDMAdditionalInfo.NextIPDate;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPrevOpenPrice				 = f_stInfoFeedNSEWDMAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPrevHighPrice				 = f_stInfoFeedNSEWDMAdditionalInfo.PrevHighPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPrevLowPrice				 = f_stInfoFeedNSEWDMAdditionalInfo.PrevLowPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPrevLTP						 = f_stInfoFeedNSEWDMAdditionalInfo.PrevLTP;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPrevTotalTradeValue			 = f_stInfoFeedNSEWDMAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPreviousToPreviousDayClose   = f_stInfoFeedNSEWDMAdditionalInfo.PreviousToPreviousDayClose;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nPriceMultiplier              = f_stInfoFeedNSEWDMAdditionalInfo.PriceMultiplier;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice              = f_stInfoFeedNSEWDMAdditionalInfo.Week52HighPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice               = f_stInfoFeedNSEWDMAdditionalInfo.Week52LowPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeekClosePrice               = f_stInfoFeedNSEWDMAdditionalInfo.WeekClosePrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeekHighPrice                = f_stInfoFeedNSEWDMAdditionalInfo.WeekHighPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeekLowPrice                 = f_stInfoFeedNSEWDMAdditionalInfo.WeekLowPrice;
			f_objTickerPlantNSEWDMAdditionalInfo.m_nWeekTotalTradeValue          = f_stInfoFeedNSEWDMAdditionalInfo.WeekTotalTradeValue;
			
			// The counts 51, 13, 51, 27, 51, 7 and 26 fix how many bytes of each text field are
			// taken. The symbol copied here is what the first AddOrUpdate overload passes to
			// CreateKey when this object is stored.
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.CompanyName     , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btCompanyName       , 0 , 51);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.CouponFrequency , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btCouponFrequency  , 0 , 13);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.CreditRatings   , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btCreditRatings     , 0 , 51);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.ISIN            , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btISIN              , 0 , 27);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.IssueDesc       , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btIssueDesc         , 0 , 51);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.IssueName       , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btIssueName         , 0 , 7);
			Buffer.BlockCopy(f_stInfoFeedNSEWDMAdditionalInfo.Symbol          , 0 , f_objTickerPlantNSEWDMAdditionalInfo.m_btSymbol            , 0 , 26);

			// Negative extremes from the feed are clamped to 0, which the touchline overload
			// treats as unset, so such a bound is never raised or lowered afterwards: a 52-week
			// high of -5 becomes 0 and stays 0.
			if(f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice < 0)
				f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52HighPrice = 0;
					
			if(f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice < 0)
						f_objTickerPlantNSEWDMAdditionalInfo.m_nWeek52LowPrice = 0;
					
			if(f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice < 0)
						f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeHighPrice = 0;
					
			if(f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice < 0)
						f_objTickerPlantNSEWDMAdditionalInfo.m_nLifeTimeLowPrice = 0;
							
			return TickerPlant_Common.CErrorCodes.C_OK;
		}

        #endregion

	}
}
