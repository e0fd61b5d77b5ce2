/*
 * Brings two groups of terminal master data up to date by downloading server files and loading
 * them into in-memory data objects. The FOREX TDR routine lets FindIncrementalOrFull and
 * CheckIncrementalRecords pick a mode through the shared field m_enumDownloadType. It then either
 * swaps in one whole standard file or applies a run of per-day incremental files, checking each
 * file's size and last-update times against the terminal time info. The MCXSE routine walks the
 * segments in a fixed order, each gated by a user privilege and by m_bIsDownloadCanBePossible.
 * When an FTP attempt returns -1 it calls the same routine again with the No_Download flag. Errors
 * go to CErrorLog: the TDR routine returns -1 at its first failure, while the MCXSE routine logs
 * and carries on, returning 0.
 */
using System;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        #region PROCESS TPCONTRIBUTORS META FOREX TDR SCRIP MASTERS

        /// <summary>
        /// This Function Will Process TPCommon Contributors Meta Forex TDR Scrip INFO
        /// </summary>
        private short ProcessTPContributersFOREXTDRScripMasters()
        {
            // Var for storing file to download
            string strFileToDownload = "";
            // path where download file download                      
            string strFilePathToDownload = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Variable for storing number of incremental file Downloaded                                             
            int iDownloadIncrFile = 0;
            // Get max last update time of the records currently held
            int iTPCommonDataContributorsFOREXTDRMaxLastUpdateTimeByFTP =
                m_objTPContributorsDataInfo.GetTPContributorsFOREXTDRMaxLastUpdateTime();

            // Find Whether a Full or Incremental Download is to be Used
            if (-1 == FindIncrementalOrFull(iTPCommonDataContributorsFOREXTDRMaxLastUpdateTimeByFTP,
                m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.
                TerminalTPContributorsFOREXTDRScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref iDownloadIncrFile))
            {
                // FindIncrementalOrFull receives the max last-update time captured just above plus
                // the current and previous terminal time info for this master. It writes the
                // chosen mode into m_enumDownloadType and the count of incremental files into
                // iDownloadIncrFile. On -1 no file has been fetched by this method yet, so it logs
                // and stops.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    "ProcessTPContributersFOREXTDRScripMasters()", "FindIncrementalOrFull() failed",
                    CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                // -1 is the only failure code this method returns, and every later step follows
                // the same log-then-return pattern. The first failing step therefore ends the
                // whole method and no later file is handled.
                return -1;
            }

            // If Download Type is Incremental Do Further Process
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Check Whether Incremental Records are Present or not
                if (-1 == CheckIncrementalRecords(
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo
                        .TerminalTimeInfo, iDownloadIncrFile, ref m_enumDownloadType))
                {
                    // CheckIncrementalRecords gets m_enumDownloadType by ref, so it can move an
                    // incremental run to another mode. That is why the mode tests below read the
                    // field again instead of relying on this branch.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXTDRScripMasters()", "CheckIncrementalRecords() failed",
                        CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    // A failure here leaves m_enumDownloadType with whatever value the call wrote
                    // before returning, since it is a field and not a local.
                    return -1;
                }
            }
            // The mode tests below are separate if statements rather than an else-if chain. Each
            // sees the value left by FindIncrementalOrFull and CheckIncrementalRecords.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                // For FULLMAX the method records this file name and then returns 0 at once. In
                // this mode nothing is fetched, size-checked or loaded, and the records already
                // held stay as they are.
                strFileToDownload = "FullMaxTPContributorsTDRScripMaster.dat";
                return 0;
            }
            // If Full then start downloading
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // FULL fetches this server file under its own name. After the checks it is swapped
                // in as the standard TPContributorsTDRScripMaster.dat in the same folder.
                strFileToDownload = "FTPTPContributorsTDRScripMaster.dat";
            }
            // If Full Then Do Common for All Types File Download
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                //Get Size Of File On Server
                Int64 iFileSize = 0;
                //Download Scrip Master File From Server
                if (-1 == DownloadMastersFile(strFileToDownload))
                {
                    // DownloadMastersFile is given only the bare file name. The File.Exists check
                    // further down expects the result in strFilePathToDownload, the
                    // MarketViewTerminalMasters folder under the startup path.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXTDRScripMasters()", "DownloadMastersFile()",
                        CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    return -1;
                }
                // The success entry is written right after the fetch and reports TotalNoOfRecords
                // from the terminal time info. It is logged even when the size or content checks
                // that follow reject the file.
                WriteSuccessLog(strFileToDownload,
                    "ProcessTPContributersFOREXTDRScripMasters()",
                    m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.TerminalTimeInfo.
                    TotalNoOfRecords);
                // Call To Get Size Of Scrip Master File
                if (-1 == GetFileSize(strFileToDownload, out iFileSize))
                {
                    // GetFileSize fills iFileSize through its out parameter. The value is only
                    // used when the call does not return -1.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXTDRScripMasters()", "GetFileSize()",
                        CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    return -1;
                }
                //Call to Check File Size Integrity
                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXTDRFileSizeIntegrity(iFileSize))
                {
                    // CheckTPContributorsFOREXTDRFileSizeIntegrity judges the byte count just
                    // read. A -1 rejects the file before the standard file is replaced or anything
                    // is loaded.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        "CheckTPContributorsFOREXTDRFileSizeIntegrity()", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    return -1;
                }
                //Check Whether Downloaded File Exists
                if (false == File.Exists(strFilePathToDownload + strFileToDownload))
                {
                    // Even after a successful fetch and size check, a missing local copy ends the
                    // method here. The full path needs this file as the source of the replace, and
                    // the incremental path reads it.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXTDRScripMasters()", "File not exists",
                        CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    return -1;
                }
                // Read Full Max File
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objTPContributorsDataInfo.
                        InitialiseTPContributorsFOREXTDRScripMasterFTPFileInfo(strFileToDownload))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXTDRMaxLastUpdateTime() <
                        iTPCommonDataContributorsFOREXTDRMaxLastUpdateTimeByFTP)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()",
                            "Condition(GetTempTPContributorsFOREXTDRMaxLastUpdateTime) failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    File.Delete(strFilePathToDownload + strFileToDownload);
                }
                // Read Full File
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    // CleanUpFOREXTDRScripInfo runs before the swap, so whatever reset it performs
                    // happens ahead of the reload below. Next, the reader stream held by the
                    // CGetTPContributorsFOREXTDRScripFromFile singleton is disposed. This ensures
                    // no handle from that reader stays open on the standard file while
                    // File.Replace overwrites it.
                    m_objTPContributorsDataInfo.CleanUpFOREXTDRScripInfo();
                    //Dispose of all TPCommon Contributors Meta Forex TDR scrip file
                    CGetTPContributorsFOREXTDRScripFromFile.GetObj_CGetTPContributorsFOREXTDRScripFromFile().
                        l_ReadFileTPContributorsFOREXTDR.Dispose();
                    // Replace Standard File FOREX TDR
                    File.Replace(strFilePathToDownload + strFileToDownload,
                        CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                        "\\MarketViewTerminalMasters\\TPContributorsTDRScripMaster.dat", null);
                    // Open TPCommon Contributors Meta Forex TDR scrip file
                    CGetTPContributorsFOREXTDRScripFromFile.GetObj_CGetTPContributorsFOREXTDRScripFromFile().
                        l_ReadFileTPContributorsFOREXTDR = new FileStream(
                        "MarketViewTerminalMasters\\TPContributorsTDRScripMaster.dat", FileMode.OpenOrCreate,
                        FileAccess.ReadWrite);
                    // File.Replace just above passes null as the backup name, so no copy of the
                    // old standard file is kept, and it throws if the standard file does not
                    // exist. No try block in this method catches that exception. The singleton
                    // then gets a new FileStream opened with OpenOrCreate and ReadWrite. Its path
                    // is relative and resolves against the process's current directory, while the
                    // replace used the absolute startup path. The records are then reloaded from
                    // the standard file.
                    if (-1 == m_objTPContributorsDataInfo.
                        InitialiseTPContributorsFOREXTDRScripMasterFileInfo("TPContributorsTDRScripMaster.dat"))
                    {
                        // Reaching this log means the standard file has already been replaced and
                        // the reader reopened. Only the reload itself failed.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()",
                            "InitialiseTPContributorsFOREXTDRScripMasterFileInfo() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    // Guards against going backwards: after the full reload, the max last-update
                    // time held must be at least the value captured at the start. For example,
                    // held 5000 and reloaded max 4990 fails and returns -1, although by then the
                    // downloaded file has already become the standard file.
                    if (m_objTPContributorsDataInfo.GetTPContributorsFOREXTDRMaxLastUpdateTime() <
                        iTPCommonDataContributorsFOREXTDRMaxLastUpdateTimeByFTP)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTRDScripMasters()",
                            "Condition(GetTPContributorsFOREXTDRMaxLastUpdateTime) failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                }
            }
            // Incremental Files 
            else
            {
                // Runs for any mode other than FULL or FULLMAX, fetching files with the counter
                // going from iDownloadIncrFile - 1 down to 0. Example: iDownloadIncrFile = 3 gives
                // 2DayIncremental, then 1DayIncremental, then CurrentDayIncremental. With 0 or
                // less the loop body never runs and the method returns 0.
                for (int iChangeLogFileCounter = iDownloadIncrFile - 1; iChangeLogFileCounter >= 0;
                    iChangeLogFileCounter--)
                {
                    // Counter 0 is the current day's file, which has its own fixed name instead of
                    // a numeric prefix.
                    if (iChangeLogFileCounter == 0)
                    {
                        strFileToDownload = "CurrentDayIncrementalTPContributorsTDRScripMaster.dat";
                    }
                    else
                    {
                        // Any other counter value becomes a decimal prefix through int-plus-string
                        // concatenation. For example, 4 gives
                        // "4DayIncrementalTPContributorsTDRScripMaster.dat".
                        strFileToDownload = iChangeLogFileCounter +
                            "DayIncrementalTPContributorsTDRScripMaster.dat";
                    }
                    // Declared inside the loop, so every file starts its size check from 0 rather
                    // than a value left by the previous file.
                    Int64 iFileSize = 0;
                    // Each incremental file goes through the same fetch, size, integrity and
                    // existence steps as the full path. A failure stops the loop, while files
                    // handled in earlier passes stay loaded and already deleted.
                    if (-1 == DownloadMastersFile(strFileToDownload))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()", "DownloadMastersFile() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    if (-1 == GetFileSize(strFileToDownload, out iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()", "GetFileSize() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    // The same size-integrity routine as the full path is used, so incremental and
                    // full files are held to one rule per call.
                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXTDRFileSizeIntegrity(iFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()",
                            "CheckTPContributorsFOREXTDRFileSizeIntegrity() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    if (File.Exists(strFilePathToDownload + strFileToDownload) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()", "file not exists",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    // Loads this file through the FTP-file initializer. The temp max and min
                    // last-update times read after this call are the values the per-day checks
                    // below compare.
                    if (-1 == m_objTPContributorsDataInfo.
                        InitialiseTPContributorsFOREXTDRScripMasterFTPFileInfo(strFileToDownload))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()",
                            "InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo() failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }					
                    // The file's temp max last-update time must not be below the max captured
                    // before the loop. The same starting value is used for every file, not a value
                    // updated by earlier files in the run.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXTDRMaxLastUpdateTime() <
                        iTPCommonDataContributorsFOREXTDRMaxLastUpdateTimeByFTP)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXTDRScripMasters()",
                            "Condition(GetTempTPContributorsCrossCurrencyMaxLastUpdateTime) failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                        return -1;
                    }
                    // The local copy is deleted once loaded and past the time guard, but before
                    // the per-day checks. A per-day mismatch below therefore returns -1 with this
                    // file already removed.
                    File.Delete(strFilePathToDownload + strFileToDownload);

                    // After fresh download check integrity of max and min time per day
                    int iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded =
                        m_objTPContributorsDataInfo.GetTempTPContributorsFOREXTDRMaxLastUpdateTime();
                    // Both values are read after the load, so they describe the file just applied
                    // and are compared with the matching day's pair in the terminal time info.
                    int iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded =
                        m_objTPContributorsDataInfo.GetTempTPContributorsFOREXTDRMinLastUpdateTime();
                    // Each counter value has its own expected pair: 0 uses CurrentDay, 1 FirstDay,
                    // 2 SecondDay, and so on up to 6 SixthDay. A counter above 6 gets no per-day
                    // check and no success log.
                    if (iChangeLogFileCounter == 0)
                    {
                        // Both the max and the min must match exactly. For example, with
                        // CurrentDayMaxTime 900 and CurrentDayMinTime 100, a file whose temp max
                        // is 899 fails even though its min matches.
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.CurrentDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersFOREXTDRScripMasters()",
                                "File Integrity of Max and Min Time Failed, File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        // The success entry uses the day's own record count,
                        // CurrentDayNoOfRecords, rather than the master's total.
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Counter 1, the 1DayIncremental file, must match FirstDayMaxTime and
                    // FirstDayMinTime and logs FirstDayNoOfRecords when it does.
                    if (iChangeLogFileCounter == 1)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.FirstDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo
                            .TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersCrossCurrencyScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Counter 2, the 2DayIncremental file, is held to SecondDayMaxTime and
                    // SecondDayMinTime and logs SecondDayNoOfRecords.
                    if (iChangeLogFileCounter == 2)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo
                            .TerminalTimeInfo.SecondDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersFOREXTDRScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Counter 3, the 3DayIncremental file, is held to ThirdDayMaxTime and
                    // ThirdDayMinTime and logs ThirdDayNoOfRecords.
                    if (iChangeLogFileCounter == 3)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.ThirdDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersFOREXTDRScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Counter 4, the 4DayIncremental file, is held to FourthDayMaxTime and
                    // FourthDayMinTime and logs FourthDayNoOfRecords.
                    if (iChangeLogFileCounter == 4)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.FourthDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersFOREXTDRScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Counter 5, the 5DayIncremental file, is held to FifthDayMaxTime and
                    // FifthDayMinTime and logs FifthDayNoOfRecords.
                    if (iChangeLogFileCounter == 5)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.FifthDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersFOREXTDRScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Counter 6, the 6DayIncremental file, is held to SixthDayMaxTime and
                    // SixthDayMinTime and logs SixthDayNoOfRecords. This is the highest counter
                    // with its own check.
                    if (iChangeLogFileCounter == 6)
                    {
                        if (iTPCommonDataContributorsTDRMaxLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.SixthDayMaxTime ||
                            iTPCommonDataContributorsTDRMinLastUpdateTimeByFileDownloaded !=
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                            TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                "ProcessTPContributersCrossCurrencyScripMasters()",
                                "File Max and Min Time Integrity,File :" + strFileToDownload,
                                CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                            return -1;
                        }
                        WriteSuccessLog(strFileToDownload,
                        "ProcessTPContributersFOREXTDRScripMasters()",
                        m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXTDRScripMasterTimeInfo.
                        TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after the FULL reload passes its time guard, or after every incremental file
            // in the run has passed all its checks.
            return 0;
        }
        #endregion

        #region PROCESS MCXSE MASTERS

        /// <summary>
        /// This Function Will Process MCXSE Scrip Masters
        /// </summary>
        private short ProcessMCXSEMasters()
        {
           
            // If MCX SX FAO Scrip Master Downloader User Can Download
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                    CConstants.EXCHANGETYPES.TYPE_MCXSX,
                    (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_FAO_MASTER))
            {
                // The FAO segment runs only when IsUserPrivilegesAllowed returns exactly 1; any
                // other return skips it. Start and end entries are logged even when
                // m_bIsDownloadCanBePossible is false and nothing is fetched.
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCX SX FAO Masters  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                if (m_bIsDownloadCanBePossible)
                {
                    // A -1 from ProcessMCXSEScripMasters is only logged. Unlike the later
                    // segments, there is no second call with the No_Download flag.
                    if (-1 == ProcessMCXSEScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            " ProcessMCXSEMasters()", "ProcessMCXSEScripMasters() Failed",
                            CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    }
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCX SX FAO Masters  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
            }

            // CancelDownload is read only once, after the FAO segment. When set, the method
            // returns 0 and skips IRD and every later segment, and a cancel raised after this
            // point is not checked again here.
            if (CCommonFunctions.CancelDownload)
            {
                return 0;
            }

            // IRD uses the same exactly-1 privilege test against its own master type.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.EXCHANGETYPES.TYPE_MCXSX,
                                (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_IRD_MASTER))
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCX SX IRD Masters  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                if (m_bIsDownloadCanBePossible)
                {
                    // The return value of ProcessMCXSEIRDScripMasters is not examined, so an IRD
                    // failure adds no entry from this method.
                    ProcessMCXSEIRDScripMasters();
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCX SX IRD Masters  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
            }

            // All remaining segments share one try block. An exception in any of them skips every
            // segment after it and goes straight to the catch.
            try
            {
                // Becomes true when the user holds the privilege for at least one of the FUTURE_M,
                // EQUITY_OPTION or NODEL masters, whether or not those downloads succeed. It alone
                // gates the index, FT code link and market breadth steps.
                Boolean bIsDownloadSuccess = false;

                // If MCXSE Derivative Scrip Master Downloader User Can Download
                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.EXCHANGETYPES.TYPE_MCXSX,
           (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_FUTURE_M_MASTER))
                {
                                        bIsDownloadSuccess = true;
                    // Pauses the current thread for about a millisecond before the derivative
                    // segment starts.
                    System.Threading.Thread.Sleep(1);

                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Derivative Scrip MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    // The download popup may be null. The progress bar is stepped once per segment
                    // only when the popup exists.
                    if (m_objFrmDownloadPopUp != null)
                    {
                        m_objFrmDownloadPopUp.PerformStepForProgressBar();
                    }

                    // Passed by ref so the called routine can set it. It starts false for each
                    // segment so a value from an earlier segment cannot trigger the file-info load
                    // below.
                    bool blnPreOpenDownload = false;

                    if (m_bIsDownloadCanBePossible)
                    {
                        // The first attempt uses FTP_Download. On -1 the failure is logged and the
                        // same routine runs again with No_Download, and the result of that second
                        // call is not examined.
                        if (-1 == ProcessMCXSEDERScripMasters(
                            (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEMasters()", 
                                        "ProcessMCXSEDERScripMasters() Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEDERScripMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }

                    }
                    // The file info is loaded when the run was not started by the user, or when
                    // the routine reported blnPreOpenDownload true. A user-started run that leaves
                    // the flag false skips the load. With DownloadByUser false, the load also runs
                    // when m_bIsDownloadCanBePossible kept the download from starting.
                    if ((false == CCommonFunctions.DownloadByUser) || (true == blnPreOpenDownload))
                    {
                        // A failed load is logged under the initialise log name and the method
                        // moves on to the options master.
                        if (-1 == m_objMCXSEDataInfo.InitialiseMCXSEDERScripMasterFileInfo("MCXSXDERFuturesScripMaster"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE,
                                "InitialiseMCXSEDERScripMasterFileInfo()",
                                "Initialize MCXSE  ScripMaster File Info Failed .",
                                CConstants.CMP_SOCKET_SCRIPMASTERFILE_LOAD);
                        }
                    }

                    // Options sits inside the same privilege block as futures, so both depend on
                    // the FUTURE_M master privilege.
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Options Scrip MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    if (m_objFrmDownloadPopUp != null)
                    {
                        m_objFrmDownloadPopUp.PerformStepForProgressBar();
                    }

                    // Reset before the options call so the futures result cannot decide whether
                    // the options file info is loaded.
                    blnPreOpenDownload = false;

                    if (m_bIsDownloadCanBePossible)
                    {
                        // Same FTP_Download attempt with a No_Download fallback as the futures
                        // master, its second result also ignored.
                        if (-1 == ProcessMCXSEOptionsScripMasters(
                            (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEDErMasters()", 
                                        "ProcessMCXSEOptionsScripMasters() Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEOptionsScripMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }
                    }

                    // Same load rule as futures: not user-started, or flagged by the options
                    // routine.
                    if ((false == CCommonFunctions.DownloadByUser) || (true == blnPreOpenDownload))
                    {
                        if (-1 == m_objMCXSEDataInfo.InitialiseMCXSEOptionsScripMasterFileInfo("MCXSXDEROptionsScripMaster"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE,
                                "ProcessMCXSEDErMasters()",
                                "Initialize MCXSE  Options ScripMaster File Info Failed .",
                                CConstants.CMP_SOCKET_SCRIPMASTERFILE_LOAD);
                        }
                    }
                    
                    // The end entry is written whatever happened to the futures or options steps
                    // above.
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Options Scrip MAster Master  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                }

                // The equity option master has its own privilege and also sets bIsDownloadSuccess,
                // so holding only this privilege is enough for the index steps.
                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.EXCHANGETYPES.TYPE_MCXSX,
           (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_EQUITY_OPTION_MASTER))
                {
                    bIsDownloadSuccess = true;
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE EQ Scrip MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    if (m_objFrmDownloadPopUp != null)
                    {
                        m_objFrmDownloadPopUp.PerformStepForProgressBar();
                    }

                    // A fresh flag, scoped to this block, starts false so only
                    // ProcessMCXSEEQScripMasters can turn it on.
                    bool blnPreOpenDownload = false;

                    if (m_bIsDownloadCanBePossible)
                    {
                        // The FTP attempt, with a No_Download retry whose return value is ignored.
                        if (-1 == ProcessMCXSEEQScripMasters(
                                (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEEQMasters()",
                                        "ProcessMCXSEEQScripMasters() Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEEQScripMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }
                    }
                    // Loads the file info under the same not-user-started or flagged rule.
                    if ((false == CCommonFunctions.DownloadByUser) || (true == blnPreOpenDownload))
                    {
                        if (-1 == m_objMCXSEDataInfo.InitialiseMCXSEEQScripMasterFileInfo("NSEEQScripMaster"))
                        {
                            // A load failure is only logged, and the next segment still runs.
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE,
                                "InitialiseMCXSEEQScripMasterFileInfo()",
                                "Initialize MCXSE  ScripMaster File Info Failed .",
                                CConstants.CMP_SOCKET_SCRIPMASTERFILE_LOAD);
                        }
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE EQ Scrip MAster Master  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                }

                // The NODEL master privilege gates ProcessMCXSEDEBTScripMasters and also sets
                // bIsDownloadSuccess.
                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.EXCHANGETYPES.TYPE_MCXSX,
           (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_NODEL_MASTER))
                {
                    bIsDownloadSuccess = true;
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE DEBT Scrip MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    if (m_objFrmDownloadPopUp != null)
                    {
                        m_objFrmDownloadPopUp.PerformStepForProgressBar();
                    }

                    // Starts false so only this segment's routine can request the load below.
                    bool blnPreOpenDownload = false;

                    if (m_bIsDownloadCanBePossible)
                    {
                        // The same two-step pattern: FTP_Download first, then a No_Download call
                        // when that returns -1.
                        if (-1 == ProcessMCXSEDEBTScripMasters(
                                (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEEQMasters()",
                                        "ProcessMCXSEEQScripMasters() Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEDEBTScripMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }
                    }
                    if ((false == CCommonFunctions.DownloadByUser) || (true == blnPreOpenDownload))
                    {
                        if (-1 == m_objMCXSEDataInfo.InitialiseMCXSEEQScripMasterFileInfo("NSEEQScripMaster"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE,
                                "InitialiseMCXSEEQScripMasterFileInfo()",
                                "Initialize MCXSE  ScripMaster File Info Failed .",
                                CConstants.CMP_SOCKET_SCRIPMASTERFILE_LOAD);
                        }
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE EQ Scrip MAster Master  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                }

                // Index, FT code link and market breadth steps run only when at least one of the
                // three privilege blocks above was entered.
                if (bIsDownloadSuccess)
                {
                    // MCXSE Index
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Index MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    if (m_objFrmDownloadPopUp != null)
                    {
                        m_objFrmDownloadPopUp.PerformStepForProgressBar();
                    }
                    // A new flag scoped to this block, shared by the index and market breadth
                    // calls below.
                    bool blnPreOpenDownload = false;
                    if (m_bIsDownloadCanBePossible)
                    {
                        // The index master follows the same FTP attempt and No_Download fallback
                        // as the scrip masters.
                        if (-1 == ProcessMCXSEIndexMasters(
                                (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                       " ProcessMCXSEIndexMasters()",
                                       "ProcessMCXSEIndexMasters() Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEIndexMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }
                    }

                    // Index file info is loaded under the same not-user-started or flagged rule.
                    if ((false == CCommonFunctions.DownloadByUser) || (true == blnPreOpenDownload))
                    {
                        if (-1 == m_objMCXSEDataInfo.InitialiseMCXSEIndexMasterFileInfo("MCXSXIndexMaster"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE,
                            "InitialiseMCXSEIndexMasterFileInfo()",
                            "Initialize MCX  IndexMaster File Info Failed .",
                            CConstants.CMP_SOCKET_SCRIPMASTERFILE_LOAD);
                        }

                        // Only with the FUTURE_M master privilege are three fixed symbol
                        // descriptions written to the shared m_objSymbolDescrAllEquity. Each key
                        // gets the same value string.
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CConstants.EXCHANGETYPES.TYPE_MCXSX,
           (int)MCXSE_EXCHANGE_SEGMENT_ENUM.TYPE_MCXSX_FUTURE_M_MASTER))
                        {
                            // The near, next and far descriptions differ only in the middle word,
                            // and each is passed to AddOrUpdateNode in turn.
                            string strIndexSymbolDes = "MCX FUT NEAR#.SX";
                            CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strIndexSymbolDes,
                                "34|4|000@@1000");

                            strIndexSymbolDes = "MCX FUT NEXT#.SX";
                            CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strIndexSymbolDes,
               "34|4|000@@1000");


                            strIndexSymbolDes = "MCX FUT FAR#.SX";
                            CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strIndexSymbolDes,
                 "34|4|000@@1000");
                        }
                    }

                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Index MAster Master  Downloading Ends", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
                    // MCXSE Index FT Code Link
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Index FT Code Link MAster Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    // The FT code link routine takes only the flag, with no blnPreOpenDownload,
                    // and no file-info load follows it in this method.
                    if (m_bIsDownloadCanBePossible)
                    {
                        // On -1 the routine is called again with No_Download, and that result is
                        // not examined.
                        if (-1 == ProcessMCXSEIndexFTCodeLinkMaster((int)RetMasterFlag.FTP_Download))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                           " ProcessMCXSEIndexFTCodeLinkMaster()", "ProcessMCXSEIndexFTCodeLinkMaster Failed", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEIndexFTCodeLinkMaster((int)(RetMasterFlag.No_Download));
                        }
                    }

                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE Index FT Code Link MAster Master  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    //MCX Market Breadth EQ
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE MB Master  Downloading Start", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                    // The block's flag is reset before market breadth, so the index result does
                    // not carry over. No file-info load follows this call in this method.
                    blnPreOpenDownload = false;
                    if (m_bIsDownloadCanBePossible)
                    {
                        // Market breadth uses the same FTP attempt and No_Download fallback.
                        if (-1 == ProcessMCXSEEQMarketBreadthMasters(
                                (int)RetMasterFlag.FTP_Download, ref blnPreOpenDownload))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessMCXSEEQMarketBreadthMasters()",
                                        "ProcessMCXSEEQMarketBreadthMasters() Failed",
                                        CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                            ProcessMCXSEEQMarketBreadthMasters((int)(RetMasterFlag.No_Download), ref blnPreOpenDownload);
                        }
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSE MB Master  Downloading End", CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);

                }
            }
            catch (Exception Excep)
            {
                // Logs the exception message and returns 0, the same value as a normal finish. The
                // caller cannot tell the two apart, and the closing success entry below is
                // skipped.
                CErrorLog.WriteLog("CDataLayer", " ProcessNSEMasters()", " ProcessNSEMasters() Failed." + Excep.Message, CConstants.CMP_DATALAYER_CMP_INCREMENTAL_PROCESS_ERROR);
                return 0;
            }
            // Reached only when the try block finished without an exception. It is written even if
            // individual segments logged failures.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQMasters()",
                  "NSE EQ Masters Successfully Downloaded",
                  CConstants.UTP_SOCKET_SCRIPMASTERFILE_LOAD);
            // Every path through this method returns 0, so failures are visible only in the log.
            return 0;
        }

        #endregion
     }
}
