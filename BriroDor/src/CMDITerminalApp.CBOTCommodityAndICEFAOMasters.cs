/*
 * Downloads, checks and loads the CBOT commodity and ICE FAO scrip master files for the terminal.
 * Both scrip routines follow one pattern. They capture the current max last-update time, then call
 * FindIncrementalOrFull (and, for incremental, CheckIncrementalRecords) to set the shared
 * m_enumDownloadType field. Then they either fetch one whole FTP file that replaces the live
 * master on disk, or fetch the day-by-day incremental files from oldest to newest. Each file is
 * checked for download, size, existence, successful load and update times that do not fall behind
 * the starting point, and any failure is logged and returns -1. ProcessICEFAOMasters runs the ICE
 * scrip routine and then merges and writes the result.
 */
#region Directives

using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;

using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_TPContentsNews;
using TickerPlant_DowJonesNews;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Insurance;
using TickerPlant_FBIL;
using DalvaRix;
using TickerPlant_SGX;
using NorviNor;
#endregion

#region Namespace

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Methods

        #region Commodity Scrip Master methods
        
        /// <summary>
		/// This function processes CBOT Commodity Scrip Masters
		/// </summary>
		/// <returns>
		/// 0 - Successfully processed CBOT Commodity Scrip Masters files
		/// -1 - failed
		/// </returns>
		private Int16 ProcessCBOTCommodityScripMasters()
        {
            // Starts empty and is set by download type: the FTP path sets one fixed name, and the
            // incremental loop sets a new name for each day.
            string strFileName = "";
            // Folder where downloaded master files land and where the live
            // CBOTCommodityScripMaster.dat sits; it is used for the existence checks, the deletes
            // and the replace.
            string strSourcePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\";
            int iIncrementalCount = 0;
            // Captured before any download, so every file loaded later is compared with the state
            // the terminal started from; later loads change what GetCommodityMaxLastUpdateTime
            // returns, so this value cannot be read again afterwards.
            int iOriginalMaxTime = m_objCBOTDataInfo.GetCommodityMaxLastUpdateTime();

            // FindIncrementalOrFull compares the local max time with the current and previous
            // terminal time info. It writes the download type into the shared m_enumDownloadType
            // field and the number of incremental day files into iIncrementalCount, both through
            // ref parameters.
            if (-1 == FindIncrementalOrFull(iOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iIncrementalCount))
            {
                // Nothing has been downloaded yet at this point, so failing here leaves no files
                // behind.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "FindIncrementalOrFull() Failed.", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }

            // The && short-circuits, so CheckIncrementalRecords runs only for an incremental plan.
            // It gets the same count and may itself change m_enumDownloadType, which is why the
            // type checks below read the field again afterwards.
            if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo, iIncrementalCount, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                            "CheckIncrementalRecords() Failed.", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }
            // A FULLMAX plan ends here with success, and no file is fetched.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxCBOTCommodityScripMaster.dat";
                return 0;
            }
            // FTP means one whole master file is fetched under a fixed download name.
            if (m_enumDownloadType == DownloadType.FTP)
            {
                strFileName = "FTPCBOTCommodityScripMaster.dat";
            }
            // Full-file path: each step must pass before the next, and the first failure logs and
            // returns -1 without deleting the downloaded file.
            if ((m_enumDownloadType == DownloadType.FTP) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long iFileSize = 0;

                // DownloadMastersFile is given only the file name; the checks below look for the
                // file under strSourcePath.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                    "Download of CBOT Commodity Scrip Master Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;

                }
                // The success log is written as soon as the download returns, before the size and
                // content checks, and uses the terminal's total record count for this master.
                WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize reports the downloaded size through the out parameter;
                // CheckFileSizeIntegrityCommodity then decides whether that size is acceptable for
                // commodity records.
                if (-1 == GetFileSize(strFileName, out iFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()", "GetFileSize() failed.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }

                if (-1 == m_objCBOTDataInfo.CheckFileSizeIntegrityCommodity(iFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                                                    "CheckFileSizeIntegrityCommodity() failed.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }

                // Checked after the size checks, just before the file is loaded or swapped in.
                if (!File.Exists(strSourcePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "File not exists.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTCommodityScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "InitialiseCBOTCommodityScripMasterFTPFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    if (m_objCBOTDataInfo.GetCommodityTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    File.Delete(strSourcePath + strFileName);
                    
                }
                else if (m_enumDownloadType == DownloadType.FTP)
                {
                    // In the FTP case the new file becomes the live master. The in-memory
                    // commodity data is cleaned up, the shared reader stream on the live file is
                    // disposed, the file is swapped and a fresh stream is opened, in that order.
                    m_objCBOTDataInfo.CleanUpCommodity();
                    // The stream is held by the CBOT reader singleton. It must be closed before
                    // File.Replace, because an open handle on the destination would make the
                    // replace fail.
                    TickerPlant_CBOT.CGetCBOTCommodityScripFromFile.GetObj_CGetCBOTCommodityScripFromFile().l_ReadFileCBOTCommodity.Dispose();

                    // File.Replace moves the downloaded file over the live master with no backup
                    // (null third argument), so the download name no longer exists afterwards. It
                    // throws if the live file is missing, and exceptions from it are not caught
                    // here.
                    File.Replace(strSourcePath + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\" + "CBOTCommodityScripMaster.dat", null);

                    // Reopens the singleton's stream on the replaced file with OpenOrCreate and
                    // ReadWrite, so later reads through the singleton see the new contents.
                    TickerPlant_CBOT.CGetCBOTCommodityScripFromFile.GetObj_CGetCBOTCommodityScripFromFile().l_ReadFileCBOTCommodity = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\" + "CBOTCommodityScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Loads the main file info (not the temp FTP info) from the replaced master.
                    // This is why the time check below uses GetCommodityMaxLastUpdateTime rather
                    // than the temp getter.
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTCommodityScripMasterFileInfo("CBOTCommodityScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "InitialiseCBOTCommodityScripMasterFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // The new full file must not be older than what was held before. For example,
                    // a starting max of 500 and a loaded max of 480 fails, while a loaded max of
                    // 500 or more passes.
                    if (m_objCBOTDataInfo.GetCommodityMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                }
            }
            else
            {
                // Incremental path, oldest day first. With iIncrementalCount 3 the loop runs
                // iCount 2, 1, 0 and fetches 2DayIncremental..., 1DayIncremental..., then
                // CurrentDayIncremental.... A count of 0 runs no iterations and falls through to
                // return 0.
                for (int iCount = iIncrementalCount - 1; iCount >= 0; iCount--)
                {
                    if (iCount == 0)
                    {
                        // The current day has its own file name rather than a number prefix.
                        strFileName = "CurrentDayIncrementalCBOTCommodityScripMaster.dat";
                    }
                    else
                    {
                        // Other days put the count in front of the name; for example, iCount 4
                        // gives 4DayIncrementalCBOTCommodityScripMaster.dat.
                        strFileName = iCount + "DayIncrementalCBOTCommodityScripMaster.dat";
                    }

                    // Declared inside the loop so each day's size is read fresh.
                    long iFileSize = 0;

                    // A failure on any day returns -1 at once, and days handled earlier in the
                    // loop are not undone here.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "DownloadMastersFile() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    // The size check uses the same commodity size rule as the full-file path,
                    // applied to each day's file.
                    if (-1 == GetFileSize(strFileName, out iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()", "GetFileSize() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    if (-1 == m_objCBOTDataInfo.CheckFileSizeIntegrityCommodity(iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                                                    "CheckFileSizeIntegrityCommodity() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    // The same existence check as the full path, with the day's file name added to
                    // the log message.
                    if (!File.Exists(strSourcePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                            "File not exists, File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    // Incremental files load into the temp (FTP) file info, so the temp max and
                    // min getters below report this file's times.
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTCommodityScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                        "InitialiseCBOTCommodityScripMasterFTPFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // The same rule against going backwards as on the full path, checked against
                    // the temp max this time.
                    if (m_objCBOTDataInfo.GetCommodityTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // The day file is deleted once it has loaded and passed the original-time
                    // check, before the per-day time match below, so a later mismatch leaves no
                    // file on disk.
                    File.Delete(strSourcePath + strFileName);

                    // Read after loading: these are the times of the records in this one file,
                    // compared below with the values the terminal published for that day.
                    int iTempMaxTime = m_objCBOTDataInfo.GetCommodityTempMaxLastUpdateTime();
                    int iTempMinTime = m_objCBOTDataInfo.GetCommodityTempMinLastUpdateTime();
                    // Each iCount is matched to its own pair of published fields: 0 to CurrentDay,
                    // 1 to FirstDay, and so on up to 6 for SixthDay. Max and min must both match
                    // exactly. For example, for iCount 2 a file max of 900 against a
                    // SecondDayMaxTime of 905 fails. On a match, that day's published record count
                    // is logged.
                    if (iCount == 0)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // These are separate ifs rather than else-if, but each value of iCount can
                    // match only one of them per pass.
                    if (iCount == 1)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (iCount == 2)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (iCount == 3)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (iCount == 4)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (iCount == 5)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (iCount == 6)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTCommodityScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after the full-file path succeeds or after all incremental days pass their
            // checks.
            return 0;
        }

        
        #endregion

        #region  ICE FAO methods

        /// <summary>
		/// This function processes ICE FAO Masters
		/// </summary>
		/// <returns>
		/// 0 - Successfully processed ICE FAO Scrip Masters files
		/// -1 - failed
		/// </returns>
		private Int16 ProcessICEFAOMasters()
        {
            // Order matters here. The ICE scrip files are fetched and loaded first, then the temp
            // info is merged into the main info, then the result is written. A -1 at any stage
            // stops the chain.
            if (-1 == ProcessICEFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEFAOMasters()",
												"ProcessICEFAOScripMasters() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }

            // Runs whenever ProcessICEFAOScripMasters returned 0, whatever the download type,
            // including the FULLMAX case where nothing was fetched.
            if (-1 == m_objICEDataInfo.AddOrUpdateTempToMainICEFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEFAOMasters()",
                                                "AddOrUpdateTempToMainICEFAOScripFileInfo() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }

            // Written only after the merge has succeeded.
            if (-1 == m_objICEDataInfo.WriteICEFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEFAOMasters()",
                                                "WriteICEFAOScrip() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }

            // Success is logged only when all three stages return 0.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEFAOMasters()",
                                    "ICE FAO Masters Successfully Downloaded.", CCommonConstants.LOGIN_TIME_FLAG);

            return 0;
        }
        /// <summary>
		/// This function processes ICE FAO ScripMaster 
		/// </summary>
		/// <returns>
		/// 0 - Successfully processed scrip masters files
		/// -1 - failed
		/// </returns>
		private Int16 ProcessICEFAOScripMasters()
        {
            // Set by download type in the same way as in the commodity routine.
            string strFileName = "";
            // Same folder as the commodity routine; ICEFuturesScripMaster.dat is the live master
            // kept here.
            string strSourcePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\";
            int iIncrementalCount = 0;
            // Captured before any ICE load, for the same before-and-after comparison used in the
            // commodity routine. The ICE info object uses getters and checks without a commodity
            // suffix.
            int iOriginalMaxTime = m_objICEDataInfo.GetMaxLastUpdateTime();

            // The ICE plan is decided from the TerminalICEFuturesScripMasterTimeInfo entries of
            // the current and previous terminal records. The download type and day count come back
            // through ref parameters.
            if (-1 == FindIncrementalOrFull(iOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iIncrementalCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "FindIncrementalOrFull() Failed.", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }

            // Short-circuits as in the commodity routine. CheckIncrementalRecords may change
            // m_enumDownloadType, so the checks below read the field after it runs.
            if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo, iIncrementalCount, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                            "CheckIncrementalRecords() Failed.", CCommonConstants.LOGIN_TIME_FLAG);
                return -1;
            }
            // A FULLMAX plan returns success here with no fetch, and ProcessICEFAOMasters goes
            // straight on to merge and write.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxICEFuturesScripMaster.dat";
                return 0;
            }

            // FTP fetches the whole ICE master under a fixed download name.
            if (m_enumDownloadType == DownloadType.FTP)
            {
                strFileName = "FTPICEFuturesScripMaster.dat";
            }
            // Full-file path for ICE: download, log, size check, existence check, then load. The
            // first failure returns -1.
            if ((m_enumDownloadType == DownloadType.FTP) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long iFileSize = 0;

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                    "Download of ICE FAO Scrip Master Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;

                }
                // Logged as soon as the download returns, using the terminal's total ICE record
                // count.
                WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The size comes back through the out parameter and is judged by the ICE info's
                // CheckFileSizeIntegrity.
                if (-1 == GetFileSize(strFileName, out iFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()", "GetFileSize() failed.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }

                if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(iFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                                                    "CheckFileSizeIntegrity() failed.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }

                // The file must still be present before it is swapped into place.
                if (!File.Exists(strSourcePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "File not exists.", CCommonConstants.LOGIN_TIME_FLAG);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objICEDataInfo.InitialiseICEFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "InitialiseICEFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    if (m_objICEDataInfo.GetTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    File.Delete(strSourcePath + strFileName);

                }
                else if (m_enumDownloadType == DownloadType.FTP)
                {
                    // Same swap order as the CBOT routine: clean up the scrip info, close the
                    // singleton's stream, replace the file, reopen the stream, then reload.
                    m_objICEDataInfo.CleanUpScripInfo();
                    // The ICE reader singleton's stream must be released before File.Replace can
                    // overwrite the live file.
                    TickerPlant_ICE.CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO.Dispose();

                    // Moves the download over ICEFuturesScripMaster.dat with no backup; the live
                    // file must already exist, and any exception propagates to the caller.
                    File.Replace(strSourcePath + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\" + "ICEFuturesScripMaster.dat", null);

                    // A new stream on the replaced file is handed back to the singleton, so later
                    // ICE reads use the new contents.
                    TickerPlant_ICE.CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().l_ReadFileICEFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + "MarketViewTerminalMasters" + @"\" + "ICEFuturesScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Loads the main ICE info from the replaced file, so the check below reads
                    // GetMaxLastUpdateTime rather than the temp max.
                    if (-1 == m_objICEDataInfo.InitialiseICEFAOScripMasterFileInfo("ICEFuturesScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "InitialiseICEFAOScripMasterFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // The reloaded data must not be older than the value captured at the start; a
                    // loaded max equal to the original passes.
                    if (m_objICEDataInfo.GetMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                }
            }
            else
            {
                // With iIncrementalCount 2 the loop fetches
                // 1DayIncrementalICEFuturesScripMaster.dat and then
                // CurrentDayIncrementalICEFuturesScripMaster.dat, so older days are applied before
                // newer ones.
                for (int iCount = iIncrementalCount - 1; iCount >= 0; iCount--)
                {
                    if (iCount == 0)
                    {
                        strFileName = "CurrentDayIncrementalICEFuturesScripMaster.dat";
                    }
                    else
                    {
                        // A numeric prefix names days other than the current one; for example,
                        // iCount 3 gives 3DayIncrementalICEFuturesScripMaster.dat.
                        strFileName = iCount + "DayIncrementalICEFuturesScripMaster.dat";
                    }

                    long iFileSize = 0;

                    // Any failed day returns -1 at once, and days processed earlier are not rolled
                    // back here.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "DownloadMastersFile() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()", "GetFileSize() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    // Each day file must pass the same ICE size rule as a full file.
                    if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                                                    "CheckFileSizeIntegrity() Failed", CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    if (!File.Exists(strSourcePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                            "File not exists, File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }

                    // Day files load into the temp ICE info;
                    // AddOrUpdateTempToMainICEFAOScripFileInfo in ProcessICEFAOMasters later
                    // merges it into the main info.
                    if (-1 == m_objICEDataInfo.InitialiseICEFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                        "InitialiseICEFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // The temp max after this day must not be below the starting max.
                    if (m_objICEDataInfo.GetTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                            "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                        return -1;
                    }
                    // Deleted before the per-day time match, so the file is gone even if that
                    // match fails.
                    File.Delete(strSourcePath + strFileName);

                    // Times taken from the file just loaded, to compare with the published values
                    // for the same day.
                    int iTempMaxTime = m_objICEDataInfo.GetTempMaxLastUpdateTime();
                    int iTempMinTime = m_objICEDataInfo.GetTempMinLastUpdateTime();
                    // As in the commodity routine, iCount 0 is matched against CurrentDay and 1 to
                    // 6 against FirstDay through SixthDay. Both the max and the min must be equal,
                    // and on a match that day's record count is logged.
                    if (iCount == 0)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (iCount == 1)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (iCount == 2)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (iCount == 3)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (iCount == 4)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (iCount == 5)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (iCount == 6)
                    {
                        if ((iTempMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime)
                            || (iTempMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEFAOScripMasters()",
                                                                "File Integrity of Max and Min Time Failed, File : " + strFileName, CCommonConstants.LOGIN_TIME_FLAG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Success after either the full-file swap or every incremental day passing.
            return 0;
        }

        
        #endregion


        #endregion
    }
}
#endregion
