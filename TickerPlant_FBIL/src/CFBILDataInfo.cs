/*
 * Front for FBIL data that forwards scrip-master queries to one CFBILScripInfo and touchline calls
 * to one CFBILTouchlineInfo, both created in the constructor. Most scrip calls run inside a lock
 * on the static m_objMREFBILScrip, so those calls are serialised across every instance of this
 * class. The chart-title, get-quote and file-size calls and every touchline call run without that
 * lock. A -1 from the wrapped object is passed on as -1; some paths write to CErrorLog first and
 * others return silently.
 */
using System;
using System.Data;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_FBIL
{
    public class CFBILDataInfo
    {
        /// <summary>
        /// Created in the constructor and not reassigned in this class; the scrip calls below go
        /// through it.
        /// </summary>
        private CFBILScripInfo m_objFBILScripInfo;
        /// <summary>
        /// Created in the constructor and not reassigned in this class; the touchline calls below
        /// go through it, outside the scrip lock.
        /// </summary>
        private CFBILTouchlineInfo m_objFBILTouchlineInfo;
        /// <summary>
        /// The lock object for scrip lookups. It is static, so all instances share the field, and
        /// it is set once here.
        /// </summary>
        public static object m_objMREFBILScrip = new object();

        public CFBILDataInfo()
        {
            m_objFBILScripInfo = new CFBILScripInfo();
            m_objFBILTouchlineInfo = new CFBILTouchlineInfo();                  
        }

        /// <summary>
        /// Fills the caller's list through the wrapped object while holding the scrip lock. It logs
        /// and returns -1 if that call fails, and returns 0 otherwise.
        /// </summary>
        public short GetFBILBenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexSymbol(ref f_strArrayList) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", " GetFBILBenchmarkIndexSymbol()", " GetFBILBenchmarkIndexSymbol() Failed.", (short)55);
                    return -1;
                }
            }            
           return 0;
        }
        
        /// <summary>
        /// Same as the overload above, but passes an index name through to the wrapped lookup.
        /// </summary>
        public short GetFBILBenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            lock (m_objMREFBILScrip)
                {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexSymbol(f_strIndexName, ref f_strArrayList) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", " GetFBILBenchmarkIndexSymbol()", " GetFBILBenchmarkIndexSymbol() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list with index names under the scrip lock, and logs and returns -1
        /// on failure.
        /// </summary>
        public short GetFBILBenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexName(ref f_strArrayList) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", " GetFBILBenchmarkIndexName()", " GetFBILBenchmarkIndexName() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The filter string and table reference are passed through unchanged under the scrip lock;
        /// a -1 is logged and returned.
        /// </summary>
        public short GetFBILBenchmarkBondSearch(string f_strFilters,ref DataTable f_objTable)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkBondSearch(f_strFilters, ref f_objTable) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", " GetFBILBenchmarkIndexName()", " GetFBILBenchmarkIndexName() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }
     
        /// <summary>
        /// Looks up an FT code for the index name under the scrip lock and writes it through the
        /// ref parameter. What f_nFTCode holds after a -1 depends on the wrapped method.
        /// </summary>
        public short GetFBILBenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchMarkIndexNameFTCode
                    (f_strIndexName, ref f_nFTCode) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", " GetFBILBenchMarkIndexNameFTCode()", " GetFBILBenchMarkIndexNameFTCode() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's linked list from the portfolio info under the scrip lock, and logs
        /// and returns -1 on failure.
        /// </summary>
        public short GetFBILBenchmarkIndexScripInfo (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                     ref CLINKLIST f_objLinkListFBILBenchmarkIndexScripMaster)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexScripInfo(f_objTickerPlantPortFolioInfo,
                                                                     ref f_objLinkListFBILBenchmarkIndexScripMaster) == -1)
                {
                    CErrorLog.WriteLog(@"FBILDataInfo.cs", " GetFBILBenchmarkIndexScripInfo()", " GetFBILBenchmarkIndexScripInfo() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }
         /// <summary>
         /// Overload keyed by FT code and symbol bytes; it fills the caller's scrip info through
         /// the ref parameter under the scrip lock.
         /// </summary>
         public short GetFBILBenchmarkIndexScripInfo(int f_nFTCode, Byte[] f_btSymbol,
                                                     ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexScripInfo(f_nFTCode, f_btSymbol,
                                                                     ref f_objTickerPlantFBILScripInfo) == -1)
                {
                    CErrorLog.WriteLog(@"FBILDataInfo.cs", " GetFBILBenchmarkIndexScripInfo()", " GetFBILBenchmarkIndexScripInfo() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }
              
        /// <summary>
        /// Maps a short description to a symbol under the scrip lock. Unlike the methods above, it
        /// returns -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkSymbolFromDesc(string f_strSymbolShortDesc, ref string f_strSymbol)
        {
            lock (m_objMREFBILScrip)
            {
                    if (m_objFBILScripInfo.GetFBILBenchmarkSymbolFromDesc(f_strSymbolShortDesc, ref f_strSymbol) == -1)
                    {
                        return -1;
                    }
                }
            return 0;
        }

        /// <summary>
        /// Fills the caller's Hashtable with symbols under the scrip lock, and returns -1 without
        /// logging on failure.
        /// </summary>
        public short GetFBILBenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
        {
            lock (m_objMREFBILScrip)
            {
                    if (m_objFBILScripInfo.GetFBILBenchmarkSymbols(ref f_objHashTableSymbols) == -1)
                    {
                        return -1;
                    }
                }
            return 0;
        }

        /// <summary>
        /// Collects portfolio entries for an ISIN into the caller's list under the scrip lock, and
        /// returns -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkIndexAndSymbol(string f_strISIN, ref ArrayList f_objArrTickerPlantPortFolioInfo)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexAndSymbol(f_strISIN, ref f_objArrTickerPlantPortFolioInfo) == -1)
                    {
                        return -1;
                    }
                }
            return 0;
        }

        /// <summary>
        /// Writes the ISIN for a symbol through the ref parameter under the scrip lock, and returns
        /// -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMREFBILScrip)
            {
                    if (m_objFBILScripInfo.GetFBILBenchmarkISINForSymbol(f_strSymbol, ref f_strISIN) == -1)
                    {
                        return -1;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Same shape as GetFBILBenchmarkISINForSymbol but calls the wrapped Data variant; returns
        /// -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMREFBILScrip)
            {
                    if (m_objFBILScripInfo.GetFBILBenchmarkISINForSymbolData(f_strSymbol, ref f_strISIN) == -1)
                    {
                        return -1;
                    }
            }
            return 0;
        }
    
        /// <summary>
        /// Passes the ISIN and request type through and receives both the FT code and the symbol by
        /// ref, under the scrip lock. It returns -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkFTCodeAndSymbol(f_strISIN, f_nRequetType, ref f_nFTCode, ref f_strSymbol) == -1)
                    {
                        return -1;
                    }
            }
            return 0;
        }
        
        /// <summary>
        /// Fills the caller's list with ISINs under the scrip lock, and returns -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkISIN(ref ArrayList f_objArrFimmdaISINNo)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkISIN(ref f_objArrFimmdaISINNo) == -1)
                    {
                        return -1;
                    }
                }
            return 0;
        }

        /// <summary>
        /// Looks up scrip info by instrument-type string and symbol under the scrip lock, and logs
        /// and returns -1 on failure.
        /// </summary>
        public short GetFBILBenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexForQuickWatch(f_strInstrumentType, f_strSymbol,
            ref f_objTickerPlantFBILScripInfo) == -1)
                {
                    CErrorLog.WriteLog(@"FBILScripInfo.cs", "GetFBILBenchmarkIndexForQuickWatch()", "GetFBILBenchmarkIndexForQuickWatch Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Holds the lock only for the read and returns the wrapped value as is; the initial 0 is
        /// always overwritten.
        /// </summary>
        public int GetFBILBenchmarkIndexMaxLastUpdateTime()
        {
            int f_nMaxLastUpdateTime = 0;
            lock (m_objMREFBILScrip)
            {
                f_nMaxLastUpdateTime = m_objFBILScripInfo.GetFBILBenchmarkIndexMaxLastUpdateTime();
            }
            return f_nMaxLastUpdateTime;
        }

        /// <summary>
        /// Same pattern as GetFBILBenchmarkIndexMaxLastUpdateTime, reading the wrapped Temp maximum
        /// under the lock.
        /// </summary>
        public int GetFBILBenchmarkIndexTempMaxLastUpdateTime()
        {
            int f_nMaxLastUpdateTime = 0;
            lock (m_objMREFBILScrip)
            {
                f_nMaxLastUpdateTime = m_objFBILScripInfo.GetFBILBenchmarkIndexTempMaxLastUpdateTime();
            }
            return f_nMaxLastUpdateTime;
        }

        /// <summary>
        /// Same pattern, reading the wrapped Temp minimum under the lock.
        /// </summary>
        public int GetFBILBenchmarkIndexTempMinLastUpdateTime()
        {
            int f_nMinLastUpdateTime = 0;
            lock (m_objMREFBILScrip)
            {
                f_nMinLastUpdateTime = m_objFBILScripInfo.GetFBILBenchmarkIndexTempMinLastUpdateTime();
            }
            return f_nMinLastUpdateTime;
        }

        /// <summary>
        /// Runs the incremental scrip-master update under the same lock as the lookups above. Any
        /// lookup made through this class therefore waits until the update returns, rather than
        /// running in the middle of it.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(String f_strFileName)
        {
            lock (m_objMREFBILScrip)
            {
                if (m_objFBILScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName) == -1)
                {
                    CErrorLog.WriteLog(@"FBILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Touchline conversion; no scrip lock is taken. It logs and returns -1 when the wrapped
        /// conversion fails.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedFBILTouchline f_stInfoFeedFBILTouchline,
             CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
                if (m_objFBILTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedFBILTouchline,
                     f_objTickerPlantFBILTouchline) == -1)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)55);
                    return -1;
                }
            return 0;
        }
       
        /// <summary>
        /// Fills the caller's touchline record for the FT code and symbol without the scrip lock,
        /// and returns -1 without logging.
        /// </summary>
        public short GetFBILBenchmarkIndexTouchlineRecord(int f_nFTCode, Byte[] f_btSymbol,
            CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
                if (m_objFBILTouchlineInfo.GetFBILBenchmarkIndexTouchlineRecord(f_nFTCode, f_btSymbol,
                    f_objTickerPlantFBILTouchline) == -1)
                {
                    return -1;
                }
            return 0;
        }

        /// <summary>
        /// Forwards to the wrapped DeleteFIMMABenchmarkIndexTouchlineRecord with the same FT code
        /// and symbol, and returns -1 without logging.
        /// </summary>
        public short DeleteFBILBenchmarkIndexTouchlineRecord(int f_nFTCode, Byte[] f_btSymbol)
        {
                if (m_objFBILTouchlineInfo.DeleteFIMMABenchmarkIndexTouchlineRecord(f_nFTCode,
                    f_btSymbol) == -1)
                {
                    return -1;
                }
            return 0;
        }

        /// <summary>
        /// Chart title lookup, run without the scrip lock; it logs and returns -1 on failure.
        /// </summary>
        public short GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
                if (m_objFBILScripInfo.GetChartTitle (f_strSymbol, ref f_strSymbolInfo) == -1)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", " GetChartTitle()", " GetChartTitle() Failed.", (short)55);
                    return -1;
                }
            return 0;
        }

        /// <summary>
        /// Spread chart title lookup, run without the scrip lock; it logs and returns -1 on
        /// failure.
        /// </summary>
        public short GetFBILSpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
        {
            if (m_objFBILScripInfo.GetFBILSpreadChartTitle(f_strSymbol, ref f_strSymbolInfo) == -1)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", " GetChartTitle()", " GetChartTitle() Failed.", (short)55);
                    return -1;
                }
            return 0;
        }

        /// <summary>
        /// Fills the caller's get-quote info for the FT code and exchange symbol without the scrip
        /// lock, and logs and returns -1 on failure.
        /// </summary>
        public short GetFBILBenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
                if (m_objFBILScripInfo.GetFBILBenchmarkIndexGetQuoteScripInfo(f_nFTCode, f_btExchangeSymbol, 
                    ref f_objGetQuoteScripDataInfo) == -1)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", " GetFBILBenchmarkIndexGetQuoteScripInfo()", " GetFBILBenchmarkIndexGetQuoteScripInfo () Failed.", (short)6);
                    return -1;
                }
            return 0;
        }
     
        /// <summary>
        /// Only records whose header instrument type is 1 are stored. Any other type returns 0 with
        /// nothing stored, so a caller cannot tell a skipped record from a stored one by the
        /// result. For example, type 2 returns 0, while type 1 is handed to
        /// AddOrUpdateFBILTouchlineInfo. Reading m_objTickerPlantMsgHeader needs the record and its
        /// header to be non-null.
        /// </summary>
        public short AddOrUpdateFBILBenchmarkIndexTouchlineInfo(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            if (f_objTickerPlantFBILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (m_objFBILTouchlineInfo.AddOrUpdateFBILTouchlineInfo(f_objTickerPlantFBILTouchline) == -1)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", "AddOrUpdateFBILBenchmarkIndexdTouchlineInfo()", "AddOrUpdateFBILTouchlineInfo()for FBIL Failed.", (short)55);
                    return -1;
                }
            }
            return 0;
        }
  
        /// <summary>
        /// Returns the wrapped result directly, with no lock and no logging.
        /// </summary>
        public short CheckFileSizeIntegrityFBILScrip(long f_nFileSize)
        {
            return m_objFBILScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Cleans up only the touchline side; the scrip info is left as it is.
        /// </summary>
        public void CleanUp()
        {
            m_objFBILTouchlineInfo.CleanUp ();
        }
        /// <summary>
        /// The only method here with a try/catch. An exception from the lookup is logged with its
        /// message and turned into -1, and the lock statement releases the scrip lock on every
        /// exit. It returns 0 whenever the wrapped call returns anything other than -1.
        /// </summary>
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            lock (m_objMREFBILScrip)
            {
                try
                {
                    if (m_objFBILScripInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey) == -1)
                    {
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("FBILDataInfo.cs", " IsBondSensitivityKeyExist()", "IsBondSensitivityKeyExist() Failed. Exception : " + e.Message, (short)55);
                    return -1;
                }
            }

            return 0;
        }
    }
}
