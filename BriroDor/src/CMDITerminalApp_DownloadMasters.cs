/*
 * Brings the terminal's local market master files up to date and records a login timestamp in the
 * app settings. The DGCX FNO, BSEINX and ICEX scrip master methods share one flow.
 * FindIncrementalOrFull, and then CheckIncrementalRecords, set the shared m_enumDownloadType
 * field. The method then downloads the whole master, or for DGCX FNO only, a chain of per-day
 * incremental files. Replacing or packing the master file is done while holding the lock object of
 * the matching data-info class. The Ticker Wire news masters skip a download when the local XML
 * copy already holds a last-update time at or past the expected full max time. Every method
 * reports failure by logging and returning -1.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Insurance;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_LME;
using TickerPlant_ICE;
using TickerPlant_INTL_FOREX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NMCE;
using DalvaRix;
using TickerPlant_CMOTSNews;
using TickerPlant_BSEINX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_DGCX;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        #region Process DGCX FNO Scrip Master
        /// <summary>
        /// Refreshes the DGCX FNO scrip master and returns 0 on success or -1 after logging the
        /// first failed step. The ref flag IsAnyRecordDownload is only ever set to true, never
        /// cleared, so the caller must start it at false and can reuse it across several masters.
        /// </summary>
        private short ProcessDGCXFNOScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strDGCXFNOScripMasterFileName = "";
            // This is the folder that downloaded masters land in. File.Exists and File.Delete
            // below join it with the bare file name, while DownloadMastersFile and GetFileSize
            // take only the bare name.
            string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";
            int nNoOfMasterInstances = 0;
            long lnDGCXDGCXFNOFileSize = 0;
            int nOriginalMaxTime = 0;

            // A download type of 3 is the only value that lets the method choose between
            // incremental and full. Any other value forces a full download.
            if (f_nDownLoadType == 3)
            {
                // This captures the max last-update time before any incremental file is applied.
                // Each applied file is later required not to fall below it.
                nOriginalMaxTime = m_objDGCXDataInfo.GetDGCXFNOMaxLastUpdateTime();

                // FindIncrementalOrFull compares the current and previous terminal time info for
                // this master. It sets m_enumDownloadType and nNoOfMasterInstances through ref.
                if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfMasterInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                    return (short)-1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    IsAnyRecordDownload = true;
                    // m_enumDownloadType is passed by ref, so this check may change the decision.
                    // The FULL and INCREMENTAL blocks below are separate if statements rather than
                    // an else chain, which lets a switch to FULL made here still reach the full
                    // download.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo, nNoOfMasterInstances, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                        return (short)-1;
                    }
                }
            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }

            // The full path downloads the whole master and then swaps it into place under the
            // lock. The incremental branch further down is skipped unless the type is still
            // INCREMENTAL.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                strDGCXFNOScripMasterFileName = "DGCXFNOScripMaster";
                if (-1 == DownloadMastersFile(strDGCXFNOScripMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "Download of DGCX FNO Scrip Master Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                    return (short)-1;
                }

                WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Code that locks the same m_objMREDGCXFNOScrip object is held off while the
                // master file is being replaced.
                lock (CDGCXDataInfo.m_objMREDGCXFNOScrip)
                {
                    // If ReplaceFile reports -1, the downloaded file is copied over the main file
                    // instead. The result of that copy is not checked.
                    if (-1 == CCommonFunctions.ReplaceFile(strTerminalPath + strDGCXFNOScripMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalPath + strDGCXFNOScripMasterFileName, strDGCXFNOScripMasterFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Files are applied oldest first, so newer records land last. For example, with
                // nNoOfMasterInstances 3 the order is 2DayIncremental, then 1DayIncremental, then
                // CurrentDayIncremental. With 0 instances the loop body never runs and only
                // packing happens.
                for (int i = (nNoOfMasterInstances - 1); i >= 0; i--)
                {
                    //File Name
                    if (i == 0)
                    {
                        strDGCXFNOScripMasterFileName = "CurrentDayIncrementalDGCXFNOScripMaster.dat";
                    }
                    else
                    {
                        // Day files are named by their index. For example, i = 4 gives
                        // "4DayIncrementalDGCXFNOScripMaster.dat".
                        strDGCXFNOScripMasterFileName = i + "DayIncrementalDGCXFNOScripMaster.dat";
                    }

                    lnDGCXDGCXFNOFileSize = 0;

                    //Download File
                    if (-1 == DownloadMastersFile(strDGCXFNOScripMasterFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "DownloadMastersFile() Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                        return (short)-1;
                    }

                    //Get File Size
                    if (-1 == GetFileSize(strDGCXFNOScripMasterFileName, out lnDGCXDGCXFNOFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "GetFileSize() Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                        return (short)-1;
                    }

                    //Check File Integrity
                    if (-1 == m_objDGCXDataInfo.CheckFileSizeIntegrityDGCXFNOScrip(lnDGCXDGCXFNOFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "CheckFileSizeIntegrityMCXScrip() Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                        return (short)-1;
                    }

                    //File Exists
                    if (!File.Exists(strTerminalPath + strDGCXFNOScripMasterFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File not exists.", 15);
                        return (short)-1;
                    }

                    //Integrity Check
                    if (-1 == m_objDGCXDataInfo.UpdateFNOScripMasterIncrementalFileInfo(strDGCXFNOScripMasterFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "InitialiseMCXSpotScripMasterFTPFileInfo() failed.", 15);
                        return (short)-1;
                    }

                    // This stops the master from moving backwards. If this file's max time is
                    // older than the max captured at the start, the whole refresh aborts.
                    if (m_objDGCXDataInfo.GetDGCXFNOTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime", 15);
                        return (short)-1;
                    }

                    // The incremental file is deleted once it has been applied and before the
                    // per-day time checks. A mismatch found below therefore leaves no local copy
                    // to retry from.
                    File.Delete(strTerminalPath + strDGCXFNOScripMasterFileName);

                    int nTempMaxTime = m_objDGCXDataInfo.GetDGCXFNOTempMaxLastUpdateTime();
                    int nTempMinTime = m_objDGCXDataInfo.GetDGCXFNOTempMinLastUpdateTime();

                    // Each index is checked against its own day's expected values: 0 uses the
                    // current day, 1 the first day, and so on up to 6 for the sixth day. Both max
                    // and min must match exactly. For example, temp max 900 against an expected
                    // CurrentDayMaxTime of 905 fails.
                    if (i == 0) //0
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    //1
                    if (i == 1)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    //2
                    if (i == 2)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    //3
                    if (i == 3)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    //4
                    if (i == 4)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    //5
                    if (i == 5)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    //6
                    if (i == 6)
                    {
                        if (nTempMaxTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempMinTime != m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFNOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDGCXFNOScripMasterFileName, 15);
                            return (short)-1;
                        }

                        WriteSuccessLog(strDGCXFNOScripMasterFileName, "ProcessDGCXFNOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFNOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                //packing
                strDGCXFNOScripMasterFileName = "DGCXFNOScripMaster";
                // After all day files are applied, the main DGCX FNO master is packed under the
                // same lock used for full replacement.
                lock (CDGCXDataInfo.m_objMREDGCXFNOScrip)
                {
                    CDataLayer.DataLayer.PackFile(strDGCXFNOScripMasterFileName);
                }
            }

            // The method also returns 0 when m_enumDownloadType ends up neither FULL nor
            // INCREMENTAL, in which case nothing was downloaded.
            return 0;
        }
        #endregion

        #region Process BSEINX Scrip Master
        /// <summary>
        /// Refreshes the BSEINX scrip master and returns 0 or -1. There is no download-type
        /// argument, so FindIncrementalOrFull always decides, and no IsAnyRecordDownload flag is
        /// set.
        /// </summary>
        private short ProcessBSEINXScripMasters()
        {
            string strBSEINXScripMasterFileName = "";
            string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";
            int nNoOfMasterInstances = 0;
            int nOriginalMaxTime = 0;

            // The starting max comes from the temporary max getter, whereas the DGCX FNO method
            // uses its non-temporary max getter.
            nOriginalMaxTime = m_objBSEINXDataInfo.GetBSEINXTempMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalBSEINXScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalBSEINXScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfMasterInstances))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEINXScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return (short)-1;
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBSEINXScripMasterTimeInfo.TerminalTimeInfo, nNoOfMasterInstances, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEINXScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                    return (short)-1;
                }
            }

            // Full and incremental both end in downloading the whole BSEINX master. The
            // incremental decision only adds the CheckIncrementalRecords step above.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strBSEINXScripMasterFileName = "BSEINXScripMaster";

                if (-1 == DownloadMastersFile(strBSEINXScripMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEINXScripMasters()", "Download of BSE INX Scrip Master Failed, File : " + strBSEINXScripMasterFileName, 15);
                    return (short)-1;
                }

                WriteSuccessLog(strBSEINXScripMasterFileName, "ProcessBSEINXScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEINXScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The master is replaced while holding CBSEINXDataInfo's lock object, with a copy
                // as the fallback when ReplaceFile reports -1.
                lock (CBSEINXDataInfo.m_objMREBSEINXScrip)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(strTerminalPath + strBSEINXScripMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalPath + strBSEINXScripMasterFileName, strBSEINXScripMasterFileName);
                    }
                }
            }
            // 0 is returned both after a download and when neither type was chosen.
            return 0;
        }
        #endregion

        #region Process ICEX Scrip Master
        /// <summary>
        /// Refreshes the ICEX scrip master with the same decide-then-download-whole-file flow as
        /// BSEINX, using the ICEX FAO time info fields.
        /// </summary>
        private short ProcessICEXScripMasters()
        {
            string strICEXScripMasterFileName = "";
            string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";
            int nNoOfMasterInstances = 0;
            int nOriginalMaxTime = 0;

            nOriginalMaxTime = m_objICEXDataInfo.GetICEXTempMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalICEXFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalICEXFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfMasterInstances))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEXScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return (short)-1;
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalICEXFAOScripMasterTimeInfo.TerminalTimeInfo, nNoOfMasterInstances, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEXScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                    return (short)-1;
                }
            }

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strICEXScripMasterFileName = "ICEXScripMaster";

                if (-1 == DownloadMastersFile(strICEXScripMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEXScripMasters()", "Download of ICEX Scrip Master Failed, File : " + strICEXScripMasterFileName, 15);
                    return (short)-1;
                }

                WriteSuccessLog(strICEXScripMasterFileName, "ProcessICEXScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The lock object here belongs to ICEXDataInfo.
                lock (ICEXDataInfo.m_objMREICEXFAOScrip)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(strTerminalPath + strICEXScripMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalPath + strICEXScripMasterFileName, strICEXScripMasterFileName);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region CheckandReturnUserLastUpdateTime
        /// <summary>
        /// Keeps the stored user login timestamp (a string) from going stale. Returns -1 if
        /// persisting it fails or any exception occurs, otherwise 0.
        /// </summary>
        private short CheckandReturnUserLastUpdateTime()
        {
            short nRetVal = 0;
            try
            {
                // An empty stored value is treated as a first run: it is stamped with the current
                // time and persisted.
                if (m_strLastUpdatedUserLoginTime != "")
                {
                    // The stored value must parse as an Int32. Non-numeric or out-of-range text
                    // throws and ends in the catch with -1. As an example with made-up numbers:
                    // stored 1000 plus a constant of 500 gives 1500, and m_nTimeStamp 1600 is
                    // greater, so the value is refreshed.
                    if (Convert.ToInt32(m_strLastUpdatedUserLoginTime) + CCommonConstants.LORVADEX_THIRTY_DAYS_FILE_UPDATE_TIME < m_nTimeStamp)
                    {
                        // The new value comes from CCommonFunctions.CurrentTimeStamp, not from
                        // m_nTimeStamp, which was used only for the comparison.
                        m_strLastUpdatedUserLoginTime = CCommonFunctions.CurrentTimeStamp.ToString();

                        // WriteAppSettings is given the setting key, so the refreshed value
                        // persists beyond this run.
                        if (-1 == WriteAppSettings("LASTUPDATEDUSERLOGINTIME"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " CheckandReturnUserLastUpdateTime()", "WriteAppSettings()", 15);
                            return -1;
                        }
                    }
                }
                else
                {
                    m_strLastUpdatedUserLoginTime = CCommonFunctions.CurrentTimeStamp.ToString();

                    if (-1 == WriteAppSettings("LASTUPDATEDUSERLOGINTIME"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " CheckandReturnUserLastUpdateTime()", "WriteAppSettings()", 15);
                        return -1;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " CheckandReturnUserLastUpdateTime()", Ex.Message.ToString(), 15);
                return -1;
            }
            // 0 means the timestamp was still fresh or was refreshed and saved.
            return nRetVal;
        }
        #endregion

        #region Empty Function
        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void CleanUpMastersFileInfo()
        {
        }
        #endregion

        #region Process TW News Masters
        /// <summary>
        /// ProcessTWNewsMasters
        /// </summary>
        /// <returns></returns>
        private short ProcessTWNewsMasters()
        {
            // Each news master runs in turn. A -1 is only logged and does not stop the masters
            // after it.
            if (-1 == ProcessTWHouseCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWHouseCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWStateCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWStateCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWSectorCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWSectorCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWSchemeCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWSchemeCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWCompanyCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWCompanyCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWCategoryCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWStateCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWSubCategoryCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWSchemeCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWCategoryInstrumentMappingMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWSectorCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWKeyWordMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWSectorCodeMaster Failed", 15);
            }
            if (-1 == ProcessTWCommonCategoryMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessTWCommonCategoryMaster Failed", 15);
            }
            if (-1 == ProcessNewsPredefinedMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "ProcessNewsPredefinedMaster Failed", 15);
            }

            // This success log and the 0 return happen even when some of the masters above failed.
            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWNewsMasters()", "Ticker Wire News Masters Successfully Downloaded", 15);

            return 0;
        }

        /// <summary>
        /// ProcessTWHouseCodeMaster
        /// </summary>
        /// <returns></returns>
        private short ProcessTWHouseCodeMaster()
        {
            // The outer try turns any unexpected exception into a logged -1.
            try
            {
                string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";

                // This is the locally kept copy whose newest last-update time decides whether a
                // download is needed.
                string strDownloadedFileName = strTerminalPath + "NorviNorHouseCode.xml";

                DataSet dsHouseCode = new DataSet();
                DataView dvHouseCode;

                int nFTPFileTimeInFile = 0;

                try
                {
                    // This freshness check only skips work. Any problem in it just leads on to a
                    // download.
                    if (File.Exists(strDownloadedFileName))
                    {
                        dsHouseCode.ReadXml(strDownloadedFileName);
                        if (dsHouseCode.Tables.Count > 0)
                        {
                            dvHouseCode = new DataView(dsHouseCode.Tables[0]);
                            // Sorting newest first puts the largest nLastUpdateTime in row 0, so
                            // only that row is read.
                            dvHouseCode.Sort = "nLastUpdateTime desc ";
                            // An empty table or a blank time in the top row counts as not current
                            // and falls through to the download.
                            if (dvHouseCode.Count > 0 && dvHouseCode[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nFTPFileTimeInFile = Convert.ToInt32(dvHouseCode[0]["nLastUpdateTime"].ToString());
                                // A local time at or past FullMaxTime means the copy is current.
                                // For example, local 500 against FullMaxTime 480 returns 0 with no
                                // download, while local 470 downloads.
                                if (nFTPFileTimeInFile >= m_stTerminalMastersTimeInfo.TerminalTWHouseCodesMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }
                    }
                }
                catch (Exception Exp)
                {
                    // An unreadable or malformed local file is logged here, and control continues
                    // to the download so the file gets replaced.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWHouseCodeMaster(): Inner Exception ", Exp.Message.ToString(), 15);
                }

                // The bare file name is passed in, while the logged path is the full local one.
                if (-1 == DownloadMastersFile("NorviNorHouseCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWHouseCodeMaster()", "DownloadMastersFile() Failed, File : " + strDownloadedFileName, 15);
                    return (short)-1;
                }

                // The record count logged is the expected TotalNoOfRecords from the terminal time
                // info, not a count read from the file.
                WriteSuccessLog("NorviNorHouseCode.xml", "ProcessTWHouseCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWHouseCodesMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (Exception Exp)
            {
                // This is reached on exceptions outside the inner freshness check, for example
                // from the download or logging calls.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWHouseCodeMaster()", Exp.Message.ToString(), 15);
                return -1;
            }
        }

        /// <summary>
        /// ProcessTWStateCodeMaster
        /// </summary>
        /// <returns></returns>
        private short ProcessTWStateCodeMaster()
        {
            // Follows the same skip-if-current-then-download flow as the house code master, using
            // NorviNorStateCode.xml and the state code time info.
            try
            {
                string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";

                string strDownloadedFileName = strTerminalPath + "NorviNorStateCode.xml";

                DataSet dsStateCode = new DataSet();
                DataView dvStateCode;

                int nFTPFileTimeInFile = 0;

                try
                {
                    if (File.Exists(strDownloadedFileName))
                    {
                        dsStateCode.ReadXml(strDownloadedFileName);
                        if (dsStateCode.Tables.Count > 0)
                        {
                            dvStateCode = new DataView(dsStateCode.Tables[0]);
                            dvStateCode.Sort = "nLastUpdateTime desc ";
                            // A missing or blank top-row time means the file is not current, so
                            // the download below runs.
                            if (dvStateCode.Count > 0 && dvStateCode[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nFTPFileTimeInFile = Convert.ToInt32(dvStateCode[0]["nLastUpdateTime"].ToString());
                                // A local time at or past the state code FullMaxTime skips the
                                // download and returns 0.
                                if (nFTPFileTimeInFile >= m_stTerminalMastersTimeInfo.TerminalTWStateCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }
                    }
                }
                catch (Exception Exp)
                {
                    // A failed read of the local state code file is only logged, and the download
                    // proceeds.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWStateCodeMaster(): Inner Exception ", Exp.Message.ToString(), 15);
                }

                // A failed download returns -1, which the caller only logs.
                if (-1 == DownloadMastersFile("NorviNorStateCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWStateCodeMaster()", "DownloadMastersFile() Failed, File : " + strDownloadedFileName, 15);
                    return (short)-1;
                }

                WriteSuccessLog("NorviNorStateCode.xml", "ProcessTWStateCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWStateCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (Exception Exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWStateCodeMaster()", Exp.Message.ToString(), 15);
                return -1;
            }
        }


        /// <summary>
        /// ProcessTWSectorCodeMaster
        /// </summary>
        /// <returns></returns>
        private short ProcessTWSectorCodeMaster()
        {
            // Follows the same skip-if-current-then-download flow, for NorviNorSectorCode.xml
            // against the sector code time info.
            try
            {
                string strTerminalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";

                string strDownloadedFileName = strTerminalPath + "NorviNorSectorCode.xml";

                DataSet dsSectorCode = new DataSet();
                DataView dvSectorCode;

                int nFTPFileTimeInFile = 0;

                try
                {
                    if (File.Exists(strDownloadedFileName))
                    {
                        dsSectorCode.ReadXml(strDownloadedFileName);
                        if (dsSectorCode.Tables.Count > 0)
                        {
                            dvSectorCode = new DataView(dsSectorCode.Tables[0]);
                            dvSectorCode.Sort = "nLastUpdateTime desc ";
                            if (dvSectorCode.Count > 0 && dvSectorCode[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nFTPFileTimeInFile = Convert.ToInt32(dvSectorCode[0]["nLastUpdateTime"].ToString());
                                // A local time equal to FullMaxTime also counts as current, so an
                                // exact match does not trigger a download.
                                if (nFTPFileTimeInFile >= m_stTerminalMastersTimeInfo.TerminalTWSectorCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }
                    }
                }
                catch (Exception Exp)
                {
                    // A failed read of the local sector file is only logged, and the download
                    // proceeds.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSectorCodeMaster(): Inner Exception ", Exp.Message.ToString(), 15);
                }

                if (-1 == DownloadMastersFile("NorviNorSectorCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWSectorCodeMaster()", "DownloadMastersFile() Failed, File : " + strDownloadedFileName, 15);
                    return (short)-1;
                }

                // Success is logged with the expected sector record total, after the download has
                // succeeded.
                WriteSuccessLog("NorviNorSectorCode.xml", "ProcessTWSectorCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWSectorCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (Exception Exp)
            {
                // Any other exception is logged and reported as -1 to ProcessTWNewsMasters.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSectorCodeMaster()", Exp.Message.ToString(), 15);
                return -1;
            }
        }
        #endregion
    }
}
