/*
 * Downloads and loads FOREX master files for TP contributors into the terminal's
 * MarketViewTerminalMasters folder, returning 0 on success and -1 after logging the first failed
 * step. The MIFOR method checks the in-memory update times to choose a full or incremental
 * download. For a full download it swaps the downloaded file into the main master file and reloads
 * it. For an incremental download it loads each daily file and checks its minimum and maximum
 * times against the expected day slot. The TDR method runs the TDR scrip step, then merges
 * temporary records into the main data and writes them. Both methods share
 * m_objTPContributorsDataInfo, m_enumDownloadType and the terminal time info structures held by
 * the form.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSECOM;
using TickerPlant_CSE;
using TickerPlant_TPContributors;


namespace BriroDor
{
    public partial class CMDITerminalApp :  Form
    {
        #region External Functions 


        #region Process Market Watch Masters

        /// <summary>
        /// Loads the FOREX MIFOR scrip master as one full file or as a run of daily incremental
        /// files. Each downloaded file is checked for size, presence and update times before its
        /// records are loaded. Any failure logs the step and returns -1 at once, so files loaded
        /// before that point stay loaded.
        /// </summary>
        private short ProcessTPContributersFOREXMIFORScripMasters()
        {
            string l_FileName = "";

            //store files in MarketVewTerminalMasters folder
            string m_strMasterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                         "\\MarketViewTerminalMasters\\";

            // Freshness baseline: the largest last-update time already held in memory, read before
            // any download. Every file loaded later must reach at least this value.
            int m_iLastUpdateTime = 0;
            // Set through the ref argument below. In the incremental branch it is the number of
            // daily files; for example, 3 means files for two days back, one day back and the
            // current day.
            int m_iNoOfFilesToDownload = 0;

            //get LastUpdateTime
            m_iLastUpdateTime = m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORMaxLastUpdateTime();

            // Compares the current and previous terminal time info for this master against the
            // baseline. It writes both the download type and the file count back through ref, so
            // neither field can be relied on until this call returns something other than -1.
            if (-1 == FindIncrementalOrFull(m_iLastUpdateTime,
                                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo,
                                        ref m_enumDownloadType,
                                        ref m_iNoOfFilesToDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    "ProcessTPContributersFOREXMIFORScripMasters()",
                    "FindIncrementalOrFull() failed",
                    15);

                return -1;
            }

            //check that all files are present in the incremental
            //if not present download the full file
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // The download type is passed by ref, so this call may change the plan. The type
                // tests that follow read the updated value rather than the one chosen by
                // FindIncrementalOrFull.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo,
                                                  m_iNoOfFilesToDownload,
                                              ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXMIFORScripMasters()",
                        "CheckIncrementalRecords() failed",
                        15);
                    return -1;
                }
            }

            // A FULLMAX plan only sets its file name here and returns success, before any
            // download, size check or load takes place.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_FileName = "FullMaxTPContributorsMiforScripMaster.dat";
                return 0;
            }

            // The full file arrives under its own name and is later moved over the main
            // TPContributorsMiforScripMaster.dat file.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                l_FileName = "FTPTPContributorsMiforScripMaster.dat";
            }

            if (m_enumDownloadType == DownloadType.FULL ||
                m_enumDownloadType == DownloadType.FULLMAX)
            {
                // Filled by GetFileSize. It is passed to the integrity check, which decides
                // whether this length is acceptable for this master's records.
                long l_lFileSize = 0;

                if (-1 == DownloadMastersFile(l_FileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXMIFORScripMasters()",
                        "DownloadMastersFile()",
                        15);
                    return -1;
                }

                // Logged as soon as the download returns, using the total record count from the
                // terminal time info. The size, presence and load checks that follow can still
                // fail after this entry is written.
                WriteSuccessLog(l_FileName,
                    "ProcessTPContributersFOREXMIFORScripMasters()",
                    m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(l_FileName, out l_lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXMIFORScripMasters()",
                        "GetFileSize()",
                        15);
                    return -1;
                }

                // A length that does not fit this master's records stops processing here, before
                // the file is opened or moved.
                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXMIFORFileSizeIntegrity(l_lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXMIFORScripMasters()",
                        "CheckTPContributorsCrossCurrencyFileSizeIntegrity()",
                        15);
                    return -1;
                }

                // Confirms the downloaded file is in the masters folder, because every later open,
                // delete or replace step uses that folder path.
                if (File.Exists(m_strMasterFilePath + l_FileName) == false)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessTPContributersFOREXMIFORScripMasters()",
                        "File not exists",
                        15);
                    return -1;
                }

                // In this branch the file is loaded into the temporary info only, and the main
                // master file on disk is left untouched.
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo(l_FileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo() failed",
                            15);
                        return -1;
                    }

                    // Freshness rule: the file's largest update time must not be older than the
                    // baseline read at the start. For example, a baseline of 500 and a file
                    // maximum of 480 fails here.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIFORMaxLastUpdateTime() < m_iLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "Condition(GetTempTPContributorsCrossCurrencyMaxLastUpdateTime) failed",
                            15);
                        return -1;
                    }

                    // The downloaded file is removed once its records are held in the temporary
                    // info.
                    File.Delete(m_strMasterFilePath + l_FileName);
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    // Clearing the in-memory info and disposing the shared reader stream first
                    // releases the handle on the main master file. File.Replace needs that handle
                    // released before it can overwrite the file.
                    m_objTPContributorsDataInfo.CleanUpFOREXMIFORScripInfo();
                    CGetTPContributorsFOREXMIFORScripFromFile.GetObj_CGetTPContributorsFOREXMIFORScripFromFile().l_ReadFileTPContributorsFOREXMIFOR.Dispose();
                    // File.Replace overwrites the main master with the downloaded file and removes
                    // the downloaded copy, and the null backup name means no backup is kept. It
                    // throws if either file is missing, which is not caught here.
                    System.IO.File.Replace(m_strMasterFilePath + l_FileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                         "\\MarketViewTerminalMasters\\TPContributorsMiforScripMaster.dat", null);
                    // The stream is reopened on the replaced file using the masters folder path
                    // under the startup path. OpenOrCreate creates an empty file if none is found
                    // there.
                    CGetTPContributorsFOREXMIFORScripFromFile.GetObj_CGetTPContributorsFOREXMIFORScripFromFile().l_ReadFileTPContributorsFOREXMIFOR = new FileStream(m_strMasterFilePath + "TPContributorsMiforScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Reloads the main info from the replaced file, passing only its bare name. It
                    // relies on the stream reopened just above pointing at the new contents.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIFORScripMasterFileInfo("TPContributorsMiforScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "InitialiseTPContributorsFOREXMIFORScripMasterFileInfo() failed",
                            15);
                        return -1;
                    }

                    // This reads the main maximum rather than the temporary one, because a full
                    // load replaces the main records. A value below the baseline means the full
                    // file is older than the data held before.
                    if (m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORMaxLastUpdateTime() < m_iLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "Condition(GetTPContributorsFOREXMIFORMaxLastUpdateTime) failed",
                            15);
                        return -1;
                    }
                }
            }//if (m_enumDownloadType == DownloadType.FULL)
            else
            {
                //its incremental
                //from previous day to current day
                for (int i = (m_iNoOfFilesToDownload - 1); i >= 0; i--)
                {
                    // Files are taken from the oldest day to the current day. With a count of 3
                    // the loop loads 2DayIncremental, then 1DayIncremental, then
                    // CurrentDayIncremental, each with TPContributorsMiforScripMaster.dat
                    // appended.
                    if (i == 0)
                    {
                        l_FileName = "CurrentDayIncrementalTPContributorsMiforScripMaster.dat";
                    }
                    else
                    {
                        l_FileName = i.ToString() + "DayIncrementalTPContributorsMiforScripMaster.dat";
                    }

                    // Reset for each file, so a size from the previous day cannot pass this file's
                    // integrity check.
                    long l_lFileSize = 0;

                    if (-1 == DownloadMastersFile(l_FileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "DownloadMastersFile() failed",
                            15);
                        return -1;
                    }

                    if (-1 == GetFileSize(l_FileName, out l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "GetFileSize() failed",
                            15);
                        return -1;
                    }

                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXMIFORFileSizeIntegrity(l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "CheckTPContributorsCrossCurrencyFileSizeIntegrity() failed",
                            15);
                        return -1;
                    }

                    if (File.Exists(m_strMasterFilePath + l_FileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "file not exists",
                            15);
                        return -1;
                    }

                    // Incremental records go into the temporary info, not the main info. Nothing
                    // in this method merges them into the main records.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo(l_FileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo() failed",
                            15);
                        return -1;
                    }

                    // The same freshness rule as for the full file: each day's file must reach at
                    // least the baseline taken before the loop started.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIFORMaxLastUpdateTime() < m_iLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            "Condition(GetTempTPContributorsCrossCurrencyMaxLastUpdateTime) failed",
                            15);
                        return -1;
                    }

                    // Deleting the file here is safe for the checks below, because they read times
                    // from the temporary info already loaded in memory, not from disk.
                    File.Delete(m_strMasterFilePath + l_FileName);

                    // Maximum and minimum update times of the file just loaded. They must match
                    // exactly the slot for its day in the terminal time info chosen by i.
                    int l_iMaxTime = m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIFORMaxLastUpdateTime();
                    int l_iMinTime = m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIFORMinLastUpdateTime();

                    // Index 0 is the current day's file. Its times must match the current-day
                    // slot, and its success entry logs the current-day record count.
                    if (i == 0)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersFOREXMIFORScripMasters()",
                                    "File Integrity of Max and Min Time Failed, File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Index 1 is the file one day back, checked against the FirstDay slot. Both
                    // the maximum and the minimum time must match, or the loop stops with -1.
                    if (i == 1)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersCrossCurrencyScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Index 2 is the file two days back, checked against the SecondDay maximum and
                    // minimum times.
                    if (i == 2)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersFOREXMIFORScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    // Index 3 is the file three days back, checked against the ThirdDay slot.
                    if (i == 3)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersFOREXMIFORScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Index 4 is the file four days back, checked against the FourthDay slot.
                    if (i == 4)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersFOREXMIFORScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Index 5 is the file five days back, checked against the FifthDay slot.
                    if (i == 5)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersFOREXMIFORScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Index 6 is the file six days back and the last slot. Files with an index
                    // above 6 are loaded and freshness-checked, but they get no time-match check
                    // and no success entry.
                    if (i == 6)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            l_iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    "ProcessTPContributersCrossCurrencyScripMasters()",
                                    "File Max and Min Time Integrity,File :" + l_FileName,
                                    15);
                            return -1;
                        }
                        WriteSuccessLog(l_FileName,
                            "ProcessTPContributersFOREXMIFORScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIFORScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }//for (int i = (m_iNoOfFilesToDownload - 1); i >= 0; i--)
            }//else
            // Reached after the full load or after every incremental file has passed. A count of
            // zero skips the loop and also reaches this point.
            return 0;
        }//private short ProcessTPContributersFOREXMIFORScripMasters()


        /// <summary>
        /// Runs the TDR scrip step, then merges its temporary records into the main info and writes
        /// them out. It stops with -1 at the first step that fails.
        /// </summary>
        private short ProcessTPContributorsFOREXTDRMasters()
        {
            // Runs first because it fills the temporary TDR records that the merge below reads.
            if (-1 == ProcessTPContributersFOREXTDRScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    "ProcessTPContributersFOREXTDRScripMasters()",
                    "ProcessTPContributersFOREXTDRScripMasters() failed",
                    15);
                return -1;
            }


            //update the files
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo())
            {
                // A failed merge returns before the write, so this method writes nothing after a
                // failed merge.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    "ProcessTPContributorsFOREXTDRMasters()",
                    "AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo() failed",
                    15);

                return -1;
            }

            // The write is reached only after both the scrip step and the merge have succeeded, so
            // it runs on the merged main records.
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsFOREXTDRScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    "ProcessTPContributorsFOREXTDRMasters()",
                    "WriteTPContributorsFOREXTDRScrip() failed",
                    15);

                return -1;
            }

            // Written only after the scrip step, the merge and the write have all returned
            // something other than -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                "ProcessTPContributorsFOREXMIFORMasters()",
                "SUCCESS",
                15);

            // 0 tells the caller that every TDR step passed.
            return 0;
        }

        #endregion Process Market Watch Masters

        #endregion External Functions
    }

}
