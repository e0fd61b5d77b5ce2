using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// Keeps one CTickerPlantLMEAdditional per key "segment|instrumentType|FTCode|exchangeSymbol".
    /// Stored objects are the caller's own instances, not copies, so later changes by the caller
    /// show up here.
    /// </summary>
    internal class CLMEAdditionalInfo
    {
        /// <summary>
        /// Non-generic Hashtable holding string keys and CTickerPlantLMEAdditional values. There is
        /// no locking, so concurrent writers must synchronize outside this class.
        /// </summary>
        private Hashtable m_objLMEAdditionalInfoHashtable = new Hashtable();

        //		---------------------------------------------------------------------------------------------
        /// Function Name       :   AddOrUpdateLMEAdditionalDetail
        /// Inputs              :   CTickerPlantLMEAdditional which contains LME Additional structure
        /// Returns             :   short
        /// Description         :   Update the LME Additional Detail hashtable. If the entry already exits, 
        ///                         the value is updated
        //		---------------------------------------------------------------------------------------------
        public short AddOrUpdateLMEAdditionalDetail(CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            //Get the key
            string strLMEAdditionalInfoKey = "";
            // The key uses the segment and instrument type from the message header. A record filed
            // under any segment other than LME can therefore never be found by Get or Delete,
            // which always build the key with the LME segment.
            if (-1 == CreateKey(f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantLMEAdditional.m_nFTCode, f_objTickerPlantLMEAdditional.m_btExchangeSymbol, ref strLMEAdditionalInfoKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMEAddiionalInfo.cs",
                    "     AddOrUpdateLMEAdditionalDetail()",
                    " CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // CreateKey as shown always returns 0, so this branch is only reached if CreateKey
                // gains a failure path.
                return (-1);
            }

            //	If key is there then update the existing value for key.
            if (1 == IsKeyExist(strLMEAdditionalInfoKey))
            {
                // The reference is replaced, not merged, so fields absent from the new record are
                // lost. The cast is a no-op upcast.
                m_objLMEAdditionalInfoHashtable[strLMEAdditionalInfoKey] = (CTickerPlantLMEAdditional)f_objTickerPlantLMEAdditional;
            }
            else
            {
                // Add throws on a duplicate key. The IsKeyExist check above prevents that in
                // single-threaded use.
                m_objLMEAdditionalInfoHashtable.Add(strLMEAdditionalInfoKey, (CTickerPlantLMEAdditional)f_objTickerPlantLMEAdditional);
            }

            // 0 means the record was stored, whether it was a new entry or a replacement.
            return 0;
        }

        //		---------------------------------------------------------------------------------------------
        /// Function Name       :   AddOrUpdateLMEAdditionalDetail
        /// Inputs              :   tagInfoFeedLMETouchline which contains LME Touchline structure
        /// Returns             :   short
        /// Description         :   Checks whether an LME Additional entry exists for the touchline.
        ///                         Returns -1 if it doesn't exist
        //		---------------------------------------------------------------------------------------------
        public short AddOrUpdateLMEAdditionalDetail(tagInfoFeedLMETouchline f_stInfoFeedLMETouchline)
        {
            //Get the key
            string strLMEAdditionalInfoKey = "";
            // Builds the same key shape as the additional-info overload, but from a touchline's
            // header, FTCode and exchange symbol.
            if (-1 == CreateKey(f_stInfoFeedLMETouchline.InfoFeedMsgHeader.SegmentId,
                f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedLMETouchline.FTCode,
                f_stInfoFeedLMETouchline.ExchangeSymbol, ref strLMEAdditionalInfoKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMEAddiionalInfo.cs",
                    "     AddOrUpdateLMEAdditionalDetail()",
                    " CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // -1 here means key creation failed. It is indistinguishable from the "not found"
                // result below.
                return (-1);
            }

            //	Check whether the key is there.
            if (1 == IsKeyExist(strLMEAdditionalInfoKey))
            {
                // The entry is only looked up. Nothing in the touchline is written to it and the
                // table is not changed, so this overload acts as an existence check.
                CTickerPlantLMEAdditional objTickerPlantLMEAdditional = null;
                // The fetched value is not used after this line.
                objTickerPlantLMEAdditional = (CTickerPlantLMEAdditional)m_objLMEAdditionalInfoHashtable[strLMEAdditionalInfoKey];
            }
            else
            {
                // -1 when no additional-info entry exists for this touchline, so callers cannot
                // tell a missing entry from a key failure.
                return (-1);
            }

            // 0 only confirms the entry exists. Nothing was added or updated.
            return 0;
        }

        //		---------------------------------------------------------------------------------------------
        /// Function Name       :   DeleteLMEAdditionalInfo()
        /// Inputs              :   f_nFTCode, f_btExchangeSymbol, f_nInstrumentType
        /// Returns             :   short
        /// Description         :   check for the LME Additional instance. If it already exits the 
        ///                         corresponding entry from the hashtable is removed.
        //		---------------------------------------------------------------------------------------------
        public short DeleteLMEAdditionalInfo(int f_nFTCode, byte[] f_btExchangeSymbol, int f_nInstrumentType)
        {
            // The segment is fixed to LME, so only entries stored with the LME segment id can be
            // deleted.
            string strLMEAdditionalInfoKey = "";
            // This instance is discarded once a stored value is found, or is never used on the
            // other paths.
            CTickerPlantLMEAdditional objTickerPlantLMEAdditional = new CTickerPlantLMEAdditional();

            // Convert.ToInt32 on the enum gives its underlying numeric value, so the key text
            // matches the header SegmentId when both use the same numbering.
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME), f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strLMEAdditionalInfoKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMEAddiionalInfo.cs",
                    " DeleteLMEAdditionalInfo()",
                    " CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // On failure the table is left unchanged.
                return (-1);
            }

            //If the entry is already available then remove it from the hashtable
            if (1 == IsKeyExist(strLMEAdditionalInfoKey))
            {
                // The stored value is checked for null first, so a null value stays in the table
                // and the call still returns 0.
                objTickerPlantLMEAdditional = (CTickerPlantLMEAdditional)m_objLMEAdditionalInfoHashtable[strLMEAdditionalInfoKey];
                if (null != objTickerPlantLMEAdditional)
                {
                    // Remove on a missing key is a no-op, but it is only reached here when the key
                    // exists.
                    m_objLMEAdditionalInfoHashtable.Remove(strLMEAdditionalInfoKey);
                }
            }
            else
            {
                // Deleting a key that does not exist is reported as -1 rather than treated as
                // success.
                return (-1);
            }

            // 0 is returned even when the stored value was null and so not removed.
            return 0;
        }

        //////////////////////////////////////////////////////////////////
        //	Function Name 	:	CreateKey
        //	Description		:	To convert the parameters into key
        //	Return Value	:	Funtion returns 0, if successful in creating the key, else returns -1
        //////////////////////////////////////////////////////////////////
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strLMETouchlineKey)
        {
            // Example: segment 5, type 2, FTCode 1001, symbol bytes "CU" plus trailing nulls gives
            // "5|2|1001|CU". Trailing nulls are stripped so fixed-width buffers match shorter
            // ones.
            f_strLMETouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always 0, so the -1 checks made by callers never fire with this body.
            return 0;
        }

        //		------------------------------------------------------------------------------------
        /// Function Name       :   IsKeyExist
        /// Inputs              :   Key
        /// Returns             :   short, 1: If key is exists 0: If key doesn't exist
        /// Description         :   Check for the specified LME Additional instance.
        //		------------------------------------------------------------------------------------
        private short IsKeyExist(String f_strLMEAdditionalKey)
        {
            // The key is compared by ordinal string equality, so case and spacing must match
            // exactly.
            if (false == m_objLMEAdditionalInfoHashtable.ContainsKey(f_strLMEAdditionalKey))
            {
                return (0);
            }
            return (1);
        }

        //		------------------------------------------------------------------------------------
        /// Function Name       :   Cleanup
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Clean up the LME Additional hashtable
        //		------------------------------------------------------------------------------------
        public short CleanUp()
        {
            // Only drops the references. The stored objects are not otherwise cleared.
            m_objLMEAdditionalInfoHashtable.Clear();

            // Always 0.
            return 0;
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   GetLMEAdditionalDetail
        /// Inputs              :   FTCode, ExchangeSymbol for which LMEAdditional has to be
        ///                         retrieved
        /// Returns             :   short
        /// Description         :   To get the LME Additional Information
        //		------------------------------------------------------------------------
        public short GetLMEAdditionalDetail(int f_nFTCode, int f_nInstrumentType, byte[] f_btExchangeSymbol,
            ref CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            // The lookup is always under the LME segment, whatever segment the record carried when
            // it was added.
            string strLMEAdditionalInfoKey = "";
            // Same key format as AddOrUpdateLMEAdditionalDetail. The instrument type must match
            // the stored header value exactly.
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME), f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strLMEAdditionalInfoKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMEAddiionalInfo.cs",
                    " GetLMEAdditionalDetail()",
                    " CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // When -1 is returned, the ref argument keeps whatever the caller passed in.
                return (-1);
            }

            if (1 == IsKeyExist(strLMEAdditionalInfoKey))
            {
                // Hands back the stored reference itself, so changes the caller makes to it alter
                // the cached entry.
                f_objTickerPlantLMEAdditional = (CTickerPlantLMEAdditional)m_objLMEAdditionalInfoHashtable[strLMEAdditionalInfoKey];
            }
            else
            {
                // A missing key leaves the ref argument untouched and returns -1.
                return (-1);
            }

            // 0 means the ref argument now points at the stored object.
            return 0;
        }

        //		------------------------------------------------------------------------------
        /// Function Name       :	GetDetailHashCount
        /// Description         :   Gets the Detail hashcount
        //		------------------------------------------------------------------------------
        public int GetDetailHashCount()
        {
            // Number of stored keys, counted across every segment and instrument type.
            return (m_objLMEAdditionalInfoHashtable.Count);
        }

        //		------------------------------------------------------------------------------
        /// Function Name       :	ConvertStructToClassInfo
        /// Inputs				:	structure variable which contains raw data received from
        ///                         exchange
        ///                         Class Variable where the values has to be copied
        /// Description         :   This function is required to convert the structure into class.
        ///                         We use the structures and class for data transfer. Class copying
        ///                         is faster than structure copying.
        //		------------------------------------------------------------------------------
        public short ConvertStructToClassInfo(tagInfoFeedLMEAdditionalInfo f_stInfoFeedLMEAdditionalInfo, CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            //Copy the msgheader
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            // The header fields are copied one by one. The target header object must already exist
            // or this throws.
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            // Message category comes from the feed, while the message code below is forced to a
            // fixed value.
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // Every converted record is tagged with the additional-info message code, whatever
            // code the raw header held.
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CNSEConstants.eNSEMsgCode.e_NSE_INFO_ADDITIONAL_MSGCODE;
            // Timestamp copied unchanged from the feed header.
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes. Both arrays must be at least 12 long, or BlockCopy throws
            // ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0,
                f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Length copied as received, without checking it against the copied fields.
            f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader.MsgLength;

            //Copy the struct variables into Class
            f_objTickerPlantLMEAdditional.m_nFTCode = f_stInfoFeedLMEAdditionalInfo.FTCode;
            // Symbol and ExchangeSymbol copy exactly 21 bytes each. A shorter source or target
            // array throws.
            Buffer.BlockCopy(f_stInfoFeedLMEAdditionalInfo.Symbol, 0,
                f_objTickerPlantLMEAdditional.m_btSymbol, 0, 21);
            // This exchange symbol later forms the last part of the key, after trailing nulls are
            // removed.
            Buffer.BlockCopy(f_stInfoFeedLMEAdditionalInfo.ExchangeSymbol, 0,
                f_objTickerPlantLMEAdditional.m_btExchangeSymbol, 0, 21);
            // Copies exactly 3 bytes.
            Buffer.BlockCopy(f_stInfoFeedLMEAdditionalInfo.OptionType, 0,
                f_objTickerPlantLMEAdditional.m_btOptionType, 0, 3);
            // The price fields are copied raw, with no multiplier applied.
            f_objTickerPlantLMEAdditional.m_nPriceMultiplier = f_stInfoFeedLMEAdditionalInfo.PriceMultiplier;
            f_objTickerPlantLMEAdditional.m_nStrikePriceMultiplier = f_stInfoFeedLMEAdditionalInfo.StrikePriceMultiplier;
            f_objTickerPlantLMEAdditional.m_nContractExpiry = f_stInfoFeedLMEAdditionalInfo.ContractExpiry;
            f_objTickerPlantLMEAdditional.m_nStrikePrice = f_stInfoFeedLMEAdditionalInfo.StrikePrice;
            f_objTickerPlantLMEAdditional.m_nPrevATP = f_stInfoFeedLMEAdditionalInfo.PrevATP;
            f_objTickerPlantLMEAdditional.m_nPrevWAP = f_stInfoFeedLMEAdditionalInfo.PrevWAP;
            f_objTickerPlantLMEAdditional.m_nPrevSettlementPrice = f_stInfoFeedLMEAdditionalInfo.PrevSettlementPrice;
            f_objTickerPlantLMEAdditional.m_nPrevLTP = f_stInfoFeedLMEAdditionalInfo.PrevLTP;
            f_objTickerPlantLMEAdditional.m_nPrevNoOfTrades = f_stInfoFeedLMEAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantLMEAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedLMEAdditionalInfo.PrevTotalVolumeTraded;
            f_objTickerPlantLMEAdditional.m_nPrevTotalTradeValue = f_stInfoFeedLMEAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantLMEAdditional.m_nWeekTotalTradedQty = f_stInfoFeedLMEAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantLMEAdditional.m_nWeekTotalTradeValue = f_stInfoFeedLMEAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantLMEAdditional.m_nPrevOpenInterest = f_stInfoFeedLMEAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantLMEAdditional.m_nPreviousOpenRate = f_stInfoFeedLMEAdditionalInfo.PreviousOpenRate;
            f_objTickerPlantLMEAdditional.m_nPreviousHighRate = f_stInfoFeedLMEAdditionalInfo.PreviousHighRate;
            f_objTickerPlantLMEAdditional.m_nPreviousLowRate = f_stInfoFeedLMEAdditionalInfo.PreviousLowRate;
            f_objTickerPlantLMEAdditional.m_nPrevClosePrice = f_stInfoFeedLMEAdditionalInfo.PrevClosePrice;
            f_objTickerPlantLMEAdditional.m_nWeekHighPrice = f_stInfoFeedLMEAdditionalInfo.WeekHighPrice;
            f_objTickerPlantLMEAdditional.m_nMonthHighPrice = f_stInfoFeedLMEAdditionalInfo.MonthHighPrice;
            f_objTickerPlantLMEAdditional.m_nMonthLowPrice = f_stInfoFeedLMEAdditionalInfo.MonthLowPrice;
            f_objTickerPlantLMEAdditional.m_nWeek52HighPrice = f_stInfoFeedLMEAdditionalInfo.Week52HighPrice;
            f_objTickerPlantLMEAdditional.m_nWeek52LowPrice = f_stInfoFeedLMEAdditionalInfo.Week52LowPrice;
            // Copies exactly 101 bytes, so both arrays must hold at least 101.
            Buffer.BlockCopy(f_stInfoFeedLMEAdditionalInfo.SymbolDetail, 0, f_objTickerPlantLMEAdditional.m_btSymbolDetail, 0, 101);
            // Session indicator copied as received.
            f_objTickerPlantLMEAdditional.m_nSessionIndicator = f_stInfoFeedLMEAdditionalInfo.SessionIndicator;

            //If we receive negative value from the lower layer, it should be considered as 0.
            if (f_objTickerPlantLMEAdditional.m_nWeek52HighPrice < 0)
            {
                // A negative 52-week high is stored as 0, for example -1 becomes 0.
                f_objTickerPlantLMEAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantLMEAdditional.m_nWeek52LowPrice < 0)
            {
                // A negative 52-week low is stored as 0.
                f_objTickerPlantLMEAdditional.m_nWeek52LowPrice = 0;
            }
            // The lifetime high and low are clamped but never assigned from the struct, so they
            // keep whatever the target object already held.
            if (f_objTickerPlantLMEAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantLMEAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantLMEAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantLMEAdditional.m_nLifeTimeLowPrice = 0;
            }

            // Always 0. Exceptions from BlockCopy are not caught here.
            return 0;
        }
    }
}
