/*
 * Keeps CTickerPlantLIFFEAdditional records in a Hashtable keyed by a
 * "segment|instrumentType|FTCode|symbol" string. ConvertStructToClassInfo fills a record from a
 * feed struct. AddOrUpdateLIFFEAdditionalDetail stores that record, GetLIFFEAdditionalDetail reads
 * it back and DeleteLIFFEAdditionalInfo removes it. Add and Get build their keys from the fixed
 * E_SEGMENT_LIFFE_FUTCUR segment and E_INSTRUMENT_TYPE_FUT type, so there only the FTCode and
 * exchange symbol select the entry. Delete builds its key from whatever segment and type it is
 * given. Methods return short status codes: 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;
using GlobalDefs;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// The table is the only state, and every keyed method goes through CreateKey, so an entry is
    /// found only by a key built from the same four parts.
    /// </summary>
    class CLIFFEAdditionalInfo
    {
        /// <summary>
        /// Maps key strings from CreateKey to CTickerPlantLIFFEAdditional references; values come
        /// back as object and are cast on lookup.
        /// </summary>
        private Hashtable m_objLIFFEAdditionalInfoHashtable = new Hashtable();

        /// <summary>
        /// Stores the given object itself, not a copy, so later changes to that object are seen
        /// through the table; a second call with the same FTCode and exchange symbol replaces the
        /// earlier entry.
        /// </summary>
        public short AddOrUpdateLIFFEAdditionalDetail(CTickerPlantLIFFEAdditional f_objTickerPlantLIFFEAdditional)
        {
            String l_strLIFFEAdditionalKey = "";

            if (-1 == CreateKey((int)ENUM_SEGMENT_ID.E_SEGMENT_LIFFE_FUTCUR, (int)ENUM_INSTRUMENT_TYPE.E_INSTRUMENT_TYPE_FUT, f_objTickerPlantLIFFEAdditional.m_nFTCode, f_objTickerPlantLIFFEAdditional.m_btExchangeSymbol, ref l_strLIFFEAdditionalKey))
            {
                CErrorLog.WriteLog("LIFFEAdditionalInfo.cs", "AddOrUpdateLIFFEAdditionalDetail()", "CreateKey() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.E_ERROR_LOG_SEVERITY_PARSER);
                return -1;
            }

            // Hashtable.Add throws ArgumentException on a key already present, so an existing key
            // is overwritten through the indexer instead.
            if (1 == IsKeyExist(l_strLIFFEAdditionalKey))
            {
                m_objLIFFEAdditionalInfoHashtable[l_strLIFFEAdditionalKey] = f_objTickerPlantLIFFEAdditional;
            }
            else
            {
                m_objLIFFEAdditionalInfoHashtable.Add(l_strLIFFEAdditionalKey, f_objTickerPlantLIFFEAdditional);
            }

            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry has the key built from these four arguments; to remove what
        /// AddOrUpdateLIFFEAdditionalDetail stored, the caller must pass E_SEGMENT_LIFFE_FUTCUR and
        /// E_INSTRUMENT_TYPE_FUT as segment and type.
        /// </summary>
        public short DeleteLIFFEAdditionalInfo(int f_nSegmentId,
                                                int f_nInstrumentType,
                                                int f_nFTCode,
                                                byte[] f_btExchangeSymbol)
        {
            String l_strLIFFEAdditionalKey = "";
            CTickerPlantLIFFEAdditional l_objTickerPlantLIFFEAdditional = new CTickerPlantLIFFEAdditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref l_strLIFFEAdditionalKey))
            {
                CErrorLog.WriteLog("LIFFEAdditionalInfo.cs", " DeleteLIFFEAdditionalInfo()", " CreateKey() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.E_ERROR_LOG_SEVERITY_PARSER);
                return -1;
            }

            if (1 == IsKeyExist(l_strLIFFEAdditionalKey))
            {
                l_objTickerPlantLIFFEAdditional = (CTickerPlantLIFFEAdditional)(m_objLIFFEAdditionalInfoHashtable[l_strLIFFEAdditionalKey]);

                // An entry whose stored value is null stays in the table, and the method still
                // returns 0.
                if (null != l_objTickerPlantLIFFEAdditional)
                {
                    m_objLIFFEAdditionalInfoHashtable.Remove(l_strLIFFEAdditionalKey);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Joins the four parts with '|' into the ref string and returns 0; for example segment
        /// value 7, type value 2 and FTCode 1234 give "7|2|1234|" followed by the text
        /// RemoveTrailingNullChar makes from the symbol bytes.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        byte[] f_btExchangeSymbol,
                                        ref String f_strLIFFETouchlineKey)
        {
                    //SegmentID|InstrumentType|ScripCode|ScripSymbol
            f_strLIFFETouchlineKey = f_nSegmentId.ToString() + '|' +
                                     f_nInstrumentType.ToString() + '|' +
                                     f_nFTCode.ToString() + '|' +
                                     CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, the convention every caller here
        /// compares against.
        /// </summary>
        private short IsKeyExist(String f_strLIFFEAdditionalKey)
        {
            if (false == m_objLIFFEAdditionalInfoHashtable.ContainsKey(f_strLIFFEAdditionalKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Empties the table, after which GetDetailHashCount returns 0 and every lookup misses.
        /// </summary>
        public short CleanUp()
        {
            m_objLIFFEAdditionalInfoHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Uses the fixed E_SEGMENT_LIFFE_FUTCUR and E_INSTRUMENT_TYPE_FUT values in place of
        /// f_nSegmentId and f_nInstrumentType, matching the key AddOrUpdateLIFFEAdditionalDetail
        /// builds. On a hit it writes the stored reference, not a copy, into the ref argument; on a
        /// miss it returns -1 and leaves that argument as it was.
        /// </summary>
        public short GetLIFFEAdditionalDetail(int f_nSegmentId,
                                                int f_nInstrumentType,
                                                int f_nFTCode,
                                                byte[] f_btExchangeSymbol,
                                                ref CTickerPlantLIFFEAdditional f_objTickerPlantLIFFEAdditional)
        {
            String l_strLIFFEAdditionalKey = "";

            if (-1 == CreateKey((int)ENUM_SEGMENT_ID.E_SEGMENT_LIFFE_FUTCUR, (int)ENUM_INSTRUMENT_TYPE.E_INSTRUMENT_TYPE_FUT, f_nFTCode, f_btExchangeSymbol, ref l_strLIFFEAdditionalKey))
            {
                CErrorLog.WriteLog("LIFFEAdditionalInfo.cs", " GetLIFFEAdditionalDetail()", " CreateKey() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.E_ERROR_LOG_SEVERITY_PARSER);
                return -1;
            }

            if (1 == IsKeyExist(l_strLIFFEAdditionalKey))
            {
                f_objTickerPlantLIFFEAdditional = (CTickerPlantLIFFEAdditional)(m_objLIFFEAdditionalInfoHashtable[l_strLIFFEAdditionalKey]);
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Number of entries currently stored.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objLIFFEAdditionalInfoHashtable.Count;
        }

        /// <summary>
        /// Copies the feed struct's header, identifiers and previous-session and high/low figures
        /// into an existing target object in place and returns 0. The message code is set to the
        /// fixed additional-detail code whatever the struct header carries, and the header's
        /// message length is not touched.
        /// </summary>
        public short ConvertStructToClassInfo(TickerPlant_LIFFE.tagInfoFeedLIFFEAdditionalInfo f_stInfoFeedLIFFEAdditionalInfo, CTickerPlantLIFFEAdditional f_objTickerPlantLIFFEAdditional)
        {
            f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType =  f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory =  f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_MSG_CODE.E_MSG_LIFFE_INFOFEED_ADDITIONAL_DETAIL;
            f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies a fixed byte count, so each source and target array must
            // hold at least that many bytes or an ArgumentException is thrown; a null array throws
            // ArgumentNullException.
            Buffer.BlockCopy(f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantLIFFEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (int)ENUM_GENERAL_LENGTH.E_MSG_VERSION_LENGTH);

            f_objTickerPlantLIFFEAdditional.m_nFTCode = f_stInfoFeedLIFFEAdditionalInfo.FTCode;
            f_objTickerPlantLIFFEAdditional.m_nContractExpiry = f_stInfoFeedLIFFEAdditionalInfo.ContractExpiry ;
            f_objTickerPlantLIFFEAdditional.m_nPrevATP = f_stInfoFeedLIFFEAdditionalInfo.PrevATP ;
            f_objTickerPlantLIFFEAdditional.m_nStrikePrice = f_stInfoFeedLIFFEAdditionalInfo.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedLIFFEAdditionalInfo.OptionType, 0, f_objTickerPlantLIFFEAdditional.m_btOptionType, 0, (int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH);
            Buffer.BlockCopy(f_stInfoFeedLIFFEAdditionalInfo.Symbol, 0, f_objTickerPlantLIFFEAdditional.m_btSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH);
            Buffer.BlockCopy(f_stInfoFeedLIFFEAdditionalInfo.ExchangeSymbol, 0, f_objTickerPlantLIFFEAdditional.m_btExchangeSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_EXCHANGE_SYMBOL_LENGTH);
            f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice = f_stInfoFeedLIFFEAdditionalInfo.Week52HighPrice;
            f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice = f_stInfoFeedLIFFEAdditionalInfo.Week52LowPrice;
            f_objTickerPlantLIFFEAdditional.m_nLifeTimeHighPrice = f_stInfoFeedLIFFEAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantLIFFEAdditional.m_nLifeTimeLowPrice = f_stInfoFeedLIFFEAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantLIFFEAdditional.m_nPrevOpenInterest = f_stInfoFeedLIFFEAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantLIFFEAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedLIFFEAdditionalInfo.PrevTotalVolumeTraded;
            f_objTickerPlantLIFFEAdditional.m_nPrevTotalTradeValue = f_stInfoFeedLIFFEAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantLIFFEAdditional.m_nPrevWAP = f_stInfoFeedLIFFEAdditionalInfo.PrevWAP;
            f_objTickerPlantLIFFEAdditional.m_nPreviousLowRate = f_stInfoFeedLIFFEAdditionalInfo.PreviousLowRate;
            f_objTickerPlantLIFFEAdditional.m_nPreviousOpenRate = f_stInfoFeedLIFFEAdditionalInfo.PreviousOpenRate;
            f_objTickerPlantLIFFEAdditional.m_nPreviousHighRate = f_stInfoFeedLIFFEAdditionalInfo.PreviousHighRate;
            f_objTickerPlantLIFFEAdditional.m_nPrevLTP = f_stInfoFeedLIFFEAdditionalInfo.PrevLTP;
            f_objTickerPlantLIFFEAdditional.m_nPrevSettlementPrice = f_stInfoFeedLIFFEAdditionalInfo.PrevSettlementPrice;

            return 0;
        }
    }
}
