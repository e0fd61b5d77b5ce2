/*
 * Keeps an in-memory table of additional per-contract details for the MCX-FAO segment, keyed by a
 * pipe-joined string of segment, instrument type, FT code, an identifier, expiry, strike and
 * option text. Full detail records (format 90005) are filled by ConvertStructToClassInfo and then
 * inserted or replaced by AddOrUpdateMCXFAOAdditionalDetail. Touchline structs (format 50002) only
 * adjust the 52-week and lifetime high/low of records that are already stored. Indicator responses
 * (format 50010) merge indicator values into a stored record or store a new one. Every lookup,
 * insert and removal rebuilds the key through CreateKey, so a record is found only when the caller
 * passes the same fields in the same form used to store it.
 */
#region Using Directives

using System;
using System.Text;
using System.Collections;

using TickerPlant_Common;
#endregion Using Directives

// CMCXFAOAdditionalInfo holds instance of Hashtable for internal storage
// The Hashtable CONTAINS all Additional instances of MCX-FAO Script Traded
// Each Instance contains the required Additional information,
// AddOrUpdateMCXFAOAdditionalDetail() to be called to create / update the instance and add it to Hashtable
// CreateKey() is used to create key to uniquely identify the Hashtable instance based on information passed
// GetMCXFAOAdditionalDetail() is used to retrieve a CTickerPlantMCXFAOAdditional from Hashtable instance
// DeleteMCXFAOAdditionalInfo() is used to remove the instance from the Hashtable, based on information passed
// CleanUp() is used to clean the Hashtable

namespace TickerPlant_MCX
{
    /// <summary>
    /// Owns the only table of records, held as object references, so a stored record changed in
    /// place (as the touchline and indicator paths do) is visible to every later lookup without
    /// reinserting it.
    /// </summary>
    internal class CMCXFAOAdditionalInfo
    {
        #region Constructor

        // constructor
        public CMCXFAOAdditionalInfo()
        {

        }
        #endregion Constructor

        #region Private Member Declarations
        // Log level passed to CErrorLog.WriteLog()
        private const short LOG_BOTH = 6;

        // This will host the Additional Instance of CTickerPlantMCXFAOAdditional class
        private Hashtable m_objMCXFAOAdditionalInfoHashtable = new Hashtable();
        #endregion Private Member Declarations

