/*
 * Fronts three NYMEX stores (scrip master, touchline and additional detail) and forwards each call
 * to one of them, reducing outcomes to 0 for success and -1 for failure. Only a -1 from the inner
 * call counts as failure, so any other value it returns is reported as 0. Scrip-master calls run
 * inside the static lock and catch exceptions, logging them at ERROR and returning -1, or the
 * initial 0 for the timestamp getters. Touchline and additional-detail calls take no lock and let
 * exceptions reach the caller. Touchline conversion first looks up the additional detail for the
 * same key and passes it into the touchline store's conversion.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    public class CNYMEXDataInfo
    {
        /// <summary>
        /// Static, so one lock is shared by every instance: scrip-master lookups and the full and
        /// incremental file loads serialize against each other across all instances. Only the
        /// scrip-master methods take it; the touchline and additional-detail methods run without
        /// it.
        /// </summary>
        public static Object m_objMRENYMEXScrip = new Object();
        /// <summary>
        /// Scrip-master store; every call to it below is made inside the lock on
        /// m_objMRENYMEXScrip, except CheckFileSizeIntegrity.
        /// </summary>
        private CNYMEXFAOScripInfo m_objNYMEXFAOScripInfo;
        /// <summary>
        /// Touchline store, reached with no lock and no exception handling here.
        /// </summary>
        private CNYMEXFAOTouchlineInfo m_objNYMEXFAOTouchlineInfo;
        /// <summary>
        /// Additional-detail store, looked up and deleted by segment id, instrument type, FTCode
        /// and exchange symbol; both touchline conversions read from it.
        /// </summary>
        private CNYMEXAdditionalInfo m_objNYMEXAdditionalInfo;
        /// <summary>
        /// Each instance gets its own three stores while sharing the static lock with every other
        /// instance.
        /// </summary>
        public CNYMEXDataInfo()
        {
            m_objNYMEXFAOScripInfo = new CNYMEXFAOScripInfo();
            m_objNYMEXFAOTouchlineInfo = new CNYMEXFAOTouchlineInfo();
            m_objNYMEXAdditionalInfo = new CNYMEXAdditionalInfo();
        }


        /// <summary>
        /// Hands the converted touchline to the store to add or replace; a -1 is logged at INFO
        /// rather than ERROR and returned.
        /// </summary>
        public short AddOrUpdateNYMEXFAOTouchlineInfo(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            if (-1 == m_objNYMEXFAOTouchlineInfo.AddOrUpdateNYMEXFAOTouchlineInfo(f_objTickerPlantNYMEXTouchline))
            {
                CErrorLog.WriteLog("NYMEXDataInfo.cs", " AddOrUpdateNYMEXFAOTouchlineInfo()", "AddOrUpdateNYMEXFAOTouchlineInfo() Failed.", (Int16)LogLevel.INFO);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the touchline class from a feed struct in two steps. First it fetches the
        /// additional detail for the struct's segment id, instrument type, FTCode and exchange
        /// symbol into a new object. Then it passes that object with the struct to the touchline
        /// store's conversion, which fills f_objTickerPlantNYMEXTouchline. The lookup's return
        /// value is not checked, so conversion runs even when the lookup fails, with whatever
        /// object the lookup leaves behind.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNYMEXTouchline f_stInfoFeedNYMEXTouchline, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            CTickerPlantNYMEXAdditional objTickerPlantNYMEXAdditional = new CTickerPlantNYMEXAdditional();

            // Passed by ref, so the lookup may fill the new object or replace it outright.
            m_objNYMEXAdditionalInfo.GetNYMEXAdditionalDetail(f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.SegmentId,
                                                          f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.InstrumentType,
                                                          f_stInfoFeedNYMEXTouchline.FTCode, f_stInfoFeedNYMEXTouchline.ExchangeSymbol, ref objTickerPlantNYMEXAdditional);

            if (-1 == m_objNYMEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNYMEXTouchline, objTickerPlantNYMEXAdditional, f_objTickerPlantNYMEXTouchline))
            {
                CErrorLog.WriteLog("NYMEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (Int16)LogLevel.INFO);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same two-step conversion for the NOMD feed struct, which carries the same header and key
        /// fields; only the struct type handed to the touchline store differs.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNYMEXNOMDTouchline f_stInfoFeedNYMEXTouchline, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            CTickerPlantNYMEXAdditional objTickerPlantNYMEXAdditional = new CTickerPlantNYMEXAdditional();

            m_objNYMEXAdditionalInfo.GetNYMEXAdditionalDetail(f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.SegmentId,
                                                          f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.InstrumentType,
                                                          f_stInfoFeedNYMEXTouchline.FTCode, f_stInfoFeedNYMEXTouchline.ExchangeSymbol, ref objTickerPlantNYMEXAdditional);


            if (-1 == m_objNYMEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNYMEXTouchline, objTickerPlantNYMEXAdditional,f_objTickerPlantNYMEXTouchline))
            {
                CErrorLog.WriteLog("NYMEXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (Int16)LogLevel.INFO);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's touchline for the FTCode and symbol; a -1 is returned without
        /// logging, so a failed lookup leaves no log entry.
        /// </summary>
        public short GetNYMEXFAOTouchlineInfo(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            if (-1 == m_objNYMEXFAOTouchlineInfo.GetNYMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantNYMEXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the touchline for the FTCode and symbol, returning -1 without logging when the
        /// store reports failure.
        /// </summary>
        public short DeleteNYMEXFAOTouchlineInfo(int f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objNYMEXFAOTouchlineInfo.DeleteNYMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Calls CleanUp on the touchline and additional stores only; the scrip-master store is not
        /// touched, no lock is taken, and 0 is returned whatever happens.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objNYMEXFAOTouchlineInfo.CleanUp();
            m_objNYMEXAdditionalInfo.CleanUp();
            return 0;
        }

        /// <summary>
        /// Adds or updates one additional-detail record in the store that later touchline
        /// conversions query through GetNYMEXAdditionalDetail.
        /// </summary>
        public short AddNYMEXFAOAdditionalInfo(CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional)
        {
          if (-1 == m_objNYMEXAdditionalInfo.AddOrUpdateNYMEXAdditionalDetail(f_objTickerPlantNYMEXAdditional))
            {
                CErrorLog.WriteLog("NYMEXDataInfo.cs", "AddCOMEXFAOAdditionalInfo()", "AddOrUpdateNYMEXAdditionalDetail() Failed.", (Int16)LogLevel.INFO);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills f_objTickerPlantNYMEXAdditional from the feed struct; the filled object can then
        /// be stored with AddNYMEXFAOAdditionalInfo.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNYMEXAdditionalInfo f_stInfoFeedNYMEXAdditionalInfo, CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional)
        {
            if (-1 == m_objNYMEXAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNYMEXAdditionalInfo, f_objTickerPlantNYMEXAdditional))
            {
                CErrorLog.WriteLog("NYMEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (Int16)LogLevel.INFO);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes by the same four-part key used for lookup, returning -1 without logging on
        /// failure.
        /// </summary>
        public short DeleteNYMEXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objNYMEXAdditionalInfo.DeleteNYMEXAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads the scrip store's latest update time under the lock. nMaxTimeStamp starts at 0 and
        /// is only set when the call completes, so an exception yields 0, which a caller cannot
        /// tell apart from a real timestamp of 0.
        /// </summary>
        public Int32 GetMaxLastUpdateTime()
        {
            Int32 nMaxTimeStamp = 0;
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    nMaxTimeStamp = m_objNYMEXFAOScripInfo.GetMaxLastUpdateTime();
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetMaxLastUpdateTime()", " GetMaxLastUpdateTime() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return nMaxTimeStamp;
                }
            }
            return nMaxTimeStamp;
        }

        /// <summary>
        /// Same pattern as GetMaxLastUpdateTime for the store's temporary maximum; an exception
        /// likewise returns the initial 0.
        /// </summary>
        public Int32 GetTempMaxLastUpdateTime()
        {
            Int32 nMaxTimeStamp = 0;
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    nMaxTimeStamp = m_objNYMEXFAOScripInfo.GetTempMaxLastUpdateTime();
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetTempMaxLastUpdateTime()", " GetTempMaxLastUpdateTime() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return nMaxTimeStamp;
                }
            }
            return nMaxTimeStamp;
        }

        /// <summary>
        /// Temporary minimum from the scrip store; on an exception 0 comes back, the same as a
        /// genuine minimum of 0.
        /// </summary>
        public Int32 GetTempMinLastUpdateTime()
        {
            Int32 nMinTimeStamp = 0;
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    nMinTimeStamp = m_objNYMEXFAOScripInfo.GetTempMinLastUpdateTime();
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetTempMinLastUpdateTime()", " GetTempMinLastUpdateTime() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return nMinTimeStamp;
                }
            }
            return nMinTimeStamp;
        }
        /// <summary>
        /// Passes the size straight through with neither the lock nor a try, so exceptions from the
        /// store reach the caller and the check can run while a file load holds the lock.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNYMEXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

   
        /// <summary>
        /// Collects strike prices matching symbol, instrument, option type, session and expiry into
        /// f_nArrayStrikePrices. The list is passed by ref, so the store may replace it. A -1 from
        /// the store returns silently; an exception is logged at ERROR.
        /// </summary>
        public Int16 GetNYMEXFAOStrikePrice(String f_strSymbol, String f_strInstrument, String f_strOptionType, Int32 f_nSessionIndicator, Int32 f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOStrikePrice()", " GetNYMEXFAOStrikePrice() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Loads the full scrip master file for symbol search while holding the lock, so every
        /// scrip lookup on any instance waits until loading ends instead of running alongside it.
        /// </summary>
        public Int16 InitializeFAOScripMasterFileInfoForSymbolSearch(String f_strFileName)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.InitializeFAOScripMasterFileInfoForSymbolSearch(f_strFileName))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " InitialiseNYMEXScripMasterFileInfo()", "LoadNYMEXScripMasterFileInfo() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", " InitializeFAOScripMasterFileInfoForSymbolSearch() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental scrip file under the same lock as the full load, so lookups never
        /// overlap with the update.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(String f_strFileName)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " InitialiseNYMEXScripMasterFileInfo()", "LoadNYMEXScripMasterFileInfo() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Picks one of two store searches from the portfolio's contract type and fills the
        /// caller's linked list, passed by ref so the store may replace it.
        /// </summary>
        public Int16 GetNYMEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNYMEXFAOScripMaster)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    // A negative m_nContractType, such as -1, selects the general scrip search; 0
                    // or any positive value selects the contract search.
                    if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
                    {
                        if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNYMEXFAOScripMaster))
                        {
                            CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOScripInfo()", "GetNYMEXFAOScripInfo() Failed.", (Int16)LogLevel.INFO);
                            return -1;
                        }
                    }
                    else
                    {
                        if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNYMEXFAOScripMaster))
                        {
                            CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOContractScripInfo()", " GetNYMEXFAOContractScripInfo() Failed.", (Int16)LogLevel.INFO);
                            return -1;
                        }
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOScripInfo()", " GetNYMEXFAOScripInfo() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a SortedList of expiry dates for an FTCode and a symbol given as a string, unlike
        /// the byte-array symbol taken by the other FTCode lookups.
        /// </summary>
        public Int16 GetExpiryDates(Int32 f_nFTCode, String f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Finds the scrip for an FTCode and byte-array symbol; a -1 returns without logging, and
        /// an exception is logged at ERROR.
        /// </summary>
        public Int16 GetNYMEXFAOScripInfo(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantNYMEXScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOScripInfo()", " GetNYMEXFAOScripInfo() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Portfolio-based expiry lookup that fills an ArrayList rather than a SortedList; a -1 is
        /// logged at INFO.
        /// </summary>
        public Int16 GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, String f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists symbols for an instrument, option type and session into f_strArrayListSymbol,
        /// passed by ref.
        /// </summary>
        public Int16 GetNYMEXFAOSymbol(String f_strInstrument, String f_strOptionType, Int32 f_nSessionIndicator, ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOSymbol(f_strInstrument, f_strOptionType, f_nSessionIndicator, ref f_strArrayListSymbol))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOSymbol()", "GetNYMEXFAOSymbol() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOSymbol()", " GetNYMEXFAOSymbol() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Like GetNYMEXFAOSymbol but fills a Hashtable, so each symbol can carry details alongside
        /// it.
        /// </summary>
        public Int16 GetNYMEXFAOSymbolAndDetails(String f_strInstrument, String f_strOptionType, Int32 f_nSessionIndicator, ref Hashtable f_objHashTableSymbol)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOSymbolAndDetails(f_strInstrument, f_strOptionType, f_nSessionIndicator, ref f_objHashTableSymbol))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOSymbolAndDetails()", "GetNYMEXFAOSymbolAndDetails() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOSymbolAndDetails()", " GetNYMEXFAOSymbolAndDetails() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Finds one scrip from instrument, symbol, option type, strike price, expiry and session.
        /// The strike price is passed as a string. A -1 from the store returns without logging.
        /// </summary>
        public Int16 GetNYMEXFAOQuickWatch(String f_strInstrument, String f_strSymbol, String f_strOptionType, String f_strStrikePrice, Int32 f_nExpiryDate, Int32 f_nSessionIndicator, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetNYMEXFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantNYMEXScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetNYMEXFAOQuickWatch()", " GetNYMEXFAOQuickWatch() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes a single expiry date into f_nExpiryDate for an FTCode and byte-array symbol,
        /// returning -1 silently when the store fails.
        /// </summary>
        public Int16 GetExpiryDate(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref Int32 f_nExpiryDate)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate2() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }


        /// <summary>
        /// Passes f_bExactmatch through to the store to control how the symbol is matched; results
        /// go into f_nArrayExpiryDates, and a -1 is logged at INFO.
        /// </summary>
        public Int16 GetExpiryDates(String f_strSymbol, String f_strOptionType, String f_strInstrument, Int32 f_nSesssionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", (Int16)LogLevel.INFO);
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate3() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }

        /// <summary>
        /// Asks the store for the scrip for a symbol relative to f_nCurrentDate and fills the ref
        /// object; a -1 returns without logging.
        /// </summary>
        public Int16 GetLatestScrip(String f_strSymbol, Int32 f_nCurrentDate, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            lock (m_objMRENYMEXScrip)
            {
                try
                {
                    if (-1 == m_objNYMEXFAOScripInfo.GetLatestScrip(f_strSymbol,f_nCurrentDate, ref f_objTickerPlantNYMEXScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objEx)
                {
                    CErrorLog.WriteLog("NYMEXDataInfo.cs", " GetLatestScrip()", " GetLatestScrip() Failed.  Execption : " + objEx.Message, (Int16)LogLevel.ERROR);
                    return -1; ;
                }
            }
            return 0;
        }
    }
}
