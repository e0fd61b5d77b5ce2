/*
 * Wraps one scrip store and one touchline store behind a single facade that reports success as 0
 * and failure as -1. Every call that reaches the scrip store takes the static lock m_objMREScrip,
 * so scrip lookups, incremental file loads and update-time queries from all instances run one at a
 * time. Calls that reach the touchline store take no lock. Failures of the incremental load, the
 * struct conversion and the touchline add or update are written to the error log before -1 is
 * returned.
 */
using System;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_MoneyMarket
{
    public class CMoneyMarketDataInfo
    {
        #region private member start

        /// <summary>
        /// Scrip master access: database queries, the incremental file load and the cache keyed by
        /// FTCode and exchange symbol.
        /// </summary>
        private CMoneyMarketScripInfo m_objMoneyMarketScripInfo;
        /// <summary>
        /// Touchline store that the touchline methods below delegate to.
        /// </summary>
        private CMoneyMarketTouchlineInfo m_objMoneyMarketTouchlineInfo;
        /// <summary>
        /// Static, so every instance shares one lock object, set once where it is declared.
        /// </summary>
        public static Object m_objMREScrip = 1;

        #endregion end

        public CMoneyMarketDataInfo()
        {
            m_objMoneyMarketScripInfo = new CMoneyMarketScripInfo();
            m_objMoneyMarketTouchlineInfo = new CMoneyMarketTouchlineInfo();
        }

        /// <summary>
        /// Loads the named incremental scrip file under the lock. A -1 from the scrip store is
        /// logged and returned, otherwise 0. The temporary min and max update times read later come
        /// from this load.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(String f_strFileName)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog(
                    "", " UpdateScripMasterIncrementalFileInfo()", " InitializeMoneyMarketScripMasterFileInfo() Failed.", (short)19);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Appends to the caller's list one scrip object for each scrip master row whose symbol
        /// starts with the portfolio's code symbol.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.GetMoneyMarketScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST))
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FTCode and exchange symbol. On a cache hit the caller's reference
        /// is replaced by the cached object, so the caller must use the ref value after the call.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantMoneyMarketScripInfo f_objTickerPlantMoneyMarketScripInfo)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.GetMoneyMarketScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantMoneyMarketScripInfo))
                    return -1;
            }
            return 0;
        }

        public Int16 GetMoneyMarketSymbol(ref ArrayList f_objArrayList)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.GetMoneyMarketSymbol(ref f_objArrayList))
                    return -1;
            }
            return 0;
        }
        
        /// <summary>
        /// Maps a raw feed touchline struct onto the caller's touchline object; a failure is logged
        /// before -1 is returned.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedMoneyMarketsTouchline f_stInfoFeedMoneyMarketTouchline, CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            if (-1 == m_objMoneyMarketTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMoneyMarketTouchline, f_objTickerPlantMoneyMarketTouchline))
            {
                CErrorLog.WriteLog(
                    "", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)19);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Touchline get, delete and add-or-update go straight to the touchline store without
        /// taking m_objMREScrip.
        /// </summary>
        public Int16 GetMoneyMarketTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            if (-1 == m_objMoneyMarketTouchlineInfo.GetMoneyMarketTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantMoneyMarketTouchline))
                return -1;

            return 0;
        }

        public Int16 DeleteMoneyMarketTouchlineRecord(Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objMoneyMarketTouchlineInfo.DeleteMoneyMarketTouchlineInfo(f_nFTCode, f_btExchangeSymbol))
                return -1;

            return 0;
        }

        public Int16 AddOrUpdateMoneyMarketTouchlineInfo(CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            if (-1 == m_objMoneyMarketTouchlineInfo.AddOrUpdateMoneyMarketTouchlineInfo(f_objTickerPlantMoneyMarketTouchline))
            {
                CErrorLog.WriteLog(
                    "", " AddOrUpdateMoneyMarketTouchlineInfo()", " AddOrUpdateMoneyMarketTouchlineInfo() Failed.", (short)19);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the list with distinct, non-empty descriptions, taken from all scrips when the
        /// code symbol is ALL.
        /// </summary>
        public Int16 GetMoneymarketUniqueInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_objArrayList)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.GetMoneymarketUniqueInfo(f_objTickerPlantPortFolioInfo, ref f_objArrayList))
                    return -1;
            }
            return 0;
        }
        
        /// <summary>
        /// Fills the caller's object from the rows matching symbol and description; returns 0 even
        /// when no row matches.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(String f_strSymbol, String f_strSymbolInfo, ref CTickerPlantMoneyMarketScripInfo f_objTickerPlantMoneyMarketScripInfo)
        {
            lock (m_objMREScrip)
            {
                if (-1 == m_objMoneyMarketScripInfo.GetMoneyMarketScripInfo(f_strSymbol, f_strSymbolInfo, ref f_objTickerPlantMoneyMarketScripInfo))
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when the size is a whole number of scrip records, else -1. It takes no lock
        /// because only the struct size is read.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            return m_objMoneyMarketScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Only the touchline store is cleaned; the scrip store and its cache are left as they are.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objMoneyMarketTouchlineInfo.Cleanup();
            return 0;
        }

        #region MaxLastUpdateTime
        
        /// <summary>
        /// Highest update time stored in the scrip master table, or 0 when the table is empty.
        /// </summary>
        public Int32 GetMoneyMarketMaxLastUpdateTime()
        {
            Int32 nMaxLastUpdateTime = 0;

            lock (m_objMREScrip)
            {
                nMaxLastUpdateTime = m_objMoneyMarketScripInfo.GetMaxLastUpdateTime();
            }

            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Highest update time seen in the last incremental file load; 0 before any load or after
        /// an empty file.
        /// </summary>
        public int GetMoneyMarketTempMaxLastUpdateTime()
        {
            Int32 nMaxLastUpdateTime = 0;

            lock (m_objMREScrip)
            {
                nMaxLastUpdateTime = m_objMoneyMarketScripInfo.GetNSEEQTempMaxLastUpdateTime();
            }

            return nMaxLastUpdateTime;
             
        }

        /// <summary>
        /// Lowest update time of the last incremental file load, with the same 0 rule as above.
        /// </summary>
        public int GetMoneyMarketTempMinLastUpdateTime()
        {
            Int32 nMinLastUpdateTime = 0;

            lock (m_objMREScrip)
            {
                nMinLastUpdateTime = m_objMoneyMarketScripInfo.GetNSEEQTempMinLastUpdateTime();
            }

            return nMinLastUpdateTime;
        }

        #endregion
    }
}
