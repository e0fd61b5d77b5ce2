/*
 * Downloads and applies the CCIL CBLO and CCIL REPO scrip master files for the terminal form.
 * There is one method per master, and both follow the same steps. Each method either fetches the
 * full master and swaps it into place under a lock, or fetches a run of day-numbered incremental
 * files and checks each one before moving on. Both methods read and overwrite the shared field
 * m_enumDownloadType. Both also read the time info in m_stTerminalMastersTimeInfo and
 * m_stPrevTerminalMastersTimeInfo, so one call's choice of full or incremental stays in that field
 * until the next call. Each returns 0 on success and -1 at the first failed step, after writing a
 * log line.
 */
using System.IO;


using TickerPlant_Common;


namespace BriroDor
{
    #region CMDITerminalApp Class

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CCIL CBLO

        /// <summary>
        /// Returns 0 when the CBLO master is brought up to date and -1 as soon as any step fails. A
        /// failure leaves later files unprocessed, while earlier incremental files in the same run
        /// have already been applied through m_objCCILDataInfo. A download type of 3 lets the
        /// method choose between full and incremental; every other value forces a full download.
        /// </summary>
        private short ProcessCCILCBLOScripMasters(int f_nDownLoadType)
        {
            string strFileName = "";
            // Folder in which downloaded masters are checked for existence and deleted; the
            // trailing backslash lets a file name be appended directly.
            string strFullFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            int nFileCount = 0;
            // Highest last-update time the CBLO data held before this run. It stays 0 on the
            // forced full path, where it is never read.
            int nPrevMaxLastUpdateTime = 0;
            if (f_nDownLoadType == 3)
            {
                // Read before any incremental file is applied, so it reflects the state before
                // this run and serves as the floor checked after each file.
                nPrevMaxLastUpdateTime = m_objCCILDataInfo.GetCCILCBLOMaxLastUpdateTime();

                // FindIncrementalOrFull is given the stored maximum plus the current and previous
                // terminal time info. By reference, it sets both the download type and nFileCount,
                // the number of incremental files to fetch.
                if (-1 == FindIncrementalOrFull(nPrevMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFileCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "FindIncrementalOrFull() Failed", 15);
                    return -1;
                }

                // Only when incremental was chosen, CheckIncrementalRecords looks at the record
                // info for nFileCount files and may change m_enumDownloadType again by reference.
                // The full-or-incremental branch below is therefore decided only after both calls.
                if (((short)m_enumDownloadType == (short)DownloadType.INCREMENTAL) &&
                    (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo, nFileCount, ref m_enumDownloadType)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "CheckIncrementalRecords() Failed", 15);
                    return -1;
                }
            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }

            // The enum is compared as a short against 0; any other value falls through to the
            // incremental loop below.
            if ((short)m_enumDownloadType == 0) //FULL File
            {
                strFileName = "CCILCBLOScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, 15);
                    return -1;
                }

