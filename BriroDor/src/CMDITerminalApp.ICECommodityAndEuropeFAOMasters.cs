/*
 * Downloads the ICE commodity futures scrip masters, applies them, and drives the same steps for
 * the ICE Europe FAO scrip masters. Each top-level method runs three steps in order: fetch and
 * load the masters into temporary data, merge that into the main data, then write the main scrip
 * data. All three steps go through the shared m_objICEDataInfo. Every step returns 0 on success
 * and -1 on failure, and the first -1 is logged and passed up. The commodity fetch picks a full or
 * incremental download from stored time info, then checks each file by size, by existence, and by
 * its last-update times against the data held before the run.
 */
using System;
using System.IO;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_COMEX;
using TickerPlant_LIFFE;
using TickerPlant_CCIL;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_TPContributors;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_AgriWatch;
using TickerPlant_ICE;

using System.Data.SqlClient;
using TickerPlant_ACE;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// Holds the ICE commodity and Europe FAO scrip data, temporary and main, between the
        /// fetch, merge and write steps. It is used here without a null check, so it must be set
        /// before any of these methods run.
        /// </summary>
        CICEDataInfo m_objICEDataInfo;

        /// <summary>
        /// The order matters: the merge reads what the fetch loaded into temporary data, and the
        /// write persists the merged main data. A -1 from any step skips the steps after it and the
        /// success log.
        /// </summary>
        private short ProcessICECommodityMasters()
        {

            // Any -1 from the fetch, such as a failed download or a stale file, stops the run
            // here. The merge and write then never see partial temporary data.
            if (-1 == ProcessICECommodityScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICECommodityMasters()", "ProcessICECommodityScripMasters() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // Runs only after the fetch returned 0. For a full download that has already been
            // re-read from the replaced main file, and for an incremental one from the day files
            // just loaded.
            if (-1 == m_objICEDataInfo.AddOrUpdateTempToMainICECommodityScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICECommodityMasters()", "AddOrUpdateTempToMainICECommodityScripFileInfo() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // Writes the merged main commodity scrip data. This is the last step before the
            // success log.
            if (-1 == m_objICEDataInfo.WriteICECommodityScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICECommodityMasters()", "WriteICECommodityScrip() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICECommodityMasters()", "ICE COMMODITY Masters Successfully Downloaded.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
            return 0;
        }

        /// <summary>
        /// Decides between full and incremental and downloads the matching files into the masters
        /// folder. Each file is loaded through m_objICEDataInfo and checked by size, existence and
        /// update times. A full download replaces the main master file on disk. An incremental one
        /// loads day files from oldest to newest. It returns 0 when every check passes and -1 at
        /// the first failure.
        /// </summary>
        private short ProcessICECommodityScripMasters()
        {
            string strFileName = "";
            // The folder the downloaded files land in, as the File.Exists checks below show. The
            // full-download replace and the reopen build the same folder again from
            // TERMINAL_APP_STARTUP_PATH.
            string strMasterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nFilecount = 0;
            // Baseline taken before any download: the newest last-update time in the data held
            // now. Every file loaded below must reach at least this value, or the run fails.
            int nOriginalMaxTime = m_objICEDataInfo.GetICECommodityMaxLastUpdateTime();

            // Passes the baseline plus the current and previous stored time info. The download
            // type and the number of incremental files come back through ref. m_enumDownloadType
            // is a class field, so the choice made here stays after this method returns.
            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFilecount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "FindIncrementalOrFull() Failed.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // The && short-circuits, so CheckIncrementalRecords runs only for INCREMENTAL. It can
            // rewrite m_enumDownloadType through its ref argument, so every test below reads the
            // possibly changed type.
            if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo, nFilecount, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "CheckIncrementalRecords() Failed.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // For FULLMAX the method returns 0 at once and downloads nothing. The caller then goes
            // straight on to the merge and write steps.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxICEFuturesCommodityScripMaster.dat";
                return 0;
            }

            // A full download fetches one file under this name. The main file name is used only as
            // the destination of the replace further down.
            if (m_enumDownloadType == DownloadType.FULL) strFileName = "FTPICEFuturesCommodityScripMaster.dat";

            // Every other type, incremental here, falls to the day-file loop in the else branch.
            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long nFileSize = 0;
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "Download of ICE Commodity Scrip Master Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                    return -1;
                }
                // The success entry is written right after the download, before the size and
                // content checks. It uses the expected total record count from the stored time
                // info, not a count read from the file.
                WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Reads the downloaded file's size. Its exact rule is not shown here, so only the
                // -1 result is relied on.
                if (-1 == GetFileSize(strFileName, out nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "GetFileSize() failed.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                    return -1;
                }

                // The size is handed to the commodity integrity check, and a -1 from it aborts
                // before the file is opened.
                if (-1 == m_objICEDataInfo.CheckICECommodityFileSizeIntegrity(nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "CheckICECommodityFileSizeIntegrity() failed.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                    return -1;
                }
                // The file must be in the masters folder by this point. Initialise below reads it
                // by name, and File.Replace needs it as its source.
                if (!File.Exists(strMasterFilePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File not exists.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    //Reading TPTerminalMaster
                    if (-1 == m_objICEDataInfo.InitialiseICECommodityScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "InitialiseICECommodityScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    if (m_objICEDataInfo.GetICECommodityTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    File.Delete(strMasterFilePath + strFileName);
                }
                else//Normal Download
                {
                    // Checks the downloaded file's age before the main file is touched.
                    if (-1 == m_objICEDataInfo.InitialiseICECommodityScripMasterFTPFileInfo(strFileName))
                    {
                        // The downloaded full file is loaded into the temporary data first, so it
                        // can be judged before the main file changes.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "InitialiseICECommodityScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    // The check fails only when the file is strictly older. For example, a
                    // baseline of 5000 with a temp max of 4990 fails, while 5000 passes.
                    if (m_objICEDataInfo.GetICECommodityTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    // The clean-up and the disposal of the shared reader happen only after the age
                    // check passed. A stale download therefore leaves the in-memory data, the
                    // reader and the main file untouched.
                    m_objICEDataInfo.CleanUpCommodityScripInfo();
                    //Cleanup all structures
                    CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity.Dispose();
                    // The main file's reader stream was disposed on the line above, so no handle
                    // from it is open on the file being replaced. The null backup name means no
                    // copy of the old main file is kept. After the replace, the downloaded FTP
                    // file name no longer exists in the folder.
                    File.Replace(strMasterFilePath + strFileName, (CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + "ICEFuturesCommodityScripMaster.dat"), null);
                    // Reopens the shared reader on the new main file, through
                    // TERMINAL_APP_STARTUP_PATH as in the replace above.
                    CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().l_ReadFileICECommodity = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICEFuturesCommodityScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Re-reads the replaced main file into the main data, using the fixed main
                    // file name rather than the download's name.
                    if (-1 == m_objICEDataInfo.InitialiseICECommodityScripMasterFileInfo("ICEFuturesCommodityScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "InitialiseICECommodityScripMasterFileInfo() Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    // A second age check, this time on the main data rebuilt from the new file.
                    // The same baseline rule applies: equal passes and older fails.
                    if (m_objICEDataInfo.GetICECommodityMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                }
                
            }
            else
            {
                // Walks the day files from oldest to newest, so the current day comes last. For
                // example, nFilecount 3 gives the files "2DayIncremental…", "1DayIncremental…" and
                // then "CurrentDayIncremental…". A count of 0 runs no iteration and returns 0.
                for (int nID = nFilecount - 1; nID >= 0; nID--)
                {
                    // Index 0 maps to the current-day file, and every other index puts its number
                    // at the front of the name.
                    if (nID == 0) strFileName = "CurrentDayIncrementalICEFuturesCommodityScripMaster.dat";
                    else strFileName = @"" + nID + "DayIncrementalICEFuturesCommodityScripMaster.dat";

                    long nFileSize = 0;
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "GetFileSize() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    if (-1 == m_objICEDataInfo.CheckICECommodityFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "CheckFileSizeIntegrity() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }

                    if (!File.Exists(strMasterFilePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File not exists, File :" + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }

                    // Loads this day file into the temporary data, in the same way as the full
                    // download's temporary load.
                    if (-1 == m_objICEDataInfo.InitialiseICECommodityScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "InitialiseICEFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    // The same rule as the full download applies to each day file: it must not be
                    // older than the baseline.
                    if (m_objICEDataInfo.GetICECommodityTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                        return -1;
                    }
                    // The downloaded day file is deleted once it is loaded and has passed the age
                    // check. If the per-day time match below fails, the file is already gone from
                    // disk.
                    File.Delete(strMasterFilePath + strFileName);
                    // The min and max are read after this file's load, so they describe the
                    // temporary data as it stands after loading this day file.
                    int nMaxLastUpdateTime = m_objICEDataInfo.GetICECommodityTempMaxLastUpdateTime();
                    int nMinTime = m_objICEDataInfo.GetICECommodityTempMinLastUpdateTime();

                    // Both bounds must equal the stored ones exactly. For example, stored
                    // current-day times 900 to 1500 with a file giving 900 to 1490 fail. Only a
                    // match writes the per-day success entry with that day's expected record
                    // count.
                    if (nID == 0)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is matched against the FirstDay fields, and each higher index uses
                    // the next day's fields in the same way.
                    if (nID == 1)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (nID == 2)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (nID == 3)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (nID == 4)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (nID == 5)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Per-day matching stops at index 6. A file count above 7 would download and
                    // load the extra files with no time match or success entry for them.
                    if (nID == 6)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after a full replace whose re-read passed, or after every day file passed
            // its checks.
            return 0;
        }

        /// <summary>
        /// The same fetch, merge and write chain for ICE Europe FAO scrip masters, using the FAO
        /// methods of the shared m_objICEDataInfo. It fails fast on the first -1 and logs under the
        /// ICE exchange code.
        /// </summary>
        private short ProcessICEEUROPEFAOMasters()
        {

            if (-1 == ProcessICEEUROPEFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPEFAOMasters()", "ProcessICEEUROPEFAOScripMasters() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // Runs only after the FAO fetch returned 0, and merges its temporary FAO data into the
            // main FAO data.
            if (-1 == m_objICEDataInfo.AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPEFAOMasters()", "AddOrUpdateTempToMainICEEUROPEFAOScripFileInfo() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }

            // Writes the merged FAO data. This is the last step before the FAO success log.
            if (-1 == m_objICEDataInfo.WriteICEEUROPEFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPEFAOMasters()", "WriteICEEUROPEFAOScrip() Failed", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPEFAOMasters()", "ICE EUROPE FAO Masters Successfully Downloaded.", (short)ENUM_EXCHANGE_CODE.ICE_ENUM_EXCHANGE_CODE);
            return 0;
        }
    }
}
