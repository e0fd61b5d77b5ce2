/*
 * Downloads and checks the cross-currency scrip master data for the TP contributors, and runs the
 * FOREX MIOIS scrip steps in order. FindIncrementalOrFull, and for the INCREMENTAL case
 * CheckIncrementalRecords, set the shared field m_enumDownloadType by reference. The first method
 * then branches on that field: it returns early, handles one current-day-and-incremental file, or
 * loops over per-day incremental files. Each downloaded file is checked in the same order:
 * download, size, size integrity, presence in the MarketViewTerminalMasters folder, load into
 * m_objTPContributorsDataInfo, and a last-update-time comparison. Both methods return 0 on success
 * and -1 at the first failing step, after writing an error log entry.
 */
using System;
using System.IO;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// Picks the download type, then downloads and validates the matching cross-currency scrip
        /// file or files against the terminal's stored time info. The loaded data is left in
        /// m_objTPContributorsDataInfo. Returns 0 on success and -1 on the first failure.
        /// </summary>
        private Int16 ProcessTPContributersCrossCurrencyScripMasters()
        {
            // Stays empty until a branch below assigns a file name. In the INCREMENTAL loop it is
            // reassigned on every pass.
            String l_TerminalTPContributorsCrossCurrencyScripFile = "";

            // Folder in which the downloaded files are looked for. File.Exists, File.Delete and
            // File.Replace all build the full path by appending the bare file name to this prefix.
            String l_TempTPContributorsCrossCurrencyScripFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                                            @"\MarketViewTerminalMasters\";

            // Filled by FindIncrementalOrFull through ref. For INCREMENTAL it is the number of
            // per-day files to fetch and sets the loop's start index. A count of 0 means the loop
            // never runs and nothing is downloaded.
            int l_DownloadTPContributorsCrossCurrencyScripCount = 0;

            // Baseline last-update time taken before any download. Every file loaded later must
            // report a maximum time not less than this value, or the method fails.
            int rcvdTPContributorsCrossCurrencyMaxFileLastUpdateTime = m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyMaxLastUpdateTime();

            /* Finding the Download Type : Test 1Day/2Days/FullMax */

            if (-1 == FindIncrementalOrFull(rcvdTPContributorsCrossCurrencyMaxFileLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_DownloadTPContributorsCrossCurrencyScripCount))
            {
                // FindIncrementalOrFull compares the received time with the current and previous
                // terminal time info. It writes both m_enumDownloadType and the file count by
                // reference, so neither is usable when it returns -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "FindIncrementalOrFull() failed", (Int16)15);
                return -1;
            }

            // Only an INCREMENTAL decision is rechecked. CheckIncrementalRecords receives
            // m_enumDownloadType by ref and may replace it, so the branches below must read the
            // field only after this call.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo, l_DownloadTPContributorsCrossCurrencyScripCount, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "CheckIncrementalRecords() failed", (Int16)15);
                    return -1;
                }
            }


            // For FULLMAX the method names the full-max file and returns 0 right away. No
            // download, size check or load takes place in this call.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_TerminalTPContributorsCrossCurrencyScripFile = "FullMaxTPContributorsCrossCurrencyScripMaster.dat";
                return 0;
            }
            else if (m_enumDownloadType == DownloadType.CURRENTDAYANDINCREMENTAL)
            {
                // The current day and the incremental records arrive as this one file. It is
                // downloaded and validated once, not day by day.
                l_TerminalTPContributorsCrossCurrencyScripFile = "FTPTPContributorsCrossCurrencyScripMaster.dat";
            }

            // Any type other than these two, such as INCREMENTAL, goes to the else branch, which
            // fetches one file per day.
            if (m_enumDownloadType == DownloadType.CURRENTDAYANDINCREMENTAL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                Int64 lDownloadFileSize = 0;

                // DownloadMastersFile takes only the bare file name. The checks that follow expect
                // the file to end up under the MarketViewTerminalMasters prefix built above.
                if (-1 == DownloadMastersFile(l_TerminalTPContributorsCrossCurrencyScripFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "DownloadMastersFile()", (Int16)15);
                    return -1;
                }

                // The success entry, with the total record count from the stored time info, is
                // written before the size, existence and time checks. A later failure in this
                // branch can therefore follow a success entry in the log.
                WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize fills lDownloadFileSize through out. That value is then handed to
                // the data info object's size integrity check.
                if ( -1 == GetFileSize(l_TerminalTPContributorsCrossCurrencyScripFile, out lDownloadFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "GetFileSize()", (Int16)15);
                    return -1;
                }

                // The data info object decides whether the downloaded byte count is acceptable. On
                // -1 the method stops before the file is read.
                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsCrossCurrencyFileSizeIntegrity(lDownloadFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "CheckTPContributorsCrossCurrencyFileSizeIntegrity()", (Int16)15);
                    return -1;
                }

                if (!File.Exists(l_TempTPContributorsCrossCurrencyScripFile + l_TerminalTPContributorsCrossCurrencyScripFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File not exists", (Int16)15);
                    return -1;
                }

                //FTP scrips variables need to be cleared if the download type is current day and incremental 
                //In this case we can't clear the existing ListContributerProduct as we need to pick the data from the files
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo(l_TerminalTPContributorsCrossCurrencyScripFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo() failed", (Int16)15);
                        return -1;
                    }

                    if (m_objTPContributorsDataInfo.GetTempTPContributorsCrossCurrencyMaxLastUpdateTime() < rcvdTPContributorsCrossCurrencyMaxFileLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "Condition(GetTempTPContributorsCrossCurrencyMaxLastUpdateTime) failed", (Int16)15);
                        return -1;
                    }

                    //Delete the FTP File in the System as we may get same file for diff day, in FTP folder. 
                    //Client will be confused about file is downloaded first time or adding of records.
                    File.Delete(l_TempTPContributorsCrossCurrencyScripFile + l_TerminalTPContributorsCrossCurrencyScripFile);
                }
                else if (m_enumDownloadType == DownloadType.CURRENTDAYANDINCREMENTAL)
                {
                    // Clears the in-memory cross-currency scrip info before the master file on
                    // disk is replaced. If anything below fails, that info stays cleared.
                    m_objTPContributorsDataInfo.CleanUpCrossCurrencyScripInfo();

                    try
                    {
                       // The singleton reader holds the existing master file open. It is closed
                       // and disposed first so that File.Replace can overwrite the file.
                       CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency.Close();
                       CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency.Dispose();

                       // File.Replace moves the downloaded file over
                       // TPContributorsCrossCurrencyScripMaster.dat and removes the source. A null
                       // backup name means no copy of the old file is kept. Replace throws if the
                       // destination file does not already exist; that exception ends in the catch
                       // below.
                       System.IO.File.Replace(l_TempTPContributorsCrossCurrencyScripFile + l_TerminalTPContributorsCrossCurrencyScripFile, CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                                                            @"\MarketViewTerminalMasters\" + "TPContributorsCrossCurrencyScripMaster.dat", null);

                       // The singleton getter is called again once the file has been replaced. Its
                       // return value is not kept.
                       CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile();
                    }
                    catch (Exception)
                    {
                        // Any exception from close, dispose, replace or the getter call is logged
                        // here and returns -1. The scrip info cleared above is not restored.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "Full Download () failed", (Int16)15);
                        return -1;
                    }

                    // Reloads the main cross-currency info from the replaced master file. This
                    // path does not use the temp FTP loader used for per-day files.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo("TPContributorsCrossCurrencyScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "InitialiseTPContributorsCrossCurrencyScripMasterFileInfo() failed", (Int16)15);
                        return -1;
                    }

                    // The reloaded maximum must be at least the baseline received before download.
                    // For example, a baseline of 1000 with a loaded maximum of 999 fails, while
                    // 1000 passes.
                    if (m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyMaxLastUpdateTime() < rcvdTPContributorsCrossCurrencyMaxFileLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "Condition(GetTPContributorsCrossCurrencyMaxLastUpdateTime) failed", (Int16)15);
                        return -1;
                    }

                }

                return 0;
            }//end-if ( m_enumDownloadType == DownloadType.CURRENTDAYANDINCREMENTAL ||  m_enumDownloadType == DownloadType.FULLMAX )
            else
            {
                // Walks the days in descending index order. With a count of 3 it fetches
                // "2DayIncremental…", then "1DayIncremental…", then "CurrentDayIncremental…". Any
                // failing day returns -1 and stops the remaining days.
                for (int i = l_DownloadTPContributorsCrossCurrencyScripCount - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        // Index 0 always means the current-day file, whose name carries no number.
                        l_TerminalTPContributorsCrossCurrencyScripFile = "CurrentDayIncrementalTPContributorsCrossCurrencyScripMaster.dat";
                    }
                    else
                    {
                        // The index is written as decimal digits at the front of the file name, so
                        // i = 4 gives "4DayIncrementalTPContributorsCrossCurrencyScripMaster.dat".
                        l_TerminalTPContributorsCrossCurrencyScripFile = i + "DayIncrementalTPContributorsCrossCurrencyScripMaster.dat";
                    }

                    // Declared fresh on each pass, so one day's size cannot leak into the next
                    // day's integrity check.
                    Int64 lDownloadFileSize = 0;

                    if (-1 == DownloadMastersFile(l_TerminalTPContributorsCrossCurrencyScripFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "DownloadMastersFile() failed", (Int16)15);
                        return -1;
                    }
                    if (-1 == GetFileSize(l_TerminalTPContributorsCrossCurrencyScripFile, out lDownloadFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "GetFileSize() failed", (Int16)15);
                        return -1;
                    }
                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsCrossCurrencyFileSizeIntegrity(lDownloadFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "CheckTPContributorsCrossCurrencyFileSizeIntegrity() failed", (Int16)15);
                        return -1;
                    }


                    if (!File.Exists(l_TempTPContributorsCrossCurrencyScripFile + l_TerminalTPContributorsCrossCurrencyScripFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "file not exists", (Int16)15);
                        return -1;
                    }

                    // Each per-day file is loaded into the temp cross-currency info. The max and
                    // min times read below come from that temp data, not from the file on disk.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo(l_TerminalTPContributorsCrossCurrencyScripFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo() failed", (Int16)15);
                        return -1;
                    }

                    // Every day's file, including the oldest, is compared with the same baseline
                    // received before the loop.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsCrossCurrencyMaxLastUpdateTime() < rcvdTPContributorsCrossCurrencyMaxFileLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "Condition(GetTempTPContributorsCrossCurrencyMaxLastUpdateTime) failed", (Int16)15);
                        return -1;
                    }

                    //Delere the temp file
                    System.IO.File.Delete(l_TempTPContributorsCrossCurrencyScripFile + l_TerminalTPContributorsCrossCurrencyScripFile);

                    // These times are read after the downloaded file has been deleted. They come
                    // from the temp data loaded above, so the deletion does not affect them.
                    Int32 rcvdTPContributorsCrossCurrencyMaxLastUpdateTime = m_objTPContributorsDataInfo.GetTempTPContributorsCrossCurrencyMaxLastUpdateTime();
                    Int32 rcvdTPContributorsCrossCurrencyMinLastUpdateTime = m_objTPContributorsDataInfo.GetTempTPContributorsCrossCurrencyMinLastUpdateTime();

                    // The index chooses which stored pair of times to match. Index 0 is the
                    // current day, 1 is FirstDay, and so on up to 6 for SixthDay. Both the max and
                    // the min must be exactly equal, and a mismatch in either returns -1.
                    if (i == 0)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }

                        // For each day, the success entry is written only after both of its times
                        // match, with that day's own record count.
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Same check against the FirstDay max and min times. The file must hold
                    // exactly that day's time range.
                    if (i == 1)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Same check for SecondDay. Indices above 6 match none of these blocks, so
                    // such a file gets no time check and no success entry.
                    if (i == 2)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Same check for ThirdDay, with its own record count logged on success.
                    if (i == 3)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Same check for FourthDay.
                    if (i == 4)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Same check for FifthDay.
                    if (i == 5)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Same check for SixthDay, the highest index that has stored times here.
                    if (i == 6)
                    {
                        if (!(rcvdTPContributorsCrossCurrencyMaxLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime && rcvdTPContributorsCrossCurrencyMinLastUpdateTime == m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersCrossCurrencyScripMasters()", "File Max and Min Time Integrity,File :" + l_TerminalTPContributorsCrossCurrencyScripFile, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_TerminalTPContributorsCrossCurrencyScripFile, "ProcessTPContributersCrossCurrencyScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsCrossCurrencyScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after the per-day loop finishes with every day passing, including a count of
            // 0, in which case nothing was downloaded.
            return 0;
        }

        /// <summary>
        /// Runs the FOREX MIOIS scrip steps in a fixed order: process into temp data, merge temp
        /// into main, then write. Each step needs the previous one to have succeeded, and the first
        /// -1 stops the sequence.
        /// </summary>
        private Int16 ProcessTPContributorsFOREXMIOISMasters()
        {
            // Processing fills the temp FOREX MIOIS info. If it fails, the merge and write below
            // never run.
            if (-1 == ProcessTPContributersFOREXMIOISScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIOISMasters()", "ProcessTPContributorsFOREXMIOISMasters() failed", (Int16)15);
                return -1;
            }

            // Merges the temp FOREX MIOIS info into the main info held by
            // m_objTPContributorsDataInfo. It runs only after processing returned success.
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIOISMasters()", "AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo() failed", (Int16)15);
                return -1;
            }

            // Writes the merged main FOREX MIOIS scrip data. Running it before the merge would
            // write data that lacks the newly processed records.
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsFOREXMIOISScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIOISMasters()", "WriteTPContributorsFOREXMIOISScrip() failed", (Int16)15);
                return -1;
            }

            // The success entry is written only after all three steps return something other than
            // -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsFOREXMIOISMasters()", "SUCCESS", (Int16)15);

            return 0;
        }
    }//end -    partial class CMDITerminalApp
}//end - namespace BriroDor
