/*
 * Refreshes the TP contributors FOREX MIOIS scrip master from the masters server, either as one
 * full file or as a run of daily incremental files, and also drives the FOREX MIFOR master
 * refresh. FindIncrementalOrFull and CheckIncrementalRecords choose the download type through the
 * shared m_enumDownloadType field. m_stTerminalMastersTimeInfo supplies the expected record counts
 * and per-day min/max update times. Each downloaded file is checked for size, existence and update
 * times before m_objTPContributorsDataInfo loads it. Every step logs and returns -1 at the first
 * failure, so a caller sees 0 only when the whole chain succeeded.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Configuration.Install;
using System.IO;
using TickerPlant_UI;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region TPCONTRIBUTORSFOREXMIOIS

        private short ProcessTPContributersFOREXMIOISScripMasters()
        {

            // Starts empty and is set only by the FULL, FULLMAX or incremental branches, so every
            // later use depends on one of those branches having run.
            string strLocalFileName = "";
            // Folder holding the downloaded and live master files; the File.Exists, File.Delete
            // and File.Replace calls below join it with the bare file names that
            // DownloadMastersFile and GetFileSize take.
            string strTerminalMastersPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\";

            // Filled by FindIncrementalOrFull through ref; in the incremental branch it is the
            // number of daily files to fetch, and the loop runs from this value minus one down to
            // zero.
            int iNoOfTimesToDownLoadFiles = 0;

            // Max last update time of the data already held before this refresh. Every file loaded
            // below must report a max time at least this large, or the method fails, so a refresh
            // can never move the data back in time.
            int iTPContributorsFOREXMIOISMaxLastUpdateTime = m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISMaxLastUpdateTime();

            // Compares the current and previous terminal time info to set m_enumDownloadType and
            // iNoOfTimesToDownLoadFiles by ref; a -1 result aborts before anything is downloaded.
            if(-1 == FindIncrementalOrFull(iTPContributorsFOREXMIOISMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iNoOfTimesToDownLoadFiles))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "FindIncrementalOrFull() failed", 15);
                return -1;
            }
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // CheckIncrementalRecords gets the download type by ref and can change it, so an
                // incremental request may become a full one here; that is why the type is tested
                // again after this call instead of being cached.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo, iNoOfTimesToDownLoadFiles, ref m_enumDownloadType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "CheckIncrementalRecords() failed", 15);
                    return -1;
                }
            }

            // For FULLMAX the method sets a file name and returns 0 at once, without downloading
            // or loading anything.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strLocalFileName = "FullMaxTPContributorsMioisScripMaster.dat";
                return 0;
            }
            else
            {
                // A FULL download uses the FTP-prefixed file name, which is later swapped in over
                // the live master file.
                if (m_enumDownloadType == DownloadType.FULL)
                {
                    strLocalFileName = "FTPTPContributorsMioisScripMaster.dat";
                }
            }

            // Handles FULL here; every other download type, INCREMENTAL included, goes to the
            // per-day loop in the else branch.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                long lngFileSize = 0;

                // Fetches the named file into the masters folder; the checks that follow all work
                // on the downloaded copy.
                if (-1 == DownloadMastersFile(strLocalFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "DownloadMastersFile()", 15);
                    return -1;
                }
                // The success log is written right after the download and records the expected
                // total record count, so it appears even if a later integrity check rejects the
                // file.
                WriteSuccessLog(strLocalFileName, "ProcessTPContributersFROEXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Reads the size of the downloaded file into lngFileSize; the size is then passed
                // to the data info object, which returns -1 to reject a file of the wrong size.
                if (-1 == GetFileSize(strLocalFileName, out lngFileSize))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "GetFileSize()", 15);
                    return -1;
                }

                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXMIOISFileSizeIntegrity(lngFileSize))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "CheckTPContributorsFOREXMIOISFileSizeIntegrity()", 15);
                    return -1;
                }


                // Confirms the downloaded file is on disk at the full path before anything tries
                // to load or replace with it.
                if (!File.Exists(strTerminalMastersPath + strLocalFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFROEXMIOISScripMasters()", "File not exists", 15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIOISScripMasterFTPFileInfo(strLocalFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "InitialiseTPContributorsFOREXMIOISScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIOISMaxLastUpdateTime() < iTPContributorsFOREXMIOISMaxLastUpdateTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "Condition(GetTempTPContributorsFOREXMIOISMaxLastUpdateTime) failed", 15);
                        return -1;
                    }
                    File.Delete(strTerminalMastersPath + strLocalFileName);
                }
                else
                {
                    if (m_enumDownloadType == DownloadType.FULL)
                    {
                        // The order matters: the in-memory scrip info is cleared, then the shared
                        // stream on the live master file is disposed so File.Replace can overwrite
                        // that file. After that a new stream is opened on the replaced file and
                        // stored back on the shared reader object.
                        m_objTPContributorsDataInfo.CleanUpFOREXMIOISScripInfo();
                        TickerPlant_TPContributors.CGetTPContributorsFOREXMIOISScripFromFile.GetObj_CGetTPContributorsFOREXMIOISScripFromFile().l_ReadFileTPContributorsFOREXMIOIS.Dispose();
                        // Moves the downloaded full file over the live
                        // TPContributorsMioisScripMaster.dat with no backup, so afterwards the
                        // FTP-named file no longer exists and the old contents are gone.
                        File.Replace(strTerminalMastersPath + strLocalFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\" + @"TPContributorsMioisScripMaster.dat", null);
                        // OpenOrCreate with ReadWrite reopens the new live file on the shared
                        // reader object, so later reads through that object see the replaced data.
                        TickerPlant_TPContributors.CGetTPContributorsFOREXMIOISScripFromFile.GetObj_CGetTPContributorsFOREXMIOISScripFromFile().l_ReadFileTPContributorsFOREXMIOIS = new FileStream(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\" + @"TPContributorsMioisScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        // Reloads the main file info from the replaced master file; unlike the
                        // incremental path, this loads into the main info and not the temp FTP
                        // info.
                        if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIOISScripMasterFileInfo(@"TPContributorsMioisScripMaster.dat"))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISyScripMasters()", "InitialiseTPContributorsFOREXMIOISScripMasterFileInfo() failed", 15);
                            return -1;
                        }
                        // After the reload, the main max update time must not be older than the
                        // baseline taken before the refresh.
                        if (m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISMaxLastUpdateTime() < iTPContributorsFOREXMIOISMaxLastUpdateTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "Condition(GetTPContributorsFOREXMIOISMaxLastUpdateTime) failed", 15);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Processes files from oldest to newest. For example, a count of 3 gives iLoop 2,
                // 1, 0, which fetches "2DayIncremental…", then "1DayIncremental…", then
                // "CurrentDayIncremental…". A count of 0 or less skips the loop and the method
                // returns 0.
                for (int iLoop = iNoOfTimesToDownLoadFiles - 1; iLoop >= 0; --iLoop)
                {
                    if (iLoop == 0)
                    {
                        strLocalFileName = "CurrentDayIncrementalTPContributorsMioisScripMaster.dat";
                    }
                    else
                    {
                        // The int is joined to the string, so iLoop 4 yields
                        // "4DayIncrementalTPContributorsMioisScripMaster.dat".
                        strLocalFileName = iLoop + "DayIncrementalTPContributorsMioisScripMaster.dat";
                    }

                    // Reset for each file so a size from an earlier day is never reused.
                    long lngFileSize = 0;

                    if (-1 == DownloadMastersFile(strLocalFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "DownloadMastersFile() failed", 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strLocalFileName, out lngFileSize))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "GetFileSize() failed", 15);
                        return -1;
                    }

                    // The same size check as the full path, applied to each daily file in turn;
                    // any rejected day stops the whole refresh, and later days are not fetched.
                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFOREXMIOISFileSizeIntegrity(lngFileSize))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "CheckTPContributorsFOREXMIOISFileSizeIntegrity() failed", 15);
                        return -1;
                    }

                    if (!File.Exists(strTerminalMastersPath + strLocalFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "file not exists", 15);
                        return -1;
                    }


                    // Loads the daily file into the temp FTP file info, and the checks below then
                    // read the temp max and min times that this load produces.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIOISScripMasterFTPFileInfo(strLocalFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "InitialiseTPContributorsFOREXMIOISScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }

                    // The temp max time from this day's file must be at least the pre-refresh
                    // baseline; an older file aborts the refresh.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIOISMaxLastUpdateTime() < iTPContributorsFOREXMIOISMaxLastUpdateTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "Condition(GetTempTPContributorsFOREXMIOISMaxLastUpdateTime) failed", 15);
                        return -1;
                    }

                    // The downloaded daily file is deleted once loaded, before the min/max
                    // comparison. A failure in the checks below therefore leaves no copy of the
                    // file on disk.
                    File.Delete(strTerminalMastersPath + strLocalFileName);

                    // Both times come from the temp info just loaded and must match exactly the
                    // expected values for that day in m_stTerminalMastersTimeInfo.
                    int iMaxTime = m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIOISMaxLastUpdateTime();
                    int iMinTime = m_objTPContributorsDataInfo.GetTempTPContributorsFOREXMIOISMinLastUpdateTime();

                    // iLoop selects the expected fields: 0 maps to CurrentDay, 1 to FirstDay, and
                    // so on up to 6 for SixthDay. An iLoop above 6 matches none of these blocks,
                    // so that file gets no min/max check and no success log.
                    if (iLoop == 0)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            // The success log for the current day records the expected CurrentDay
                            // record count and not a count read from the file.
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                        }
                    }

                    if (iLoop == 1)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            // The same rule applies to each earlier day: the exact min and max
                            // must match before that day's expected record count is logged.
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                        }
                    }

                    if (iLoop == 2)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                        }
                    }

                    if (iLoop == 3)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                        }
                    }

                    if (iLoop == 4)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                        }
                    }

                    if (iLoop == 5)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                        }
                    }

                    if (iLoop == 6)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                          || iMinTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIOISScripMasters()", "File Max and Min Time Integrity,File :" + strLocalFileName, 15);
                            return -1;
                        }
                        else
                        {
                            WriteSuccessLog(strLocalFileName, "ProcessTPContributersFOREXMIOISScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFOREXMIOISScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                        }
                    }
                }
            }

            // Reached after a FULL refresh that passed every check, or after the incremental loop
            // has processed all of its files.
            return 0;
        }

        #endregion

        #region TPCONTRIBUTORSFOREXMIFOR
        /// <summary>
        /// Runs three steps in order: processing the MIFOR scrip masters, then merging the temp
        /// MIFOR info into the main info, then writing the MIFOR scrip data. It stops with -1 at
        /// the first step that returns -1, so a failure leaves the later steps unrun.
        /// </summary>
        private short ProcessTPContributorsFOREXMIFORMasters()
        {
            if (-1 == ProcessTPContributersFOREXMIFORScripMasters())
            {
                TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFOREXMIFORScripMasters()", "ProcessTPContributersCrossCurrencyScripMasters() failed", 15);
                return -1;
            }

            // Copies temp MIFOR scrip info into the main info, adding new entries or updating
            // existing ones, and runs only after the scrip master processing returned something
            // other than -1.
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo())
            {
                TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIFORMasters()", "AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo() failed", 15);
                return -1;
            }

            // Writes the merged MIFOR scrip data; it is reached only after the merge succeeded.
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsFOREXMIFORScrip())
            {
                TickerPlant_Common.CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIFORMasters()", "WriteTPContributorsFOREXMIFORScrip() failed", 15);
                return -1;
            }

            // The success entry is logged only once all three steps have passed.
            TickerPlant_Common.CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIFORMasters()", "SUCCESS", 15);

            return 0;
        }

        #endregion
    }
}