                // The logged count is the total record count from the terminal time info, not a
                // count taken from the downloaded file, and it is written before the file is
                // swapped in.
                WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The swap runs while holding a static object of the CCIL data class, so no other
                // code locking that same object can run alongside the replacement.
                lock (TickerPlant_CCIL.CCCILDataInfo.m_objMRECCILCBLO)
                {
                    // ReplaceFile is tried first with the full path. Only when it reports -1 is
                    // CopyFullDownloadedFileToMain called with the full path and the bare name.
                    // Its result is not checked, so the method still returns 0.
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strFullFilePath + strFileName))
                    {
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strFullFilePath + strFileName, strFileName);
                    }
                }
            }
            else
            {
                // Walks from the highest-numbered day down to the current day. With nFileCount 3,
                // the files go 2DayIncremental..., then 1DayIncremental..., then
                // CurrentDayIncremental.... A count of 0 runs no iteration, and the method returns
                // 0 with nothing applied.
                for (int i = nFileCount - 1; i >= 0; i--)
                {
                    #region Incremental Files
                    // Index 0 names the current day's file; any other index is prefixed to the
                    // fixed suffix, so i = 4 gives 4DayIncrementalCCILCBLOScripMaster.dat.
                    if (i == 0)
                        strFileName = "CurrentDayIncrementalCCILCBLOScripMaster.dat";
                    else
                        strFileName = i + "DayIncrementalCCILCBLOScripMaster.dat";

                    long lFileSize = 0L;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "DownloadMastersFile() failed", 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "GetFileSize() failed", 15);
                        return -1;
                    }

                    // The size from GetFileSize goes to the CBLO size check on m_objCCILDataInfo;
                    // a -1 there stops the run before the file's records are applied.
                    if (-1 == m_objCCILDataInfo.CheckCCILCBLOFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "CheckCCILCBLOFileSizeIntegrity() failed", 15);
                        return -1;
                    }

                    if (!File.Exists((strFullFilePath + strFileName)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "File not exists", 15);
                        return -1;
                    }

                    // Applies the file's contents through m_objCCILDataInfo. The temporary maximum
                    // and minimum read below reflect this call, so it must come before those
                    // reads.
                    if (-1 == m_objCCILDataInfo.UpdateCCILCBLOScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "InitializeCCILCBLOScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }

                    // Rejects a file whose newest update time is older than the stored maximum
                    // from before the run; for example, a temp maximum of 900 against a stored
                    // 1000 returns -1. An equal value passes.
                    if (m_objCCILDataInfo.GetCCILCBLOTempMaxLastUpdateTime() < nPrevMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCBLOScripMasters()", "Condition(GetCCILCBLOTempMaxLastUpdateTime) failed", 15);
                        return -1;
                    }
                    // The local file is removed once it has been applied and before the day-slot
                    // checks below, so a mismatch there returns -1 with the file already gone.
                    File.Delete(strFullFilePath + strFileName);
                    // Both bounds are read after the update so they describe the file just
                    // applied, and each is compared against the expected values for this index's
                    // day slot.
                    int nMaxUpdateTime = m_objCCILDataInfo.GetCCILCBLOTempMaxLastUpdateTime();
                    int nMinUpdateTime = m_objCCILDataInfo.GetCCILCBLOTempMinLastUpdateTime();
                    // Each index from 0 to 6 maps to one pair of expected max and min times and
                    // one record count in the terminal time info. An index above 6 matches none of
                    // these blocks, so its file is applied with no time check and no success log.
                    if (i == 0)
                    {
                        // Both values must match exactly. For example, with an expected range of
                        // 100 to 200, a file whose minimum is 101 fails even though it falls
                        // inside the range.
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is checked against the first-day slot, which matches the file named
                    // 1DayIncrementalCCILCBLOScripMaster.dat.
                    if (i == 1)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 1", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 2", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 3", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 4", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Index 5 uses the fifth-day slot; the success log is written only after both
                    // times have matched.
                    if (i == 5)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 5", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 is the highest slot with a check; it pairs with
                    // 6DayIncrementalCCILCBLOScripMaster.dat.
                    if (i == 6)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCBLOScripMasters()", "File Integrity of Max and Min Time Failed, 6", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILCBLOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCBLOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                    #endregion Incremental Files
                }
            }

            // Reached after the full swap, or after every incremental file has passed all checks,
            // or when nFileCount was 0.
            return 0;
        }
        #endregion CCIL CBLO

        #region CCIL REPO

        /// <summary>
        /// Follows the same steps as the CBLO method but uses the REPO fields, the REPO size check
        /// and the REPO lock object. It shares m_enumDownloadType with the CBLO method, so
        /// whichever runs last leaves its choice in that field. Any download type other than 3
        /// forces a full download.
        /// </summary>
        private short ProcessCCILREPOScripMasters(int f_nDownLoadType)
        {
            string strFileName = "";
            string strFullFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            int nFileCount = 0;
            // Stays 0 on the forced full path; it is only read by the incremental loop.
            int nPrevMaxLastUpdateTime = 0;
            if (f_nDownLoadType == 3)
            {
                // Stored REPO maximum, taken before any REPO incremental file is applied and later
                // used as the floor that each file's maximum must reach.
                nPrevMaxLastUpdateTime = m_objCCILDataInfo.GetCCILREPOMaxLastUpdateTime();

                if (-1 == FindIncrementalOrFull(nPrevMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFileCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "FindIncrementalOrFull() Failed", 15);
                    return -1;
                }

                // As with CBLO, CheckIncrementalRecords can change the incremental choice by
                // reference, so the test below reads the field after that call.
                if (((short)m_enumDownloadType == (short)DownloadType.INCREMENTAL) &&
                    (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo, nFileCount, ref m_enumDownloadType)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "CheckIncrementalRecords() Failed", 15);
                    return -1;
                }
            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }

            // A value other than 0 after the two calls above sends control to the incremental
            // loop.
            if ((short)m_enumDownloadType == 0) //FULL File
            {
                strFileName = "CCILREPOScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, 15);
                    return -1;
                }

                // Logs the REPO total record count from the terminal time info before the swap.
                WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // Uses m_objMRECCILREPO rather than the CBLO lock object, so the REPO swap only
                // excludes code that locks this same object.
                lock (TickerPlant_CCIL.CCCILDataInfo.m_objMRECCILREPO)
                {
                    // When ReplaceFile reports -1, the downloaded file is copied with
                    // CopyFullDownloadedFileToMain instead; that call's result does not affect the
                    // return value.
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strFullFilePath + strFileName))
                    {
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strFullFilePath + strFileName, strFileName);
                    }
                }
            }
            else
            {
                // Same reverse walk as CBLO; with nFileCount 1, only
                // CurrentDayIncrementalCCILREPOScripMaster.dat is fetched and checked.
                for (int i = nFileCount - 1; i >= 0; i--)
                {
                    #region Incremental Files
                    // For example, i = 2 gives 2DayIncrementalCCILREPOScripMaster.dat.
                    if (i == 0)
                        strFileName = "CurrentDayIncrementalCCILREPOScripMaster.dat";
                    else
                        strFileName = i + "DayIncrementalCCILREPOScripMaster.dat";

                    long lFileSize = 0L;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "DownloadMastersFile() failed", 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "GetFileSize() failed", 15);
                        return -1;
                    }

                    // The REPO file size is checked by its own method on m_objCCILDataInfo, not
                    // the CBLO one.
                    if (-1 == m_objCCILDataInfo.CheckCCILREPOScripFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "CheckCCILREPOScripFileSizeIntegrity() failed", 15);
                        return -1;
                    }

                    // Checks that the file exists at the full path before its contents are
                    // applied.
                    if (!File.Exists((strFullFilePath + strFileName)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "File not exists", 15);
                        return -1;
                    }

                    // Must run before the temp max and min reads below, which report on the file
                    // just applied.
                    if (-1 == m_objCCILDataInfo.UpdateCCILREPOScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "InitialiseCCILREPOScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }

                    // Same floor as CBLO: the file's newest time may equal the stored maximum but
                    // may not fall below it.
                    if (m_objCCILDataInfo.GetCCILREPOTempMaxLastUpdateTime() < nPrevMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILREPOScripMasters()", "Condition(GetCCILREPOTempMaxLastUpdateTime) failed", 15);
                        return -1;
                    }
                    // Removed before the day-slot comparison, so a time mismatch below still
                    // leaves no local copy.
                    File.Delete(strFullFilePath + strFileName);
                    int nMaxUpdateTime = m_objCCILDataInfo.GetCCILREPOTempMaxLastUpdateTime();
                    int nMinUpdateTime = m_objCCILDataInfo.GetCCILREPOTempMinLastUpdateTime();
                    // Index 0 is compared with the current-day slot of the REPO time info, and the
                    // success log uses the current-day record count.
                    if (i == 0)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Each further index compares against its own numbered day slot and logs that
                    // slot's record count only after both times match.
                    if (i == 1)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 1", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 2", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 3", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 4", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 5", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 is the last slot with a check; a larger nFileCount would apply
                    // higher-index files with no time match.
                    if (i == 6)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                           nMinUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILREPOScripMasters()", "File Integrity of Max and Min Time Failed, 6", 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCCILREPOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILREPOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                    #endregion Incremental Files
                }
            }

            // Success after the full swap, after all incremental files have passed their checks,
            // or when no files were due.
            return 0;
        }
        #endregion CCIL REPO
    }

    #endregion CMDITerminalApp Class

}
