using System ;
using System.Windows.Forms ;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor
{
    // Methods the pieces call and no piece wrote: the CCIL CROMS and AgriWatch master downloads, the CSE masters'
    // start-up load, and the alerts' broadcast subscription (written from their call sites and the siblings beside them).
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CCIL CROMS scrip master download (CMDITerminalApp.DownloadMastersAsync.cs), as ProcessCCILFOREXSPOTScripMasters (CMDITerminalApp.CCILCALLAndFOREXSPOTMasters.cs)

        /// <summary>
        /// Downloads the CCIL CROMS scrip master: f_nDownLoadType 3 takes the incremental files the server's time info
        /// lists when they join the terminal's last update time (FindIncrementalOrFull/CheckIncrementalRecords), any other
        /// type or a gap the full file "CCILCROMSScripMaster". Each incremental file is size-checked, applied
        /// (UpdateScripMasterIncrementalFileInfo, CROMS's) and its min/max update times compared with the server's for that
        /// day. Returns 0, or -1 at the first failing step (the caller then loads the masters already on disk).
        /// </summary>
        private short ProcessCCILCROMSScripMasters(int f_nDownLoadType)
        {
            string l_strFile = "";
            string l_strDownLoadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nNoOfIncrementalFiles = 0;
            int l_nLatestMaxLastUpdateTime = 0;
            tagTerminalTimeInfo l_stTimeInfo = m_stTerminalMastersTimeInfo.TerminalCCILCROMSScripMasterTimeInfo.TerminalTimeInfo;
            if (3 == f_nDownLoadType)
            {
                l_nLatestMaxLastUpdateTime = m_objCCILDataInfo.GetCCILCROMSMaxLastUpdateTime();
                if (FindIncrementalOrFull(l_nLatestMaxLastUpdateTime, l_stTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCCILCROMSScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nNoOfIncrementalFiles) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "FindIncrementalOrFull() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                else if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    if (CheckIncrementalRecords(l_stTimeInfo, l_nNoOfIncrementalFiles, ref m_enumDownloadType) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "CheckIncrementalRecords() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                }
            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }
            if (DownloadType.FULL == m_enumDownloadType)
            {
                l_strFile = "CCILCROMSScripMaster";
                if (-1 == DownloadMastersFile(l_strFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "DownloadMastersFile() Failed, File :" + l_strFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                WriteSuccessLog(l_strFile, "ProcessCCILCROMSScripMasters()", l_stTimeInfo.TotalNoOfRecords);
                lock (CCCILDataInfo.m_objMRECCILCROMS)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(l_strDownLoadPath + l_strFile))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strDownLoadPath + l_strFile, l_strFile);
                    }
                }
                return 0;
            }
            // Oldest to newest, ending with the current day (index 0).
            for (int l_nFileCnt = l_nNoOfIncrementalFiles - 1; l_nFileCnt >= 0; l_nFileCnt--)
            {
                l_strFile = (0 == l_nFileCnt ? "CurrentDay" : l_nFileCnt + "Day") + "IncrementalCCILCROMSScripMaster.dat";
                long l_nFileSize = 0;
                if (-1 == DownloadMastersFile(l_strFile) || -1 == GetFileSize(l_strFile, out l_nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "DownloadMastersFile()/GetFileSize() failed, File :" + l_strFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                if (-1 == m_objCCILDataInfo.CheckCCILCROMSFileSizeIntegrity(l_nFileSize) || false == File.Exists(l_strDownLoadPath + l_strFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "CheckCCILCROMSFileSizeIntegrity() failed or file missing, File :" + l_strFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                if (-1 == m_objCCILDataInfo.UpdateScripMasterIncrementalFileInfo(l_strFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "UpdateScripMasterIncrementalFileInfo() failed", (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                int l_nNewMaxLastUpdateTime = m_objCCILDataInfo.GetCCILCROMSTempMaxLastUpdateTime();
                int l_nNewMinLastUpdateTime = m_objCCILDataInfo.GetCCILCROMSTempMinLastUpdateTime();
                if (l_nLatestMaxLastUpdateTime > l_nNewMaxLastUpdateTime)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCROMSScripMasters()", "Condition(GetCCILCROMSTempMaxLastUpdateTime) failed", (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                File.Delete(l_strDownLoadPath + l_strFile);
                int l_nDayMaxTime, l_nDayMinTime, l_nDayNoOfRecords;
                GetDayTimeInfo(l_stTimeInfo, l_nFileCnt, out l_nDayMaxTime, out l_nDayMinTime, out l_nDayNoOfRecords);
                if (l_nNewMaxLastUpdateTime != l_nDayMaxTime || l_nNewMinLastUpdateTime != l_nDayMinTime)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCROMSScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                WriteSuccessLog(l_strFile, "ProcessCCILCROMSScripMasters()", l_nDayNoOfRecords);
            }
            return 0;
        }

        /// <summary>The max time, min time and record count the server's time info gives for day f_nDay (0 = current day, 1-6 earlier days).</summary>
        private static void GetDayTimeInfo(tagTerminalTimeInfo f_stTimeInfo, int f_nDay, out int f_nMaxTime, out int f_nMinTime, out int f_nNoOfRecords)
        {
            switch (f_nDay)
            {
                case 1: f_nMaxTime = f_stTimeInfo.FirstDayMaxTime; f_nMinTime = f_stTimeInfo.FirstDayMinTime; f_nNoOfRecords = f_stTimeInfo.FirstDayNoOfRecords; break;
                case 2: f_nMaxTime = f_stTimeInfo.SecondDayMaxTime; f_nMinTime = f_stTimeInfo.SecondDayMinTime; f_nNoOfRecords = f_stTimeInfo.SecondDayNoOfRecords; break;
                case 3: f_nMaxTime = f_stTimeInfo.ThirdDayMaxTime; f_nMinTime = f_stTimeInfo.ThirdDayMinTime; f_nNoOfRecords = f_stTimeInfo.ThirdDayNoOfRecords; break;
                case 4: f_nMaxTime = f_stTimeInfo.FourthDayMaxTime; f_nMinTime = f_stTimeInfo.FourthDayMinTime; f_nNoOfRecords = f_stTimeInfo.FourthDayNoOfRecords; break;
                case 5: f_nMaxTime = f_stTimeInfo.FifthDayMaxTime; f_nMinTime = f_stTimeInfo.FifthDayMinTime; f_nNoOfRecords = f_stTimeInfo.FifthDayNoOfRecords; break;
                case 6: f_nMaxTime = f_stTimeInfo.SixthDayMaxTime; f_nMinTime = f_stTimeInfo.SixthDayMinTime; f_nNoOfRecords = f_stTimeInfo.SixthDayNoOfRecords; break;
                default: f_nMaxTime = f_stTimeInfo.CurrentDayMaxTime; f_nMinTime = f_stTimeInfo.CurrentDayMinTime; f_nNoOfRecords = f_stTimeInfo.CurrentDayNoOfRecords; break;
            }
        }

        #endregion

        #region AgriWatch masters download (CMDITerminalApp.FTPConfigAndDownloadMasters.cs), as ProcessGlobalIndicesMasters (CMDITerminalApp.BenchmarkAndGlobalIndicesMasters.cs)

        /// <summary>
        /// Downloads the AgriWatch scrip master in full (it has no incremental files) under the name the store reads
        /// (AGRIWATCH_SCRIPMASTER_FILE_NAME, in AgriWatchScripMaster.zip) and reloads the store and the UI's AgriWatch
        /// table (InitialiseAgriWatchInfo, CMDITerminalApp.InitialisePerExchangeFileInfo.cs). Returns 0, or -1 when the download or the reload failed.
        /// </summary>
        private short ProcessAgriWatchMasters()
        {
            string l_strFile = CAGRIWATCHENUM.AGRIWATCH_SCRIPMASTER_FILE_NAME;
            // the store's stream on the master is closed while the download is written over it, and opened again after
            // (as ProcessPreciousMetalScripMasters does around its File.Replace)
            CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile().l_ReadFileAgriWatch.Dispose();
            short l_nResult = DownloadMastersFile(l_strFile);
            CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile().l_ReadFileAgriWatch = new System.IO.FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + l_strFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
            if (-1 == l_nResult)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchMasters()", "DownloadMastersFile() Failed, File :" + l_strFile, (short)CErrorLog.LOGLEVEL.INFO);
                return -1;
            }
            m_objAgriWatchDataInfo.CleanUpAgriWatch();
            if (-1 == InitialiseAgriWatchInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchMasters()", "InitialiseAgriWatchInfo() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchMasters()", "AgriWatch Masters Successfully Downloaded.", 1);
            return 0;
        }

        #endregion

        #region CSE masters at start (CMDITerminalApp.InitialiseComponentsAndFileInfo.cs), as InitialiseACEFileInfo / InitialiseNSELFileInfo (CMDITerminalApp.InitialisePerExchangeFileInfo.cs)

        /// <summary>
        /// Loads the CSE equity scrip and index masters (CSEEQScripMaster.dat, CSEIndexMaster.dat) when the user may see
        /// CSE (the feed's CSE segment 59, real time). Returns -1 when a master could not be loaded.
        /// </summary>
        private short InitialiseCSEFileInfo()
        {
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TPSegments.CSE, (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objCSEDataInfo.InitialiseCSEEQScripMasterFileInfo("CSEEQScripMaster.dat"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCSEFileInfo()", "Initialize CSE EQ ScripMaster File Info Failed .");
                    return -1;
                }
                if (-1 == m_objCSEDataInfo.InitialiseCSEEQIndexMasterFileInfo("CSEIndexMaster.dat"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCSEFileInfo()", "Initialize CSE EQ IndexMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }

        #endregion

        #region Alerts' broadcasts (CMDITerminalApp.LoadAndWriteAlertData.cs, CMDITerminalApp.ChartRequestsAndAlertEvents.cs, _ws.cs), the counterpart of ProcessAlertInfoDelete (CMDITerminalApp.ProcessAlertInfoDelete.cs)

        /// <summary>All active alerts: see ProcessAlertInfo(string).</summary>
        private short ProcessAlertInfo()
        {
            return ProcessAlertInfo(null);
        }

        /// <summary>
        /// Subscribes the broadcasts the active alerts watch (all of them, or only those on the instrument key f_strRefKey,
        /// the Create Alerts dialog's, when given), as
        /// ProcessAlertMessage (CMDITerminalApp.ProcessAlertMessage.cs) reads them: an alert's key is exchange|instrument type|message code|FT code|..., its
        /// scrip key (m_objAlertInfoHashTable: the number of active alerts on the scrip) the key without the message code,
        /// and m_objHashAlertBCastKeys gets the alert with no state, so that its first update only arms it. A scrip
        /// that no alert watched before is requested (ProcessPortfolioInfo, the alert key is the request's
        /// segment|instrument|message code|fields form). Nothing is subscribed while alerts are off (m_bShowAlerts).
        /// Returns 0, or -1 when the request could not be sent.
        /// </summary>
        private short ProcessAlertInfo(string f_strRefKey)
        {
            if (!m_bShowAlerts || null == m_objHashTableAlertData)
            {
                return 0;
            }
            if (null == m_objAlertInfoHashTable)
            {
                m_objAlertInfoHashTable = new Hashtable();
            }
            if (null == m_objHashAlertBCastKeys)
            {
                m_objHashAlertBCastKeys = new Hashtable();
            }
            ArrayList l_objRequestKeys = new ArrayList();
            try
            {
                foreach (DictionaryEntry l_objEntry in (Hashtable)m_objHashTableAlertData.Clone())
                {
                    CAlertData l_objAlertData = (CAlertData)l_objEntry.Value;
                    if (null == l_objAlertData || !l_objAlertData.m_bActive || string.IsNullOrEmpty(l_objAlertData.m_strKey))
                    {
                        continue;
                    }
                    if (null != f_strRefKey && l_objAlertData.m_strKey != f_strRefKey)
                    {
                        continue;
                    }
                    // An alert already counted (a reload of the same alert) is not counted twice.
                    if (m_objHashAlertBCastKeys.ContainsKey(l_objEntry.Key))
                    {
                        continue;
                    }
                    string[] l_strFields = l_objAlertData.m_strKey.Split('|');
                    if (l_strFields.Length < 4)
                    {
                        continue;
                    }
                    string l_strScripKey = l_strFields[0] + "|" + l_strFields[1] + "|" + string.Join("|", l_strFields, 3, l_strFields.Length - 3);
                    m_objHashAlertMsgType[l_strScripKey] = l_strFields[2];
                    m_objHashAlertBCastKeys.Add(l_objEntry.Key, null);
                    if (m_objAlertInfoHashTable.ContainsKey(l_strScripKey))
                    {
                        m_objAlertInfoHashTable[l_strScripKey] = (int)m_objAlertInfoHashTable[l_strScripKey] + 1;
                    }
                    else
                    {
                        m_objAlertInfoHashTable.Add(l_strScripKey, 1);
                        l_objRequestKeys.Add(l_objAlertData.m_strKey);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", ex.Message, 1);
                return -1;
            }
            if (l_objRequestKeys.Count > 0 && -1 == ProcessPortfolioInfo(l_objRequestKeys, ""))
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "ProcessPortfolioInfo() Failed.", 1);
                return -1;
            }
            return 0;
        }

        #endregion

        #region Other masters (CMDITerminalApp.FTPConfigAndDownloadMasters.cs masters download, CMDITerminalApp.InitialiseComponentsAndFileInfo.cs InitialiseFileInfo)

        // Sorts a master's first table by f_strColumn (a sorted copy replaces the set, as the masters download does, CMDITerminalApp.DownloadMastersAsync.cs).
        private static DataSet SortOtherMaster(DataSet f_objDataSet, string f_strColumn)
        {
            if (f_objDataSet.Tables.Count == 0)
                return f_objDataSet;
            DataView l_objView = f_objDataSet.Tables[0].DefaultView;
            l_objView.Sort = f_strColumn + " ASC";
            DataSet l_objSorted = new DataSet();
            l_objSorted.Tables.Add(l_objView.ToTable());
            return l_objSorted;
        }

        /// <summary>
        /// Hands the masters that are lists rather than scrips to the windows' lookups in CUIFunctions, the steps the
        /// masters download (CMDITerminalApp.DownloadMastersAsync.cs) logs under this name: the sector master (by SecLName), the BSE, NSE and MCXSX equity
        /// index masters (by IndexName) and the BSE groups. Ratio and upper/lower limit values have no master in any
        /// store of the tree and are not loaded. Every step runs; returns -1 when any of them failed (the callers log it).
        /// </summary>
        private short InitializeOtherMastersInfo()
        {
            short l_nResult = 0;
            DataSet l_objSectorMaster = new DataSet();
            DataSet l_objBSEEQIndices = new DataSet();
            DataSet l_objNSEEQIndices = new DataSet();
            DataSet l_objMCXSEEQIndices = new DataSet();
            ArrayList l_objBSEGroup = new ArrayList();

            if (-1 == m_objGlobalDataInfo.GetSectorMasterFileInfo(l_objSectorMaster))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "GetSectorMasterFileInfo Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == CUIFunctions.SetSectorMasterInfo(SortOtherMaster(l_objSectorMaster, "SecLName")))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "SetSectorMasterInfo Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexDataSet(ref l_objBSEEQIndices))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "GetBSEEQIndexDataSet Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == CUIFunctions.SetBSEEQIndexMasterInfo(SortOtherMaster(l_objBSEEQIndices, "IndexName")))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "SetBSEEQIndexMasterInfo Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == m_objNSEDataInfo.GetNSEEQIndexDataSet(ref l_objNSEEQIndices))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "GetNSEEQIndexDataSet Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == CUIFunctions.SetNSEEQIndexMasterDataSet(SortOtherMaster(l_objNSEEQIndices, "IndexName")))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "SetNSEEQIndexMasterDataSet Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexDataSet(ref l_objMCXSEEQIndices))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "GetMCXSEEQIndexDataSet Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == CUIFunctions.SetMCXSEEQIndexMasterDataSet(SortOtherMaster(l_objMCXSEEQIndices, "IndexName")))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "SetMCXSEEQIndexMasterDataSet Failed .", (short)1);
                l_nResult = -1;
            }
            if (-1 == m_objBSEDataInfo.GetBSEGroup(ref l_objBSEGroup) || -1 == CUIFunctions.SetBSEGroupMasterInfo(l_objBSEGroup))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeOtherMastersInfo()", "GetBSEGroup/SetBSEGroupMasterInfo Failed .", (short)1);
                l_nResult = -1;
            }
            return l_nResult;
        }

        #endregion

        #region Time and sales trades view (CMDITerminalApp.MarketWatchCallTimeSales.cs, USE and CSE)

        // True while the time and sales opened next is the trades view (USE and CSE scrips); CFrmTimeSales has no
        // trades/quotes switch of its own.
        private bool m_bTimeSalesShowTrades = false;

        /// <summary>Selects the trades view for the time and sales being opened (USE, CSE).</summary>
        private void btnTrades_Click(bool f_bShowTrades)
        {
            m_bTimeSalesShowTrades = f_bShowTrades;
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "btnTrades_Click()", "Time and sales trades view : " + m_bTimeSalesShowTrades, (short)1);
        }

        #endregion

        #region Plug-in subscription (CMDITerminalApp.TickerRemoteChannelRequests.cs)

        /// <summary>
        /// The plug-in's request while it is subscribed to the pipe: each ISIN slot holds a subscription key, either the
        /// pair "broadcast key~scrip key" GetPipeData collects or a scrip key "segment|instrument type|rest" (its broadcast
        /// key made as AddPlugInKey makes it). Keys not yet subscribed go to ProcessPortfolioInfo as GetPipeData sends
        /// its list, their scrip keys to the delete list (AddInPlugInArraylist). Returns 0 when sent (or nothing new),
        /// -1 when no slot held a key or the broadcast request failed.
        /// </summary>
        private short ProcessSubscriptionKey(tagInfoFeedISINKey[] f_stSubscriptionKeys)
        {
            if (null == f_stSubscriptionKeys)
                return -1;
            try
            {
                lock (m_objForSynch)
                {
                    List<string> l_strPairs = new List<string>();
                    foreach (tagInfoFeedISINKey l_stKey in f_stSubscriptionKeys)
                    {
                        if (null == l_stKey.ISINCode)
                            continue;
                        string l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_stKey.ISINCode).Trim();
                        if (l_strKey == "")
                            continue;
                        if (l_strKey.IndexOf('~') > 0)
                        {
                            if (!l_strPairs.Contains(l_strKey))
                                l_strPairs.Add(l_strKey);
                        }
                        else
                            AddPlugInKey(l_strPairs, l_strKey);
                    }
                    if (l_strPairs.Count == 0)
                        return -1;

                    ArrayList l_objBroadcastKeys = new ArrayList();
                    foreach (string l_strPair in l_strPairs)
                    {
                        string[] l_strParts = l_strPair.Split('~');
                        if (m_objScripKeyArrayListDelBcastPlugInInterface != null && m_objScripKeyArrayListDelBcastPlugInInterface.Contains(l_strParts[1]))
                            continue;
                        l_objBroadcastKeys.Add(l_strParts[0]);
                        AddInPlugInArraylist(l_strParts[1]);
                    }
                    if (l_objBroadcastKeys.Count == 0)
                        return 0;
                    if (-1 == ProcessPortfolioInfo(l_objBroadcastKeys, ""))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessSubscriptionKey()",
                            "ProcessPortfolioInfo() Failed; Problem in Sending Broadcast Request", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                        return -1;
                    }
                }
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessSubscriptionKey()", l_ex.Message, (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                return -1;
            }
            return 0;
        }

        #endregion
    }
}
