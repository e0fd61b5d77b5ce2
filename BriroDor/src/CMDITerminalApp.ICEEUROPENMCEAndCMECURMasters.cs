/*
 * Downloads and applies scrip master files for ICE Europe commodity and NMCE FAO, and runs a
 * three-step CME CURFAO master sequence. Each method returns 0 on success or -1 after writing a
 * log entry. The ICE and NMCE methods first let FindIncrementalOrFull and CheckIncrementalRecords
 * choose a download type, which is kept in the shared field m_enumDownloadType. They then either
 * fetch one full file and swap it in as the main master, or fetch day incremental files oldest
 * first. Each incremental file is downloaded, size-checked, confirmed on disk, handed to the
 * data-info object, checked against the pre-download max time, deleted, and then compared with the
 * expected max and min times for its day slot.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Passed as the last argument to every CErrorLog call in this file, so all download-master
        /// log entries share one category.
        /// </summary>
        private const short DOWNLOAD_MASTERS_LOG_CATEGORY = 15;

        /// <summary>
        /// Brings the ICE Europe commodity scrip master up to date and returns 0 on success or -1
        /// on the first failed step. The download type is written into m_enumDownloadType, which
        /// ProcessNMCEFAOScripMasters also writes, so its value reflects whichever method ran last.
        /// </summary>
        private short ProcessICEEUROPECommodityScripMasters()
        {
            // Set to a full-file name or to one incremental file name per loop pass, depending on
            // the chosen download type.
            string f_strFileName = "";
            string szFileWithPath = string.Empty;
            // Folder that File.Exists and File.Delete use below, built from the startup path.
            // GetFileSize and DownloadMastersFile are given only the bare file name.
            szFileWithPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // Filled by FindIncrementalOrFull. The incremental loop uses it as the number of day
            // files to fetch.
            int f_nIncremetalEUROPECommodityFileCount = 0;
            // Captured before anything is downloaded. Every later max-time check compares against
            // this value, so newly applied data may not end up older than what was loaded at the
            // start.
            int f_nOriginalEUROPECommodityMaxTime = m_objICEDataInfo.GetICEEUROPECommodityMaxLastUpdateTime();
            // Passes the current and the previous terminal time info for this master. The method
            // sets both the download type and the incremental file count by ref, and -1 stops
            // processing at once.
            if (-1 == FindIncrementalOrFull(f_nOriginalEUROPECommodityMaxTime, m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref f_nIncremetalEUROPECommodityFileCount))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "FindIncrementalOrFull() Failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                return -1;
            }

            // Runs only when the first call chose INCREMENTAL. Because it also takes the download
            // type by ref, the type tested from here on is the result of both calls together.
            if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo, f_nIncremetalEUROPECommodityFileCount, ref m_enumDownloadType)))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "CheckIncrementalRecords() Failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                return -1;
            }

            // A FULLMAX result ends the method here with success. Only the file name is set, and
            // nothing is downloaded or applied for this master.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                f_strFileName = "FullMaxICECommodityEURScripMaster.dat";
                return 0;
            }

            if (m_enumDownloadType == DownloadType.FULL)
                f_strFileName = "FTPICECommodityEURScripMaster.dat";

            // For FULL, the single full file is downloaded and verified, and the in-memory info
            // and the reader's stream are then rebuilt around the new main file.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                long f_llFileLength = 0;

                // Fetches the named file. A -1 return aborts before any size or existence check.
                if (-1 == DownloadMastersFile(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "Download of ICE EUROPe Commodity Scrip Master Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }
                // Logs success with the total record count taken from the current terminal time
                // info, not a count read from the file.
                WriteSuccessLog(f_strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The file length comes back through the out parameter, and CheckFileSizeIntegrity
                // judges it on the next step.
                if (-1 == GetFileSize(f_strFileName, out f_llFileLength))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "GetFileSize() failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }

                // The data-info object decides whether the length is acceptable; any -1 aborts
                // before the file is touched.
                if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(f_llFileLength))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "CheckFileSizeIntegrity() failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }

                // Confirms the file is present in the masters folder under the full path, since
                // the earlier calls were given only the bare name.
                if (!File.Exists(szFileWithPath + f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File not exists.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPECommodityScripMasterFTPFileInfo(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "InitialiseICEEUROPECommodityScripMasterFTPFileInfo() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                    if (m_objICEDataInfo.GetICEEUROPECommodityTempMaxLastUpdateTime() < f_nOriginalEUROPECommodityMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                    System.IO.File.Delete(szFileWithPath + f_strFileName);
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    //Full master for the day. Add entire file to main file info and write the file in .dat format
                    m_objICEDataInfo.CleanUpEUROPECommodityScripInfo();
                    // The open stream on the main master file is disposed before the replace, so
                    // that handle does not block File.Replace.
                    TickerPlant_ICE.CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity.Dispose();
                    // File.Replace puts the downloaded file's contents in place of the main file
                    // and removes the downloaded file. The null argument means no backup is kept.
                    // The main file must already exist, or File.Replace throws.
                    System.IO.File.Replace(szFileWithPath + f_strFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICECommodityEURScripMaster.dat", null);
                    // The reader's stream is reopened on the new main file. OpenOrCreate creates
                    // an empty file if none is there, and the path is the startup path's, as in
                    // the replace above.
                    TickerPlant_ICE.CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().l_ReadFileICEEUROPECommodity = new FileStream(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ICECommodityEURScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    // The in-memory info is rebuilt from the main file by bare name after the
                    // stream is reopened, so it sees the replaced contents.
                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPECommodityScripMasterFileInfo("ICECommodityEURScripMaster.dat"))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "InitialiseICEEUROPECommodityScripMasterFileInfo() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                    // Here the main (not temp) max time is compared with the value captured at the
                    // start. A full file older than the data already loaded fails the run, even
                    // though the main file has already been replaced.
                    if (m_objICEDataInfo.GetICEEUROPECommodityMaxLastUpdateTime() < f_nOriginalEUROPECommodityMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                }
            }
            else
            {
                // Runs from the oldest day file down to the current day, so updates are applied in
                // time order. For example, a count of 3 fetches "2DayIncremental…", then
                // "1DayIncremental…", then "CurrentDayIncremental…". A count of 0 runs no pass and
                // returns 0.
                for (int i = f_nIncremetalEUROPECommodityFileCount - 1; i >= 0; i--)
                {
                    // Index 0 is the current day, and any other index n gives the name n followed
                    // by "DayIncrementalICECommodityEURScripMaster.dat".
                    if (i == 0)
                        f_strFileName = "CurrentDayIncrementalICECommodityEURScripMaster.dat";
                    else
                        f_strFileName = i + "DayIncrementalICECommodityEURScripMaster.dat";

                    long f_llFileLength = 0;

                    // Each day file goes through download, size check, existence check,
                    // initialise, max-time check, delete and slot check in that order. Any failure
                    // returns -1 at once, and files from earlier passes stay applied.
                    if (-1 == DownloadMastersFile(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "DownloadMastersFile() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    if (-1 == GetFileSize(f_strFileName, out f_llFileLength))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "GetFileSize() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(f_llFileLength))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "CheckFileSizeIntegrity() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                    if (!File.Exists(szFileWithPath + f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File not exists, File :" + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // Hands the downloaded file to the data-info object. The temp max and min
                    // times read below come from this object after the call.
                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPECommodityScripMasterFTPFileInfo(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "InitialiseICEEUROPECommodityScripMasterFTPFileInfo() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // Rejects a day file whose temp max time is below the time captured before any
                    // download. For example, an original max of 5000 and a file max of 4900 return
                    // -1.
                    if (m_objICEDataInfo.GetICEEUROPECommodityTempMaxLastUpdateTime() < f_nOriginalEUROPECommodityMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // The downloaded file is deleted before the slot comparison. The times
                    // compared next come from the data-info getters, not from the file on disk.
                    System.IO.File.Delete(szFileWithPath + f_strFileName);

                    // compare and validate that file integrity is OK for max and min time
                    int f_strEUROPECommodityFileMaxTime = m_objICEDataInfo.GetICEEUROPECommodityTempMaxLastUpdateTime();
                    // Both the temp max and the temp min time must equal the values stored for
                    // this day slot in the current terminal time info. A mismatch in either
                    // returns -1.
                    int f_strEUROPECommodityFileMinTime = m_objICEDataInfo.GetICEEUROPECommodityTempMinLastUpdateTime();
                    // Index 0 maps to the CurrentDay fields, and 1 to 6 map to the First through
                    // Sixth day fields. Each slot logs success with that day's own record count.
                    if (i == 0)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        // Success is logged with the current-day record count only after both
                        // times have matched.
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if ((f_strEUROPECommodityFileMaxTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (f_strEUROPECommodityFileMinTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPECommodityScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessICEEUROPECommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Brings the NMCE FAO scrip master up to date and returns 0 on success or -1 on failure.
        /// The caller's f_nDownLoadType decides whether an incremental update is even considered.
        /// </summary>
        private short ProcessNMCEFAOScripMasters(int f_nDownLoadType)
        {
            string f_strFileName = "";

            int f_nIncremetalFAOFileCount = 0;
            // Stays 0 unless the incremental branch reads the loaded max time. It is used only by
            // the max-time check inside the incremental loop.
            int f_nOriginalFAOMaxTime = 0;

            // Only an INCREMENTAL request consults FindIncrementalOrFull and
            // CheckIncrementalRecords, and either of those may still switch m_enumDownloadType to
            // FULL. Any other value goes straight to FULL.
            if (f_nDownLoadType == (int)eDownLoadType.INCREMENTAL)//INCREMENTAL
            {
                f_nOriginalFAOMaxTime = m_objNMCEDataInfo.GetNMCEFAOMaxLastUpdateTime();
                // Sets the download type and the incremental file count by ref from the NMCE
                // current and previous time info. A -1 return ends the method.
                if (-1 == FindIncrementalOrFull(f_nOriginalFAOMaxTime, m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref f_nIncremetalFAOFileCount))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "FindIncrementalOrFull() Failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }

                // Runs only if the first call left the type at INCREMENTAL, and it may change the
                // type again by ref.
                if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo, f_nIncremetalFAOFileCount, ref m_enumDownloadType)))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "CheckIncrementalRecords() Failed.", DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }
            }
            else
            {
                // Any request other than INCREMENTAL forces a full download and leaves the
                // incremental file count at 0.
                m_enumDownloadType = DownloadType.FULL;
            }

            string szFileWithPath = string.Empty;
            szFileWithPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // Assigned on every incremental pass before use. They hold the temp max and min times
            // read back after that pass's file has been processed.
            int f_nFAOFileMaxTime;
            int f_nFAOFileMinTime;
            // Only FULL takes this branch. Any other value of m_enumDownloadType goes to the
            // incremental loop.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full-file name has no extension, and this name is used both for the download
                // and for the replace or copy step.
                f_strFileName = "NMCEScripMaster";
                if (-1 == DownloadMastersFile(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "Download of NMCE FAO Scrip Master Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                    return -1;
                }
                
                // Success is logged right after the download, with the total record count from the
                // NMCE terminal time info.
                WriteSuccessLog(f_strFileName, "ProcessICEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                //Full master for the day. Add entire file to main file info and write the file in .dat format
                lock (TickerPlant_NMCE.CNMCEDataInfo.m_objMRENMCEFAOScrip)
                {
                    // The file swap runs while holding the lock on
                    // CNMCEDataInfo.m_objMRENMCEFAOScrip. Any other code that locks the same
                    // object cannot run at the same time as the swap.
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(szFileWithPath + f_strFileName))
                    {
                        // Reached only when ReplaceFile returns -1. The downloaded file is then
                        // copied to the main file with CopyFullDownloadedFileToMain instead.
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(szFileWithPath + f_strFileName, f_strFileName);
                    }
                }
            }
            else
            {
                // Same oldest-first order as the ICE loop. For example, a count of 2 fetches
                // "1DayIncrementalNMCEScripMaster.dat" and then
                // "CurrentDayIncrementalNMCEScripMaster.dat".
                for (int i = f_nIncremetalFAOFileCount - 1; i >= 0; i--)
                {
                    if (i == 0)
                        f_strFileName = "CurrentDayIncrementalNMCEScripMaster.dat";
                    else
                        f_strFileName = i + "DayIncrementalNMCEScripMaster.dat";

                    long f_llFileLength = 0;

                    // Each pass downloads, size-checks, confirms the file, applies it, checks
                    // times and deletes it. Any failure returns -1, and earlier passes are already
                    // applied.
                    if (-1 == DownloadMastersFile(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "DownloadMastersFile() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    if (-1 == GetFileSize(f_strFileName, out f_llFileLength))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "GetFileSize() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // Uses the NMCE-specific size check rather than the ICE one.
                    if (-1 == m_objNMCEDataInfo.CheckFileSizeIntegrityNMCEScrip(f_llFileLength))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "CheckFileSizeIntegrityNMCEScrip() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }
                    if (!File.Exists(szFileWithPath + f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File not exists, File :" + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // Hands the incremental file to UpdateScripMasterIncrementalFileInfo. The temp
                    // times read next come from m_objNMCEDataInfo after this call.
                    if (-1 == m_objNMCEDataInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "InitialiseNMCEFAOScripMasterFTPFileInfo() Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // Compared with f_nOriginalFAOMaxTime, which was read before any download. A
                    // day file older than the data loaded at the start fails the run.
                    if (m_objNMCEDataInfo.GetNMCEFAOTempMaxLastUpdateTime() < f_nOriginalFAOMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                        return -1;
                    }

                    // The file is removed before the slot check, so a slot mismatch still leaves
                    // no downloaded file behind.
                    System.IO.File.Delete(szFileWithPath + f_strFileName);

                    // compare and validate that file integrity is OK for max and min time
                    f_nFAOFileMaxTime = m_objNMCEDataInfo.GetNMCEFAOTempMaxLastUpdateTime();
                    f_nFAOFileMinTime = m_objNMCEDataInfo.GetNMCEFAOTempMinLastUpdateTime();
                    // Index 0 checks the CurrentDay max and min times, and 1 to 6 check the First
                    // through Sixth day fields. Both times must match exactly, and success is
                    // logged with that slot's record count.
                    if (i == 0)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if ((f_nFAOFileMaxTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (f_nFAOFileMinTime != m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNMCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + f_strFileName, DOWNLOAD_MASTERS_LOG_CATEGORY);
                            return -1;
                        }
                        WriteSuccessLog(f_strFileName, "ProcessNMCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNMCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs three steps in a fixed order: process the CME CURFAO scrip masters, merge temp into
        /// main info, then write the scrip data. The first -1 stops the chain, so a later step
        /// never runs on the output of a failed earlier step.
        /// </summary>
        private short ProcessCMECURFAOMasters()
        {
            // A -1 from this step returns before the temp-to-main merge, so the main CME info
            // stays unchanged.
            if (-1 == ProcessCMECURFAOScripMasters())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURFAOMasters()", "ProcessCMECURFAOMasters() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                return -1;
            }
            // Merges the temp CME CURFAO scrip info into the main info, and the write step below
            // follows only if this merge succeeds.
            if (-1 == m_objCMEDataInfo.AddOrUpdateTempToMainCMECURFAOScripFileInfo())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURFAOMasters()", "AddOrUpdateTempToMainCMECURFAOScripFileInfo() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                return -1;
            }
            // Writes the CME CURFAO scrip data after the merge. A -1 here is logged and returned,
            // and the merge is not rolled back.
            if (-1 == m_objCMEDataInfo.WriteCMECURFAOScrip())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURFAOMasters()", "WriteCMECURFAOScrip() Failed", DOWNLOAD_MASTERS_LOG_CATEGORY);
                return -1;
            }

            // Reached only after all three steps returned something other than -1, and written
            // through WriteSuccessLog with the same log category as the failure entries.
            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURFAOMasters()", "CME CURFAO Masters Successfully Downloaded.", DOWNLOAD_MASTERS_LOG_CATEGORY);
            return 0;
        }
    }
}
