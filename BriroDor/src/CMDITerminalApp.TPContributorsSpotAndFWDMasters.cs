/*
 * Brings the terminal's TPContributors spot scrip master up to date from downloaded files, and
 * runs the FWD master chain of load, merge and write. The spot method passes the newest update
 * time already loaded to FindIncrementalOrFull, which decides between one full file and several
 * day-wise incremental ones. Each file is then downloaded, size-checked and loaded through
 * m_objTPContributorsDataInfo. m_enumDownloadType is shared state: FindIncrementalOrFull sets it
 * by reference, and CheckIncrementalRecords can change it before the branch is chosen. Both
 * methods return a short, 0 on success and -1 on failure, and stop at the first failing step.
 */
using System;
using System.Windows.Forms;
using System.IO;

//Streaming Server
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_TPContributors;

//MultiExchange
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
	{
      


        #region TPCONTRIBUTOR_STR_FUNC 

        /// <summary>
        /// Returns 0 on success or -1 at the first failed step. Before returning, each failure is
        /// logged with the name of the failing call, except a failed reload after a full replace.
        /// Exceptions from the file calls are not caught here and reach the caller.
        /// </summary>
        private short ProcessTPContributersSpotScripMasters()
        {
            string strFileName = "";
            string strFilePath;

            strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            //find Incremental or full
            int lNoOfFiles = 0;
            // Read before anything is downloaded or reloaded, so it keeps the pre-download value.
            // Every file loaded later must show a newest update time at least this high, so a file
            // older than what the terminal already holds is rejected.
            int lFTPTime = m_objTPContributorsDataInfo.GetTPContributorsSpotMaxLastUpdateTime();
            // Gets lFTPTime and the current and previous stored time info for this master, and
            // fills m_enumDownloadType and lNoOfFiles through the ref arguments. A -1 here returns
            // before any download.
            if (-1 == FindIncrementalOrFull(lFTPTime,
                                           m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo,
                                           m_stPrevTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo,
                                           ref m_enumDownloadType, ref lNoOfFiles))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "FindIncrementalOrFull() failed", (short)CErrorLog.LOGTYPE.FILE);
                return -1;
            }

            //check incremental records count
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Only an incremental decision is rechecked. CheckIncrementalRecords gets the file
                // count and can change m_enumDownloadType by reference, so the branch below
                // follows its result rather than the first decision.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo, lNoOfFiles, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "CheckIncrementalRecords() failed", (short)CErrorLog.LOGTYPE.FILE);
                    return -1;
                }
            }

            // A FULLMAX result returns success at once, before any download, file replacement or
            // reader close.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxTPContributorsSpotScripMaster.dat";
                return 0;
            }

            // From here FULL takes the single-file path. Every other type that reaches this point,
            // INCREMENTAL included, takes the day-by-day loop in the else branch.
            if (m_enumDownloadType == DownloadType.FULL
                    || m_enumDownloadType == DownloadType.FULLMAX)
            {
                if (m_enumDownloadType == DownloadType.FULL)
                    strFileName = "FTPTPContributorsSpotScripMaster.dat";

                long lFileSize = 0;
                // DownloadMastersFile gets only the file name. The size, existence and replace
                // steps below look for the result under the MarketViewTerminalMasters folder of
                // the startup path.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "DownloadMastersFile() failed", (short)CErrorLog.LOGTYPE.FILE);
                    return -1;
                }
                // The success log quotes the expected total record count from the stored time
                // info, not a count read from the downloaded file.
                WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                //Integrity check
                if (-1 == GetFileSize(strFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "GetFileSize() failed", (short)CErrorLog.LOGTYPE.FILE);
                    return -1;
                }
                // The measured size goes to CheckTPContributorsSpotFileSizeIntegrity. A -1 there
                // stops the method before the file is loaded or replaces anything.
                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsSpotFileSizeIntegrity(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "CheckTPContributorsSpotFileSizeIntegrity() failed", (short)CErrorLog.LOGTYPE.FILE);
                    return -1;
                }

                // strFilePath is rebuilt with the file name, so the existence check and the
                // replace below act on the downloaded copy.
                strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + strFileName;
                if (false == System.IO.File.Exists(strFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "file not exists", (short)CErrorLog.LOGTYPE.FILE);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsSpotScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "InitialiseTPContributorsSpotScripMasterFTPFileInfo() failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsSpotMaxLastUpdateTime() < lFTPTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "Condition(GetTempTPContributorsSpotMaxLastUpdateTime) failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }
                    File.Delete(strFilePath);
                    CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    // Loaded spot scrip info is cleared before the master file is replaced and
                    // read again, so the reload does not start from the old records.
                    m_objTPContributorsDataInfo.CleanUpSpotScripInfo();

                    CGetTPContributorsSpotScripFromFile objScripFromFile;
                    objScripFromFile = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile();
                    // The shared reader is disposed before File.Replace, so any handle it has on
                    // the master file is released before that file is overwritten.
                    objScripFromFile.l_ReadFileTPContributorsSpot.Dispose();
                    // File.Replace puts the downloaded contents in place of
                    // TPContributorsSpotScripMaster.dat and removes the downloaded file. With a
                    // null backup path, no copy of the old master is kept. It throws if the
                    // destination file does not already exist.
                    File.Replace(strFilePath, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TPContributorsSpotScripMaster.dat", null);

                    objScripFromFile = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile();
                    // The replaced master is read back by its fixed name. A failure here returns
                    // -1 without writing a log entry.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsSpotScripMasterFileInfo("TPContributorsSpotScripMaster.dat"))
                    {
                        return -1;
                    }
                    // After the reload, the main maximum update time must be at least the
                    // pre-download lFTPTime. For example, lFTPTime 5000 with a reloaded maximum of
                    // 4990 fails, while 5000 or more passes.
                    if (m_objTPContributorsDataInfo.GetTPContributorsSpotMaxLastUpdateTime() < lFTPTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "Condition(GetTPContributorsSpotMaxLastUpdateTime) failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }

                    CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();
                }
            }
            else
            {
                // Files run from oldest to newest. With lNoOfFiles 3 the loop fetches
                // 2DayIncrementalTPContributorsSpotScripMaster.dat, then the 1Day file, then
                // CurrentDayIncrementalTPContributorsSpotScripMaster.dat. A count of 0 runs no
                // iteration and goes straight to the final close.
                for (int i = lNoOfFiles - 1; i >= 0; i--)
                {
                    // Index 0 always names the current day's file. Other indices put the number of
                    // days in front of the same suffix.
                    if (i == 0)
                    {
                        strFileName = "CurrentDayIncrementalTPContributorsSpotScripMaster.dat";
                    }
                    else
                    {
                        strFileName = i + "DayIncrementalTPContributorsSpotScripMaster.dat";
                    }

                    long lFileSize = 0;
                    // Each incremental file goes through the same download, size and existence
                    // checks as the full file before it is loaded.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "DownloadMastersFile() failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }

                    //Integrity check
                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "GetFileSize() failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }
                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsSpotFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "CheckTPContributorsSpotFileSizeIntegrity() failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }

                    strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + strFileName;
                    if (false == System.IO.File.Exists(strFilePath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File not exists", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }

                    // The file is loaded into the data-info object's temporary values, which the
                    // GetTemp calls below read. Its own newest and oldest update times can then be
                    // checked without touching the main values.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsSpotScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "InitialiseTPContributorsSpotScripMasterFTPFileInfo() failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }

                    // Each incremental file must reach the same pre-download floor as the full
                    // path. If its newest update time is below lFTPTime, the whole run fails.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsSpotMaxLastUpdateTime() < lFTPTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "Condition(GetTempTPContributorsSpotMaxLastUpdateTime) failed", (short)CErrorLog.LOGTYPE.FILE);
                        return -1;
                    }
                    // The downloaded file is deleted once it is loaded. The time checks below use
                    // values already read from it, so the file is not needed on disk for them.
                    File.Delete(strFilePath);

                    // This file's newest and oldest update times are compared with the expected
                    // times stored for its day slot, and both must match exactly.
                    int lMaxTime = m_objTPContributorsDataInfo.GetTempTPContributorsSpotMaxLastUpdateTime();
                    int lMinTime = m_objTPContributorsDataInfo.GetTempTPContributorsSpotMinLastUpdateTime();
                    // Index i picks the slot: 0 is the current day, and 1 to 6 are the FirstDay to
                    // SixthDay fields. A file beyond index 6 has no slot, so it is loaded and
                    // deleted without this comparison or a success log.
                    if (i == 0)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        // Success is logged only after both times match, quoting the expected
                        // record count for that day rather than one counted from the file.
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Each later day repeats the same check against its own MaxTime, MinTime and
                    // NoOfRecords fields. The if blocks are independent, and exactly one matches
                    // any index from 0 to 6.
                    if (i == 1)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (lMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || lMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersSpotScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, (short)CErrorLog.LOGTYPE.FILE);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessTPContributersSpotScripMasters()", (int)m_stTerminalMastersTimeInfo.TerminalTPContributorsSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // The shared reader is closed before success is reported, whether the full or the
            // incremental path ran.
            CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();
            return 0;
        }

        /// <summary>
        /// Runs three steps in a fixed order: ProcessTPContributersFWDScripMasters, then
        /// AddOrUpdateTempToMainTPContributorsFWDScripFileInfo, then WriteTPContributorsFWDScrip.
        /// Each step runs only if the one before did not return -1. Any -1 is logged with the
        /// failing call's name and stops the chain.
        /// </summary>
        private short ProcessTPContributorsFWDMasters()
        {
            if (-1 == ProcessTPContributersFWDScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFWDMasters()", "ProcessTPContributersFWDScripMasters() failed", (short)CErrorLog.LOGTYPE.FILE);
                return -1;
            }
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsFWDScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFWDMasters()", "AddOrUpdateTempToMainTPContributorsFWDScripFileInfo() failed", (short)CErrorLog.LOGTYPE.FILE);
                return -1;
            }
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsFWDScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFWDMasters()", "WriteTPContributorsFWDScrip() failed", (short)CErrorLog.LOGTYPE.FILE);
                return -1;
            }
            
            // Written only when none of the three steps returned -1; any other return value counts
            // as a pass. It goes through WriteSuccessLog, unlike the failure entries above.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFWDMasters()", "SUCCESS", (short)CErrorLog.LOGTYPE.FILE);
            return 0;
        }

        #endregion
    }
}
