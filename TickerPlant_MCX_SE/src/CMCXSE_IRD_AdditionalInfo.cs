/*
 * Keeps a per-contract cache of additional details for instruments stored under segment 34 and
 * instrument type 2, in one Hashtable keyed by CreateKey. Here the key also carries the option
 * type text, placed between underlying and expiry. ConvertStructToClassInfo copies a feed
 * structure into a CTickerPlantMCXSEIRDAdditionalInfo object without storing it.
 * AddOrUpdateMCXSEIRDAdditionalDetail stores such an object, and the touchline overload widens the
 * 52-week and lifetime highs and lows of an entry already present. GetMCXSEIRDAdditionalDetail
 * builds its key with 34 and 2, while DeleteMCXSEIRDAdditionalInfo uses the caller's segment and
 * instrument type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Separate from the other additional-info class, with its own table and its own static
    /// CreateKey using a different key layout, so no entries are shared between the two.
    /// </summary>
    class CMCXSE_IRD_AdditionalInfo
    {

        #region "  MCXSE_Hash_Object   "

        /// <summary>
        /// Values are stored as object and cast back to CTickerPlantMCXSEIRDAdditionalInfo on each
        /// read.
        /// </summary>
        Hashtable m_objMCXSEIRDAdditionalInfoHashtable = new Hashtable();

        #endregion


        #region "   AddOrUpdateMCXSEIRDAdditionalDetail   "

        /// <summary>
        /// Function to Add or Update MCXSE Additional Detail in Hash Table.
        /// </summary>
        /// <param       name="  f_objTickerPlantMCXSEIRDAdditionalInfo  "></param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEIRDAdditionalDetail(CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            // Expiry comes from m_nMCXSEExpiryDate and the option bytes from m_btMCXSEOptionType,
            // as ConvertStructToClassInfo fills them, so these must be set before storing or the
            // entry sits under a different key than later lookups build.
            string strMCXSEAdditionalKey = "";

            /// Create Key For Hash Table
            if (-1 == CreateKey(34, 2, f_objTickerPlantMCXSEIRDAdditionalInfo.m_nFTCode, f_objTickerPlantMCXSEIRDAdditionalInfo.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXSEIRDAdditionalInfo.m_btMCXSEOptionType, f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEExpiryDate, f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEStrikePrice, ref strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateMCXSEIRDAdditionalDetail()", "CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            /// Insert Data to Hash Tale by passing Key & Structure Reference.
            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                // Update Existing
                m_objMCXSEIRDAdditionalInfoHashtable[strMCXSEAdditionalKey] = f_objTickerPlantMCXSEIRDAdditionalInfo;
                // Replaces the reference held for the key, and the earlier object is no longer
                // reachable through the table.
                return CConstants.SUCCESS;
            }



            // Add New
            m_objMCXSEIRDAdditionalInfoHashtable.Add(strMCXSEAdditionalKey, f_objTickerPlantMCXSEIRDAdditionalInfo);

            // Reached only for an absent key, so Hashtable.Add does not meet its duplicate-key
            // ArgumentException.
            return CConstants.SUCCESS;

        }// AddOrUpdateMCXSEIRDAdditionalDetail()

        #endregion

        #region "   AddOrUpdateMCXSEAdditionalDetail using Touchline  "

        /// <summary>
        /// Function to Add or Update MCXSE Additional Detail in Hash Table Using the 52W High  & Low and Life Time high & Low Price From Touchline.
        /// </summary>
        /// <param       name="  f_stInfoFeedMCXSEIRDTouchline  "></param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEIRDAdditionalDetail(tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline)
        {
            // The touchline option type bytes go through the same conversion in CreateKey, so they
            // must match the stored option bytes for the lookup to find the entry.
            string strMCXSEAdditionalKey = "";

            /// Create Key For Hash Table
            if (-1 == CreateKey(34, 2, f_stInfoFeedMCXSEIRDTouchline.FTCode, f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying,
                f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType, f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry,
                f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice, ref strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateMCXSEIRDAdditionalDetail()", "CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            /// Insert/Update Data to Hash Tale by passing Key & Structure Reference.
            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                // A touchline never creates an entry; an unknown contract falls to the ERROR
                // return below.
                CTickerPlantMCXSEIRDAdditionalInfo objTickerPlantMCXSEIRDAdditionalInfo = (CTickerPlantMCXSEIRDAdditionalInfo)m_objMCXSEIRDAdditionalInfoHashtable[strMCXSEAdditionalKey];

                // A high rate of zero or below is ignored.
                if (f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate > 0)
                {
                    // The stored high is raised only when it is set and lower: stored 9850 with
                    // high 9900 becomes 9900, while stored 0 stays 0.
                    if (objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice != 0 && objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate)
                        objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate;

                    // The lifetime high is checked separately from the 52-week high.
                    if (objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeHighPrice != 0 && objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate)
                        objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate;

                }

                // The low side mirrors the highs: stored low 9700 with touchline low 9650 becomes
                // 9650, while a stored 0 is left as unset.
                if (f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate > 0)
                {
                    if (objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice != 0 && objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate)
                        objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate;

                    if (objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeLowPrice != 0 && objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate)
                        objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate;
                }

                // SUCCESS is returned even when no field changed.
                return CConstants.SUCCESS;
            }
            else
            {
                return CConstants.ERROR;
            }

        }// AddOrUpdateMCXSEIRDAdditionalDetail()

        #endregion

        #region "  DeleteMCXSEAdditionalInfo  "

        /// <summary>
		/// Function to Delete the Particular MCXSE Additional Detail in Hash Table.
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_nIdentifierOfTheUnderlying"></param>
		/// <param name="f_btOptionType"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nStrikePrice"></param>
		/// <returns></returns>
		public short DeleteMCXSEIRDAdditionalInfo(int f_nSegmentId,
            int f_nInstrumentType,

            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            byte[] f_btOptionType,
            int f_nExpiryDate,
            int f_nStrikePrice )
        {
            string strMCXSEAdditionalKey = "";

            // This instance is overwritten by the lookup below and is never stored.
            CTickerPlantMCXSEIRDAdditionalInfo objTickerPlantMCXSEIRDAdditionalInfo = new CTickerPlantMCXSEIRDAdditionalInfo();

            /// Create Key For Hash Table
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " DeleteMCXSEIRDAdditionalInfo()", " CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }


            // The key uses the caller's segment and instrument type, so only 34 and 2 match
            // entries stored by the Add and touchline paths.
            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                objTickerPlantMCXSEIRDAdditionalInfo = (CTickerPlantMCXSEIRDAdditionalInfo)m_objMCXSEIRDAdditionalInfoHashtable[strMCXSEAdditionalKey];
                // A null value under an existing key is left in place, and SUCCESS is still
                // returned.
                if (null != objTickerPlantMCXSEIRDAdditionalInfo)
                {
                    // remove from Hash Table
                    m_objMCXSEIRDAdditionalInfoHashtable.Remove(strMCXSEAdditionalKey);
                }
            }
            else
            {
                // ERROR signals only that the key is absent.
                return CConstants.ERROR;
            }
            return CConstants.SUCCESS;
        }// DeleteMCXSEIRDAdditionalInfo()

        #endregion


        #region "   CreateKey   "

        /// <summary>
        /// Function to Create Key From the the Token Contained in Structure.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderlying"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_strMCXSETouchlineKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying,
            byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strMCXSETouchlineKey)
        {

            // The key has the form segment|instrument type|FT code|underlying|option type|expiry|strike.
            // The option type is included, so contracts that differ only in option type get
            // separate keys.
            f_strMCXSETouchlineKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                f_nIdentifierOfTheUnderlying.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' +
                f_nExpiryDate.ToString() + '|' +
                f_nStrikePrice;
            // The key goes out through the ref parameter, and the return value reports status
            // only; for example 34, 2, 101, 202, option text X, expiry 1234567 and strike 5000
            // give "34|2|101|202|X|1234567|5000".
            return CConstants.SUCCESS;

        }// CreateKey()

        #endregion


        #region "   IsKeyExist   "

        /// <summary>
        /// Function Looks for Key in Hash Table 
        /// </summary>
        /// <param name="f_strMCXSEAdditionalKey"></param>
        /// <returns></returns>
        private short IsKeyExist(string f_strMCXSEAdditionalKey)
        {
            // Exact, case-sensitive string match over the whole key.
            if (m_objMCXSEIRDAdditionalInfoHashtable.ContainsKey(f_strMCXSEAdditionalKey))
            {
                return CConstants.YES;
            }
            return CConstants.NO;

        }// IsKeyExist()

        #endregion


        #region "   CleanUp    "

        /// <summary>
        /// Function to remove all the Resources Before Shutting Down.
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // After clearing, GetDetailHashCount returns 0 and every lookup fails until new
            // entries are added.
            m_objMCXSEIRDAdditionalInfoHashtable.Clear();
            return CConstants.SUCCESS;

        }// CleanUp()

        #endregion


        #region "  GetMCXSEAdditionalDetail  "

        /// <summary>
        ///  Function to Get the MCXSE Additional Detail from the Hash Table
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIdentifierOfTheUnderlying"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_objTickerPlantMCXSEIRDAdditionalInfo"></param>
        /// <returns></returns>
        public short GetMCXSEIRDAdditionalDetail(int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            byte[] f_btOptionType,
            int f_nExpiryDate,
            int f_nStrikePrice,
            ref CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            // The segment and instrument type arguments do not enter the key; it is built with 34
            // and 2, matching the Add and touchline paths.
            string strMCXSESBLastDoneKey = "";

            // Create Key For Hash Table
            if (-1 == CreateKey(34, 2, f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref strMCXSESBLastDoneKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetMCXSEIRDAdditionalDetail()", " CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            // Searching Key In Hash Table
            if (CConstants.YES == IsKeyExist(strMCXSESBLastDoneKey))
            {
                // On success the ref parameter receives the stored entry; otherwise it keeps
                // whatever the caller passed in.
                f_objTickerPlantMCXSEIRDAdditionalInfo = (CTickerPlantMCXSEIRDAdditionalInfo)m_objMCXSEIRDAdditionalInfoHashtable[strMCXSESBLastDoneKey];
            }
            else
            {
                return CConstants.ERROR;
            }

            return CConstants.SUCCESS;

        }// GetMCXSEIRDAdditionalDetail()
        #endregion


        #region "  GetDetailHashCount  "

        /// <summary>
        /// Function to Get Total Number of Detail Present in the Detail Hash Table.
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // Counts the keys of this table only, since the other additional-info table is
            // separate.
            return m_objMCXSEIRDAdditionalInfoHashtable.Count;

        }// GetDetailHashCount()

        #endregion


        #region " ConvertStructToClassInfo "

        /// <summary>
        /// Function to Convert Structure To Class
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEIRDAdditionalInfo"></param>
        /// <param name="f_objTickerPlantMCXSEIRDAdditionalInfo"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDAdditionalInfo f_stInfoFeedMCXSEIRDAdditionalInfo, CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            /// Message Header 
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The fixed message code 90012 replaces whatever code the incoming header carried.
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 90012;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Exactly 12 bytes are copied, so both arrays must be at least that long or
            // Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // CreateKey reads these contract fields when the object is later stored.
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nFTCode = f_stInfoFeedMCXSEIRDAdditionalInfo.FTCode;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nInstrumentIdentifier = f_stInfoFeedMCXSEIRDAdditionalInfo.InstrumentIdentifier;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXSEIRDAdditionalInfo.IdentifierOfTheUnderlying;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEExpiryDate = f_stInfoFeedMCXSEIRDAdditionalInfo.ExpiryDate;
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEStrikePrice = f_stInfoFeedMCXSEIRDAdditionalInfo.StrikePrice;
            // Copies 3 bytes of option type and 16 bytes of symbol, with the same length
            // requirement; CreateKey turns the option bytes into the option part of the key.
            Buffer.BlockCopy(f_stInfoFeedMCXSEIRDAdditionalInfo.OptionType, 0, f_objTickerPlantMCXSEIRDAdditionalInfo.m_btMCXSEOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedMCXSEIRDAdditionalInfo.Symbol, 0, f_objTickerPlantMCXSEIRDAdditionalInfo.m_btMCXSESymbol, 0, 16);
            // Prices are copied unchanged; the touchline overload later adjusts these four highs
            // and lows.
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.Week52HighPrice; // ENUM_STR_MCXSE_Week52High_Value - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.Week52LowPrice;// ENUM_STR_MCXSE_Week52Low_Value - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeHighPrice; // ENUM_STR_MCXSE_LifeTimeHigh_Value - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeLowPrice;// ENUM_STR_MCXSE_LifeTimeLow_Value - Value                                          
            // Previous-day figures are copied as received, and no other method here changes them.
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenInterest;// ENUM_STR_MCXSE_Prev_Open_Interest - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevHighPrice;// ENUM_STR_MCXSE_Prev_Hign_Rate - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevLowPrice;// ENUM_STR_MCXSE_Prev_Low_Rate - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenPrice;// ENUM_STR_MCXSE_Prev_Open_Rate - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradedQty;// ENUM_STR_MCXSE_Prev_Total_Traded_Qty - Value                                          
            f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradeValue;// ENUM_STR_MCXSE_Prev_Total_Trade_Value - Value                                          
            // Only the passed object is filled; nothing is stored in the table.
            return CConstants.SUCCESS;

        }// ConvertStructToClassInfo() 
        #endregion
    }
}
