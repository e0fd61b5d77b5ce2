/*
 * Gives one entry point to FIMMDA scrip master and touchline data by forwarding each call to a
 * CFIMMDAScripInfo or CFIMMDATouchlineInfo instance created in the constructor. Most scrip-side
 * calls run inside a lock on the static m_objMREFIMMDAScrip, so they are serialized across every
 * CFIMMDADataInfo instance. The touchline calls, chart titles, get-quote lookup and file size
 * check take no lock here. Wrappers pass ref outputs straight through, turn the callee's -1 into
 * their own -1 (often after a log entry) and return 0 otherwise, while the time getters return the
 * callee's value directly.
 */
using System;
using TickerPlant_Common;
using System.Collections;
using System.Data;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDADataInfo
    {
        #region MREWs
        /// <summary>
        /// Static lock object, shared by every instance and set once here.
        /// </summary>
        public static object m_objMREFIMMDAScrip = new object();
        #endregion MREWs
        #region Class Object Variables
        /// <summary>
        /// Scrip master lookups; most access goes through the static lock, except the chart-title,
        /// get-quote and file-size calls.
        /// </summary>
        private CFIMMDAScripInfo m_objFIMMDAScripInfo = null;
        /// <summary>
        /// Touchline store; no method in this class takes a lock around it.
        /// </summary>
        private CFIMMDATouchlineInfo m_objFIMMDATouchlineInfo = null;

        /// <summary>
        /// The instruments the main program's (046) portfolio lists FIMMDA symbols by: the benchmark bonds (the corporate
        /// bonds' instrument type, 1) and the benchmark indices (2), as InfoFeedFIMMDAInstrumentTypes numbers them.
        /// </summary>
        public enum m_enumFIMMDAInstrument
        {
            /// <summary>
            /// Each member is cast from InfoFeedFIMMDAInstrumentTypes, so converting a value
            /// between the two enums, or to int, keeps the same number.
            /// </summary>
            BENCHMARKBOND = CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_CORPORATE_BONDS_INST,
            BENCHMARKINDEX = CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_BENCHMARK_INDEX_INST
        }

        /// <summary>
        /// The benchmark bonds' symbols (those with a bond schedule), filled while the scrip lock is held.
        /// </summary>
        public Int16 GetFIMMDABenchmarkBondSymbol(ref ArrayList f_strArrayList)
        {
            // The lock object is static, so this call waits for any scrip call in progress on any
            // instance. The failure log is written before the lock is released.
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkBondSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                        " GetFIMMDABenchmarkBondSymbol()", " GetFIMMDABenchmarkBondSymbol() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills f_strArrayList through the ref in the same locked pattern; the wrapper adds
        /// nothing of its own to the list.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                        " GetFIMMDABenchmarkIndexSymbol()", " GetFIMMDABenchmarkIndexSymbol() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Overload that also passes f_strIndexName through to the scrip info. A failure is logged
        /// with the same labels as the overload without a name, so the log alone cannot tell the
        /// two apart.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexSymbol(f_strIndexName, ref f_strArrayList))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                        " GetFIMMDABenchmarkIndexSymbol()", " GetFIMMDABenchmarkIndexSymbol() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Index names come back in f_strArrayList; both the lookup and the failure log happen
        /// while the lock is held.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexName(ref f_strArrayList))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                        " GetFIMMDABenchmarkIndexName()", " GetFIMMDABenchmarkIndexName() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// f_strFilters goes to the scrip info unchanged and f_objTable is filled through the ref;
        /// failures are logged to the scrip-info log file.
        /// </summary>
        public Int16 GetFIMMDABenchmarkBondSearch(string f_strFilters, ref DataTable f_objTable)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkBondSearch(f_strFilters, ref f_objTable))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                        " GetFIMMDABenchmarkIndexName()", " GetFIMMDABenchmarkIndexName() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This wrapper never writes f_nFTCode itself; its value comes from the scrip info, and a
        /// -1 return is the only failure signal the caller gets.
        /// </summary>
        public Int16 GetFIMMDABenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchMarkIndexNameFTCode(f_strIndexName, ref f_nFTCode))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO,
                       " GetFIMMDABenchMarkIndexNameFTCode()", " GetFIMMDABenchMarkIndexNameFTCode() Failed.",
                       (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the other scrip lookups, failures of both GetFIMMDABenchmarkIndexScripInfo
        /// overloads go to the data-info log file rather than the scrip-info one.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
           ref CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripMaster)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexScripInfo
                    (f_objTickerPlantPortFolioInfo, ref f_objLinkListFIMMDABenchmarkIndexScripMaster))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                        " GetFIMMDABenchmarkIndexScripInfo()", " GetFIMMDABenchmarkIndexScripInfo() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Overload for a single instrument chosen by FT code and raw symbol bytes; the result is
        /// written into the caller's ref object.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexScripInfo(int f_nFTCode, byte[] f_btSymbol,
            ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantFIMMDAScripInfo))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                       " GetFIMMDABenchmarkIndexScripInfo()", " GetFIMMDABenchmarkIndexScripInfo() Failed.",
                       (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// From here through GetFIMMDABenchmarkISIN the wrappers write no log, so a -1 reaches the
        /// caller with no entry in the error log from this class.
        /// </summary>
        public Int16 GetFIMMDABenchmarkSymbolFromDesc(string f_strSymbolShortDesc, ref string f_strSymbol)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkSymbolFromDesc(f_strSymbolShortDesc, ref f_strSymbol))
                {
                    return -1;
                }
            }
            return 0;
        }

        public Int16 GetFIMMDABenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkSymbols(ref f_objHashTableSymbols))
                {
                    return -1;
                }
            }
            return 0;
        }

        public Int16 GetFIMMDABenchmarkIndexAndSymbol(string f_strISIN, ref ArrayList f_objArrTickerPlantPortFolioInfo)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexAndSymbol(f_strISIN, ref f_objArrTickerPlantPortFolioInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        public Int16 GetFIMMDABenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkISINForSymbol(f_strSymbol, ref f_strISIN))
                {
                    return -1;
                }
            }
            return 0;
        }

        public Int16 GetFIMMDABenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkISINForSymbolData(f_strSymbol, ref f_strISIN))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// f_nRequetType is forwarded as it is; this class gives it no meaning of its own.
        /// </summary>
        public Int16 GetFIMMDABenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkFTCodeAndSymbol(f_strISIN, f_nRequetType, ref f_nFTCode, ref f_strSymbol))
                {
                    return -1;
                }
            }
            return 0;
        }

        public Int16 GetFIMMDABenchmarkISIN(ref ArrayList f_objArrFimmdaISINNo)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkISIN(ref f_objArrFimmdaISINNo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// f_strInstrumentType arrives as text, not as a numeric m_enumFIMMDAInstrument value, and
        /// is forwarded unchanged.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol,
            ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexForQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantFIMMDAScripInfo))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO, "GetFIMMDABenchmarkIndexForQuickWatch()",
                        "GetFIMMDABenchmarkIndexForQuickWatch Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// No status code here: the value read under the lock is returned after the lock is
        /// released. The starting 0 is always overwritten inside the lock, and an exception from
        /// the callee propagates.
        /// </summary>
        public int GetFIMMDABenchmarkIndexMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMREFIMMDAScrip)
            {
                nMaxLastUpdateTime = m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexMaxLastUpdateTime();
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Same pattern for the Temp maximum and, next, the Temp minimum; none of the three time
        /// getters reports failure apart from the returned value.
        /// </summary>
        public int GetFIMMDABenchmarkIndexTempMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            lock (m_objMREFIMMDAScrip)
            {
                nMaxLastUpdateTime = m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexTempMaxLastUpdateTime();
            }
            return nMaxLastUpdateTime;
        }

        public int GetFIMMDABenchmarkIndexTempMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;
            lock (m_objMREFIMMDAScrip)
            {
                nMinLastUpdateTime = m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexTempMinLastUpdateTime();
            }
            return nMinLastUpdateTime;
        }

        /// <summary>
        /// Runs under the shared lock, so locked lookups through any instance wait until the scrip
        /// info returns from processing f_strFileName.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMREFIMMDAScrip)
            {
                if (-1 == m_objFIMMDAScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                        " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }

        #endregion Class Object Variables

        #region Constructor

        /// <summary>
        /// Both helpers have to exist before any wrapper runs, since no wrapper checks them for
        /// null.
        /// </summary>
        public CFIMMDADataInfo()
        {
            m_objFIMMDAScripInfo = new CFIMMDAScripInfo();
            m_objFIMMDATouchlineInfo = new CFIMMDATouchlineInfo();
        }

        #endregion Constructor

        #region Public Functions

        /// <summary>
        /// Fills f_objTickerPlantFIMMDATouchline from the feed struct through the touchline helper;
        /// no lock is taken.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedFIMMDATouchline f_stInfoFeedFIMMDATouchline,
            CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (-1 == m_objFIMMDATouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedFIMMDATouchline,
            f_objTickerPlantFIMMDATouchline))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                    " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.",
                    (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The touchline reads and deletes below forward to the touchline helper and return -1
        /// without logging when it fails.
        /// </summary>
        public Int16 GetFIMMDACorporateBondsTouchlineRecord(int f_nFTCode, byte[] f_btSymbol,
            CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (-1 == m_objFIMMDATouchlineInfo.GetFIMMDACorporateBondsTouchlineRecord(f_nFTCode, f_btSymbol, f_objTickerPlantFIMMDATouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Benchmark index counterpart of the corporate bond read above; the caller's object is
        /// filled only by the helper.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol,
           CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (-1 == m_objFIMMDATouchlineInfo.GetFIMMDABenchmarkIndexTouchlineRecord(f_nFTCode, f_btSymbol, f_objTickerPlantFIMMDATouchline))
            {
                return -1;
            }
            return 0;
        }

        public Int16 DeleteFIMMDACorporateBondsTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            if (-1 == m_objFIMMDATouchlineInfo.DeleteFIMMACorporateBondsTouchlineRecord(f_nFTCode, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        public Int16 DeleteFIMMDABenchmarkIndexTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            if (-1 == m_objFIMMDATouchlineInfo.DeleteFIMMABenchmarkIndexTouchlineRecord(f_nFTCode, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        #region Chart Screen
        /// <summary>
        /// Chart title lookups read the scrip info without taking m_objMREFIMMDAScrip, unlike the
        /// benchmark lookups above, so they can run while UpdateScripMasterIncrementalFileInfo
        /// holds the lock.
        /// </summary>
        public Int16 GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            if (-1 == m_objFIMMDAScripInfo.GetChartTitle(f_strSymbol, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                 " GetChartTitle()", " GetChartTitle() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            return 0;
        }

        public Int16 GetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            if (-1 == m_objFIMMDAScripInfo.GetFIMMDASpreadChartTitle(f_strSymbol, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                 " GetChartTitle()", " GetChartTitle() Failed.", (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
            return 0;
        }
        #endregion Chart Screen


        /// <summary>
        /// Also unlocked; its failure is logged at MEDIUM priority, where the other wrappers use
        /// LOW.
        /// </summary>
        public Int16 GetFIMMDABenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
            ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objFIMMDAScripInfo.GetFIMMDABenchmarkIndexGetQuoteScripInfo(f_nFTCode, f_btExchangeSymbol,
                ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                       " GetFIMMDABenchmarkIndexGetQuoteScripInfo()", " GetFIMMDABenchmarkIndexGetQuoteScripInfo () Failed.",
                       (Int16)CTickerPlantConstants.LOG_PRIORITY.MEDIUM);
                return -1;
            }
            return 0;
        }
      
        /// <summary>
        /// Accepts only records whose message header carries the benchmark index instrument type.
        /// For example, a corporate bond record fails this test, is logged and returns -1 without
        /// reaching the touchline helper.
        /// </summary>
        public Int16 AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            if (f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)
                CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_BENCHMARK_INDEX_INST)
            {
                if (-1 == m_objFIMMDATouchlineInfo.AddOrUpdateFIMMDATouchlineInfo(f_objTickerPlantFIMMDATouchline))
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                        "AddOrUpdateFIMMDABenchmarkIndexdTouchlineInfo()",
                        "AddOrUpdateFIMMDATouchlineInfo()for FIMMDA Failed.",
                        (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
                return 0;
            }
            else
            {
                // The log text here matches the helper-failure case except for the words "for
                // FIMMDA", so only that difference in the log shows which case occurred.
                CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                      "AddOrUpdateFIMMDABenchmarkIndexdTouchlineInfo()",
                      "AddOrUpdateFIMMDATouchlineInfo() Failed.",
                      (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                return -1;
            }
        }

        /// <summary>
        /// Returns the scrip info's result unchanged, with no lock and no log.
        /// </summary>
        public Int16 CheckFileSizeIntegrityFIMMDAScrip(long f_nFileSize)
        {
            return m_objFIMMDAScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Cleans up only the touchline side; the scrip info is not touched.
        /// </summary>
        public void CleanUp()
        {
            m_objFIMMDATouchlineInfo.CleanUp();
        }

        #endregion Public Functions

        /// <summary>
        /// The only wrapper that catches exceptions: a throw from the lookup is logged with its
        /// message and turned into -1, just as a -1 result from the lookup is.
        /// </summary>
        public Int16 IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            lock (m_objMREFIMMDAScrip)
            {
                try
                {
                    if (-1 == m_objFIMMDAScripInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
                    {
                        // Returning from inside the lock still releases it, since a lock statement
                        // exits its monitor on every way out of the block.
                        return -1;
                    }
                }
                catch (Exception exc)
                {
                    CErrorLog.WriteLog(CFIMMDAConstants.TERMINAL_FILE_NAME_FIMMDA_DATAINFO,
                     " IsBondSensitivityKeyExist()", "IsBondSensitivityKeyExist() Failed. Exception : " + exc.Message,
                     (Int16)CTickerPlantConstants.LOG_PRIORITY.LOW);
                    return -1;
                }
            }
            return 0;
        }
    }
}