        #region Public Functions
        // AddOrUpdateMCXFAOAdditionalDetail() for update and add Message Format 90005
        public short AddOrUpdateMCXFAOAdditionalDetail(CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
        {
            // If the header instrument type matches neither case below, no key is built and the
            // record is filed under this initial value, which every such record then shares.
            string strMCXAdditionalKey = "";

            // The identifier placed in the key depends on the header instrument type: type 1 uses
            // the underlying identifier and type 2 uses the instrument identifier; the segment is
            // always fixed to MCX-FAO, not taken from the header.
            switch (f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case 1:
                    {
                        if (-1 == CreateKey((Int32)ENUM_SEGMENT_ID.SEGMENT_ID_MCXFAO
                                            , f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType
                                            , f_objTickerPlantMCXFAOAdditional.m_nFTCode
                                            , f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying
                                            , f_objTickerPlantMCXFAOAdditional.m_nExpiryDate
                                            , f_objTickerPlantMCXFAOAdditional.m_nStrikePrice
                                            , f_objTickerPlantMCXFAOAdditional.m_btOptionType
                                            , ref strMCXAdditionalKey))
                        {
                            CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", "AddOrUpdateMCXFAOAdditionalDetail()", "CreateKey() Failed.", LOG_BOTH);
                            // A -1 result means nothing was stored or replaced.
                            return -1;
                        }
                        break;
                    }
                case 2:
                    {
                        if (-1 == CreateKey((Int32)ENUM_SEGMENT_ID.SEGMENT_ID_MCXFAO
                                            , f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType
                                            , f_objTickerPlantMCXFAOAdditional.m_nFTCode
                                            , f_objTickerPlantMCXFAOAdditional.m_nInstrumentIdentifier
                                            , f_objTickerPlantMCXFAOAdditional.m_nExpiryDate
                                            , f_objTickerPlantMCXFAOAdditional.m_nStrikePrice
                                            , f_objTickerPlantMCXFAOAdditional.m_btOptionType
                                            , ref strMCXAdditionalKey))
                        {
                            CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", "AddOrUpdateMCXFAOAdditionalDetail()", "CreateKey() Failed.", LOG_BOTH);
                            return -1;
                        }
                        break;
                    }
            }

            // An existing entry is replaced by the new object, not merged, so indicator values
            // stored earlier under this key are kept only if the caller's new object already holds
            // them.
            if (1 == IsKeyExist(strMCXAdditionalKey))
            {
                m_objMCXFAOAdditionalInfoHashtable[strMCXAdditionalKey] = f_objTickerPlantMCXFAOAdditional;
            }
            else
            {
                // Hashtable.Add throws on a duplicate key, which is why the existence check comes
                // first.
                m_objMCXFAOAdditionalInfoHashtable.Add(strMCXAdditionalKey, f_objTickerPlantMCXFAOAdditional);
            }

            return 0;
        }
        // AddOrUpdateMCXFAOAdditionalDetail() for update and add Message Format 50002
        public short AddOrUpdateMCXFAOAdditionalDetail(tagInfoFeedMCXTouchline f_stInfoFeedMCXFAOTouchline)
        {
            // Touchline records never create entries; they can only adjust the price extremes of a
            // record stored earlier under the same key.
            string strMCXAdditionalKey = "";

            // The key always uses the futures instrument type and the underlying identifier, so it
            // matches only records stored under that type and identifier, whatever kind of
            // contract the touchline describes.
            if (-1 == CreateKey((Int32)ENUM_SEGMENT_ID.SEGMENT_ID_MCXFAO
                    , (Int32)ENUM_INSTRUMENT_TYPE.INST_TYPE_FUTURES
                    , f_stInfoFeedMCXFAOTouchline.FTCode
                    , f_stInfoFeedMCXFAOTouchline.IdentifierOfTheUnderlying
                    , f_stInfoFeedMCXFAOTouchline.MCXContractExpiry
                    , f_stInfoFeedMCXFAOTouchline.MCXStrikePrice
                    , f_stInfoFeedMCXFAOTouchline.MCXOptionType
                    , ref strMCXAdditionalKey))
            {
                CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", "AddOrUpdateMCXFAOAdditionalDetail()", "CreateKey() Failed.", LOG_BOTH);
                return -1;

            }

            // When no record exists the method falls through to return -1 and the touchline data
            // is dropped.
            if (1 == IsKeyExist(strMCXAdditionalKey))
            {
                // The stored object is changed in place, so no reinsert into the table is needed
                // after the updates below.
                CTickerPlantMCXFAOAdditional objMCXAdditionalInfo = (CTickerPlantMCXFAOAdditional)m_objMCXFAOAdditionalInfoHashtable[strMCXAdditionalKey];
                // Only a positive session high is considered; a zero or negative high rate leaves
                // both stored highs unchanged.
                if (f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXHighRate > 0)//High
                {
                    // A stored high of zero counts as not set and stays zero; otherwise the high
                    // only rises, e.g. stored 1200 with incoming 1250 becomes 1250, while incoming
                    // 1150 leaves 1200.
                    if ((objMCXAdditionalInfo.m_nWeek52HighPrice != 0) && (objMCXAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXHighRate))
                    {
                        objMCXAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXHighRate;
                    }
                    if ((objMCXAdditionalInfo.m_nLifeTimeHighPrice != 0) && (objMCXAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXHighRate))
                    {
                        objMCXAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXHighRate;
                    }
                }
                // Same rule for lows: only a positive session low is considered.
                if (f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXLowRate > 0) //Low
                {
                    // Lows only fall and a stored zero is left alone, e.g. stored 900 with
                    // incoming 880 becomes 880, while incoming 950 leaves 900.
                    if ((objMCXAdditionalInfo.m_nWeek52LowPrice != 0) && (objMCXAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXLowRate))
                    {
                        objMCXAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXLowRate;
                    }
                    if ((objMCXAdditionalInfo.m_nLifeTimeLowPrice != 0) && (objMCXAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXLowRate))
                    {
                        objMCXAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedMCXFAOTouchline.InfoFeedMCXOHLC.MCXLowRate;
                    }
                }
                // Success means the record was found, whether or not any price actually changed.
                return 0;
            }
            // Reached only when the key is absent.
            return -1;
        }

        // DeleteMCXFAOAdditionalInfo()
        public short DeleteMCXFAOAdditionalInfo( Int32 f_nSegmentId
                                            , Int32 f_nInstrumentType
                                            , Int32 f_nFTCode
                                            , Int32 f_nIdentifierOfTheUnderlying
                                            , Int32 f_nExpiryDate
                                            , Int32 f_nStrikePrice
                                            , byte[] f_btOptionType
                                            )
        {
            string strMCXAdditionalKey = "";
            CTickerPlantMCXFAOAdditional objTickerPlantMCXFAOAdditional = new CTickerPlantMCXFAOAdditional();

            // Unlike GetMCXFAOAdditionalDetail, deletion uses the caller's segment and instrument
            // type and option bytes as given, so they must match the values used when the record
            // was stored.
            if (-1 == CreateKey(f_nSegmentId
                                , f_nInstrumentType
                                , f_nFTCode
                                , f_nIdentifierOfTheUnderlying
                                , f_nExpiryDate
                                , f_nStrikePrice
                                , f_btOptionType
                                , ref strMCXAdditionalKey))
            {
                CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", " DeleteMCXFAOAdditionalInfo()", " CreateKey() Failed.", LOG_BOTH);
                return -1;
            }

            if (1 == IsKeyExist(strMCXAdditionalKey))
            {
                objTickerPlantMCXFAOAdditional = (CTickerPlantMCXFAOAdditional)m_objMCXFAOAdditionalInfoHashtable[strMCXAdditionalKey];
                // The table can hold a null value under a key; such an entry is not removed, yet
                // the method still returns 0.
                if (null != objTickerPlantMCXFAOAdditional)
                {
                    m_objMCXFAOAdditionalInfoHashtable.Remove(strMCXAdditionalKey);
                }
            }
            else
            {
                // A missing key is reported as -1 and the table is left unchanged.
                return -1;
            }
            return 0;
        }
        // CreateKey()
        public static short CreateKey( Int32 f_nSegmentId
                                        , Int32 f_nInstrumentType
                                        , Int32 f_nFTCode
                                        , Int32 f_nIdentifierOfTheUnderlying
                                        , Int32 f_nExpiryDate
                                        , Int32 f_nStrikePrice
                                        , byte[] f_btOptionType
                                        , ref string f_strMCXFAOTouchlineKey)
        {
            // Fields are joined with '|' in a fixed order; e.g. segment 3, type 1, FT code 10,
            // identifier 2500, expiry 900, strike 500000 and option text CE give
            // "3|1|10|2500|900|500000|CE". The strike is converted by string concatenation, which
            // gives the same text as ToString. The option bytes are turned into text by
            // CCommonFunctions.RemoveTrailingNullChar.
            f_strMCXFAOTouchlineKey = f_nSegmentId.ToString() + '|'
                        + f_nInstrumentType.ToString() + '|'
                        + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' + f_nExpiryDate.ToString() + '|'
                        + f_nStrikePrice + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        // IsKeyExist()
        private short IsKeyExist(string f_strMCXFAOAdditionalKey)
        {
            // Returns 1 or 0 rather than a bool; callers compare against 1.
            if (m_objMCXFAOAdditionalInfoHashtable.ContainsKey(f_strMCXFAOAdditionalKey))
            {
                return 1;
            }
            return 0;
        }

        // CleanUp()
        public short CleanUp()
        {
            // Drops every record; GetDetailHashCount returns 0 afterwards until new records are
            // added.
            m_objMCXFAOAdditionalInfoHashtable.Clear();
            return 0;
        }

        // GetMCXFAOAdditionalDetail()
        public short GetMCXFAOAdditionalDetail(Int32 f_nSegmentId
                                                , Int32 f_nInstrumentType
                                                , Int32 f_nFTCode
                                                , Int32 f_nIdentifierOfTheUnderlying
                                                , Int32 f_nExpiryDate
                                                , Int32 f_nStrikePrice
                                                , byte[] f_btOptionType
                                                , ref CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional
                                                )
        {
            // For an instrument type other than futures or options, no key is built and the lookup
            // uses this initial value.
            string strMCXAdditionalKey = "";

            // f_nSegmentId is not used here; the key always carries the MCX-FAO segment, and the
            // instrument type is fixed to the matching enum value.
            switch (f_nInstrumentType)
            {
                case (Int32)ENUM_INSTRUMENT_TYPE.INST_TYPE_FUTURES:
                    {
                        if (-1 == CreateKey((Int32)ENUM_SEGMENT_ID.SEGMENT_ID_MCXFAO
                                            , (Int32)ENUM_INSTRUMENT_TYPE.INST_TYPE_FUTURES
                                            , f_nFTCode
                                            , f_nIdentifierOfTheUnderlying
                                            , f_nExpiryDate
                                            , f_nStrikePrice
                                            , f_btOptionType
                                            , ref strMCXAdditionalKey))
                        {
                            CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", " GetMCXFAOAdditionalDetail()", " CreateKey() Failed.", LOG_BOTH);
                            return -1;
                        }
                        break;
                    }
                case (int)ENUM_INSTRUMENT_TYPE.INST_TYPE_OPTIONS:
                    {
                        // For options the caller's option type is replaced by a single space
                        // before the key is built, so an options lookup matches only a record
                        // whose stored option type turns into that same text; only the local
                        // parameter is reassigned, so the caller's array is unchanged.
                        f_btOptionType = Encoding.ASCII.GetBytes(" ");
                        if (-1 == CreateKey((Int32)ENUM_SEGMENT_ID.SEGMENT_ID_MCXFAO
                                            , (Int32)ENUM_INSTRUMENT_TYPE.INST_TYPE_OPTIONS
                                            , f_nFTCode
                                            , f_nIdentifierOfTheUnderlying
                                            , f_nExpiryDate
                                            , f_nStrikePrice
                                            , f_btOptionType
                                            , ref strMCXAdditionalKey))
                        {
                            CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", " GetMCXFAOAdditionalDetail()", " CreateKey() Failed.", LOG_BOTH);
                            return -1;
                        }
                        break;
                    }

            }

            // Lookup only; a miss never creates a record.
            if (1 == IsKeyExist(strMCXAdditionalKey))
            {
                // The caller receives the stored object itself, so changes made through this
                // reference also change the table entry.
                f_objTickerPlantMCXFAOAdditional = (CTickerPlantMCXFAOAdditional)m_objMCXFAOAdditionalInfoHashtable[strMCXAdditionalKey];
            }
            else
            {
                // On a miss the ref argument keeps whatever the caller passed in.
                return -1;
            }
            return 0;
        }

        // GetDetailHashCount()
        public int GetDetailHashCount()
        {
            // Number of stored records, including any filed under a key that was never built.
            return m_objMCXFAOAdditionalInfoHashtable.Count;
        }
        #endregion Public Functions

        #region Protected / Private Stuff

        // FOR MCX-FAO Additional message Info format 90005
        public short ConvertStructToClassInfo( tagInfoFeedMCXFAOAdditionalInfo f_stInfoFeedMCXFAOAdditionalInfo
                                             , CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)

        {
            // Copies the 90005 struct field by field into a caller-supplied object; the table is
            // not touched here.
            f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set from the response enum rather than copied from the incoming
            // header.
            f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_RESPONSE_TYPE.RESP_MCX_FAO_ADDITIONAL_INFO;
            f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Each BlockCopy moves a fixed number of bytes; Buffer.BlockCopy throws if the source
            // or destination array is shorter than that count, so every array on both sides must
            // be at least as long as the count it is given.
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantMCXFAOAdditional.m_nFTCode = f_stInfoFeedMCXFAOAdditionalInfo.FTCode;
            f_objTickerPlantMCXFAOAdditional.m_nInstrumentIdentifier = f_stInfoFeedMCXFAOAdditionalInfo.InstrumentIdentifier;
            f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXFAOAdditionalInfo.IdentifierOfTheUnderlying;
            f_objTickerPlantMCXFAOAdditional.m_nExpiryDate = f_stInfoFeedMCXFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantMCXFAOAdditional.m_nStrikePrice = f_stInfoFeedMCXFAOAdditionalInfo.StrikePrice;
            // Only the first 3 option-type bytes are kept; these bytes later feed the key through
            // CreateKey.
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantMCXFAOAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantMCXFAOAdditional.m_btSymbol, 0, 16);
            f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedMCXFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedMCXFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantMCXFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantMCXFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantMCXFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantMCXFAOAdditional.m_nPrevHighPrice = f_stInfoFeedMCXFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantMCXFAOAdditional.m_nPrevLowPrice = f_stInfoFeedMCXFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantMCXFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenPrice;
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantMCXFAOAdditional.m_btInstrumentCode, 0, 14);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.PriceQuoteUnit, 0, f_objTickerPlantMCXFAOAdditional.m_btPriceQuoteUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.CommodityGroup, 0, f_objTickerPlantMCXFAOAdditional.m_btCommodityGroup, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.DeliveryUnit, 0, f_objTickerPlantMCXFAOAdditional.m_btDeliveryUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.InstrumentName, 0, f_objTickerPlantMCXFAOAdditional.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.TradingUnit, 0, f_objTickerPlantMCXFAOAdditional.m_btTradingUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedMCXFAOAdditionalInfo.ContractMonth, 0, f_objTickerPlantMCXFAOAdditional.m_btContractMonth, 0, 11);
            // The contract dates, lot size and tick size are copied unchanged, with no conversion.
            f_objTickerPlantMCXFAOAdditional.m_nPriceQuoteQuantity = f_stInfoFeedMCXFAOAdditionalInfo.PriceQuoteQuantity;
            f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodStartDate = f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodStartDate;
            f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodEndDate = f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodEndDate;
            f_objTickerPlantMCXFAOAdditional.m_nDeliveryStartDate = f_stInfoFeedMCXFAOAdditionalInfo.DeliveryStartDate;
            f_objTickerPlantMCXFAOAdditional.m_nDeliveryEndDate = f_stInfoFeedMCXFAOAdditionalInfo.DeliveryEndDate;
            f_objTickerPlantMCXFAOAdditional.m_nContractStartDate = f_stInfoFeedMCXFAOAdditionalInfo.ContractStartDate;
            f_objTickerPlantMCXFAOAdditional.m_nLotSize = f_stInfoFeedMCXFAOAdditionalInfo.LotSize;
            f_objTickerPlantMCXFAOAdditional.m_nTickSize = f_stInfoFeedMCXFAOAdditionalInfo.TickSize;

