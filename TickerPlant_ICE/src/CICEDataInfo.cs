/*
 * Passes every call for ICE scrip master, touchline and additional-info data to member objects
 * that the constructor builds once, one set per segment (FAO, commodity, Europe FAO, Europe
 * commodity), plus a touchline object and an additional-info object used by all segments. Most
 * wrappers call one method and map its result: a callee's -1 comes back as -1, often after a
 * CErrorLog entry, and any other value comes back as 0. A local scrip master file is parsed into a
 * throwaway linked list and loaded straight into the segment's main object. An FTP file is parsed
 * by the segment's temp object into the shared m_objLinkListForTempRecord, which the matching
 * AddOrUpdateTempToMain call later merges into the main object and then empties, so those two
 * calls must run in that order. Touchline records are added through per-segment objects or
 * m_objICETouchlineInfo, but are looked up and deleted only through m_objICETouchlineInfo.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEDataInfo
    {
        /// <summary>
        /// Main FAO scrip store. A local file fills it through InitialiseICEFAOScripMasterFileInfo,
        /// FTP change records are merged into it by AddOrUpdateTempToMainICEFAOScripFileInfo, and
        /// the FAO lookup, write and last-update-time wrappers read it.
        /// </summary>
        private CICEFAOScripInfo m_objICEFAOScripInfo;
        /// <summary>
        /// Only the FAO FTP path loads this object. The temp min and max last-update-time getters
        /// read it, and CleanUp clears it along with the main store.
        /// </summary>
        private CICEFAOScripInfo m_objTempICEFAOScripInfo; //For Change Records
        /// <summary>
        /// Hand-off list shared by all four segments. Each FTP initialise method copies its parsed
        /// rows in, and each AddOrUpdateTempToMain method merges the list into its main store and
        /// then empties it. A temp-to-main call therefore loads whatever the most recent initialise
        /// calls left here, for any segment.
        /// </summary>
        private CLINKLIST m_objLinkListForTempRecord;
        /// <summary>
        /// Written by AddOrUpdateICEFAOTouchlineInfo and cleared by CleanUp. FAO touchline reads
        /// and deletes in this class go to m_objICETouchlineInfo instead.
        /// </summary>
        private CICEFAOTouchlineInfo m_objICEFAOTouchlineInfo;
        /// <summary>
        /// Written by AddOrUpdateICECommodityTouchlineInfo and cleared by CleanupCommodity.
        /// Commodity touchline reads and deletes go to m_objICETouchlineInfo.
        /// </summary>
        private CICECommodityTouchlineInfo m_objICECommodityTouchlineInfo;
        /// <summary>
        /// Cleared by CleanupEUROPEFAO. Europe FAO touchline reads and deletes go to
        /// m_objICETouchlineInfo.
        /// </summary>
        private CICEEUROPEFAOTouchlineInfo m_objICEEUROPEFAOTouchlineInfo;
        /// <summary>
        /// Written by AddOrUpdateICEEUROPECommodityTouchlineInfo and cleared by
        /// CleanupEUROPECommodity. Reads and deletes go to m_objICETouchlineInfo.
        /// </summary>
        private CICEEUROPECommodityTouchlineInfo m_objICEEUROPECommodityTouchlineInfo;
        /// <summary>
        /// Serves all four segments. It converts both feed touchline struct shapes, accepts records
        /// through AddOrUpdateICETouchlineInfo, and answers every Get and Delete touchline wrapper.
        /// None of the cleanup methods here touch it.
        /// </summary>
        private CICETouchlineInfo m_objICETouchlineInfo;
        /// <summary>
        /// Main commodity scrip store. It is used by the commodity lookups and by the COMDTY case
        /// of the instrument-type GetExpiryDates switch.
        /// </summary>
        private CICECommodityScripInfo m_objICECommodityScripInfo;
        private CICECommodityScripInfo m_objTempICECommodityScripInfo; //For Change Records

        /// <summary>
        /// Main Europe commodity scrip store. Local loads, FTP merges and all Europe commodity
        /// lookups go through it.
        /// </summary>
        private CICEEUROPECommodityScripInfo m_objICEEUROPECommodityScripInfo;
        private CICEEUROPECommodityScripInfo m_objTempICEEUROPECommodityScripInfo; //For Change Records

        /// <summary>
        /// Main Europe FAO scrip store. It is used by the Europe FAO lookups and by the
        /// EUROPE_FUTCUR case of the instrument-type GetExpiryDates switch.
        /// </summary>
        private CICEEUROPEFAOScripInfo m_objICEEUROPEFAOScripInfo;
        private CICEEUROPEFAOScripInfo m_objTempICEEUROPEFAOScripInfo; //For Change Records

        /// <summary>
        /// Additional per-instrument details, keyed in the calls below by segment id, instrument
        /// type, FTCode and exchange symbol. Touchline conversion reads it first, and it is added
        /// to or deleted from through the last two methods.
        /// </summary>
        private CICEFuturesAdditionalInfo m_objICEFuturesAdditionalInfo;

        /// <summary>
        /// Creates every member object here. No field is assigned anywhere else, so the wrappers
        /// call members without null checks, and the cleanup methods work on these same instances
        /// rather than replacing them.
        /// </summary>
        public CICEDataInfo()
        {
            m_objICEFAOScripInfo = new CICEFAOScripInfo();
            m_objICEFAOTouchlineInfo = new CICEFAOTouchlineInfo();
            m_objTempICEFAOScripInfo = new CICEFAOScripInfo();

            m_objICECommodityTouchlineInfo = new CICECommodityTouchlineInfo();
            m_objICETouchlineInfo = new CICETouchlineInfo();
            m_objICECommodityScripInfo = new CICECommodityScripInfo();
            m_objTempICECommodityScripInfo = new CICECommodityScripInfo();

            m_objLinkListForTempRecord = new CLINKLIST();

            m_objICEEUROPECommodityTouchlineInfo = new CICEEUROPECommodityTouchlineInfo();
            m_objICEEUROPECommodityScripInfo = new CICEEUROPECommodityScripInfo();
            m_objTempICEEUROPECommodityScripInfo = new CICEEUROPECommodityScripInfo();

            m_objICEEUROPEFAOTouchlineInfo = new CICEEUROPEFAOTouchlineInfo();
            m_objICEEUROPEFAOScripInfo = new CICEEUROPEFAOScripInfo();
            m_objTempICEEUROPEFAOScripInfo = new CICEEUROPEFAOScripInfo();

            m_objICEFuturesAdditionalInfo = new CICEFuturesAdditionalInfo();
        }

        /// <summary>
        /// Two-step local load. GetICEScripMasterFileInfo parses f_strFileName into a local list,
        /// then LoadICEScripMasterFileInfo loads that list into the main FAO store tagged
        /// TransferType.LOCALFILE. If the first step returns -1 the second never runs, and either
        /// failure is logged and returns -1.
        /// </summary>
        public short InitialiseICEFAOScripMasterFileInfo(string f_strFileName)
        {
            // A local list despite its m_ prefix. It lives only for this call and is separate from
            // the shared temp list.
            CLINKLIST m_objLinklist = new CLINKLIST();
            if (-1 == m_objICEFAOScripInfo.GetICEScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEFAOScripMasterFileInfo()", "GetICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // LOCALFILE marks this as a full local load, unlike the RTM tag used when FTP change
            // records are merged.
            if (-1 == m_objICEFAOScripInfo.LoadICEScripMasterFileInfo(m_objLinklist, TransferType.LOCALFILE))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEFAOScripMasterFileInfo()", "LoadICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only after both steps succeed. The early -1 returns skip this call and leave
            // the local list to go out of scope.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Picks the lookup by the portfolio's m_nContractType. A negative value such as -1 uses
        /// the portfolio-based GetICEFAOScripInfo, while 0 or above, for example 2, uses
        /// GetICEFAOContractScripInfo. Results go into the caller's list, which is passed by ref,
        /// and a -1 from the chosen call is logged and returned.
        /// </summary>
        public short GetICEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == m_objICEFAOScripInfo.GetICEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEFAOScripInfo()", "GetICEFAOScripInfo() Failed.", 31);
                    return -1;
                }
            }
            else
            {
                // Same call as GetICEFAOContractScripInfo further down, which skips the
                // m_nContractType test and does not log.
                if (-1 == m_objICEFAOScripInfo.GetICEFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEFAOScripInfo()", " GetICEFAOContractScripInfo() Failed.", 31);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a SortedList with the FAO expiry dates for one FTCode and exchange symbol string,
        /// logging on -1. GetExpiryICEFAODates makes the identical call without logging.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
        {
            if (-1 == m_objICEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's scrip object for an FTCode and raw exchange symbol bytes. A -1 is
        /// returned without a log entry, so callers can treat a miss quietly.
        /// </summary>
        public short GetICEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Adds or updates a record in the FAO touchline object only. GetICEFAOTouchlineRecord
        /// reads from m_objICETouchlineInfo, so a record added here is not read back by that
        /// method.
        /// </summary>
        public short AddOrUpdateICEFAOTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICEFAOTouchlineInfo.AddOrUpdateICEFAOTouchlineInfo(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateICEFAOTouchlineInfo()", "AddOrUpdateICEFAOTouchlineInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Converts an additional-info feed struct into the caller's class object through the
        /// additional-info member, returning -1 if that conversion returns -1.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesAdditionalInfo f_stInfoFeedICEFuturesAdditionalInfo, CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
        {
            if (-1 == m_objICEFuturesAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedICEFuturesAdditionalInfo, f_objTickerPlantICEFuturesAdditional))
            {
                CErrorLog.WriteLog("ICEFuturesAdditionalInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 34);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Converts a feed touchline struct into the caller's class object, enriched with
        /// additional info. The additional data must be looked up before conversion because the
        /// converter takes it as its third argument.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            // A new object for every call, so data from an earlier message cannot carry into this
            // one.
            CTickerPlantICEFuturesAdditional objTickerPlantICEFuturesAdditional = new CTickerPlantICEFuturesAdditional();

            // The key comes from the message header's SegmentId and InstrumentType plus the
            // struct's FTCode and ExchangeSymbol. The lookup's return value is not tested, so
            // conversion runs either way with whatever this object holds afterwards, which is the
            // fresh instance if the lookup left it alone.
            m_objICEFuturesAdditionalInfo.GetICEFuturesAdditionalDetail(f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId,
                    f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedICEFuturesTouchline.FTCode,
                    f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, ref objTickerPlantICEFuturesAdditional);

            // A -1 from the shared converter is logged and returned. The caller's object is then
            // in whatever state the converter left it.
            if (-1 == m_objICETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedICEFuturesTouchline, f_objTickerPlantICEFuturesTouchline, objTickerPlantICEFuturesAdditional))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Same steps as the overload above, for the NOMD struct shape. Both structs expose
        /// InfoFeedMsgHeader, FTCode and ExchangeSymbol, which form the additional-info key.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedICEFuturesNOMDTouchline f_stInfoFeedICEFuturesTouchline, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            // Fresh per call, as in the other overload.
            CTickerPlantICEFuturesAdditional objTickerPlantICEFuturesAdditional = new CTickerPlantICEFuturesAdditional();

            // Return value not tested here either; conversion proceeds regardless.
            m_objICEFuturesAdditionalInfo.GetICEFuturesAdditionalDetail(f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId,
                    f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedICEFuturesTouchline.FTCode,
                    f_stInfoFeedICEFuturesTouchline.ExchangeSymbol, ref objTickerPlantICEFuturesAdditional);

            // The NOMD struct goes to its own ConvertStructToClassInfo overload on the shared
            // touchline object.
            if (-1 == m_objICETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedICEFuturesTouchline, f_objTickerPlantICEFuturesTouchline, objTickerPlantICEFuturesAdditional))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Reads an FAO touchline record from the shared touchline object into the caller's object,
        /// keyed by FTCode and exchange symbol bytes. Returns -1 with no log entry.
        /// </summary>
        public short GetICEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICETouchlineInfo.GetICEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes an FAO touchline record from the shared touchline object. A -1 from the callee
        /// is passed on without logging.
        /// </summary>
        public short DeleteICEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICETouchlineInfo.DeleteICEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects FAO symbols for the given portfolio into the caller's ArrayList, passed by ref,
        /// and logs on -1.
        /// </summary>
        public short GetICEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEFAOSymbol()", "GetICEFAOSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Like GetICEFAOSymbol with a portfolio, but asks for exchange symbols. Logs on -1.
        /// </summary>
        public short GetICEFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOExchangeSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListExchangeSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEFAOExchangeSymbol()", "GetICEFAOExchangeSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Overload with no portfolio: collects FAO symbols without the portfolio filter that the
        /// other overload passes.
        /// </summary>
        public short GetICEFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOSymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEFAOSymbol()", "GetICEFAOSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Finds one FAO scrip from instrument, symbol, option type, strike price as a string,
        /// expiry date as an int and session indicator. The match is written through the ref
        /// parameter, and -1 is returned unlogged.
        /// </summary>
        public short GetICEFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes the expiry date for one FTCode and exchange symbol into f_nExpiryDate. On -1 the
        /// value is whatever the callee left there.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            if (-1 == m_objICEFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Dispatches on f_nInstrumentType to the store that owns that instrument type, passing the
        /// same six lookup arguments to each. A -1 in any case is logged and returned at once.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, int f_nInstrumentType, string f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            switch (f_nInstrumentType)
            {
                // FUTCUR uses the FAO store; EUROPE_FUTCUR below uses the Europe FAO store through
                // the same GetExpiryDates signature.
                case (int)EICEInstrumentType.FUTCUR:
                    if (-1 == m_objICEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument,
                                             f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", 31);
                        return -1;
                    }
                    break;
                // The commodity stores use separately named methods, GetExpiryDatesForCommodity
                // and GetExpiryDatesForEUROPECommodity, with the same argument list.
                case (int)EICEInstrumentType.COMDTY:
                    if (-1 == m_objICECommodityScripInfo.GetExpiryDatesForCommodity(f_strSymbol, f_strOptionType, f_strInstrument,
                                           f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDates()", "GetExpiryDatesForCommodity() Failed.", 31);
                        return -1;
                    }
                    break;
                case (int)EICEInstrumentType.EUROPE_FUTCUR:
                    if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument,
                                            f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", 31);
                        return -1;
                    }
                    break;
                case (int)EICEInstrumentType.EUROPE_COMDTY:
                    if (-1 == m_objICEEUROPECommodityScripInfo.GetExpiryDatesForEUROPECommodity(f_strSymbol, f_strOptionType, f_strInstrument,
                                                   f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDates()", "GetExpiryDatesForEUROPECommodity() Failed.", 31);
                        return -1;
                    }
                    break;
            }
            // Also reached when the instrument type matches no case. Then no lookup runs, the list
            // is left as passed and 0 is returned, so 0 here does not by itself mean the list was
            // filled.
            return 0;
        }

        /// <summary>
        /// Collects expiry dates for a symbol, option type, session and strike price given as a
        /// string, and logs on -1.
        /// </summary>
        public short GetExpiryDateForStrikePrice(string f_strSymbol,
                                                 string f_strOptionType,
                                                 int f_nSessionIndicator,
                                                 string f_strStrikePrice,
                                                 ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICEFAOScripInfo.GetExpiryDateForStrikePrice(f_strSymbol, f_strOptionType, f_nSessionIndicator,
                                                                 f_strStrikePrice, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDateForStrikePrice()", "GetExpiryDateForStrikePrice() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Finds the latest scrip for f_strSymbol relative to f_nCurrentDate and writes it through
        /// the ref parameter. Returns -1 without logging.
        /// </summary>
        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEFAOScripInfo.GetLatestScrip(f_strSymbol, f_nCurrentDate, ref f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects strike prices for a symbol, instrument, option type, session and expiry date
        /// into the caller's list, returning -1 unlogged.
        /// </summary>
        public short GetICEFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType,
            int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,
                                                             f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Full FAO cleanup: touchline object, main store and temp store, in that order.
        /// m_objICETouchlineInfo, the additional-info object and the shared temp list are left as
        /// they are. Returns 0 unconditionally.
        /// </summary>
        public short CleanUp()
        {
            m_objICEFAOTouchlineInfo.CleanUp();
            m_objICEFAOScripInfo.Cleanup();
            m_objTempICEFAOScripInfo.Cleanup();
            return 0;
        }

        /// <summary>
        /// Narrower than CleanUp: clears only the main FAO store and leaves the FAO touchline and
        /// temp stores as they are.
        /// </summary>
        public short CleanUpScripInfo()
        {
            m_objICEFAOScripInfo.Cleanup();//Clean up for RTM ICE FAO ScripInfo
            return 0;
        }

        /// <summary>
        /// First half of the FAO FTP update. The temp store parses the file, the rows are copied
        /// into the shared temp list, and the temp store then runs its time-parameter step on the
        /// local list. AddOrUpdateTempToMainICEFAOScripFileInfo must follow to merge the rows.
        /// </summary>
        public short InitialiseICEFAOScripMasterFTPFileInfo(string f_strFileName)
        {
            // Local list separate from m_objLinkListForTempRecord.
            CLINKLIST m_objLinklist = new CLINKLIST();
            //For Temp Records. LastupdateTime range.
            if (-1 == m_objTempICEFAOScripInfo.GetICEScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEFAOScripMasterFTPFileInfo()", "GetICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Copying happens before the time-parameter call, and that call is given the local
            // list, not the shared one.
            m_objLinkListForTempRecord.CopyList(m_objLinklist);

            //For Hash Determination. Time = 0.
            if (-1 == m_objTempICEFAOScripInfo.ModifyTimeParameterForICEFAOScripMasterFileInfo(m_objLinklist, TransferType.FTP))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEFAOScripMasterFTPFileInfo()", "ModifyTimeParameterForICEFAOScripMasterFileInfo() Failed.", 31);
                return -1;
            }

            // Reached only on success.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Second half of the FAO FTP update. The rows left in the shared list are first added to
        /// the main store's change-records hash, then loaded into it tagged TransferType.RTM. The
        /// list is emptied only when both steps succeed.
        /// </summary>
        public short AddOrUpdateTempToMainICEFAOScripFileInfo()
        {
            // Runs before the load, so the change-records hash sees the rows before they enter the
            // main store.
            if (-1 == m_objICEFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempRecord))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEFAOScripFileInfo()", "AddInChangeRecordsHash() Failed.", 31);
                return -1;
            }
            // RTM, not LOCALFILE, distinguishes this merge from the initial local load.
            if (-1 == m_objICEFAOScripInfo.LoadICEScripMasterFileInfo(m_objLinkListForTempRecord, TransferType.RTM))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEFAOScripFileInfo()", "LoadSGXScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Skipped on either failure, so the rows stay in the shared list for the next method
            // that reads it.
            m_objLinkListForTempRecord.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the callee's short unchanged instead of mapping it to 0 or -1.
        /// </summary>
        public short WriteICEFAOScrip()
        {
            return m_objICEFAOScripInfo.WriteICEFAOScrip();
        }

        /// <summary>
        /// Latest last-update time held in the main FAO store, passed through as an int.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            return m_objICEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Passes f_nFileSize to the main store's check and returns its result unchanged.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            return m_objICEFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Max last-update time of the temp store, which only the FTP path fills.
        /// </summary>
        public int GetTempMaxLastUpdateTime()
        {
            return m_objTempICEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Min last-update time of the temp store; together with the max it gives the time range of
        /// the last FTP file.
        /// </summary>
        public int GetTempMinLastUpdateTime()
        {
            return m_objTempICEFAOScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// Returns the main store's WriteOptimumICEFAOScrip result unchanged.
        /// </summary>
        public short WriteOptimumICEFAOScripMaster()
        {
            return m_objICEFAOScripInfo.WriteOptimumICEFAOScrip();
        }
        //-473 Token changes
        public short GetExpiryICEFAODates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // Same lookup as GetExpiryDates(int, string, ref SortedList), but a -1 is returned
            // without a log entry.
            if (-1 == m_objICEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
            {
                return -1;
            }
            return 0;
        }

        //SFF REQ
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Collects FAO expiry dates for a portfolio and symbol into an ArrayList. Returns -1
            // unlogged.
            if (-1 == m_objICEFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Calls the contract lookup directly, without the m_nContractType test GetICEFAOScripInfo
        /// makes, and returns -1 unlogged.
        /// </summary>
        public short GetICEFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            if (-1 == m_objICEFAOScripInfo.GetICEFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Expiry dates for a symbol and option type only, into the caller's list.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            if (-1 == m_objICEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        // COMMODITY
        public short InitialiseICECommodityScripMasterFileInfo(string f_strFileName)
        {
            // Local commodity load with the same two steps as the FAO version: parse f_strFileName
            // into this local list, then load it tagged TransferType.LOCALFILE. Either -1 is
            // logged and returned.
            CLINKLIST m_objLinklist = new CLINKLIST();
            if (-1 == m_objICECommodityScripInfo.GetICECommodityScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICECommodityScripMasterFileInfo()", "GetICECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICECommodityScripInfo.LoadICECommodityScripMasterFileInfo(m_objLinklist, TransferType.LOCALFILE))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICECommodityScripMasterFileInfo()", "LoadICECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only when both commodity steps succeed.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Commodity counterpart of GetICEFAOScripInfo. A negative m_nContractType uses the
        /// portfolio lookup, and 0 or above uses GetICECommodityContractScripInfo, with results in
        /// the caller's list.
        /// </summary>
        public short GetICECommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == m_objICECommodityScripInfo.GetICECommodityScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommodityScripInfo()", "GetICECommodityScripInfo() Failed.", 31);
                    return -1;
                }
            }
            else
            {
                if (-1 == m_objICECommodityScripInfo.GetICECommodityContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommodityScripInfo()", " GetICEFAOContractScripInfo() Failed.", 31);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's scrip object from the commodity store for an FTCode and exchange
        /// symbol bytes. Returns -1 unlogged.
        /// </summary>
        public short GetICECommodityScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or updates in the commodity touchline object. GetICECommodityTouchlineRecord reads
        /// from m_objICETouchlineInfo instead.
        /// </summary>
        public short AddOrUpdateICECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICECommodityTouchlineInfo.AddOrUpdateICECommodityTouchlineInfo(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateICECommodityTouchlineInfo()", "AddOrUpdateICECommodityTouchlineInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Reads a commodity touchline record from the shared touchline object into the caller's
        /// object. Returns -1 unlogged.
        /// </summary>
        public short GetICECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol,
            CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICETouchlineInfo.GetICECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol,
                                               f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a commodity touchline record from the shared touchline object. Unlike the other
        /// segments' delete wrappers, this one logs on -1.
        /// </summary>
        public short DeleteICECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICETouchlineInfo.DeleteICECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " DeleteICECommodityTouchlineInfo()", "DeleteICECommodityTouchlineInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects all commodity symbols into the caller's list.
        /// </summary>
        public short GetICECommoditySymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommoditySymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommoditySymbol()", "GetICECommoditySymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Collects commodity symbols for the given portfolio.
        /// </summary>
        public short GetICECommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommoditySymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommoditySymbol()", "GetICECommoditySymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects commodity exchange symbols for the given portfolio.
        /// </summary>
        public short GetICECommodityExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityExchangeSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListExchangeSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommodityExchangeSymbol()", "GetICECommodityExchangeSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Commodity quick-watch lookup with the same arguments as the FAO one. Unlike the FAO and
        /// Europe FAO versions, a -1 is logged here.
        /// </summary>
        public short GetICECommodityQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantICEFutureScripInfo))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICECommodityQuickWatch()", "GetICECommodityQuickWatch() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same commodity call as the COMDTY case of the instrument-type GetExpiryDates switch,
        /// reachable without an instrument type.
        /// </summary>
        public short GetExpiryDatesForCommodity(string f_strSymbol, string f_strOptionType, string f_strInstrument,
                                  int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICECommodityScripInfo.GetExpiryDatesForCommodity(f_strSymbol, f_strOptionType, f_strInstrument,
                                                                      f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDatesForCommodity()", "GetExpiryDatesForCommodity() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes one commodity expiry date into f_nExpiryDate. Returns -1 unlogged.
        /// </summary>
        public short GetExpiryDateForCommodity(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            if (-1 == m_objICECommodityScripInfo.GetExpiryDateForCommodity(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Commodity expiry dates for a symbol, option type, session and strike price string. Logs
        /// on -1.
        /// </summary>
        public short GetCommodityExpiryDateForStrikePrice(string f_strSymbol,
                                                  string f_strOptionType,
                                                  int f_nSessionIndicator,
                                                  string f_strStrikePrice,
                                                  ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICECommodityScripInfo.GetCommodityExpiryDateForStrikePrice(f_strSymbol, f_strOptionType,
                                                                            f_nSessionIndicator, f_strStrikePrice, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetCommodityExpiryDateForStrikePrice()", "GetCommodityExpiryDateForStrikePrice() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Latest commodity scrip for a symbol relative to f_nCurrentDate, written through the ref
        /// parameter.
        /// </summary>
        public short GetCommodityLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICECommodityScripInfo.GetCommodityLatestScrip(f_strSymbol, f_nCurrentDate, ref f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Commodity strike prices for a symbol, instrument, option type, session and expiry date.
        /// Returns -1 unlogged.
        /// </summary>
        public short GetICECommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType,
            int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,
                                                                      f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Full commodity cleanup: touchline object, then main and temp commodity stores. Shared
        /// objects are not touched, and the method returns 0 unconditionally.
        /// </summary>
        public short CleanupCommodity()
        {
            m_objICECommodityTouchlineInfo.CleanUp();
            m_objICECommodityScripInfo.CleanupCommodity();
            m_objTempICECommodityScripInfo.CleanupCommodity();
            return 0;
        }
        /// <summary>
        /// Clears only the main commodity store; the touchline and temp stores keep their contents.
        /// </summary>
        public short CleanUpCommodityScripInfo()
        {
            m_objICECommodityScripInfo.CleanupCommodity();//Clean up Commodity RTM In case of Network Crash
            return 0;
        }
        /// <summary>
        /// First half of the commodity FTP update, mirroring the FAO version. The temp store parses
        /// the file, the rows are copied into the shared temp list, and the time-parameter step
        /// runs on the local list. AddOrUpdateTempToMainICECommodityScripFileInfo must follow.
        /// </summary>
        public short InitialiseICECommodityScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST m_objLinklist = new CLINKLIST();
            //for getting the Last Update time of FTP Scrip Master
            if (-1 == m_objTempICECommodityScripInfo.GetICECommodityScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICECommodityScripMasterFTPFileInfo()", "GetICECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // This fills the same shared list the FAO and Europe FTP paths use.
            m_objLinkListForTempRecord.CopyList(m_objLinklist);
            //For Hash Determination. Time = 0.
            if (-1 == m_objTempICECommodityScripInfo.ModifyTimeParameterForICECommodityScripMasterFileInfo(m_objLinklist, TransferType.FTP))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICECommodityScripMasterFTPFileInfo()", "ModifyTimeParameterForICECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only on success.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Merges the shared list into the main commodity store: change-records hash first, then a
        /// load tagged RTM. The list is emptied only if both succeed.
        /// </summary>
        public short AddOrUpdateTempToMainICECommodityScripFileInfo()
        {
            if (-1 == m_objICECommodityScripInfo.AddInChangeRecordsHashForCommodity(m_objLinkListForTempRecord))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICECommodityScripFileInfo()", "AddInChangeRecordsHashForCommodity() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICECommodityScripInfo.LoadICECommodityScripMasterFileInfo(m_objLinkListForTempRecord, TransferType.RTM))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICECommodityScripFileInfo()", "LoadICECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Skipped on failure, so the rows stay in the shared list.
            m_objLinkListForTempRecord.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the commodity store's write result unchanged.
        /// </summary>
        public short WriteICECommodityScrip()
        {
            return m_objICECommodityScripInfo.WriteICECommodityScrip();
        }

        /// <summary>
        /// Latest last-update time in the main commodity store.
        /// </summary>
        public int GetICECommodityMaxLastUpdateTime()
        {
            return m_objICECommodityScripInfo.GetCommodityMaxLastUpdateTime();
        }

        /// <summary>
        /// Size check by the main commodity store; the result passes through unchanged.
        /// </summary>
        public short CheckICECommodityFileSizeIntegrity(long f_nFileSize)
        {
            return m_objICECommodityScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Max last-update time of the commodity temp store.
        /// </summary>
        public int GetICECommodityTempMaxLastUpdateTime()
        {
            return m_objTempICECommodityScripInfo.GetCommodityMaxLastUpdateTime();
        }

        /// <summary>
        /// Min last-update time of the commodity temp store.
        /// </summary>
        public int GetICECommodityTempMinLastUpdateTime()
        {
            return m_objTempICECommodityScripInfo.GetCommodityMinLastUpdateTime();
        }
        //-473 Token changes
        public short GetICECommodityExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // Commodity expiry dates for an FTCode and exchange symbol string into a SortedList.
            // Returns -1 unlogged.
            if (-1 == m_objICECommodityScripInfo.GetICECommodityExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
            {
                return -1;
            }
            return 0;
        }

        //SFF REQ
        public short GetICECommodityExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Commodity expiry dates for a portfolio and symbol into an ArrayList.
            if (-1 == m_objICECommodityScripInfo.GetICECommodityExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Direct commodity contract lookup without the m_nContractType test.
        /// </summary>
        public short GetICECommodityContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICECommodityScripMaster))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Commodity expiry dates for a symbol and option type only.
        /// </summary>
        public short GetICECommodityExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            if (-1 == m_objICECommodityScripInfo.GetICECommodityExpiryDates(f_strSymbol, f_strOptionType, ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        //  <EUROPE FAO>
        public short InitialiseICEEUROPEFAOScripMasterFileInfo(string f_strFileName)
        {
            // Local Europe FAO load: parse into this local list, then load it tagged LOCALFILE.
            // Either -1 is logged and returned.
            CLINKLIST m_objLinklist = new CLINKLIST();
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPEFAOScripMasterFileInfo()", "GetICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICEEUROPEFAOScripInfo.LoadICEScripMasterFileInfo(m_objLinklist, TransferType.LOCALFILE))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPEFAOScripMasterFileInfo()", "LoadICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only when both Europe FAO steps succeed.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// Europe FAO counterpart of GetICEFAOScripInfo. A negative m_nContractType uses
        /// GetICEEUROPEFAOScripInfo, and 0 or above uses the Europe store's
        /// GetICEFAOContractScripInfo.
        /// </summary>
        public short GetICEEUROPEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPEFAOScripInfo()", "GetICEEUROPEFAOScripInfo() Failed.", 31);
                    return -1;
                }
            }
            else
            {
                if (-1 == m_objICEEUROPEFAOScripInfo.GetICEFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPEFAOScripInfo()", " GetICEEUROPEFAOContractScripInfo() Failed.", 31);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO expiry dates for an FTCode and exchange symbol string, logged on -1.
        /// GetExpiryICEFAODates's Europe twin, GetExpiryICEEUROPEFAODates, makes the same call
        /// silently.
        /// </summary>
        public short GetEUROPEExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetEUROPEExpiryDates()", " GetEUROPEExpiryDates() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's scrip object from the Europe FAO store for an FTCode and exchange
        /// symbol bytes.
        /// </summary>
        public short GetICEEUROPEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        //SFF REQ
        public short GetICEEUROPEFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Europe FAO expiry dates for a portfolio and symbol into an ArrayList.
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Full Europe FAO cleanup: touchline object, then main and temp stores. Returns 0
        /// unconditionally.
        /// </summary>
        public short CleanupEUROPEFAO()
        {
            m_objICEEUROPEFAOTouchlineInfo.CleanUp();
            m_objICEEUROPEFAOScripInfo.Cleanup();
            m_objTempICEEUROPEFAOScripInfo.Cleanup();
            return 0;
        }
        /// <summary>
        /// Clears only the main Europe FAO store.
        /// </summary>
        public short CleanUpEUROPEFAOScripInfo()
        {
            m_objICEEUROPEFAOScripInfo.Cleanup();//Clean up for RTM ICE FAO ScripInfo
            return 0;
        }

        /// <summary>
        /// Reads a Europe FAO touchline record from the shared touchline object. Returns -1
        /// unlogged.
        /// </summary>
        public short GetICEEUROPEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICETouchlineInfo.GetICEEUROPEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a Europe FAO touchline record from the shared touchline object.
        /// </summary>
        public short DeleteICEEUROPEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICETouchlineInfo.DeleteICEEUROPEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO symbols for the given portfolio.
        /// </summary>
        public short GetICEEUROPEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPEFAOSymbol()", "GetICEEUROPEFAOSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO exchange symbols for the given portfolio.
        /// </summary>
        public short GetICEEUROPEFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOExchangeSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListExchangeSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPEFAOExchangeSymbol()", "GetICEEUROPEFAOExchangeSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// All Europe FAO symbols, without a portfolio filter.
        /// </summary>
        public short GetICEEUROPEFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOSymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPEFAOSymbol()", "GetICEEUROPEFAOSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO quick-watch lookup; a -1 is returned unlogged.
        /// </summary>
        public short GetICEEUROPEFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same Europe FAO call as the EUROPE_FUTCUR case of the instrument-type GetExpiryDates
        /// switch.
        /// </summary>
        public short GetExpiryDatesForEUROPEFAO(string f_strSymbol, string f_strOptionType, string f_strInstrument,
            int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument,
                                                          f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDatesForEUROPEFAO()", "GetExpiryDates() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes one Europe FAO expiry date into f_nExpiryDate.
        /// </summary>
        public short GetICEEuropeExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO expiry dates for a symbol, option type, session and strike price string. Logs
        /// on -1.
        /// </summary>
        public short GetEUROPEFAOExpiryDateForStrikePrice(string f_strSymbol,
                                                      string f_strOptionType,
                                                      int f_nSessionIndicator,
                                                      string f_strStrikePrice,
                                                      ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDateForStrikePrice(f_strSymbol, f_strOptionType,
                                                                       f_nSessionIndicator, f_strStrikePrice, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetEUROPEFAOExpiryDateForStrikePrice()", "GetExpiryDateForStrikePrice() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe FAO strike prices for a symbol, instrument, option type, session and expiry date.
        /// </summary>
        public short GetICEEUROPEFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType,
            int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEEUROPEFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,
                                                                     f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// First half of the Europe FAO FTP update. The temp store parses the file, the rows are
        /// copied into the shared temp list, and the time-parameter step runs on the local list.
        /// AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo must follow.
        /// </summary>
        public short InitialiseICEEUROPEFAOScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST m_objLinklist = new CLINKLIST();
            //For Temp Records. LastupdateTime range.
            if (-1 == m_objTempICEEUROPEFAOScripInfo.GetICEScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPEFAOScripMasterFTPFileInfo()", "GetICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Same shared list as every other segment's FTP path.
            m_objLinkListForTempRecord.CopyList(m_objLinklist);

            //For Hash Determination. Time = 0.
            if (-1 == m_objTempICEEUROPEFAOScripInfo.ModifyTimeParameterForICEEUROPEFAOScripMasterFileInfo(m_objLinklist, TransferType.FTP))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEFAOScripMasterFTPFileInfo()", "ModifyTimeParameterForICEFAOScripMasterFileInfo() Failed.", 31);
                return -1;
            }

            // Reached only on success.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Merges the shared list into the main Europe FAO store: change-records hash first, then a
        /// load tagged RTM, clearing the list only after both succeed.
        /// </summary>
        public short AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo()
        {
            if (-1 == m_objICEEUROPEFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempRecord))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo()", "AddInChangeRecordsHash() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICEEUROPEFAOScripInfo.LoadICEScripMasterFileInfo(m_objLinkListForTempRecord, TransferType.RTM))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo()", "LoadICEScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Skipped on failure, so the rows stay in the shared list.
            m_objLinkListForTempRecord.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the Europe FAO store's write result unchanged.
        /// </summary>
        public short WriteICEEUROPEFAOScrip()
        {
            return m_objICEEUROPEFAOScripInfo.WriteICEEUROPEFAOScrip();
        }

        /// <summary>
        /// Returns the Europe FAO store's optimum write result unchanged.
        /// </summary>
        public short WriteOptimumICEEUROPEFAOScripMaster()
        {
            return m_objICEEUROPEFAOScripInfo.WriteOptimumICEEUROPEFAOScrip();
        }
        //-473 Token changes
        public short GetExpiryICEEUROPEFAODates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // Same call as GetEUROPEExpiryDates, without the log entry.
            if (-1 == m_objICEEUROPEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
            {
                return -1;
            }
            return 0;
        }

        //SFF REQ
        public short GetICEEUROPEFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            // Direct Europe FAO contract lookup without the m_nContractType test. It calls the
            // store's GetICEFAOContractScripInfo, the same method name the FAO store uses.
            if (-1 == m_objICEEUROPEFAOScripInfo.GetICEFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }
        //</EUTOPE FAO>

        public int GetICEEUROPEFAOMaxLastUpdateTime()
        {
            // Latest last-update time in the main Europe FAO store.
            return m_objICEEUROPEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Max last-update time of the Europe FAO temp store.
        /// </summary>
        public int GetICEEUROPEFAOTempMaxLastUpdateTime()
        {
            return m_objTempICEEUROPEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Min last-update time of the Europe FAO temp store.
        /// </summary>
        public int GetICEEUROPEFAOTempMinLastUpdateTime()
        {
            return m_objTempICEEUROPEFAOScripInfo.GetMinLastUpdateTime();
        }

        // <EUROPE COMMODITY>
        public short InitialiseICEEUROPECommodityScripMasterFileInfo(string f_strFileName)
        {
            // Local Europe commodity load: parse into this local list, then load it tagged
            // LOCALFILE. Either -1 is logged and returned.
            CLINKLIST m_objLinklist = new CLINKLIST();
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPECommodityScripMasterFileInfo()", "GetICEEUROPECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICEEUROPECommodityScripInfo.LoadICEEUROPECommodityScripMasterFileInfo(m_objLinklist, TransferType.LOCALFILE))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPECommodityScripMasterFileInfo()", "LoadICEEUROPECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only when both Europe commodity steps succeed.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }
        /// <summary>
        /// A negative m_nContractType uses the portfolio lookup, and 0 or above uses
        /// GetICEEUROPECommodityContractScripInfo. Results go into the caller's list, and -1 is
        /// logged.
        /// </summary>
        public short GetICEEUROPECommodityScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEEUROPECommodityScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEEUROPECommodityScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommodityScripInfo()", "GetICEEUROPECommodityScripInfo() Failed.", 31);
                    return -1;
                }
            }
            else
            {
                if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEEUROPECommodityScripMaster))
                {
                    CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommodityScripInfo()", " GetICEEUROPECommodityContractScripInfo() Failed.", 31);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's scrip object from the Europe commodity store for an FTCode and
        /// exchange symbol bytes.
        /// </summary>
        public short GetICEEUROPECommodityScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or updates in the Europe commodity touchline object. Reads for this segment go to
        /// m_objICETouchlineInfo.
        /// </summary>
        public short AddOrUpdateICEEUROPECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICEEUROPECommodityTouchlineInfo.AddOrUpdateICEEUROPECommodityTouchlineInfo(f_objTickerPlantICEFuturesTouchline))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateICEEUROPECommodityTouchlineInfo()", "AddOrUpdateICEEUROPECommodityTouchlineInfo() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Reads a Europe commodity touchline record from the shared touchline object.
        /// </summary>
        public short GetICEEUROPECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol,
            CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            if (-1 == m_objICETouchlineInfo.GetICEEUROPECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol,
                                               f_objTickerPlantICEFuturesTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a Europe commodity touchline record from the shared touchline object, unlogged.
        /// </summary>
        public short DeleteICEEUROPECommodityTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICETouchlineInfo.DeleteICEEUROPECommodityTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// All Europe commodity symbols into the caller's list.
        /// </summary>
        public short GetICEEUROPECommoditySymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommoditySymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommoditySymbol()", "GetICEEUROPECommoditySymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Europe commodity symbols for the given portfolio.
        /// </summary>
        public short GetICEEUROPECommoditySymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommoditySymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommoditySymbol()", "GetICEEUROPECommoditySymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity exchange symbols for the given portfolio.
        /// </summary>
        public short GetICEEUROPECommodityExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityExchangeSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListExchangeSymbol))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommodityExchangeSymbol()", "GetICEEUROPECommodityExchangeSymbol() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity quick-watch lookup; like the commodity version, a -1 is logged.
        /// </summary>
        public short GetICEEUROPECommodityQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantICEFutureScripInfo))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetICEEUROPECommodityQuickWatch()", "GetICEEUROPECommodityQuickWatch() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same call as the EUROPE_COMDTY case of the instrument-type GetExpiryDates switch.
        /// </summary>
        public short GetExpiryDatesForEUROPECommodity(string f_strSymbol, string f_strOptionType, string f_strInstrument,
                                  int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetExpiryDatesForEUROPECommodity(f_strSymbol, f_strOptionType, f_strInstrument,
                                                                      f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetExpiryDatesForEUROPECommodity()", "GetExpiryDatesForEUROPECommodity() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes one Europe commodity expiry date into f_nExpiryDate.
        /// </summary>
        public short GetExpiryDateForEUROPECommodity(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetExpiryDateForEUROPECommodity(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity expiry dates for a symbol, option type, session and strike price
        /// string. Logs on -1.
        /// </summary>
        public short GetEUROPECommodityExpiryDateForStrikePrice(string f_strSymbol,
                                                      string f_strOptionType,
                                                      int f_nSessionIndicator,
                                                      string f_strStrikePrice,
                                                      ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetEUROPECommodityExpiryDateForStrikePrice(f_strSymbol, f_strOptionType,
                                                                            f_nSessionIndicator, f_strStrikePrice, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " GetEUROPECommodityExpiryDateForStrikePrice()", "GetEUROPECommodityExpiryDateForStrikePrice() Failed.", 31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Latest Europe commodity scrip for a symbol relative to f_nCurrentDate.
        /// </summary>
        public short GetEUROPECommodityLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetEUROPECommodityLatestScrip(f_strSymbol, f_nCurrentDate, ref f_objTickerPlantICEFutureScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity strike prices for a symbol, instrument, option type, session and expiry
        /// date.
        /// </summary>
        public short GetICEEUROPECommodityStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType,
            int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,
                                                                      f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                return -1;
            }
            return 0;
        }
        //</EUROPE COMMODITY>

        //<Cleanup EUROPE COMMODITY>		
        public short CleanupEUROPECommodity()
        {
            // Full Europe commodity cleanup: touchline object, then main and temp stores. Returns
            // 0 unconditionally.
            m_objICEEUROPECommodityTouchlineInfo.CleanUp();
            m_objICEEUROPECommodityScripInfo.CleanupEUROPECommodity();
            m_objTempICEEUROPECommodityScripInfo.CleanupEUROPECommodity();
            return 0;
        }

        //Cleanup in case of Network crash
        public short CleanUpEUROPECommodityScripInfo()
        {
            // Clears only the main Europe commodity store.
            m_objICEEUROPECommodityScripInfo.CleanupEUROPECommodity();
            return 0;
        }

        /// <summary>
        /// First half of the Europe commodity FTP update. The temp store parses the file, the rows
        /// are copied into the shared temp list, and the time-parameter step runs on the local
        /// list. AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo must follow.
        /// </summary>
        public short InitialiseICEEUROPECommodityScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST m_objLinklist = new CLINKLIST();
            //for temp record
            if (-1 == m_objTempICEEUROPECommodityScripInfo.GetICEEUROPECommodityScripMasterFileInfo(f_strFileName, m_objLinklist))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPECommodityScripMasterFTPFileInfo()", "GetICEEUROPECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Shared with the other segments' FTP paths.
            m_objLinkListForTempRecord.CopyList(m_objLinklist);
            //For Hash Determination. Time = 0.
            if (-1 == m_objTempICEEUROPECommodityScripInfo.ModifyTimeParameterForICEEUROPECommodityScripMasterFileInfo(m_objLinklist, TransferType.FTP))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " InitialiseICEEUROPECommodityScripMasterFTPFileInfo()", "ModifyTimeParameterForICEEUROPECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Reached only on success.
            m_objLinklist.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Merges the shared list into the main Europe commodity store: change-records hash first,
        /// then a load tagged RTM. The list is emptied only after both succeed.
        /// </summary>
        public short AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo()
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.AddInChangeRecordsHashForEUROPECommodity(m_objLinkListForTempRecord))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo()", "AddInChangeRecordsHashForEUROPECommodity() Failed.", 31);
                return -1;
            }
            if (-1 == m_objICEEUROPECommodityScripInfo.LoadICEEUROPECommodityScripMasterFileInfo(m_objLinkListForTempRecord, TransferType.RTM))
            {
                CErrorLog.WriteLog("ICEDataInfo.cs", " AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo()", "LoadICEEUROPECommodityScripMasterFileInfo() Failed.", 31);
                return -1;
            }
            // Skipped on failure, so the rows stay in the shared list.
            m_objLinkListForTempRecord.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the Europe commodity store's write result unchanged.
        /// </summary>
        public short WriteICEEUROPECommodityScrip()
        {
            return m_objICEEUROPECommodityScripInfo.WriteICEEUROPECommodityScrip();
        }

        /// <summary>
        /// Latest last-update time in the main Europe commodity store.
        /// </summary>
        public int GetICEEUROPECommodityMaxLastUpdateTime()
        {
            return m_objICEEUROPECommodityScripInfo.GetEUROPECommodityMaxLastUpdateTime();
        }

        /// <summary>
        /// Size check by the main Europe commodity store; the result passes through unchanged.
        /// </summary>
        public short CheckICEEUROPECommodityFileSizeIntegrity(long f_nFileSize)
        {
            return m_objICEEUROPECommodityScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Max last-update time of the Europe commodity temp store.
        /// </summary>
        public int GetICEEUROPECommodityTempMaxLastUpdateTime()
        {
            return m_objTempICEEUROPECommodityScripInfo.GetEUROPECommodityMaxLastUpdateTime();
        }

        /// <summary>
        /// Min last-update time of the Europe commodity temp store.
        /// </summary>
        public int GetICEEUROPECommodityTempMinLastUpdateTime()
        {
            return m_objTempICEEUROPECommodityScripInfo.GetEUROPECommodityMinLastUpdateTime();
        }
        //-473 Token
        public short GetICEEUROPECommodityExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // Europe commodity expiry dates for an FTCode and exchange symbol string into a
            // SortedList.
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        //SFF REQ
        public short GetICEEUROPECommodityExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // Europe commodity expiry dates for a portfolio and symbol into an ArrayList.
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Direct Europe commodity contract lookup without the m_nContractType test.
        /// </summary>
        public short GetICEEUROPECommodityContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICECommodityScripMaster)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICECommodityScripMaster))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Europe commodity expiry dates for a symbol and option type only.
        /// </summary>
        public short GetICEEUROPECommodityExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            if (-1 == m_objICEEUROPECommodityScripInfo.GetICEEUROPECommodityExpiryDates(f_strSymbol, f_strOptionType, ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }
        //</EUROPE COMMODITY>

        //ICE - Additional Info
        public short AddOrUpdateICETouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline)
        {
            // Writes a touchline record into the shared touchline object, the same object every
            // Get and Delete touchline wrapper reads, unlike the per-segment AddOrUpdate methods.
            // Returns -1 unlogged.
            if (-1 == m_objICETouchlineInfo.AddOrUpdateICETouchlineInfo(f_objTickerPlantICEFutureTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes additional info by segment id, instrument type, FTCode and exchange symbol
        /// bytes, the same key shape touchline conversion uses for its lookup.
        /// </summary>
        public short DeleteICEAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objICEFuturesAdditionalInfo.DeleteICEFuturesAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or updates an additional-info record. The touchline ConvertStructToClassInfo
        /// overloads read these records when they build a touchline.
        /// </summary>
        public short AddOrUpdateICEAdditionalInfo(CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
        {

            if (-1 == m_objICEFuturesAdditionalInfo.AddOrUpdateICEFuturesAdditionalDetail(f_objTickerPlantICEFuturesAdditional))
            {
                return -1;
            }
            return 0;
        }



    }
}
