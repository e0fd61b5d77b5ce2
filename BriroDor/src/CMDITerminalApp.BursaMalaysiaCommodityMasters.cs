/*
 * Downloads and checks the Bursa Malaysia commodity FAO scrip master files for the terminal and
 * passes them to the shared m_objBURSAMALAYSIADataInfo object. A matching top-level step does the
 * same for the spread masters. Each top-level method runs a fixed chain: the scrip step fetches
 * files, then the data object is updated from them and written, and any -1 along the way is logged
 * and passed up. The scrip step reads the stored maximum last update time and lets
 * FindIncrementalOrFull and CheckIncrementalRecords set the shared m_enumDownloadType field. It
 * then either replaces the whole master file or loads a run of per-day incremental files, checking
 * each file's size, presence and update times along the way.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BURSAMALAYSIA;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region 

        /** 
1. Check whether the Bursa Malaysia Master exists.
2. If yes! Check max last update time of Bursa Malaysia Commodity FAO scrip in contract file and compare with max master time of Bursa Malaysia Commodity FAO scrip.
   If Master Time == max Master time of Bursa Malaysia Commodity FAO Scrip in contract file then don't do anything. 
2.1 Else do incremental or Max download of Bursa Malaysia Commodity FAO scrip.
3. If No! then do Full Download of Bursa Malaysia Commodity FAO scrip.
 * 
 *   Compare what in Max Master Time with what we have in BURSAMALAYSIA COMMODITY FAO Scrip Master
    then Download Incremental or Max Download    
    
    if downloading max master then download file 
    else download incremental master one day at a time
 */

        private Int16 ProcessBursaMalaysiaCommodityFAOMasters()
        {

            // The steps must run in this order. The two data-object calls below work on the state
            // that the scrip step leaves in m_objBURSAMALAYSIADataInfo, so a failure here stops
            // the chain before anything is written.
            if (-1 == ProcessBursaMalaysiaCommodityFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, @" ProcessBursaMalaysiaCommodityFAOMasters()", "ProcessBursaMalaysiaCommodityFAOScripMasters() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }

            // This runs only after a successful download pass. A -1 here also ends the chain
            // before the write below.
            if (-1 == m_objBURSAMALAYSIADataInfo.AddOrUpdateTempToMainBURSAMALAYSIACommodityFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, @" ProcessBursaMalaysiaCommodityFAOMasters()", "AddOrUpdateTempToMainBURSAMALAYSIACommodityFAOScripFileInfo() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }

            // Writing is the last step. The success log after it is reached only when none of the
            // three calls returned -1; any other value, including other negatives, counts as
            // success.
            if (-1 == m_objBURSAMALAYSIADataInfo.WriteBURSAMALAYSIACommodityFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, @" ProcessBursaMalaysiaCommodityFAOMasters()", "WriteBURSAMALAYSIACommodityFAOScrip() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaCommodityFAOMasters()", "BURSAMALAYSIA Commodity FAO Masters Successfully Downloaded.",
                        (Int16)EnumMessageDestination.LOG);


            return 0;

        }

        /// <summary>
        /// Returns -1 after logging the first failed step. Otherwise it returns 0 once the chosen
        /// download path finishes, or at once for FULLMAX. Exceptions from File.Replace,
        /// File.Delete or the FileStream constructor are not caught here and reach the caller.
        /// </summary>
        private Int16 ProcessBursaMalaysiaCommodityFAOScripMasters()
        {
            String FilePath;
            // Starts empty and is set on each path. Both DownloadMastersFile and the presence
            // check below take this name.
            String l_StrFileName = "";
            // The directory where downloaded files are checked for and deleted from. The
            // File.Exists, File.Delete and File.Replace calls below all combine this path with the
            // file name.
            FilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            // Filled by FindIncrementalOrFull. On the incremental path it is the count of per-day
            // files, fetched from DayCount NoOfFilesToDownload-1 down to 0.
            int NoOfFilesToDownload = 0;

            // The maximum last update time of the records held before this run. Every loaded file
            // is later required to reach at least this value, so a download cannot move the master
            // back in time.
            int OriginalMaxTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOMaxLastUpdateTime();
            // Compares the stored time with the current and previous terminal master time info and
            // fills m_enumDownloadType and NoOfFilesToDownload through ref. The enum is a class
            // field, so every test below reads the type chosen here.
            if (-1 == FindIncrementalOrFull(OriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref NoOfFilesToDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "FindIncrementalOrFull() Failed.",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }
            // An incremental choice is checked again against the current time info.
            // CheckIncrementalRecords may change m_enumDownloadType through ref, which is why the
            // FULL and FULLMAX tests come after it.
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo,
                    NoOfFilesToDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "CheckIncrementalRecords() Failed.",
                        (Int16)EnumMessageDestination.LOG);
                    return -1;
                }
            }
            // A FULLMAX type ends the method here and returns 0 with no download.
            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                l_StrFileName = "FullMaxBURSAMALAYSIACommodityFAOScripMaster.dat";
                return 0;
            }
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // FULL fetches a complete master under a separate name, which is later moved over
                // the main master file.
                l_StrFileName = "FTPBURSAMALAYSIACommodityFAOScripMaster.dat";

            }
            // This is the whole-file path. Any other download type, including INCREMENTAL, goes to
            // the per-day loop in the else branch.
            if ((DownloadType.FULLMAX == m_enumDownloadType) || (DownloadType.FULL == m_enumDownloadType))
            {
                long FileSize = 0;

                // Each check below returns -1 at the first failure. The downloaded file stays in
                // place on those exits, because it is only replaced at the end of the branch.
                if (-1 == DownloadMastersFile(l_StrFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", @"Download of BURSAMALAYSIA Commodity FAO Scrip Master Failed, File : " + l_StrFileName,
                        (Int16)EnumMessageDestination.LOG);
                    return -1;
                }
                // Success is logged right after the fetch, using the expected total record count
                // from the current time info. This happens before the size, presence and time
                // checks below have run.
                WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The size from GetFileSize goes to the data object's integrity check. A -1 from
                // either call stops before the file is loaded.
                if (-1 == GetFileSize(l_StrFileName, out FileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "GetFileSize() failed.",
                        (Int16)EnumMessageDestination.LOG);
                    return -1;
                }

                if (-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFAO(FileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "CheckFileSizeIntegrityBURSAMALAYSIACommodityFAO() failed.",
                        (Int16)EnumMessageDestination.LOG);
                    return -1;
                }

                // Presence is checked after the size checks, using FilePath plus the downloaded
                // name.
                if (!File.Exists(FilePath + l_StrFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File not exists.",
                        (Int16)EnumMessageDestination.LOG);
                    return -1;
                }

                if (DownloadType.FULLMAX == m_enumDownloadType)
                {
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo(l_StrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo() Failed, File : " + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOTempMaxLastUpdateTime() < OriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    File.Delete(FilePath + l_StrFileName);
                }
                else if (DownloadType.FULL == m_enumDownloadType)
                {
                    // Cleanup on the data object runs before the file swap, ahead of reloading
                    // from the new file.
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYFAO();

                    // The shared reader stream on the main master file is closed first.
                    // File.Replace cannot replace a file this process still holds open, so without
                    // this step the replace would throw.
                    CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO.Dispose();
                    // Moves the downloaded file onto the main master file with no backup copy.
                    // File.Replace needs the destination to exist and throws otherwise; that
                    // exception is not caught in this method.
                    File.Replace(FilePath + l_StrFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BURSAMALAYSIACommodityFAOScripMaster.dat", null);
                    // Reopens the same singleton field on the replaced file, so code that reads
                    // through CGetBURSAMALAYSIACOMMODITYFAOScripFromFile uses the new data.
                    // OpenOrCreate with ReadWrite also creates the file if it is gone.
                    CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BURSAMALAYSIACommodityFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Loads the main file info by the main master name, not the downloaded name,
                    // because after the replace the downloaded name no longer exists.
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo("BURSAMALAYSIACommodityFAOScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo() Failed, File : " + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }
                    // Unlike the incremental path, this check reads the main maximum time, because
                    // the full file was loaded as the main master. A value below OriginalMaxTime
                    // returns -1 with the new file already swapped in.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOMaxLastUpdateTime() < OriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }
                }
            }
            else
            {
                // Files are fetched from the highest DayCount down to 0. With NoOfFilesToDownload
                // of 3 the order is 2DayIncremental..., 1DayIncremental..., then
                // CurrentDayIncremental.... With 0 or less the loop does not run and the method
                // returns 0.
                for (int DayCount = NoOfFilesToDownload - 1; DayCount >= 0; DayCount--)
                {
                    // DayCount 0 has its own file name instead of a numeric prefix.
                    if (0 == DayCount)
                    {
                        l_StrFileName = "CurrentDayIncrementalBURSAMALAYSIACommodityFAOScripMaster.dat";
                    }
                    else
                    {
                        // For a DayCount of 4 the name is
                        // 4DayIncrementalBURSAMALAYSIACommodityFAOScripMaster.dat.
                        l_StrFileName = DayCount + @"DayIncrementalBURSAMALAYSIACommodityFAOScripMaster.dat";
                    }
                    long FileSize = 0;

                    // Each day's file goes through the same download, size, integrity and presence
                    // checks as the full path. One failure ends the whole run with -1, after the
                    // earlier days have already been passed to the data object.
                    if (-1 == DownloadMastersFile(l_StrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "DownloadMastersFile() Failed, File : " + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    if (-1 == GetFileSize(l_StrFileName, out FileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", @"GetFileSize() Failed",
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    if (-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFAO(FileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", @"CheckFileSizeIntegrityBURSAMALAYSIACommodityFAO() Failed",
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    if (!File.Exists(FilePath + l_StrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File not exists, File :" + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    // Loads this file as the temporary FTP data in the data object. The temporary
                    // max and min times read below come from this load.
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo(l_StrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "InitialiseBURSAMALAYSIACommodityFAOScripMasterFTPFileInfo() Failed, File : " + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    // Each incremental file must reach at least OriginalMaxTime. A lower temporary
                    // maximum means the file is older than the data already held, and the run
                    // stops.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOTempMaxLastUpdateTime() < OriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + l_StrFileName,
                            (Int16)EnumMessageDestination.LOG);
                        return -1;
                    }

                    // The file is deleted once it is loaded and its time is checked. The max and
                    // min times read after this come from the data object, not from the file.
                    File.Delete(FilePath + l_StrFileName);


                    // Both values describe only the file just loaded, as held in the temporary
                    // state.
                    int MaxLastUpdateTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOTempMaxLastUpdateTime();
                    int MinLastUpdateTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOTempMinLastUpdateTime();

                    // Each DayCount from 0 to 6 maps to one pair of expected times in the current
                    // time info: 0 to CurrentDay, 1 to FirstDay, and so on up to 6 for SixthDay.
                    // The loaded file's max and min must both equal that pair exactly, or the run
                    // stops with -1.
                    if (0 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        // Success is logged with that day's expected record count, and only after
                        // both times match.
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // These are separate ifs rather than else-if, but DayCount matches at most one
                    // of them. A DayCount above 6 gets no time check and no success log.
                    if (1 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (2 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }

                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == DayCount)
                    {
                        if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommodityFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_StrFileName,
                                (Int16)EnumMessageDestination.LOG);
                            return -1;
                        }
                        WriteSuccessLog(l_StrFileName, "ProcessBursaMalaysiaCommodityFAOScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after a full replace or after every incremental file passed its checks.
            return 0;
        }


        /**
3. Check whether the Bursa Malaysia Master exists.
4. If yes! Check max last update time of Bursa Malaysia Commodity SPREAD scrip in contract file and compare with max master time of Bursa Malaysia Commodity SPREAD scrip.
   If Master Time == max Master time of Bursa Malaysia Commodity SPREAD Scrip in contract file then don't do anything. 
5. Else do incremental or Max download of Bursa Malaysia Commodity SPREAD scrip
6. If No! then do Full Download of Bursa Malaysia Commodity SPREAD scrip.
 */

        private Int16 ProcessBursaMalaysiaCommoditySpreadMasters()
        {
            // The same chain as the FAO method, applied to the spread masters. The spread scrip
            // step runs first, then the spread data is updated and written, and the first -1 is
            // logged and returned.
            if (-1 == ProcessBursaMalaysiaCommoditySpreadScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaCommoditySpreadMasters()", "ProcessBursaMalaysiaCommoditySpreadScripMasters() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }

            // Runs only after the spread scrip step succeeded, since it works on the state that
            // step leaves in the data object.
            if (-1 == m_objBURSAMALAYSIADataInfo.AddOrUpdateTempToMainBURSAMALAYSIACommoditySPREADScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaCommoditySpreadMasters()", "AddOrUpdateTempToMainBURSAMALAYSIACommoditySPREADScripFileInfo() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }
           
            if (-1 == m_objBURSAMALAYSIADataInfo.WriteBURSAMALAYSIACommoditySPREADScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaCommoditySpreadMasters()", "WriteBURSAMALAYSIACommoditySPREADScrip() Failed",
                    (Int16)EnumMessageDestination.LOG);
                return -1;
            }

            // Reached only when none of the three spread calls returned -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaCommoditySpreadMasters()", "BURSAMALAYSIA Commodity Spread Masters Successfully Downloaded.",
                        (Int16)EnumMessageDestination.LOG);


            return 0;
        }

        #endregion 

    }
}