            // Previous-day averages and the rolling sums are stored as received; nothing here
            // recomputes them.
            f_objTickerPlantMCXFAOAdditional.m_nPrevATP = f_stInfoFeedMCXFAOAdditionalInfo.PrevATP;
            f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayClose;
            f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayOI;
            f_objTickerPlantMCXFAOAdditional.m_nSumOf19Days = f_stInfoFeedMCXFAOAdditionalInfo.SumOf19Days;
            f_objTickerPlantMCXFAOAdditional.m_nSumOf49Days = f_stInfoFeedMCXFAOAdditionalInfo.SumOf49Days;
            f_objTickerPlantMCXFAOAdditional.m_nSumOf99Days = f_stInfoFeedMCXFAOAdditionalInfo.SumOf99Days;
            f_objTickerPlantMCXFAOAdditional.m_nSumOf199Days = f_stInfoFeedMCXFAOAdditionalInfo.SumOf199Days;
            f_objTickerPlantMCXFAOAdditional.m_nPrevAverageGain = f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageGain;
            f_objTickerPlantMCXFAOAdditional.m_nPrevAverageLoss = f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageLoss;
            f_objTickerPlantMCXFAOAdditional.m_nRSI13Sum = f_stInfoFeedMCXFAOAdditionalInfo.RSI13Sum;
            return 0;
        }

