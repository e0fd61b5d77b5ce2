/*
 * Downloads the mutual fund and money market master files into the terminal's masters folder and
 * installs them as the terminal's working copies. Each method asks FindIncrementalOrFull which
 * download it needs, comparing the newest update time held locally with the current and previous
 * server time info. The result goes into the shared field m_enumDownloadType, so each call
 * overwrites the previous method's value. The whole files (scheme type, scheme category, monthly
 * fundwise AUM, and the full scrip masters) replace the working file while holding a static lock
 * object. The daily incremental scrip master files are applied one by one and checked against the
 * expected max/min update times. Every method returns 0 on success and -1 after writing an error
 * log entry.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;

namespace BriroDor
{
    /// <summary>
    /// Class which provides applications by name "CMDITerminalApp" that is derived from "System.Windows.Forms.Form"
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Mutual Fund

        /// <summary>
        /// Function which is used to process ScripMaster info
        /// </summary>
        /// <param name="f_nDownLoadType"> Download type(3 : Incremental, otherwise Full)</param>
        /// <param name="IsAnyRecordDownload">Flag indicate whether any records have been downloaded or not</param>
        /// <returns></returns>
        private short ProcessMFScripMasterInfo(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            
            // Works out whether a full or incremental scrip master download is needed. For a full
            // download it fetches "MFScripMaster" and swaps it in. For an incremental download it
            // fetches, checks, applies and deletes each daily file in turn, then packs the master.
            // The first failing step logs and returns -1 at once, so any daily files already
            // applied stay applied.
            string                      l_strFileName               = "";
            // Folder that holds the downloaded master files; file names are appended to it for
            // File.Exists and File.Delete below.
            string                      l_strCompleteFileName       = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Number of daily incremental files to process, set by FindIncrementalOrFull; it stays
            // 0 when the caller forces a full download.
            int                         l_nDaysCnt                  = 0;
            // Starts as the newest update time in the local mutual fund master. It is then
            // replaced by each applied file's max time, so it is always the baseline for the next
            // file.
            int                         l_nMaxLastUpdateTime        = 0;
            int                         l_nMinLastUpdateTime        = 0;

            // Byte size of the downloaded incremental file, filled by GetFileSize and passed to
            // the size integrity check.
            long                        l_MaxOffSetPos = 0;

            // Per the parameter doc, 3 asks for an incremental update. Only then are the local
            // times compared with the server; any other value skips straight to a full download.
            if (3 == f_nDownLoadType)
            {
                l_nMaxLastUpdateTime = m_objMutualFundDataInfo.GetMFMaxLastUpdateTime();

                // Takes the current and the previous terminal time info for the scrip master. It
                // writes both the chosen download type and the day count back through ref
                // parameters.
                if ((short)(-1) == FindIncrementalOrFull(l_nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nDaysCnt))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMFScripMasterInfo()", "FindIncrementalOrFull() Failed", (Int16)15);
                    return -1;
                }

                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // The flag is raised before the record check, so the caller sees true even if
                    // CheckIncrementalRecords then fails.
                    IsAnyRecordDownload = true;

                    // The download type is passed by ref, so this call can change it (for instance
                    // to FULL). The FULL and INCREMENTAL blocks below read the value as it stands
                    // after this call.
                    if ((short)(-1) == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo, l_nDaysCnt, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMFScripMasterInfo()", "CheckIncrementalRecords() Failed", (Int16)15);
                        return -1;
                    }
                }
            }
            else
            {
                // With a forced full download, l_nDaysCnt and l_nMaxLastUpdateTime keep their
                // initial 0 values.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Process Full MF ScripMaster file
            if (DownloadType.FULL == m_enumDownloadType)
            {
                IsAnyRecordDownload = true;

                l_strFileName = "MFScripMaster";

                // Downloads the whole scrip master; a -1 return aborts before the working file is
                // touched.
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "DownloadMastersFile() Failed, File : " + l_strFileName, (Int16)15);
                    return -1;
                }

                // Logs the record count the server announced in TotalNoOfRecords, not a count
                // taken from the file.
                WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // To avoid same file which is being used
                lock (CMutualFundDataInfo.m_objMREMFScrip)
                {
                    // Copy temp downloaded file to actual terminal's file
                    // MoveFile may not work on two different drives
                    if (-1 == CCommonFunctions.ReplaceFile(l_strCompleteFileName + l_strFileName))                        
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strCompleteFileName + l_strFileName, l_strFileName);
                }
            }

            // Process Incremental MF ScripMaster file
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // Walks from the oldest daily file to the current day's file so updates are
                // applied in time order. For example, l_nDaysCnt = 3 gives
                // "2DayIncrementalMFScripMaster.dat", then "1DayIncrementalMFScripMaster.dat",
                // then "CurrentDayIncrementalMFScripMaster.dat".
                for (int l_lPos = l_nDaysCnt - 1; l_lPos >= 0; l_lPos--)
                {
                    if (0 == l_lPos)
                    {
                        l_strFileName = "CurrentDayIncrementalMFScripMaster.dat";
                    }
                    else
                    {
                        l_strFileName = l_lPos + "DayIncrementalMFScripMaster.dat";
                    }

                    // Reset each pass so a size from the previous file cannot carry over if
                    // GetFileSize does not set it.
                    l_MaxOffSetPos = 0;
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "DownloadMastersFile() Failed , File : " + l_strFileName, (Int16)15);
                        return -1;
                    }

                    // GetFileSize and DownloadMastersFile take the bare file name, while
                    // File.Exists and File.Delete use the full path under the masters folder.
                    if (-1 == GetFileSize(l_strFileName, out l_MaxOffSetPos))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "GetFileSize() Failed, File : " + l_strFileName, (Int16)15);
                        return -1;
                    }
 
                    // Rejects a file whose byte size fails the mutual fund data layer's size
                    // check, before any of its records are applied.
                    if (-1 == m_objMutualFundDataInfo.CheckMFFileSizeIntegrity(l_MaxOffSetPos))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "CheckMFFileSizeIntegrity() Failed, File : " + l_strFileName, (Int16)15);
                        return -1;
                    }

                    // Confirms the downloaded file exists under the masters folder, because the
                    // update call and the later delete depend on it.
                    if (!File.Exists(l_strCompleteFileName + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File not exists, File : " + l_strFileName, (Int16)15);
                        return -1;
                    }

                    // Applies the day's records. Afterwards the data layer reports the temporary
                    // max/min update times read from this file.
                    if (-1 == m_objMutualFundDataInfo.UpdateMFScripMasterIncrementalFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "InitialiseMFScripMasterFTPFileInfo() Failed, File : " + l_strFileName, (Int16)15);
                        return -1;
                    }

                    // The newest time after applying this file must not be older than the
                    // baseline. On the first pass that is the local master's max; on later passes
                    // it is the previous file's max. For example, a baseline of 500 and a file max
                    // of 480 fails.
                    if (m_objMutualFundDataInfo.GetTempMFMaxLastUpdateTime() < l_nMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "Original MAx Time less than MaxLastUpdateTime, File : " + l_strFileName, (Int16)15);
                        return -1;
                    }

                    // The daily file is removed once it has been applied, so a later run has to
                    // download it again.
                    File.Delete(l_strCompleteFileName + l_strFileName);

                    #region MaxMin Time Integrity

                    // These become the values checked against the server's expected times for this
                    // day slot. The max also becomes the baseline for the next, newer file.
                    l_nMaxLastUpdateTime = m_objMutualFundDataInfo.GetTempMFMaxLastUpdateTime();
                    l_nMinLastUpdateTime = m_objMutualFundDataInfo.GetTempMFMinLastUpdateTime();

                    // Each position matches one day slot in the server time info: 0 is the current
                    // day, 1 the first day, and so on up to 6. Both the max and the min time must
                    // match exactly, otherwise the method returns -1.
                    if (0 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // One day back: compares against FirstDayMaxTime and FirstDayMinTime, then
                    // logs FirstDayNoOfRecords.
                    if (1 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Two days back: compares against the SecondDay times and logs the SecondDay
                    // record count.
                    if (2 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Three days back: compares against the ThirdDay times and logs the ThirdDay
                    // record count.
                    if (3 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Positions 4 to 6 follow the same pattern with the Fourth, Fifth and Sixth
                    // day fields. A position above 6 matches none of these blocks, so it is
                    // checked only by size and time order.
                    if (4 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == l_lPos)
                    {
                        if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMFScripMasterInfo()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessMFScripMasterInfo()", m_stTerminalMastersTimeInfo.TerminalMutualFundScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                    #endregion MaxMin Time Integrity
                }

                // Commiting Incremental data here
                l_strFileName = "MFScripMaster";
                // To avoid same file which is being used
                lock (CMutualFundDataInfo.m_objMREMFScrip)
                {
                    // Done under the scrip lock, so readers that lock the same object do not see
                    // the file while it is being packed.
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }

            // Also reached when the download type is neither FULL nor INCREMENTAL (for example
            // FULLMAX); in that case nothing is downloaded.
            return 0;
        }

        /// <summary>
        /// Function which is used to process Scheme Type master info
        /// </summary>
        /// <returns></returns>
        private short ProcessMutualFundSchemeTypeMaster()
        {
            
            // Always asks the server which download is needed (there is no forced-full parameter).
            // Both FULL and INCREMENTAL fetch the whole scheme type file and replace the working
            // copy.
            string                      l_strFileName               = "";
            string                      l_strCompleteFileName       = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Filled by FindIncrementalOrFull but not used here, since no daily files exist for
            // this master.
            int                         l_nDaysCnt                  = 0;
            int                         l_nMaxLastUpdateTime        = 0;

            // Newest update time in the local scheme type master; it decides between full and
            // incremental.
            l_nMaxLastUpdateTime = m_objMutualFundDataInfo.GetSchemeTypeMaxLastUpdateTime();

            if ((short)(-1) == FindIncrementalOrFull(l_nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMutualFundSchemeTypeMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalMutualFundSchemeTypeMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nDaysCnt))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMutualFundSchemeTypeMaster()", "FindIncrementalOrFull() Failed", (Int16)15);
                return -1;
            }

            // An incremental result still downloads the complete file. Any other type leaves the
            // local file unchanged and returns 0.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                l_strFileName = "MutualFundSchemeTypeScripMaster";

                // If the download fails, the working file is left as it was and -1 is returned.
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMutualFundSchemeTypeMaster()", "DownloadMastersFile() Failed , File : " + l_strFileName, (Int16)15);
                    return -1;
                }
                // To avoid same file which is being used
                lock (CMutualFundDataInfo.m_objMREMFSchemeType)
                {
                    // Copy temp downloaded file to actual terminal's file
                    // MoveFile may not work on two different drives
                    if (-1 == CCommonFunctions.ReplaceFile(l_strCompleteFileName + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strCompleteFileName + l_strFileName, l_strFileName);   
                }

            }

            // Success, whether the file was replaced or no download was needed.
            return 0;
        }

        /// <summary>
        /// Function which is used to process Scheme Category master info
        /// </summary>
        /// <returns></returns>
        private short ProcessMutualFundSchemeCategoryMaster()
        {

            // Same flow as the scheme type master, applied to the scheme category master with its
            // own time info and lock object.
            string l_strFileName = "";
            string l_strCompleteFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nDaysCnt = 0;
            int l_nMaxLastUpdateTime = 0;

            // Newest update time in the local scheme category master; it is compared with the
            // server's category time info.
            l_nMaxLastUpdateTime = m_objMutualFundDataInfo.GetSchemeCategoryMaxLastUpdateTime();

            if ((short)(-1) == FindIncrementalOrFull(l_nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMutualFundSchemeCategoryMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalMutualFundSchemeCategoryMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nDaysCnt))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMutualFundSchemeCategoryMaster()", "FindIncrementalOrFull() Failed", (Int16)15);
                return -1;
            }

            // FULL and INCREMENTAL both download and replace the whole category file; other types
            // change nothing.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                l_strFileName = "MutualFundSchemeCategoryScripMaster";

                // A failed download returns -1 before the lock is taken, so the working copy is
                // untouched.
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMutualFundSchemeCategoryMaster()", "DownloadMastersFile() Failed , File :" + l_strFileName, (Int16)15);
                    return -1;
                }
                // To avoid same file which is being used
                lock (CMutualFundDataInfo.m_objMREMFSchemeCategory)
                {
                    // Copy temp downloaded file to actual terminal's file
                    // MoveFile may not work on two different drives
                    if (-1 == CCommonFunctions.ReplaceFile(l_strCompleteFileName + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strCompleteFileName + l_strFileName, l_strFileName);
                }
            }

            // Returns 0 also when the download type needed no file.
            return 0;
        }

        /// <summary>
        /// Function which is used to process FundwiseMFAUM master info
        /// </summary>
        /// <returns></returns>
        private short ProcessMonthlyFundwiseMFAUMInfo()
        {

            // Same flow as the scheme masters, applied to the monthly fundwise AUM file with its
            // own time info and the AUM lock object.
            string l_strFileName = "";
            string l_strCompleteFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nDaysCnt = 0;
            int l_nMaxLastUpdateTime = 0;

            // Newest update time in the local monthly fundwise AUM data; FindIncrementalOrFull
            // compares it with the server's AUM time info.
            l_nMaxLastUpdateTime = m_objMutualFundDataInfo.GetMonthlyFundwiseMFAUMMaxLastUpdateTime();

            if ((short)(-1) == FindIncrementalOrFull(l_nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMonthlyFundwiseMFAUMInfoMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalMonthlyFundwiseMFAUMInfoMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nDaysCnt))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMonthlyFundwiseMFAUMInfo()", "FindIncrementalOrFull() Failed", (Int16)15);
                return -1;
            }

            // Either result replaces the whole AUM file; there are no daily AUM files.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                l_strFileName = "MonthlyFundwiseMFAUMInfoScripMaster";

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMonthlyFundwiseMFAUMInfo()", "DownloadMastersFile() Failed , File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                // To avoid same file which is being used
                lock (CMutualFundDataInfo.m_objMREMFAUM)
                {
                    // Copy temp downloaded file to actual terminal's file
                    // MoveFile may not work on two different drives
                    if (-1 == CCommonFunctions.ReplaceFile(l_strCompleteFileName + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strCompleteFileName + l_strFileName, l_strFileName);
                }
            }

            // Success, including the case where no download was needed.
            return 0;
        }


        #endregion Mutual Fund


        #region Money Market

        /// <summary>
        /// Function which is used to process Money Market scrip master
        /// </summary>
        /// <param name="f_nDownLoadType"> Download type(3 : Incremental, otherwise Full)</param>
        /// <returns></returns>
        private short ProcessMoneyMarketScripMasters(int f_nDownLoadType)
        {
             
            // Mirrors the mutual fund scrip master flow for money market scrips, without the
            // record-download flag and without a pack step after the daily files. FULLMAX returns
            // early with nothing downloaded. FULL downloads the whole file and then skips the
            // daily loop.
            string                      l_strFileName               = "";
            string                      l_strCompleteFileName       = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Number of daily files from FindIncrementalOrFull; it is cleared to 0 after a full
            // download so the loop below does not run.
            int                         l_nDaysCnt                  = 0;
            // Baseline for the time-order check; it starts at the local money market master's max
            // when an incremental update is requested.
            int                         l_nMaxLastUpdateTime        = 0;
            int                         l_nMinLastUpdateTime        = 0;

            long                        l_MaxOffSetPos = 0;

            // 3 requests an incremental update; any other value forces FULL and leaves the day
            // count at 0.
            if (3 == f_nDownLoadType)
            {
                l_nMaxLastUpdateTime = m_objMoneyMarketDataInfo.GetMoneyMarketMaxLastUpdateTime();

                // Writes the chosen type into the shared m_enumDownloadType and the day count into
                // l_nDaysCnt.
                if ((short)(-1) == FindIncrementalOrFull(l_nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nDaysCnt))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "FindIncrementalOrFull() Failed", (Int16)15);
                    return -1;
                }

                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // Can switch the download type through its ref parameter, for example to FULL,
                    // before the branches below read it.
                    if ((short)(-1) == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo, l_nDaysCnt, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "CheckIncrementalRecords() Failed", (Int16)15);
                        return -1;
                    }
                }
                
            }
            else
            {
                // A forced full download skips the server time comparison entirely.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Process Full Money Market ScripMaster file
            if (DownloadType.FULL == m_enumDownloadType)
            {
                l_strFileName = "MoneyMarketsScripMaster";

                // Downloads the complete money market scrip master; on failure nothing is
                // replaced.
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "DownloadMastersFile() Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                // The logged count is the server's TotalNoOfRecords figure.
                WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // To avoid same file which is being used
                lock (CMoneyMarketDataInfo.m_objMREScrip)
                {
                    // Copy temp downloaded file to actual terminal's file
                    // MoveFile may not work on two different drives
                    if (-1 == CCommonFunctions.ReplaceFile(l_strCompleteFileName + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strCompleteFileName + l_strFileName, l_strFileName);
                }
            }

            // Process Incremental Money Market ScripMaster files
            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                l_strFileName = "FullMaxMoneyMarketsScripMaster";
                return 0;
            }
            // After a full download the day count is zeroed, so the loop below does nothing and
            // the method returns 0.
            if (DownloadType.FULL == m_enumDownloadType)
            {
                l_strFileName = "FTPMoneyMarketsScripMaster";
                l_nDaysCnt = 0;
            }

            // Oldest day first, current day last. For example, l_nDaysCnt = 2 processes
            // "1DayIncrementalMoneyMarketsScripMaster", then
            // "CurrentDayIncrementalMoneyMarketsScripMaster".
            for (int l_lPos = l_nDaysCnt - 1; l_lPos >= 0; l_lPos--)
            {
                
                if (0 == l_lPos)
                {
                    l_strFileName = "CurrentDayIncrementalMoneyMarketsScripMaster";
                }
                else
                {
                    l_strFileName = l_lPos + "DayIncrementalMoneyMarketsScripMaster";
                }

                // Cleared each pass before GetFileSize writes the size of this day's file.
                l_MaxOffSetPos = 0;
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "DownloadMastersFile() Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                if (-1 == GetFileSize(l_strFileName,out l_MaxOffSetPos ))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "GetFileSize() Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }
                // Rejects the file if its byte size fails the money market data layer's size
                // check, before any records are applied.
                if (-1 == m_objMoneyMarketDataInfo.CheckFileSizeIntegrity(l_MaxOffSetPos))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "CheckFileSizeIntegrity() Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }
                
                // Confirms the file is under the masters folder, since the update and the later
                // delete use that path.
                if (!File.Exists(l_strCompleteFileName + l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File not exists", (Int16)15);
                    return -1;
                }

                // Applies the day's records and sets the temporary max/min times read back below.
                if (-1 == m_objMoneyMarketDataInfo.UpdateScripMasterIncrementalFileInfo(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "InitialiseIntlForexSpotScripMasterFTPFileInfo() Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                // Newer data must not carry an older max time than the baseline: the local
                // master's max on the first pass, the previous file's max afterwards.
                if (m_objMoneyMarketDataInfo.GetMoneyMarketTempMaxLastUpdateTime() < l_nMaxLastUpdateTime)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "Condition(GetTempIntlFOREXFwdMaxLastUpdateTime) Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }
      
                // The applied daily file is deleted, so a rerun must download it again.
                File.Delete(l_strCompleteFileName + l_strFileName);

                #region MaxMin Time Integrity

                // The max becomes the baseline for the next file; both values are compared with
                // this day slot's expected times.
                l_nMaxLastUpdateTime = m_objMoneyMarketDataInfo.GetMoneyMarketTempMaxLastUpdateTime();
                l_nMinLastUpdateTime = m_objMoneyMarketDataInfo.GetMoneyMarketTempMinLastUpdateTime();
                // Position 0 is the current day and positions 1 to 6 map to the First through
                // Sixth day fields. Any mismatch in max or min time returns -1 after logging.
                if (0 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                }
                if (1 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=1", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                }
                if (2 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=2", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                }
                if (3 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=3", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                }

                // Positions 4 to 6 repeat the check with the Fourth, Fifth and Sixth day fields; a
                // position above 6 gets only the size and time-order checks.
                if (4 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=4", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                }
                if (5 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=5", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                }
                if (6 == l_lPos)
                {
                    if ((l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMoneyMarketScripMasters()", "File Integrity of Max and Min Time Failed, count=6", (Int16)15);
                        return -1;
                    }
                    WriteSuccessLog(l_strFileName, "ProcessMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                }

                #endregion MaxMin Time Integrity
            }

            // Reached after every daily file has been applied, or at once when the loop had no
            // files to process.
            return 0;
        }

        #endregion Money Market

     }
}
