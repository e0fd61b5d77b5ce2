/*
 * Puts ICEX scrip, touchline and additional-detail stores behind one class, and most methods here
 * reduce the outcome to an Int16 status of 0 for success or -1 for failure. Each scrip lookup
 * takes one of two static lock objects and runs inside try/catch. An exception from the scrip
 * store is therefore logged through CErrorLog and returned as a status, not passed to the caller.
 * The update-time query is the one exception to the status rule: it returns a time value.
 * Touchline and additional-detail calls take no lock and catch nothing, so their exceptions reach
 * the caller. The constructor builds the three helper stores per instance, while the locks are
 * static and so serialize callers across all instances.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_ICEX
{
    /// <summary>
    /// Each instance owns its own helper stores. Only the two static locks are shared, so lookups
    /// made through different instances still wait on each other.
    /// </summary>
    public class ICEXDataInfo
    {
        /// <summary>
        /// Scrip master store behind every scrip lookup in this class; each use of it happens while
        /// one of the static locks is held.
        /// </summary>
        private ICEXScripInfo m_objICEXScripInfo;
        /// <summary>
        /// Additional-detail store, used with no lock by the delete, add and struct-conversion
        /// methods.
        /// </summary>
        private CICEXFAOAdditionalInfo m_objICEXFAOAdditionalInfo;
        /// <summary>
        /// One touchline store serves both FAO and spot records, and every call to it is made
        /// without locking.
        /// </summary>
        private CICEXTouchlineInfo m_objICEXFAOTouchlineInfo;
        /// <summary>
        /// Static lock taken by the FAO lookups, and also by the portfolio-based spot lookup and
        /// the update-time query. Because it is public, other code can lock on it to hold these
        /// methods off.
        /// </summary>
        public static Object m_objMREICEXFAOScrip = new Object();
        /// <summary>
        /// Static lock taken only by the symbol-list, keyed and quick-watch spot lookups. It does
        /// not exclude FAO lookups, which use the other lock.
        /// </summary>
        public static Object m_objMREICEXSpot = new Object();
        /// <summary>
        /// Builds all three helpers up front, so no field is null after construction, and no method
        /// checks for null.
        /// </summary>
        public ICEXDataInfo()
        {
            m_objICEXScripInfo = new ICEXScripInfo();
            m_objICEXFAOAdditionalInfo = new CICEXFAOAdditionalInfo();
            m_objICEXFAOTouchlineInfo = new CICEXTouchlineInfo();
        }
        /// <summary>
        /// Fills the caller's list with FAO symbols. The list is passed by ref, so the store may
        /// replace it as well as add to it. A -1 from the store and any exception are both logged,
        /// and both return -1.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            // The lock is released on each exit, including the returns inside try and catch,
            // because lock wraps Monitor.Enter/Exit in a try/finally.
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOScripInfo(ref f_strArrayListSymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXFAOScripInfo()", "GetICEXFAOScripInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                   // Log type here is MSG_ID_LOG; several other methods log with MSG_ID_RESPONSE,
                   // so the entries land under different types.
                   TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOScripInfo()", " GetICEXFAOScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            // Reached whenever the store returned anything other than -1, so any other value, not
            // only 0, counts as success; the same holds for every wrapper below.
            return 0;
        }

        /// <summary>
        /// Portfolio-driven FAO lookup that fills a linked list. Unlike the list overload above, a
        /// -1 from the store is returned without a log entry; only exceptions are logged.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Portfolio-driven spot lookup that fills a linked list. A -1 from the store returns
        /// silently, and exceptions are logged with the response type.
        /// </summary>
        public Int16 GetICEXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListICEXSpotScripMaster)
        {
            // This spot lookup takes the FAO lock, not the spot lock. It therefore waits behind
            // FAO lookups and can run at the same time as the other spot methods.
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListICEXSpotScripMaster))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Symbol-list spot lookup under the spot lock, so it may run alongside FAO lookups. Both a
        /// -1 from the store and an exception are logged.
        /// </summary>
        public Int16 GetICEXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMREICEXSpot)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXSpotScripInfo(ref f_strArrayListSymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXSpotScripInfo()", "GetICEXSpotScripInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXSpotScripInfo()", " GetICEXSpotScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }


        /// <summary>
        /// Removes the touchline record for the six-part contract key: FT code, unique identifier,
        /// symbol, expiry, strike and option type. There is no lock and no try/catch, so exceptions
        /// propagate, and any concurrency control rests with the touchline store.
        /// </summary>
        public Int16 DeleteICEXFAOTouchlineRecord(Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.DeleteICEXFAOTouchlineRecord(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes the matching additional-detail record. The store receives the fixed values 66
        /// and 1 as its first two arguments, so callers cannot choose them; the key fields follow
        /// unchanged.
        /// </summary>
        public Int16 DeleteICEXFAOAdditionalRecord(Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType)
        {
            if (-1 == m_objICEXFAOAdditionalInfo.DeleteICEXFAOAdditionalInfo(66, 1, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Looks up one spot contract by the six-part key into the ref result. A -1 from the store
        /// returns without logging; an exception is logged.
        /// </summary>
        public Int16 GetICEXSpotScripInfo(Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            lock (m_objMREICEXSpot)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXSpotScripInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantICEXScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetMCXSpotScripInfo()", " GetMCXSpotScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }


        /// <summary>
        /// FAO version of the keyed lookup above, run under the FAO lock with the same logging
        /// pattern.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOScripInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantICEXScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOScripInfo()", " GetICEXFAOScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Same keyed FAO lookup, with a segment id forwarded ahead of the key; this wrapper does
        /// nothing else with the segment.
        /// </summary>
        public Int16 GetICEXFAOScripInfoCustomIndexChartInfo(Int32 f_nSegmentId, Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOScripInfoCustomIndexChartInfo(f_nSegmentId, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantICEXScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOScripInfo()", " GetICEXFAOScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }
        /// <summary>
        /// Collects expiry dates for an option type and symbol into the ref list, forwarding the
        /// exact-match flag unchanged. Both store failure and exceptions are logged.
        /// </summary>
        public Int16 GetExpiryDates(string f_strOptionType, string f_strSymbol, Boolean f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetExpiryDates(f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : ", (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                        return -1;
                    }
                
                
                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Resolves a contract's unique identifier as a string into the ref argument, using FT
        /// code, instrument type, expiry and symbol. Callers should read that string only after a 0
        /// return.
        /// </summary>
        public Int16 GetICEXFAOGetUniqueIdentifierDataInfo(Int32 f_nFTCode, Int32 nInstrumentType, Int32 f_nExpiryDate, string f_strSymbol, ref string  f_btUniqueIdentifier)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOGetUniqueIdentifierDataInfo(f_nFTCode, nInstrumentType, f_nExpiryDate, f_strSymbol, ref f_btUniqueIdentifier))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOGetUniqueIdentifierDataInfo()", " GetICEXFAOGetUniqueIdentifierDataInfo() Failed.  Execption : ", (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                        return -1;
                    }


                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOGetUniqueIdentifierDataInfo()", " GetICEXFAOGetUniqueIdentifierDataInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

    
        /// <summary>
        /// Reads the FAO touchline for the key into the supplied object. Unlike the scrip lookups,
        /// that object is not passed by ref, and nothing here is locked or caught.
        /// </summary>
        public Int16 GetICEXFAOTouchlineRecord(Int32 f_nFTCode, Byte[] m_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.GetICEXFAOTouchlineRecord(f_nFTCode, m_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantICEXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Spot touchline read through the same touchline store as the FAO read, also unlocked.
        /// </summary>
        public Int16 GetICEXSpotTouchlineRecord(Int32 f_nFTCode, Byte[] m_btUniqueIdentifier, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.GetICEXSpotTouchlineRecord(f_nFTCode, m_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantICEXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Passes a filled additional-detail object to the store's add-or-update. A -1 is logged
        /// with the response type; exceptions propagate.
        /// </summary>
        public Int16 AddICEXFAOAdditionalInfo(CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional)
        {
            if (-1 == m_objICEXFAOAdditionalInfo.AddOrUpdateICEXFAOAdditionalDetail(f_objTickerPlantICEXFAOAdditional))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateMCXFAOAdditionalDetail()", "AddOrUpdateMCXFAOAdditionalDetail() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Adds or updates a touchline record with no lock. Store failure is logged, and exceptions
        /// reach the caller.
        /// </summary>
        public Int16 AddOrUpdateMCXTouchlineInfo(CTickerPlantICEXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.AddOrUpdateICEXTouchlineInfo(f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " AddOrUpdateMCXTouchlineInfo()", " AddOrUpdateMCXTouchlineInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Quick watch by symbol and expiry. This method and GetICEXQuickWatch call the same store
        /// method under the same lock; they differ only in the text and type of the exception log.
        /// </summary>
        public Int16 GetICEXFAOQuickWatch(string f_strSymbol, Int32 f_nExpiryDate, ref CTickerPlantICEXScripInfo f_objTickerPlantScripInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOQuickWatch()", " GetICEXFAOQuickWatch() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }

            }
            return 0;
        }
        public Int16 GetICEXQuickWatch(string f_strSymbol, Int32 f_nExpiryDate, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantICEXScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetMCXFAOQuickWatch()", " GetMCXFAOQuickWatch() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }

            }
            return 0;
        }

        /// <summary>
        /// Lists the contracts of one instrument type whose symbol matches into the ref linked
        /// list, forwarding the exact-match flag. Its log entries carry the tag ICEXScripInfo.cs,
        /// not this file's name.
        /// </summary>
        public Int16 GetContractTypeRecordsWithSymbol(Int32 f_nInstrumentType, String f_strSymbol, Boolean f_bExactmatch, ref CLINKLIST f_objLinkListICEXFAOScripMaster)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetContractTypeRecordsWithSymbol(f_nInstrumentType, f_strSymbol, f_bExactmatch, ref f_objLinkListICEXFAOScripMaster))
                    {
                        CErrorLog.WriteLog("ICEXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                        return -1;
                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXScripInfo.cs", " GetContractTypeRecordsWithSymbol()", " GetContractTypeRecordsWithSymbol() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }


        /// <summary>
        /// Spot quick watch keyed on symbol alone, with no expiry, under the spot lock.
        /// </summary>
        public Int16 GetICEXSpotQuickWatch(string f_strSymbol, ref CTickerPlantICEXScripInfo f_objTickerPlantScripInfo)
        {
            lock (m_objMREICEXSpot)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXSpotQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetMCXSpotQuickWatch()", " GetMCXSpotQuickWatch() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }
        /// <summary>
        /// Converts a feed additional-info struct into its class form via the additional store,
        /// without locking.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedICEXAdditionalInfo f_stInfoFeedMCXFAOAdditionalInfo, CTickerPlantICEXFAOAdditional f_objTickerPlantMCXFAOAdditional)
        {
            if (-1 == m_objICEXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXFAOAdditionalInfo, f_objTickerPlantMCXFAOAdditional))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Fills touchline fields from an already converted additional-detail object via the
        /// touchline store.
        /// </summary>
        public Int16 ConvertStructToClassInfo(CTickerPlantICEXFAOAdditional f_objTickerPlantMCXFAOAdditional, CTickerPlantICEXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == m_objICEXFAOTouchlineInfo.ConvertStructToClassInfo(f_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Two-step conversion of a feed touchline. First it looks up the stored additional detail
        /// by the header's segment and instrument type plus the contract key. Then the touchline
        /// store combines that detail with the struct. The lookup's return value is not checked, so
        /// the second step runs even if the lookup fails.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedICEXTouchline f_stInfoFeedMCXTouchline, CTickerPlantICEXTouchline f_objTickerPlantMCXTouchline)
        {
            // A fresh object on each call, so detail from an earlier conversion cannot carry over
            // into this one.
            CTickerPlantICEXFAOAdditional f_objTickerPlantMCXFAOAdditional = new CTickerPlantICEXFAOAdditional();

            m_objICEXFAOAdditionalInfo.GetICEXFAOAdditionalDetail(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType,f_stInfoFeedMCXTouchline.FTCode, f_stInfoFeedMCXTouchline.UniqueIdentifier, f_stInfoFeedMCXTouchline.Symbol, f_stInfoFeedMCXTouchline.ExpiryDate, f_stInfoFeedMCXTouchline.StrikePrice, f_stInfoFeedMCXTouchline.OptionType, ref f_objTickerPlantMCXFAOAdditional);
            if (-1 == m_objICEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMCXTouchline, f_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Same two-step conversion, with the no-MD flag forwarded unchanged to the touchline
        /// store.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedICEXTouchline f_stInfoFeedMCXTouchline, CTickerPlantICEXTouchline f_objTickerPlantMCXTouchline, Boolean f_bNoMDFlag)
        {
            CTickerPlantICEXFAOAdditional f_objTickerPlantMCXFAOAdditional = new CTickerPlantICEXFAOAdditional();
            m_objICEXFAOAdditionalInfo.GetICEXFAOAdditionalDetail(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType,f_stInfoFeedMCXTouchline.FTCode, f_stInfoFeedMCXTouchline.UniqueIdentifier, f_stInfoFeedMCXTouchline.Symbol, f_stInfoFeedMCXTouchline.ExpiryDate, f_stInfoFeedMCXTouchline.StrikePrice, f_stInfoFeedMCXTouchline.OptionType, ref f_objTickerPlantMCXFAOAdditional);
            if (-1 == m_objICEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMCXTouchline, f_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline, f_bNoMDFlag))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Lists all contracts of one instrument type into the ref linked list. The failure log
        /// names another method under the ICEXScripInfo.cs tag.
        /// </summary>
        public Int16 GetContractTypeRecords(Int32 f_nInstrumentType, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetContractTypeRecords(f_nInstrumentType, ref f_objLinkListMCXFAOScripMaster))
                    {
                        CErrorLog.WriteLog("ICEXScripInfo.cs", "GetContractTypeRecords()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                        return -1;
                    }
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetContractTypeRecords()", " GetContractTypeRecords() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_RESPONSE.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the FAO store's maximum last-update time, not a status. If the store throws, the
        /// value is never assigned, a warning is logged and 0 comes back, so 0 can mean either no
        /// time or a failure.
        /// </summary>
        public Int32 GetICEXTempMaxLastUpdateTime()
        {
            Int32 nTempMaxLastUpdateTime = 0;
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    nTempMaxLastUpdateTime = m_objICEXScripInfo.GetICEXFAOMaxLastUpdateTime();
                }
                catch (System.Exception ex)
                {
                    CErrorLog.WriteLog("ICEXDataInfo.cs", " GetBSEINXTempMaxLastUpdateTime()", " GetBSEINXTempMaxLastUpdateTime() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MODE.Warn));
                    return nTempMaxLastUpdateTime;
                }
                finally
                {
                }
            }
            return nTempMaxLastUpdateTime;
        }

        /// <summary>
        /// Despite its general name, this calls the FAO overload that takes symbol and expiry,
        /// under the FAO lock.
        /// </summary>
        public Int16 GetICEXScripInfo(String f_strSymbol, Int32 f_nExpiryDate, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if (-1 == m_objICEXScripInfo.GetICEXFAOScripInfo(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantICEXScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXScripInfo()", " GetICEXScripInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {

                }
            }
            return 0;
        }

        /// <summary>
        /// Fills get-quote data for a contract. Here symbol comes last, after option type, and is
        /// forwarded in that order; in the other keyed lookups, symbol follows the unique
        /// identifier.
        /// </summary>
        public Int16 GetICEXFAOGetQuoteScripDataInfo(Int32 f_nFTCode, Byte[] f_btUniqueIdentifier, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btOptionType, Byte[] f_btSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMREICEXFAOScrip)
            {
                try
                {
                    if(-1 == m_objICEXScripInfo.GetICEXFAOGetQuoteScripDataInfo(f_nFTCode, f_btUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btSymbol, ref f_objGetQuoteScripDataInfo))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs"," GetICEXFAOGetQuoteScripDataInfo()"," GetICEXFAOGetQuoteScripDataInfo() Failed.",(short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                        return -1;
                    }
                }
                catch (System.Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs"," GetICEXFAOGetQuoteScripDataInfo()"," GetICEXFAOGetQuoteScripDataInfo() Failed.  Execption : " + ex.Message, (short)(Globals.eMsgConst.MSG_ID_LOG.Type));
                    return -1;
                }
                finally
                {
                }
            }
            return 0;
        }
    }
}
