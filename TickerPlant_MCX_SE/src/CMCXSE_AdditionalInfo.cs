/*
 * Keeps a per-contract cache of additional market details in one Hashtable: 52-week and lifetime
 * highs and lows, previous-day figures and indicator values. The key is a pipe-joined string that
 * CreateKey builds from segment, instrument type, FT code, underlying, expiry and strike.
 * ConvertStructToClassInfo turns a feed structure into a CTickerPlantMCXSEAdditional object,
 * AddOrUpdateMCXSEAdditionalDetail stores it, and the touchline overload later widens the stored
 * highs and lows. Add, touchline update and Get build their keys with segment 34 and instrument
 * type 1. Delete and the indicator overload take those two values from the caller or the message
 * header, so they reach the same entries only when the values match. Touchline update, Get and
 * Delete return CConstants.ERROR when the key is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Each instance owns its own table, and only the static CreateKey is shared between instances.
    /// </summary>
    class CMCXSE_AdditionalInfo
    {
        #region "  MCXSE_Hash_Object   "

        /// <summary>
        /// Maps the key string from CreateKey to the stored entry; values are held as object, so
        /// every read casts back to CTickerPlantMCXSEAdditional.
        /// </summary>
        Hashtable m_objMCXSEAdditionalInfoHashtable = new Hashtable();

        #endregion

        #region "   AddOrUpdateMCXSEAdditionalDetail   "

        /// <summary>
        /// Function to Add or Update MCXSE Additional Detail in Hash Table.
        /// </summary>
        /// <param       name="  f_objTickerPlantMCXSEAdditional  "></param>
        /// <returns></returns>
		public short AddOrUpdateMCXSEAdditionalDetail(CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            // The key is built from the object's own contract fields with fixed segment 34 and
            // instrument type 1, whatever its header carries, so Get must be given the same FT
            // code, underlying, expiry and strike to find it.
            string strMCXSEAdditionalKey = "";

            /// Create Key For Hash Table
            if (-1 == CreateKey(34, 1, f_objTickerPlantMCXSEAdditional.m_nFTCode, f_objTickerPlantMCXSEAdditional.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXSEAdditional.m_btMCXSEOptionType, f_objTickerPlantMCXSEAdditional.m_nMCXSEContractExpiry, f_objTickerPlantMCXSEAdditional.m_nMCXSEStrikePrice, ref strMCXSEAdditionalKey))
            {
                // Logs and returns before touching the table, so a failed key leaves the table
                // unchanged.
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateMCXSEAdditionalDetail()", "CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            /// Insert Data to Hash Tale by passing Key & Structure Reference.
            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                // Update Existing
                m_objMCXSEAdditionalInfoHashtable[strMCXSEAdditionalKey] = f_objTickerPlantMCXSEAdditional;
                // Replaces the reference held for the key, so the earlier object is no longer
                // reachable through the table and any fields only it carried, such as indicator
                // values, are not kept unless the new object also has them.
                return CConstants.SUCCESS;
            }



            // Add New
            m_objMCXSEAdditionalInfoHashtable.Add(strMCXSEAdditionalKey, f_objTickerPlantMCXSEAdditional);

            // Reached only when the key is absent, which keeps Hashtable.Add from meeting its
            // duplicate-key ArgumentException.
            return CConstants.SUCCESS;

        }// AddOrUpdateMCXSEAdditionalDetail()

        #endregion

        #region "   AddOrUpdateMCXSEAdditionalDetail using Touchline  "

        /// <summary>
        /// Function to Add or Update MCXSE Additional Detail in Hash Table Using the 52W High  & Low and Life Time high & Low Price From Touchline.
        /// </summary>
        /// <param       name="  f_stInfoFeedMCXSETouchline  "></param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEAdditionalDetail(tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline)
        {
            // Touchline messages carry the same contract fields, so this key matches the one the
            // object overload builds for the same contract under 34 and 1.
            string strMCXSEAdditionalKey = "";

            /// Create Key For Hash Table
            if (-1 == CreateKey(34, 1, f_stInfoFeedMCXSETouchline.FTCode, f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying,
                f_stInfoFeedMCXSETouchline.MCXSEOptionType, f_stInfoFeedMCXSETouchline.MCXSEContractExpiry,
                f_stInfoFeedMCXSETouchline.MCXSEStrikePrice, ref strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "AddOrUpdateMCXSEAdditionalDetail()", "CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            /// Insert/Update Data to Hash Tale by passing Key & Structure Reference.
            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                // Only existing entries are adjusted; a touchline for a contract not yet stored
                // falls to the ERROR return below and creates nothing.
                CTickerPlantMCXSEAdditional objTickerPlantMCXSEAdditional = (CTickerPlantMCXSEAdditional)m_objMCXSEAdditionalInfoHashtable[strMCXSEAdditionalKey];

                // A high rate of zero or below is treated as absent and leaves both highs
                // untouched.
                if (f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate > 0)
                {
                    // The stored high is raised only when it is already set (non-zero) and below
                    // the touchline high: stored 1500 with high 1550 becomes 1550, stored 1600
                    // stays 1600, and stored 0 stays 0 until a full additional-info message sets
                    // it.
                    if (objTickerPlantMCXSEAdditional.m_nWeek52HighPrice != 0 && objTickerPlantMCXSEAdditional.m_nWeek52HighPrice < f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate)
                        objTickerPlantMCXSEAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate;

                    // The lifetime high follows the same rule on its own, so it can be raised even
                    // when the 52-week high is not.
                    if (objTickerPlantMCXSEAdditional.m_nLifeTimeHighPrice != 0 && objTickerPlantMCXSEAdditional.m_nLifeTimeHighPrice < f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate)
                        objTickerPlantMCXSEAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate;

                }

                // The lows mirror the highs with the comparison reversed: a positive low rate
                // below a non-zero stored low replaces it, so stored 1200 with low 1180 gives
                // 1180.
                if (f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate > 0)
                {
                    if (objTickerPlantMCXSEAdditional.m_nWeek52LowPrice != 0 && objTickerPlantMCXSEAdditional.m_nWeek52LowPrice > f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate)
                        objTickerPlantMCXSEAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate;

                    // A stored lifetime low of 0 counts as unset and is never lowered here.
                    if (objTickerPlantMCXSEAdditional.m_nLifeTimeLowPrice != 0 && objTickerPlantMCXSEAdditional.m_nLifeTimeLowPrice > f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate)
                        objTickerPlantMCXSEAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate;
                }

                // SUCCESS is returned whether or not any price changed.
                return CConstants.SUCCESS;
            }
            else
            {
                // ERROR here means only that no entry exists for the key.
                return CConstants.ERROR;
            }

        }// AddOrUpdateMCXSEAdditionalDetail()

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
		public short DeleteMCXSEAdditionalInfo(int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            byte[] f_btOptionType,
            int f_nExpiryDate,
            int f_nStrikePrice)
        {
            // Unlike Add and Get, this builds the key from the caller's segment and instrument
            // type, so only 34 and 1 reach entries stored by the object and touchline overloads.
            string strMCXSEAdditionalKey = "";

            // This instance is overwritten by the table lookup below and is never stored.
            CTickerPlantMCXSEAdditional objTickerPlantMCXSEAdditional = new CTickerPlantMCXSEAdditional();

            /// Create Key For Hash Table
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref strMCXSEAdditionalKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " DeleteMCXSEAdditionalInfo()", " CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }


            if (CConstants.YES == IsKeyExist(strMCXSEAdditionalKey))
            {
                objTickerPlantMCXSEAdditional = (CTickerPlantMCXSEAdditional)m_objMCXSEAdditionalInfoHashtable[strMCXSEAdditionalKey];
                // A Hashtable key can map to a null value; in that case the entry stays in the
                // table and SUCCESS is still returned.
                if (null != objTickerPlantMCXSEAdditional)
                {
                    // remove from Hash Table
                    m_objMCXSEAdditionalInfoHashtable.Remove(strMCXSEAdditionalKey);
                }
            }
            else
            {
                // A missing key yields ERROR, so callers can tell a removal from a lookup that
                // found nothing.
                return CConstants.ERROR;
            }
            return CConstants.SUCCESS;
        }// DeleteMCXSEAdditionalInfo()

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

            // Fields are joined in the order segment|instrument type|FT
            // code|underlying|expiry|strike, each in its default ToString form; for example 34, 1,
            // 101, 202, expiry 1234567 and strike 5000 give "34|1|101|202|1234567|5000".
            f_strMCXSETouchlineKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                f_nIdentifierOfTheUnderlying.ToString() + '|' +
                f_nExpiryDate.ToString() + '|' +
                f_nStrikePrice;
            // The key goes out through the ref parameter, and the return value carries status
            // only.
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
            // ContainsKey compares the full key string, so a difference in any single field gives
            // a separate entry.
            if (m_objMCXSEAdditionalInfoHashtable.ContainsKey(f_strMCXSEAdditionalKey))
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
            // Drops every reference the table holds; afterwards GetDetailHashCount returns 0 and
            // every lookup fails until entries are added again.
            m_objMCXSEAdditionalInfoHashtable.Clear();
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
        /// <param name="f_objTickerPlantMCXSEAdditional"></param>
        /// <returns></returns>
        public short GetMCXSEAdditionalDetail(int f_nSegmentId,
            int f_nInstrumentType,
            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            byte[] f_btOptionType,
            int f_nExpiryDate,
            int f_nStrikePrice,
            ref CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            // The segment and instrument type arguments do not enter the key; it is built with 34
            // and 1, the same as the Add and touchline paths.
            string strMCXSESBLastDoneKey = "";

            // Create Key For Hash Table
            if (-1 == CreateKey(34, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref strMCXSESBLastDoneKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", " GetMCXSEAdditionalDetail()", " CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            // Searching Key In Hash Table
            if (CConstants.YES == IsKeyExist(strMCXSESBLastDoneKey))
            {
                // On success the ref parameter receives the stored entry; on failure it keeps
                // whatever the caller passed in.
                f_objTickerPlantMCXSEAdditional = (CTickerPlantMCXSEAdditional)m_objMCXSEAdditionalInfoHashtable[strMCXSESBLastDoneKey];
            }
            else
            {
                return CConstants.ERROR;
            }

            return CConstants.SUCCESS;

        }// GetMCXSEAdditionalDetail()
        #endregion

        #region "  GetDetailHashCount  "

        /// <summary>
        /// Function to Get Total Number of Detail Present in the Detail Hash Table.
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // Counts every key in the table, whichever method added it.
            return m_objMCXSEAdditionalInfoHashtable.Count;

        }// GetDetailHashCount()

        #endregion

        #region " ConvertStructToClassInfo "

        /// <summary>
        /// Function to Convert Structure To Class
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEFAOAdditionalInfo"></param>
        /// <param name="f_objTickerPlantMCXSEAdditional"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEFAOAdditionalInfo f_stInfoFeedMCXSEFAOAdditionalInfo, CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            /// Message Header 
            f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is fixed at 90010 for every converted record, whatever code the
            // incoming header carried.
            f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90010;
            f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes, so both the feed's MsgVersion and m_btMsgVersion must hold
            // at least 12 bytes or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedMCXSEFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // CreateKey later reads the contract fields copied here, so this conversion is what
            // gives the stored entry its key when it is passed to
            // AddOrUpdateMCXSEAdditionalDetail.
            f_objTickerPlantMCXSEAdditional.m_nFTCode = f_stInfoFeedMCXSEFAOAdditionalInfo.FTCode;
            f_objTickerPlantMCXSEAdditional.m_nInstrumentIdentifier = f_stInfoFeedMCXSEFAOAdditionalInfo.InstrumentIdentifier;
            f_objTickerPlantMCXSEAdditional.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXSEFAOAdditionalInfo.IdentifierOfTheUnderlying;
            f_objTickerPlantMCXSEAdditional.m_nMCXSEContractExpiry = f_stInfoFeedMCXSEFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantMCXSEAdditional.m_nMCXSEStrikePrice = f_stInfoFeedMCXSEFAOAdditionalInfo.StrikePrice;
            // Uses fixed widths of 3 bytes of option type and 16 bytes of symbol, and both arrays
            // of each pair need at least that length.
            Buffer.BlockCopy(f_stInfoFeedMCXSEFAOAdditionalInfo.OptionType, 0, f_objTickerPlantMCXSEAdditional.m_btMCXSEOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedMCXSEFAOAdditionalInfo.Symbol, 0, f_objTickerPlantMCXSEAdditional.m_btMCXSESymbol, 0, 16);

            // Prices are copied as received with no scaling; these four are the values the
            // touchline overload later raises or lowers.
            f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.Week52HighPrice; // ENUM_STR_MCXSE_Week52High_Value - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.Week52LowPrice;// ENUM_STR_MCXSE_Week52Low_Value - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.LifeTimeHighPrice; // ENUM_STR_MCXSE_LifeTimeHigh_Value - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.LifeTimeLowPrice;// ENUM_STR_MCXSE_LifeTimeLow_Value - Value                                          
            // Previous-day figures are copied as received, and no other method in this class
            // changes them afterwards.
            f_objTickerPlantMCXSEAdditional.m_nPrevOpenInterest = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevOpenInterest;// ENUM_STR_MCXSE_Prev_Open_Interest - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevHighPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevHighPrice;// ENUM_STR_MCXSE_Prev_Hign_Rate - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevLowPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevLowPrice;// ENUM_STR_MCXSE_Prev_Low_Rate - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevOpenPrice;// ENUM_STR_MCXSE_Prev_Open_Rate - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradedQty = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevTotalTradedQty;// ENUM_STR_MCXSE_Prev_Total_Traded_Qty - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradeValue = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevTotalTradeValue;// ENUM_STR_MCXSE_Prev_Total_Trade_Value - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPrevATP = f_stInfoFeedMCXSEFAOAdditionalInfo.PrevATP;// ENUM_STR_MCXSE_Prev_ATP - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXSEFAOAdditionalInfo.PreviousToPreviousDayClose;// ENUM_STR_MCXSE_Previous_To_Previous_Day_Close - Value                                          
            f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedMCXSEFAOAdditionalInfo.PreviousToPreviousDayOI;// ENUM_STR_MCXSE_Previous_To_Previous_Day_OI - Value                                          
            // Only the passed object is filled; nothing is added to the table here.
            return CConstants.SUCCESS;

        }// ConvertStructToClassInfo() 
        #endregion

        #region "  ConvertStructToClassInfo() for IndicatorResponce  "

        /// <summary>
        /// Function to Convert Structure To Class
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEFAOIndicatorResponseMsg"></param>
        /// <param name="f_objTickerPlantMCXSEAdditional"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEFAOIndicatorResponseMsg f_stInfoFeedMCXSEFAOIndicatorResponseMsg, ref CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            // This key takes segment and instrument type from the message header, unlike the Add
            // and Get paths, which fix them at 34 and 1.
            string strMCXSESBLastDoneKey = "";
            // Create Key For Hash Table
            if (-1 == CreateKey(f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.FTCode,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.IdentifierOfTheUnderlying,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.OptionType,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.ExpiryDate,
                f_stInfoFeedMCXSEFAOIndicatorResponseMsg.StrikePrice,
                ref strMCXSESBLastDoneKey))
            {
                CErrorLog.WriteLog("MCXSE_AdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", 17);
                return CConstants.ERROR;
            }

            // Searching Key In Hash Table
            if (CConstants.YES == IsKeyExist(strMCXSESBLastDoneKey))
            {
                // When the contract is already stored, the ref parameter receives the stored entry
                // in place of the caller's object, so the indicator fields below are written onto
                // that entry and its other data is kept.
                f_objTickerPlantMCXSEAdditional = (CTickerPlantMCXSEAdditional)m_objMCXSEAdditionalInfoHashtable[strMCXSESBLastDoneKey];
            }
            else
            {
                /// Message Header 
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                // New entries get message code 90010, the same as the additional-info conversion,
                // and they also take MsgLength, which that conversion does not set.
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90010;
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;

                // Instrument identifier and symbol are not filled on this path, so a new entry
                // keeps whatever the caller's object already held for them.
                f_objTickerPlantMCXSEAdditional.m_nFTCode = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.FTCode;
                f_objTickerPlantMCXSEAdditional.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.IdentifierOfTheUnderlying;
                f_objTickerPlantMCXSEAdditional.m_nMCXSEContractExpiry = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantMCXSEAdditional.m_nMCXSEStrikePrice = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedMCXSEFAOIndicatorResponseMsg.OptionType, 0, f_objTickerPlantMCXSEAdditional.m_btMCXSEOptionType, 0, 3);
            }

            // These four fields are overwritten on every indicator message, for both new and
            // stored entries.
            f_objTickerPlantMCXSEAdditional.m_nIndicatorType = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantMCXSEAdditional.m_nFrequency = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.Frequency;
            f_objTickerPlantMCXSEAdditional.m_nReferenceTimeStamp = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantMCXSEAdditional.m_nNoOfRecords = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.NoOfRecords;

            // Copies the first NoOfRecords value/type pairs, so both MCXSEFAOIndicatorValues and
            // m_objTickerPlantIndicatorValues need at least that many elements or indexing throws
            // IndexOutOfRangeException. A count of 0 or less copies nothing, and slots past the
            // count keep their earlier values.
            for (int nloop = 0; nloop < f_objTickerPlantMCXSEAdditional.m_nNoOfRecords; nloop++)
            {
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nloop].m_nIndicatorValues = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.MCXSEFAOIndicatorValues[nloop].IndicatorValues;
                f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[nloop].m_nIndicatorType = f_stInfoFeedMCXSEFAOIndicatorResponseMsg.MCXSEFAOIndicatorValues[nloop].IndicatorType;
            }

            // The key is checked again because the branch above never inserts: an existing key has
            // its slot reassigned and a new key is added, so Add never meets a duplicate.
            if (CConstants.YES == IsKeyExist(strMCXSESBLastDoneKey))
            {
                m_objMCXSEAdditionalInfoHashtable[strMCXSESBLastDoneKey] = f_objTickerPlantMCXSEAdditional;
            }
            else
            {
                m_objMCXSEAdditionalInfoHashtable.Add(strMCXSESBLastDoneKey, f_objTickerPlantMCXSEAdditional);
            }

            return CConstants.SUCCESS;

        }// ConvertStructToClassInfo() 

        #endregion

    }// End of Class 

}// End of NameSpace
