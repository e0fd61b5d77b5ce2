/*
 * Keeps the latest corporate-bond touchline for each instrument in a Hashtable keyed by segment,
 * instrument type and FT code. Each slot holds a CNSECORPBONDTouchlineDetail, which does the
 * storage for each symbol. A feed struct is first copied field by field into a
 * CTickerPlantNSECORPBONDTouchline by ConvertStructToClassInfo, and that object is then passed to
 * AddOrUpdateNSECORPBONDTouchlineInfo, which builds the key from the object's header and FT code.
 * Get and Delete build their keys with segment 4 and instrument type 5 fixed, so they only reach
 * slots stored under those header values, and they pass the FT code and symbol on to the detail
 * object.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary> 
	/// NSE CORP BOND Info Class 
	/// </summary>
	public class CNSECORPBONDTouchlineInfo
	{
        #region Constructor

		/// <summary>
		/// Maps "segment|instrumentType|FTCode" strings to CNSECORPBONDTouchlineDetail objects; the
		/// symbol is not part of this key and is only passed on to the detail object's own methods.
		/// </summary>
		private Hashtable m_objNSECORPBONDTouchlineInfoHashtable = new Hashtable();

        #endregion

		#region Member Function

        /// <summary>
        /// Overwrites the header, price, yield, OHLC and text fields of the caller's touchline
        /// object from one feed struct. The caller owns the target and must have allocated its
        /// header, OHLC member and byte arrays beforehand. The message code is set to 1 whatever
        /// the feed carried.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSECORPBONDTouchline f_stInfoFeedNSECORPBONDTouchline , CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId				 =	f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.SegmentId;									   
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType			 =	f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory				 =	f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode					 =	1;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp			     =	f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                // The version is copied only when the feed supplied one, so the target keeps its
                // previous version bytes when MsgVersion is null; Buffer.BlockCopy throws if
                // either array is shorter than 12 bytes.
                Buffer.BlockCopy(f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12); 
            }
				
			f_objTickerPlantNSECORPBONDTouchline.m_nFTCode                                = f_stInfoFeedNSECORPBONDTouchline.FTCode;
			f_objTickerPlantNSECORPBONDTouchline.m_nWeightedAveragePrice                  = f_stInfoFeedNSECORPBONDTouchline.WeightedAveragePrice;
			f_objTickerPlantNSECORPBONDTouchline.m_nWeightedAverageYield                  = f_stInfoFeedNSECORPBONDTouchline.WeightedAverageYield;
			f_objTickerPlantNSECORPBONDTouchline.m_nNoOfTrades                            = f_stInfoFeedNSECORPBONDTouchline.NoOfTrades;							
			f_objTickerPlantNSECORPBONDTouchline.m_nTotalTradeValue                       = f_stInfoFeedNSECORPBONDTouchline.TotalTradeValue;
			f_objTickerPlantNSECORPBONDTouchline.m_nLastTradePrice                        = f_stInfoFeedNSECORPBONDTouchline.LastTradePrice;
			f_objTickerPlantNSECORPBONDTouchline.m_nLastTradeYield                        = f_stInfoFeedNSECORPBONDTouchline.LastTradeYield;
			f_objTickerPlantNSECORPBONDTouchline.m_nPreviousCloseTradePrice               = f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradePrice;
			f_objTickerPlantNSECORPBONDTouchline.m_nPreviousCloseTradeYield               = f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradeYield;
			f_objTickerPlantNSECORPBONDTouchline.m_nFIMMaturityDate                       = f_stInfoFeedNSECORPBONDTouchline.FIMMaturityDate;
			f_objTickerPlantNSECORPBONDTouchline.m_nPriceMultiplier                       = f_stInfoFeedNSECORPBONDTouchline.PriceMultiplier;
			f_objTickerPlantNSECORPBONDTouchline.m_nLastTradeTimeStamp                    = f_stInfoFeedNSECORPBONDTouchline.LastTradeTimeStamp;		
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nClose = f_stInfoFeedNSECORPBONDTouchline.Close;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nHigh  = f_stInfoFeedNSECORPBONDTouchline.High;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nLow   = f_stInfoFeedNSECORPBONDTouchline.Low;
			f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nOpen  = f_stInfoFeedNSECORPBONDTouchline.Open;
			f_objTickerPlantNSECORPBONDTouchline.m_btMessageCode                          = f_stInfoFeedNSECORPBONDTouchline.MessageCode;
			// Fixed lengths of 31, 26 and 151 bytes are copied with no null check, so a null or
			// shorter source or target array makes Buffer.BlockCopy throw rather than return an
			// error code.
			Buffer.BlockCopy(f_stInfoFeedNSECORPBONDTouchline.sFIMSymbol, 0 , f_objTickerPlantNSECORPBONDTouchline.m_btFIMSymbol , 0 , 31);
			Buffer.BlockCopy(f_stInfoFeedNSECORPBONDTouchline.ISIN, 0 , f_objTickerPlantNSECORPBONDTouchline.m_btISIN , 0 , 26);
			Buffer.BlockCopy(f_stInfoFeedNSECORPBONDTouchline.Descriptor, 0 , f_objTickerPlantNSECORPBONDTouchline.m_btDescriptor , 0 , 151);
			
			return TickerPlant_Common.CErrorCodes.C_OK;
		}

        /// <summary>
        /// Joins the three numbers with "|" into the ref string, for example segment 4, instrument
        /// type 5 and FT code 1001 give "4|5|1001"; the method always returns C_OK.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId , Int32 f_nInstrumentType , Int32 f_nFTCode , ref string f_strNSEWDMTouchlineKey)
		{
			f_strNSEWDMTouchlineKey = f_nSegmentId.ToString()+"|"+f_nInstrumentType.ToString()+"|"+f_nFTCode.ToString();
			return TickerPlant_Common.CErrorCodes.C_OK;
		}

		/// <summary>
		/// Turns Hashtable.ContainsKey into the C_TRUE / C_FALSE codes that the callers compare
		/// against.
		/// </summary>
		private Int16 IsKeyExist(string f_strNSEWDMTouchlineKey)
		{
			if(false == m_objNSECORPBONDTouchlineInfoHashtable.ContainsKey(f_strNSEWDMTouchlineKey))
				return TickerPlant_Common.CErrorCodes.C_FALSE;
			else
				return TickerPlant_Common.CErrorCodes.C_TRUE;
		}

		/// <summary>
		/// The first message for a key creates a new detail object, fills it through
		/// UpdateNSECORPBONDTouchlineDetail and adds it, and later messages with the same key
		/// update that stored object in place. The key comes from the object's own header, so the
		/// segment and instrument type it carries decide which slot it goes to.
		/// </summary>
		public Int16 AddOrUpdateNSECORPBONDTouchlineInfo(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
			string strKey = "";
			if(-1 == CreateKey(f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId , f_objTickerPlantNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType , 
                               f_objTickerPlantNSECORPBONDTouchline.m_nFTCode , ref strKey))
			{
		        TickerPlant_Common.CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs" , " AddOrUpdateNSEWDMTouchlineInfo()" , " CreateKey() Failed." , 10);
                return CErrorCodes.C_ERROR;
			}
			
			CNSECORPBONDTouchlineDetail objNSECORPBONDTouchlineDetail;

            if(CErrorCodes.C_TRUE == IsKeyExist(strKey))
            {
				objNSECORPBONDTouchlineDetail = (CNSECORPBONDTouchlineDetail)m_objNSECORPBONDTouchlineInfoHashtable[strKey];
				if(null != objNSECORPBONDTouchlineDetail)
					objNSECORPBONDTouchlineDetail.UpdateNSECORPBONDTouchlineDetail(f_objTickerPlantNSECORPBONDTouchline);
			}
			else
			{
				objNSECORPBONDTouchlineDetail = new CNSECORPBONDTouchlineDetail();
				if(null != objNSECORPBONDTouchlineDetail)
				{
					objNSECORPBONDTouchlineDetail.UpdateNSECORPBONDTouchlineDetail(f_objTickerPlantNSECORPBONDTouchline);
                    m_objNSECORPBONDTouchlineInfoHashtable.Add(strKey, objNSECORPBONDTouchlineDetail);
				}
			}
            return CErrorCodes.C_OK;
		}

        /// <summary>
        /// Fills the caller's touchline object from the stored detail for the FT code and symbol;
        /// returns C_ERROR when no slot exists under "4|5|FTCode" or when the detail lookup fails,
        /// and C_OK otherwise.
        /// </summary>
        public Int16 GetNSECORPBONDTouchlineInfo( Int32 f_nFTCode, byte[] f_btSymbol, CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
		{
			string strKey = "";
			CNSECORPBONDTouchlineDetail objNSECORPBONDTouchlineDetail = new CNSECORPBONDTouchlineDetail();
			
			if(-1 == CreateKey(4 , 5 , f_nFTCode , ref strKey))
			{
				TickerPlant_Common.CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs" , " GetNSEWDMTouchlineInfo()" , " CreateKey() Failed." , 10);
                return CErrorCodes.C_ERROR;
			}
			
			if(CErrorCodes.C_TRUE == IsKeyExist(strKey))
			{
				objNSECORPBONDTouchlineDetail = (CNSECORPBONDTouchlineDetail)m_objNSECORPBONDTouchlineInfoHashtable[strKey];
				if(null != objNSECORPBONDTouchlineDetail)
					if( -1 == objNSECORPBONDTouchlineDetail.GetNSECORPBONDTouchlineDetail(f_nFTCode , f_btSymbol , f_objTickerPlantNSECORPBONDTouchline))
						return TickerPlant_Common.CErrorCodes.C_ERROR;
			}
			else
				return TickerPlant_Common.CErrorCodes.C_ERROR;

			return CErrorCodes.C_OK;
		}

        /// <summary>
        /// Removes the FT code and symbol from the matching detail object; a missing slot or a
        /// failed detail delete returns C_ERROR.
        /// </summary>
        public Int16 DeleteNSECORPBONDTouchlineInfo( Int32 f_nFTCode, byte[] f_btSymbol)
		{
			string strKey = "";
			CNSECORPBONDTouchlineDetail objNSECORPBONDTouchlineDetail = new CNSECORPBONDTouchlineDetail();

			if( -1 == CreateKey(4 , 5 , f_nFTCode , ref strKey))
			{
				TickerPlant_Common.CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs" , " DeleteNSEWDMTouchlineInfo()" , " CreateKey() Failed." , 10);
                return CErrorCodes.C_ERROR;
			}
			
			if(CErrorCodes.C_TRUE == IsKeyExist(strKey))
			{
				objNSECORPBONDTouchlineDetail = (CNSECORPBONDTouchlineDetail)m_objNSECORPBONDTouchlineInfoHashtable[strKey];
				if(null != objNSECORPBONDTouchlineDetail)
				{
					if(-1 == objNSECORPBONDTouchlineDetail.DeleteNSECORPBONDTouchlineDetail(f_nFTCode , f_btSymbol))
						return TickerPlant_Common.CErrorCodes.C_ERROR;

					// Once the detail object holds nothing, its slot is removed, so a later
					// AddOrUpdate for this key starts with a fresh detail object.
					if(0 == objNSECORPBONDTouchlineDetail.GetDetailHashCount())
						m_objNSECORPBONDTouchlineInfoHashtable.Remove(strKey);
				}//end if(null != objNSECORPBONDTouchlineDetail)
			}//end if (CErrorCodes.C_TRUE == IsKeyExist(strKey))
			else
				return TickerPlant_Common.CErrorCodes.C_ERROR;
			
			return CErrorCodes.C_OK;
		}	

        /// <summary>
        /// Calls CleanUp on every stored detail object; the slots themselves stay in the table, so
        /// IsKeyExist still finds the same keys afterwards.
        /// </summary>
        public Int16 CleanUp()
        {
			CNSECORPBONDTouchlineDetail objNSECORPBONDTouchlineDetail;
			IDictionaryEnumerator objNSECORPBONDTouchlineDictionaryEnumerator = m_objNSECORPBONDTouchlineInfoHashtable.GetEnumerator();
			while (objNSECORPBONDTouchlineDictionaryEnumerator.MoveNext())
			{
				objNSECORPBONDTouchlineDetail = (CNSECORPBONDTouchlineDetail)objNSECORPBONDTouchlineDictionaryEnumerator.Value;
				objNSECORPBONDTouchlineDetail.CleanUp();
			}
			return TickerPlant_Common.CErrorCodes.C_OK;

 		}

        #endregion

	}
}