        // FOR MCX-FAO Indicator Response message Info format 50010         
        public short ConvertStructToClassInfo(tagInfoFeedMCXFAOIndicatorResponseMsg f_stInfoFeedMCXFAOIndicatorResponseMsg
                                                , ref CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
        {
            // If CreateKey fails, the caller's object is left untouched and -1 is returned.
            string strMCXFAOAdditionalKey = "";

            // The key comes from the message header's segment and instrument type and always uses
            // the underlying identifier, so it matches only records stored with those same values.
            if (-1 == CreateKey(f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.FTCode
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.IdentifierOfTheUnderlying
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.ExpiryDate
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.StrikePrice
                        , f_stInfoFeedMCXFAOIndicatorResponseMsg.OptionType
                        , ref strMCXFAOAdditionalKey))
            {
                CErrorLog.WriteLog("MCXFAOAdditionalInfo.cs", "     ConvertStructToClassInfo()", " CreateKey() Failed.", LOG_BOTH);
                return -1;
            }

            if (1 == IsKeyExist(strMCXFAOAdditionalKey))
            {
                // When the record exists, the ref argument is swapped for the stored object, so
                // the caller's object is set aside and the stored record is updated in place
                // below.
                f_objTickerPlantMCXFAOAdditional = (CTickerPlantMCXFAOAdditional)m_objMCXFAOAdditionalInfoHashtable[strMCXFAOAdditionalKey];
            }
            else
            {
                // For a new record the caller's object is filled with the header and contract
                // identity; it must not be null. Unlike the 90005 conversion, this path also
                // copies the message length.
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_RESPONSE_TYPE.RESP_MCX_FAO_ADDITIONAL_INFO;
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying = f_stInfoFeedMCXFAOIndicatorResponseMsg.IdentifierOfTheUnderlying;
                f_objTickerPlantMCXFAOAdditional.m_nExpiryDate = f_stInfoFeedMCXFAOIndicatorResponseMsg.ExpiryDate;
                f_objTickerPlantMCXFAOAdditional.m_nStrikePrice = f_stInfoFeedMCXFAOIndicatorResponseMsg.StrikePrice;
                Buffer.BlockCopy(f_stInfoFeedMCXFAOIndicatorResponseMsg.OptionType, 0, f_objTickerPlantMCXFAOAdditional.m_btOptionType, 0, 3);
                f_objTickerPlantMCXFAOAdditional.m_nFTCode = f_stInfoFeedMCXFAOIndicatorResponseMsg.FTCode;
            }
            // Indicator settings and values overwrite whatever the record held from an earlier
            // indicator response.
            f_objTickerPlantMCXFAOAdditional.m_nIndicatorType = f_stInfoFeedMCXFAOIndicatorResponseMsg.IndicatorType;
            f_objTickerPlantMCXFAOAdditional.m_nFrequency = f_stInfoFeedMCXFAOIndicatorResponseMsg.Frequency;
            f_objTickerPlantMCXFAOAdditional.m_nReferenceTimeStamp = f_stInfoFeedMCXFAOIndicatorResponseMsg.ReferenceTimeStamp;
            f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords = f_stInfoFeedMCXFAOIndicatorResponseMsg.NoOfRecords;
            // Copies at most the smallest of the record count and the two array lengths; e.g.
            // NoOfRecords 5 with arrays of 3 copies entries 0 to 2, and the slots after them keep
            // their previous values.
            for (int nLoopCnt = 0; nLoopCnt < f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords
                                   && nLoopCnt < f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues.Length
                                   && nLoopCnt < f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues.Length; nLoopCnt++)
            {
                // Each destination slot must already hold an object, since only its fields are
                // assigned here.
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[nLoopCnt].m_nIndicatorValues = f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[nLoopCnt].IndicatorValues;
                f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[nLoopCnt].m_nIndicatorType = f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[nLoopCnt].IndicatorType;
            }

            // For an existing key the same stored object is written back; otherwise the newly
            // filled caller object is added to the table.
            if (1 == IsKeyExist(strMCXFAOAdditionalKey))
            {
                m_objMCXFAOAdditionalInfoHashtable[strMCXFAOAdditionalKey] = f_objTickerPlantMCXFAOAdditional;
            }
            else
            {
                m_objMCXFAOAdditionalInfoHashtable.Add(strMCXFAOAdditionalKey, f_objTickerPlantMCXFAOAdditional);
            }
            // Returns 0 whether the record was updated or newly added.
            return 0;
        }
        #endregion Protected / Private Stuff
    }
}
