/*
 * Wraps one CSGXFAOScripInfo and one CSGXFAOTouchlineInfo. Most calls pass straight through, and
 * an error log entry is added where a step fails. Loading a master takes two steps inside the
 * scrip store: GetSGXScripMasterFileInfo reads the file into a list, then
 * LoadSGXScripMasterFileInfo indexes that list. A downloaded master takes a longer order of calls.
 * InitialiseSGXScripMasterFTPFileInfo fills the temporary list,
 * AddOrUpdateTempToMainSGXFAOScripFileInfo notes the batch as changed and indexes it, and
 * WriteSGXFAOScrip then writes the noted records into their slots of the master file.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    /// <summary>
    /// The main program's front for the SGX FAO stores: the scrip master (CSGXFAOScripInfo) and the touchlines
    /// (CSGXFAOTouchlineInfo). A master downloaded by FTP waits in a temporary list until
    /// AddOrUpdateTempToMainSGXFAOScripFileInfo merges it; its own latest and earliest update times are kept
    /// for the caller to compare with the loaded master. Methods return 0 on success and -1 on failure, as the
    /// stores do.
    /// </summary>
    public class CSGXDataInfo
    {
        /// <summary>
        /// Source name given to CErrorLog.WriteLog for every failure this class records.
        /// </summary>
        private const string SGX_DATAINFO_FILE_NAME = "SGXDataInfo.cs";

        private readonly CSGXFAOScripInfo m_objSGXFAOScripInfo;
        private readonly CSGXFAOTouchlineInfo m_objSGXFAOTouchlineInfo;
        /// <summary>
        /// Holds one downloaded batch between InitialiseSGXScripMasterFTPFileInfo and
        /// AddOrUpdateTempToMainSGXFAOScripFileInfo. A second download made before the merge
        /// replaces the batch rather than adding to it.
        /// </summary>
        private readonly CLINKLIST m_objLinkListForTempSGXFAORecords;
        /// <summary>
        /// Latest and earliest update times of the batch now in the temporary list. Both are 0 when
        /// the last downloaded file held no records.
        /// </summary>
        private int m_nTempMaxLastUpdateTime;
        private int m_nTempMinLastUpdateTime;

        public CSGXDataInfo()
        {
            m_objSGXFAOScripInfo = new CSGXFAOScripInfo();
            m_objSGXFAOTouchlineInfo = new CSGXFAOTouchlineInfo();
            m_objLinkListForTempSGXFAORecords = new CLINKLIST();
        }

        #region Scrip master

        /// <summary>Reads the master file into the scrip store.</summary>
        public short InitialiseSGXScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            // An absent default master file does not count as a failure here. The reader returns 0
            // with an empty list, and the load below then indexes nothing.
            if (-1 == m_objSGXFAOScripInfo.GetSGXScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "InitialiseSGXScripMasterFileInfo()", "GetSGXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The transfer type is passed through to the loader, which uses it to decide how
            // records are numbered.
            if (-1 == m_objSGXFAOScripInfo.LoadSGXScripMasterFileInfo(l_objLinkList, TransferType.LOCALFILE))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "InitialiseSGXScripMasterFileInfo()", "LoadSGXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Reads a downloaded master file into the temporary list (the scrip store is not touched) and notes the
        /// latest and earliest update times among its records.
        /// </summary>
        public short InitialiseSGXScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objSGXFAOScripInfo.GetSGXScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "InitialiseSGXScripMasterFTPFileInfo()", "GetSGXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The temporary list is emptied before it is refilled, so the records of an earlier
            // download that was never merged are discarded.
            m_objLinkListForTempSGXFAORecords.DeleteAllNodes();
            m_objLinkListForTempSGXFAORecords.CopyList(l_objLinkList);
            // Both times restart at 0, so a file with no records reports 0 rather than the
            // previous batch's range.
            m_nTempMaxLastUpdateTime = 0;
            m_nTempMinLastUpdateTime = 0;
            int l_nNodeCount = l_objLinkList.GetNoOfNodes();
            for (int l_nIndex = 0; l_nIndex < l_nNodeCount; l_nIndex++)
            {
                CTickerPlantSGXScripInfo l_objScripInfo = (CTickerPlantSGXScripInfo)(l_nIndex == 0 ? l_objLinkList.GetFirstNode() : l_objLinkList.GetNextNode());
                if (l_objScripInfo == null)
                    continue;
                int l_nTime = l_objScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
                // The first node seeds both values so that the minimum is not held at its starting
                // 0. For update times 900, 1200 and 1000 the loop ends with a maximum of 1200 and
                // a minimum of 900.
                if (l_nIndex == 0 || l_nTime > m_nTempMaxLastUpdateTime)
                    m_nTempMaxLastUpdateTime = l_nTime;
                if (l_nIndex == 0 || l_nTime < m_nTempMinLastUpdateTime)
                    m_nTempMinLastUpdateTime = l_nTime;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>Merges the downloaded records into the scrip store, noting the changed ones first.</summary>
        public short AddOrUpdateTempToMainSGXFAOScripFileInfo()
        {
            // The batch is noted as changed before it is indexed. If the load below fails, the
            // noted records stay pending for WriteSGXFAOScrip.
            if (-1 == m_objSGXFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempSGXFAORecords))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "AddOrUpdateTempToMainSGXFAOScripFileInfo()", "AddInChangeRecordsHash() Failed.", 8);
                return -1;
            }
            if (-1 == m_objSGXFAOScripInfo.LoadSGXScripMasterFileInfo(m_objLinkListForTempSGXFAORecords, TransferType.RTM))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "AddOrUpdateTempToMainSGXFAOScripFileInfo()", "LoadSGXScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The batch is dropped only when both steps succeed. A failure in either step leaves
            // it in the temporary list.
            m_objLinkListForTempSGXFAORecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Writes each record in the store's change set into its slot of the master file. The merge
        /// above is what fills that change set.
        /// </summary>
        public short WriteSGXFAOScrip()
        {
            return m_objSGXFAOScripInfo.WriteSGXFAOScrip();
        }

        /// <summary>
        /// Returns 0 when the size is a whole number of master records and -1 otherwise.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            return m_objSGXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Latest update time among the records the scrip store has indexed. Compared with
        /// GetTempMaxLastUpdateTime, it shows whether a download carries later records than the
        /// loaded master.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            return m_objSGXFAOScripInfo.GetMaxLastUpdateTime();
        }

        public int GetTempMaxLastUpdateTime()
        {
            return m_nTempMaxLastUpdateTime;
        }

        public int GetTempMinLastUpdateTime()
        {
            return m_nTempMinLastUpdateTime;
        }

        /// <summary>
        /// Fills the given object with the record stored under this FT code and exchange symbol.
        /// Returns -1 when the FT code is not indexed.
        /// </summary>
        public short GetSGXFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            return m_objSGXFAOScripInfo.GetSGXFAOScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantSGXScripInfo);
        }

        /// <summary>
        /// Appends to the given list the indexed records that match the portfolio's symbol,
        /// instrument, session, option type, strike and expiry.
        /// </summary>
        public short GetSGXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListSGXFAOScripMaster)
        {
            return m_objSGXFAOScripInfo.GetSGXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListSGXFAOScripMaster);
        }

        public short GetSGXFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            return m_objSGXFAOScripInfo.GetSGXFAOSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol);
        }

        public short GetSGXFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            return m_objSGXFAOScripInfo.GetSGXFAOExchangeSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListExchangeSymbol);
        }

        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            return m_objSGXFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates);
        }

        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            return m_objSGXFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates);
        }

        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            return m_objSGXFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, f_bExactmatch, ref f_nArrayExpiryDates);
        }

        /// <summary>
        /// Sets the expiry date of the record stored under this FT code and exchange symbol. The
        /// ref value keeps its old content when the lookup fails.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            return m_objSGXFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate);
        }

        /// <summary>Empties the scrip store (a new master is about to be loaded).</summary>
        public void CleanUpScripInfo()
        {
            // The store's Cleanup also empties its change set, so records noted by a merge but not
            // yet written are dropped. The latest update time is not reset.
            m_objSGXFAOScripInfo.Cleanup();
        }

        #endregion

        #region Touchline

        /// <summary>
        /// A refused tick is logged here and reported as -1, so the caller does not need to log it
        /// again.
        /// </summary>
        public short AddOrUpdateSGXFAOTouchlineInfo(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
        {
            if (-1 == m_objSGXFAOTouchlineInfo.AddOrUpdateSGXFAOTouchlineInfo(f_objTickerPlantSGXTouchline))
            {
                CErrorLog.WriteLog(SGX_DATAINFO_FILE_NAME, "AddOrUpdateSGXFAOTouchlineInfo()", "AddOrUpdateSGXFAOTouchlineInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        public short GetSGXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
        {
            return m_objSGXFAOTouchlineInfo.GetSGXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantSGXTouchline);
        }

        public short DeleteSGXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            return m_objSGXFAOTouchlineInfo.DeleteSGXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol);
        }

        /// <summary>Empties the touchline store; the scrip master stays (CleanUpScripInfo empties it).</summary>
        public void CleanUp()
        {
            m_objSGXFAOTouchlineInfo.CleanUp();
        }

        #endregion
    }
}
