/*
 * Each call is forwarded to one of five objects built once in the constructor, and the arguments
 * and return codes pass through unchanged except in the three world-master loaders. A whole-file
 * load reads the master into a throwaway list and loads it at once. An FTP load instead parks the
 * records in the shared temporary list and only notes their update times, so nothing reaches the
 * world store until the merge method runs. The merge first records the changed keys, then loads
 * the same list as a partial transfer, and empties the list only when both steps succeed.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    /// <summary>
    /// The main program's front for the economic-indicator stores: the world calendar master and its download
    /// (CECOINDScripInfo), the India indicator master (CECOINDIndianScripInfo, read from the data layer) and
    /// the touchlines of both (CECOINDTouchlineInfo, CECOINDIndianTouchlineInfo). A world master downloaded by
    /// FTP waits in a temporary list until AddOrUpdateTempToMainECONINDWorldScripFileInfo merges it. Methods
    /// return 0 on success and -1 on failure, as the stores do.
    /// </summary>
    public class CECOINDDataInfo
    {
        /// <summary>
        /// Passed as the source name in the error-log entries written here; only the two initialise
        /// methods write them, and every other method logs nothing of its own.
        /// </summary>
        private const string ECOIND_DATAINFO_FILE_NAME = "ECOINDDataInfo.cs";

        /// <summary>
        /// Taken by the main program while it swaps a downloaded Indian scrip master file into place (ReplaceFile),
        /// as the other exchanges' DataInfo stores give theirs (m_objMREBSEScrip, m_objMRECOMEXScrip).
        /// </summary>
        public static readonly object m_objMREECOINDINDIAScrip = new object();

        private readonly CECOINDScripInfo m_objECOINDScripInfo;
        private readonly CECOINDIndianScripInfo m_objECOINDIndianScripInfo;
        private readonly CECOINDTouchlineInfo m_objECOINDTouchlineInfo;
        private readonly CECOINDIndianTouchlineInfo m_objECOINDIndianTouchlineInfo;
        /// <summary>
        /// Carries downloaded world records from InitialiseECOINDWorldScripMasterFTPFileInfo to
        /// AddOrUpdateTempToMainECONINDWorldScripFileInfo. It is emptied once a download file has
        /// been read and again after a successful merge, so a second download read before a merge
        /// replaces the first.
        /// </summary>
        private readonly CLINKLIST m_objLinkListForTempECOINDWorldRecords;

        /// <summary>
        /// The stores are built once and the fields are readonly, so every call on this object
        /// reaches the same instances for its whole life, while the static lock above is shared by
        /// all instances.
        /// </summary>
        public CECOINDDataInfo()
        {
            m_objECOINDScripInfo = new CECOINDScripInfo();
            m_objECOINDIndianScripInfo = new CECOINDIndianScripInfo();
            m_objECOINDTouchlineInfo = new CECOINDTouchlineInfo();
            m_objECOINDIndianTouchlineInfo = new CECOINDIndianTouchlineInfo();
            m_objLinkListForTempECOINDWorldRecords = new CLINKLIST();
        }

        #region World master

        public short InitialiseECOINDWorldScripMasterFileInfo(string f_strFileName)
        {
            // The list is local. After a successful load its nodes are deleted; on either failure
            // the method returns -1 before that step.
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objECOINDScripInfo.GetECOINDScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(ECOIND_DATAINFO_FILE_NAME, "InitialiseECOINDWorldScripMasterFileInfo()", "GetECOINDScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // The merge method uses this same loader but passes PARTIAL instead of WHOLE_FILE.
            if (-1 == m_objECOINDScripInfo.LoadECOINDWorldScripMasterFileInfo(l_objLinkList, TransferType.WHOLE_FILE))
            {
                CErrorLog.WriteLog(ECOIND_DATAINFO_FILE_NAME, "InitialiseECOINDWorldScripMasterFileInfo()", "LoadECOINDWorldScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>Reads a downloaded world master into the temporary list and notes its update times.</summary>
        public short InitialiseECOINDWorldScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            if (-1 == m_objECOINDScripInfo.GetECOINDScripMasterFileInfo(f_strFileName, l_objLinkList))
            {
                CErrorLog.WriteLog(ECOIND_DATAINFO_FILE_NAME, "InitialiseECOINDWorldScripMasterFTPFileInfo()", "GetECOINDScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            // Reached only after the file was read successfully, so a failed read leaves an
            // earlier, unmerged download still waiting in the temporary list; a successful read
            // discards it here.
            m_objLinkListForTempECOINDWorldRecords.DeleteAllNodes();
            m_objLinkListForTempECOINDWorldRecords.CopyList(l_objLinkList);
            // Update times are noted from the local list, while the records are kept only in the
            // temporary list. If this step fails, the temporary list still holds the copied
            // records and the local list is not cleared.
            if (-1 == m_objECOINDScripInfo.ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo(l_objLinkList, TransferType.Temp))
            {
                CErrorLog.WriteLog(ECOIND_DATAINFO_FILE_NAME, "InitialiseECOINDWorldScripMasterFTPFileInfo()", "ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo() Failed.", 8);
                return -1;
            }
            l_objLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Changed keys are recorded before the partial load. On either failure -1 is returned with
        /// no log entry, and the temporary list is kept, so a repeated call offers the same records
        /// again.
        /// </summary>
        public short AddOrUpdateTempToMainECONINDWorldScripFileInfo()
        {
            if (-1 == m_objECOINDScripInfo.AddInChangeRecordsHash(m_objLinkListForTempECOINDWorldRecords))
                return -1;
            if (-1 == m_objECOINDScripInfo.LoadECOINDWorldScripMasterFileInfo(m_objLinkListForTempECOINDWorldRecords, TransferType.PARTIAL))
                return -1;
            // Reached only when neither step returned -1.
            m_objLinkListForTempECOINDWorldRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Forwards with no logging of its own; the temporary list plays no part in the write.
        /// </summary>
        public short WriteECONINDWorldScrip()
        {
            return m_objECOINDScripInfo.WriteECONINDWorldScrip();
        }

        /// <summary>
        /// The size is handed on as a long, and the store's 0 or -1 is returned unchanged.
        /// </summary>
        public short CheckECOINDWorldFileSizeIntegrity(long f_nFileSize)
        {
            return m_objECOINDScripInfo.CheckECOINDWorldFileSizeIntegrity(f_nFileSize);
        }

        public int GetECOINDWorldMaxLastUpdateTime()
        {
            return m_objECOINDScripInfo.GetECOINDWorldMaxLastUpdateTime();
        }

        public int GetECOINDWorldTempMaxLastUpdateTime()
        {
            return m_objECOINDScripInfo.GetECOINDWorldTempMaxLastUpdateTime();
        }

        public int GetECOINDWorldTempMinLastUpdateTime()
        {
            return m_objECOINDScripInfo.GetECOINDWorldTempMinLastUpdateTime();
        }

        public void CleanUpECOINDWorldScripInfo()
        {
            m_objECOINDScripInfo.CleanUpECOINDWorld();
        }

        /// <summary>
        /// This overload copies the found record into the caller's object, found by code, header id
        /// and the country and frequency bytes. The overload below takes plain names and a list
        /// that receives the result.
        /// </summary>
        public short GetECOINDWorldScripInfo(int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName, CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            return m_objECOINDScripInfo.GetECOINDWorldScripInfo(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName, f_objTickerPlantECONDayScripInfo);
        }

        public short GetECOINDWorldScripInfo(string f_strCountryName, string f_strFrequencyName, string f_strEventName, CLINKLIST f_objLinkListScripDetail)
        {
            return m_objECOINDScripInfo.GetECOINDWorldScripInfo(f_strCountryName, f_strFrequencyName, f_strEventName, f_objLinkListScripDetail);
        }

        /// <summary>
        /// The ref parameter lets the store replace the caller's object reference rather than only
        /// fill it.
        /// </summary>
        public short GetECOINDWorldQuickWatch(string f_strSymbol, string f_strInstrument, string f_strCountryName, string f_strFrequencyName, ref CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            return m_objECOINDScripInfo.GetECOINDWorldQuickWatch(f_strSymbol, f_strInstrument, f_strCountryName, f_strFrequencyName, ref f_objTickerPlantECONDayScripInfo);
        }

        /// <summary>
        /// Passed by ref so the store can either add to the caller's list or hand back a different
        /// list.
        /// </summary>
        public short GetCountryName(string f_strInstrumentType, ref ArrayList f_nCountryName)
        {
            return m_objECOINDScripInfo.GetCountryName(f_strInstrumentType, ref f_nCountryName);
        }

        public short GetFrequencyName(string f_strCountryName, ref ArrayList f_nFrequencyName)
        {
            return m_objECOINDScripInfo.GetFrequencyName(f_strCountryName, ref f_nFrequencyName);
        }

        public short GetEconDataSymbolList(string f_strCountryName, string f_strFrequencyName, ref ArrayList f_strArrayList)
        {
            return m_objECOINDScripInfo.GetEconDataSymbolList(f_strCountryName, f_strFrequencyName, ref f_strArrayList);
        }

        #endregion

        #region India master

        /// <summary>
        /// The India master is updated straight from the named file, with no temporary list or
        /// separate merge call in this class, unlike the world master.
        /// </summary>
        public short UpdateECOINDINDIAScripMasterIncrementalFileInfo(string f_strFileName)
        {
            return m_objECOINDIndianScripInfo.UpdateECONINDINDIAScripMasterIncrementalFileInfo(f_strFileName);
        }

        public short CheckECOINDINDIAScripFileSizeIntegrity(long f_nFileSize)
        {
            return m_objECOINDIndianScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        public int GetECOINDINDIAMaxLastUpdateTime()
        {
            return m_objECOINDIndianScripInfo.GetMaxLastUpdateTime();
        }

        public int GetECOINDINDIATempMaxLastUpdateTime()
        {
            return m_objECOINDIndianScripInfo.GetECOINDINDIATempMaxLastUpdateTime();
        }

        public int GetECOINDINDIATempMinLastUpdateTime()
        {
            return m_objECOINDIndianScripInfo.GetECOINDINDIATempMinLastUpdateTime();
        }

        /// <summary>
        /// This lookup takes its result object by ref, whereas the world lookup by key fields fills
        /// an object passed by value.
        /// </summary>
        public short GetECOINDIndiaScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantECONDayIndianScripInfo f_objTickerPlantECONDayIndianScripInfo)
        {
            return m_objECOINDIndianScripInfo.GetECOINDIndianScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantECONDayIndianScripInfo);
        }

        public short GetECOINDIndiaScripInfo(string f_strIndicatorName, string f_strFrequencyName, string f_strEventName, CLINKLIST f_objLinkListScripDetail)
        {
            return m_objECOINDIndianScripInfo.GetECOINDIndianScripInfo(f_strIndicatorName, f_strFrequencyName, f_strEventName, f_objLinkListScripDetail);
        }

        public short GetECOINDIndiaQuickWatch(string f_strSymbol, string f_strInstrument, string f_strCountryName, string f_strFrequencyName, ref CTickerPlantECONDayIndianScripInfo f_objTickerPlantECONDayScripInfo)
        {
            return m_objECOINDIndianScripInfo.GetECOINDIndiaQuickWatch(f_strSymbol, f_strInstrument, f_strCountryName, f_strFrequencyName, ref f_objTickerPlantECONDayScripInfo);
        }

        /// <summary>The India indicators of a country.</summary>
        public short GetIndicatorName(string f_strCountryName, ref ArrayList f_nIndicatorName)
        {
            return m_objECOINDIndianScripInfo.GetIndicatorName(f_strCountryName, ref f_nIndicatorName);
        }

        /// <summary>The frequencies in which an India indicator is published.</summary>
        public short GetECOINDIndiaFrequencyName(string f_strIndicatorName, ref ArrayList f_nFrequencyName)
        {
            // Both this and the world frequency wrapper take a string and a ref ArrayList, so they
            // need distinct names here even though both store methods are called GetFrequencyName.
            return m_objECOINDIndianScripInfo.GetFrequencyName(f_strIndicatorName, ref f_nFrequencyName);
        }

        public short GetEconIndiaDataSymbolList(string f_strIndicatorName, string f_strFrequencyName, ref ArrayList f_strArrayList)
        {
            return m_objECOINDIndianScripInfo.GetEconDataSymbolList(f_strIndicatorName, f_strFrequencyName, ref f_strArrayList);
        }

        #endregion

        #region Touchlines

        /// <summary>
        /// The overload is picked at compile time by the argument's type: a world touchline goes to
        /// the world touchline store, and an India touchline goes to the India touchline store.
        /// </summary>
        public short AddorUpdateEconDayTouchlineInfo(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            return m_objECOINDTouchlineInfo.AddOrUpdateECONDayTouchlineInfo(f_objTickerPlantECONDayTouchline);
        }

        public short AddorUpdateEconDayTouchlineInfo(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            return m_objECOINDIndianTouchlineInfo.AddOrUpdateECOINDIndianTouchlineInfo(f_objTickerPlantECONDayIndianTouchline);
        }

        /// <summary>
        /// The world touchline is found by the same four fields as the world scrip lookup, while
        /// the India touchline below needs only the code and symbol bytes.
        /// </summary>
        public short GetECOINDWorldTouchlineRecord(int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName, CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            return m_objECOINDTouchlineInfo.GetECOINDWorldTouchlineRecord(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName, f_objTickerPlantECONDayTouchline);
        }

        /// <summary>
        /// Removes the entry only from the world touchline store; the world master record with the
        /// same fields is not touched here.
        /// </summary>
        public short DeleteECOINDWorldTouchlineRecord(int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName)
        {
            return m_objECOINDTouchlineInfo.DeleteECOINDWorldTouchlineRecord(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName);
        }

        public short GetECOINDIndiaTouchlineRecord(int f_nFTCode, byte[] f_btSymbol, CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            return m_objECOINDIndianTouchlineInfo.GetECOINDIndianTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantECONDayIndianTouchline);
        }

        /// <summary>
        /// Removes the entry only from the India touchline store; the India master entry for the
        /// same code and symbol is left as it is.
        /// </summary>
        public short DeleteECOINDIndiaTouchlineRecord(int f_nFTCode, byte[] f_btSymbol)
        {
            return m_objECOINDIndianTouchlineInfo.DeleteECOINDIndianTouchlineInfo(f_nFTCode, f_btSymbol);
        }

        #endregion
    }
}
