/*
 * Brings the terminal's on-disk market-view scrip master files up to date for the general feed
 * commodity and CBOT FXIDX sets, and also runs the CBOT commodity master steps; every step returns
 * 0 on success or -1 after writing an error log entry at level 15. Each loader gives
 * FindIncrementalOrFull the newest last-update time already held in memory, plus the current and
 * previous terminal time info. That call decides between a full file and a run of per-day
 * incremental files and stores the choice in the shared m_enumDownloadType field. A full download
 * ends with the new file replacing the live master. Incremental files run from the highest day
 * number down to the current day: each is checked for size, presence and last-update times, loaded
 * into temporary info and then deleted. The wrapper methods run a scrip loader first, then merge
 * the temporary records into the main set, then write them out.
 */
using System;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Functions Members
        /// <summary>
        /// Takes a download-type code. Only 3 lets FindIncrementalOrFull choose between full and
        /// incremental; any other value forces a full download. Returns 0 on success and -1 at the
        /// first failed step, after logging it, so a caller can stop on -1 without reading the log.
        /// </summary>
        private short ProcessGeneralFeedCommodityScripMasters(int f_nDownLoadType)
        {
            string strFileName = "";
            // Folder under the startup path where downloaded master files land. The existence
            // check, delete and replace calls below build full paths from it, while
            // DownloadMastersFile and GetFileSize are given only the bare file name.
            string strMastersPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nTotalFilesToProcess = 0;
            // Newest last-update time held before any download. It stays 0 unless the type code is
            // 3, and it is read only inside the incremental loop, as the floor that each loaded
            // file's max time must reach.
            int nGenFeedCmdtyMaxLTU = 0;

            if (3 == f_nDownLoadType)
            {
                nGenFeedCmdtyMaxLTU = m_objGeneralFeedDataInfo.GetGeneralFeedCommodityMaxLastUpdateTime();

                // Compares the held time with the current and previous terminal time info for this
                // master. Through the ref arguments it writes back the download type into the
                // shared field and how many per-day files would be needed.
                if (-1 == FindIncrementalOrFull(nGenFeedCmdtyMaxLTU, m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nTotalFilesToProcess))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedCommodityScripMasters()", "FindIncrementalOrFull() Failed", 15);
                    return -1;
                }

                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // Checks the expected incremental records for the given number of files, and
                    // may change the shared download type through its ref argument.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo, nTotalFilesToProcess, ref m_enumDownloadType))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedCommodityScripMasters()", "CheckIncrementalRecords() Failed", 15);
                        return -1;
                    }
                    // Whatever CheckIncrementalRecords left in the field, a successful incremental
                    // check ends as FULL here, so in that case the commodity master is downloaded
                    // whole.
                    m_enumDownloadType = DownloadType.FULL;
                }
            }
            else
            {
                // Set explicitly because m_enumDownloadType is shared with the other loaders and
                // would otherwise still hold the last choice one of them made.
                m_enumDownloadType = DownloadType.FULL;
            }

            if (DownloadType.FULL == m_enumDownloadType)
            {
                // Downloaded under this name with no extension, and the same name is passed to
                // ReplaceFile below.
                strFileName = "GeneralFeedCommodityScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "Download of General Feed Commodity Scrip Master Failed, File :" + strFileName, 15);
                    return -1;
                }

                // The success entry uses the total record count from the terminal time info, not a
                // count read from the downloaded file.
                WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The replace runs while holding the commodity lock object exposed by
                // CGeneralFeedDataInfo, so any other code that locks the same object waits until
                // the swap is done.
                lock (TickerPlant_GeneralFeed.CGeneralFeedDataInfo.m_objMREGeneralFeedCommodity)
                {
                    TickerPlant_Common.CCommonFunctions.ReplaceFile(strMastersPath + strFileName);
                }
            }
            else
            {
                // Walks from the highest day number down to 0. Example: nTotalFilesToProcess = 3
                // gives nCount 2, 1, 0 and the files 2DayIncremental..., 1DayIncremental... and
                // CurrentDayIncremental.... With 0 the body never runs and the method returns 0.
                for (int nCount = nTotalFilesToProcess - 1; nCount >= 0; --nCount)
                {
                    if (0 == nCount)
                    {
                        strFileName = "CurrentDayIncrementalGeneralFeedCommodityScripMaster.dat";
                    }
                    else
                    {
                        // The day number is joined in as text, so nCount 4 gives
                        // 4DayIncrementalGeneralFeedCommodityScripMaster.dat.
                        strFileName = nCount + "DayIncrementalGeneralFeedCommodityScripMaster.dat";
                    }

                    long nSizeOfDownloadedFile = 0;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "DownloadMastersFile() failed.", 15);
                        return -1;
                    }

                    // Like DownloadMastersFile, GetFileSize gets the bare name; it returns the
                    // size through the out argument for the integrity check that follows.
                    if (-1 == GetFileSize(strFileName, out nSizeOfDownloadedFile))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "GetFileSize() failed.", 15);
                        return -1;
                    }

                    // The downloaded size must pass the data-info object's integrity check before
                    // the file's info is loaded.
                    if (-1 == m_objGeneralFeedDataInfo.CheckFileSizeIntegrity(nSizeOfDownloadedFile))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "CheckFileSizeIntegrity() failed.", 15);
                        return -1;
                    }

                    // DownloadMastersFile reports success only by return code, so this confirms
                    // the file is actually in the masters folder before its info is loaded.
                    if (!(System.IO.File.Exists(strMastersPath + strFileName)))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File not exists.", 15);
                        return -1;
                    }

                    // Loads this file into the temporary side of the data-info object; the temp
                    // max and min times read below come from this call.
                    if (-1 == m_objGeneralFeedDataInfo.UpdateCMDTYScripMasterIncrementalFileInfo(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "InitializeGeneralFeedCommodityScripMasterFTPFileInfo() failed.", 15);
                        return -1;
                    }

                    // Rejects a file whose newest update time is older than the time held before
                    // the run started.
                    if (m_objGeneralFeedDataInfo.GetTempGeneralFeedCommodityMaxLastUpdateTime() < nGenFeedCmdtyMaxLTU)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime .", 15);
                        return -1;
                    }

                    // The local copy is removed once its info is loaded. The checks that follow
                    // read only values held by the data-info object, so they don't need the file.
                    System.IO.File.Delete(strMastersPath + strFileName);

                    // The file's temp max and min must equal the times that the terminal time info
                    // records for this day slot, or the whole run fails with -1.
                    int nTempFileMaxTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedCommodityMaxLastUpdateTime();
                    int nTempFileMinTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedCommodityMinLastUpdateTime();

                    // nCount picks the slot: 0 is CurrentDay, and 1 to 6 map to First through
                    // Sixth. A count above 6 gets neither a time check nor a success log.
                    if (nCount == 0)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        // The success entry carries the slot's expected record count from the time
                        // info.
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (nCount == 1)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (nCount == 2)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (nCount == 3)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (nCount == 4)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (nCount == 5)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Only one of these separate ifs can match a given nCount, so at most one slot
                    // check runs per file.
                    if (nCount == 6)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGeneralFeedCommodityScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessGeneralFeedCommodityScripMasters()", m_stTerminalMastersTimeInfo.TerminalGeneralFeedCommodityScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                }
            }

            // Reached after a full replace, or after every incremental file has passed its checks.
            return 0;
        }

		/// <summary>
		/// Runs the FXIDX scrip loader, then merges the temporary records into the main file info,
		/// then writes the scrip data. Each step runs only if the one before did not return -1, and
		/// the first -1 is logged and returned.
		/// </summary>
		private short ProcessCBOTFXIDXMasters()
        {
            if (-1 == ProcessCBOTFXIDXScripMasters())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTFXIDXMasters()", "ProcessCBOTFXIDXScripMasters() Failed", 15);
                return -1;
            }                
            // Runs after the loader because the loader's incremental path fills the temporary
            // info, through InitialiseCBOTFXIDXScripMasterFTPFileInfo, that this call folds into
            // the main info.
            if (-1 == m_objCBOTDataInfo.AddOrUpdateTempToMainCBOTFXIDXScripFileInfo())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTFXIDXMasters()", "AddOrUpdateTempToMainCBOTFXIDXScripFileInfo() Failed", 15);
                return -1;
            }
            // Writes only once the merge has succeeded.
            if (-1 == m_objCBOTDataInfo.WriteCBOTFXIDXScrip())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTFXIDXMasters()", "WriteCBOTFXIDXScrip() Failed", 15);
                return -1;
            }
            // Success is logged only after all three steps have passed.
            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTFXIDXMasters()", "CBOT FXIDX Masters Successfully Downloaded.", 15);
            return 0;
        }

        /// <summary>
        /// Unlike the commodity loader, it takes no type code and always lets FindIncrementalOrFull
        /// decide. Returns 0 on success, or -1 after logging.
        /// </summary>
        private short ProcessCBOTFXIDXScripMasters()
        {
			string strFileName = "";
            string strMastersPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nTotalFilesToProcess = 0;
            // Baseline newest update time, taken before anything is downloaded. Every loaded file,
            // full or incremental, must reach at least this value.
            int nCBOTFXIDXMaxLTU = m_objCBOTDataInfo.GetFXIDXMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nCBOTFXIDXMaxLTU, m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nTotalFilesToProcess))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return -1;
            }
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            { 
                // May switch the shared download type through its ref argument. Unlike the
                // commodity loader, an incremental result is kept here and handled by the per-day
                // loop below.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo, nTotalFilesToProcess, ref m_enumDownloadType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                    return -1;
                }
            }
            // A FULLMAX result returns 0 here with nothing downloaded, so none of the work below
            // runs for it.
            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                strFileName = "FullMaxCBOTFXIDXScripMaster.dat";
                return 0;
            }
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // FULL downloads to a separate FTP-named file first, so the live
                // CBOTFXIDXScripMaster.dat is left alone until the size and presence checks have
                // passed.
                strFileName = "FTPCBOTFXIDXScripMaster.dat";
            }
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.FULLMAX == m_enumDownloadType)
            {
                long nSizeOfDownloadedFile = 0;
                if (-1 == DownloadMastersFile(strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "Download of CBOT FXIDX Scrip Master Failed, File : " + strFileName, 15);
                    return -1;
                }
                // This success entry is written straight after the download and before the size
                // and presence checks, using the expected total from the time info.
                WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                if (-1 == GetFileSize(strFileName, out nSizeOfDownloadedFile))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "GetFileSize() failed.", 15);
                    return -1;
                }
                if (-1 == m_objCBOTDataInfo.CheckFileSizeIntegrityFXIDX(nSizeOfDownloadedFile))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "CheckFileSizeIntegrityFXIDX() failed.", 15);
                    return -1;
                }
                if (!(System.IO.File.Exists(strMastersPath + strFileName)))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File not exists.", 15);
                    return -1;
                }
                if (DownloadType.FULLMAX == m_enumDownloadType)
                {
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTFXIDXScripMasterFTPFileInfo(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "InitialiseCBOTFXIDXScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    if (m_objCBOTDataInfo.GetFXIDXTempMaxLastUpdateTime() < nCBOTFXIDXMaxLTU)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, 15);
                        return -1;
                    }
                    System.IO.File.Delete(strMastersPath + strFileName);
                }
                else if (DownloadType.FULL == m_enumDownloadType)
                {
                    // CleanUpFXIDX runs before the swap and InitialiseCBOTFXIDXScripMasterFileInfo
                    // runs after it, so the data-info object is set up again from the new file.
                    m_objCBOTDataInfo.CleanUpFXIDX();
                    // The singleton's reader stream on the live master is closed first, because
                    // File.Replace cannot replace a file that is still held open.
                    TickerPlant_CBOT.CGetCBOTFXIDXScripFromFile.GetObj_CGetCBOTFXIDXScripFromFile().l_ReadFileCBOTFXIDX.Dispose();
                    // Moves the downloaded FTP file over CBOTFXIDXScripMaster.dat, keeping no
                    // backup because the third argument is null, so the FTP file no longer exists
                    // afterwards. The call throws if the destination is missing, and that
                    // exception is not caught in this method.
                    System.IO.File.Replace(strMastersPath + strFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CBOTFXIDXScripMaster.dat", null);
                    // Reopens the singleton's stream on the new file and stores it back, so later
                    // readers get a live handle. OpenOrCreate means a missing file would be
                    // created empty rather than causing a throw.
                    TickerPlant_CBOT.CGetCBOTFXIDXScripFromFile.GetObj_CGetCBOTFXIDXScripFromFile().l_ReadFileCBOTFXIDX = new System.IO.FileStream(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CBOTFXIDXScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    // Rebuilds the main file info from the replaced master, passing the bare file
                    // name.
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTFXIDXScripMasterFileInfo("CBOTFXIDXScripMaster.dat"))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "InitialiseCBOTFXIDXScripMasterFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    // Checks the main max time rather than the temp one, since this path loaded
                    // through the main-file initialiser and not the FTP one.
                    if (m_objCBOTDataInfo.GetFXIDXMaxLastUpdateTime() < nCBOTFXIDXMaxLTU)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, 15);
                        return -1;
                    }
                }
            }
            else
            {
                // Runs for any type other than FULL and FULLMAX. It uses the same day walk as the
                // commodity loader, e.g. 2 files give 1DayIncrementalCBOTFXIDXScripMaster.dat,
                // then CurrentDayIncrementalCBOTFXIDXScripMaster.dat.
                for (int nCount = nTotalFilesToProcess - 1; nCount >= 0; --nCount)
                {
                    if (0 == nCount)
                    {
                        strFileName = "CurrentDayIncrementalCBOTFXIDXScripMaster.dat";
                    }
                    else
                    {
                        strFileName = nCount + "DayIncrementalCBOTFXIDXScripMaster.dat";
                    }
                    long nSizeOfDownloadedFile = 0;
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out nSizeOfDownloadedFile))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "GetFileSize() Failed", 15);
                        return -1;
                    }
                    // Uses the FXIDX size check, the same one the FULL path uses.
                    if (-1 == m_objCBOTDataInfo.CheckFileSizeIntegrityFXIDX(nSizeOfDownloadedFile))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "CheckFileSizeIntegrityFXIDX() Failed", 15);
                        return -1;
                    }
                    if (!(System.IO.File.Exists(strMastersPath + strFileName)))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File not exists, File :" + strFileName, 15);
                        return -1;
                    }
                    // Loads the day's file into the temporary FXIDX info. ProcessCBOTFXIDXMasters
                    // later folds that info into the main info through
                    // AddOrUpdateTempToMainCBOTFXIDXScripFileInfo.
                    if (-1 == m_objCBOTDataInfo.InitialiseCBOTFXIDXScripMasterFTPFileInfo(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "InitialiseCBOTFXIDXScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    // Each file's temp max time must be at least the baseline taken before the run
                    // started.
                    if (m_objCBOTDataInfo.GetFXIDXTempMaxLastUpdateTime() < nCBOTFXIDXMaxLTU)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, 15);
                        return -1;
                    }
                    // Deleted once its info is loaded. The slot checks below read only the times
                    // the data-info object holds.
                    System.IO.File.Delete(strMastersPath + strFileName);

                    int nTempFileMaxTime = m_objCBOTDataInfo.GetFXIDXTempMaxLastUpdateTime();
                    int nTempFileMinTime = m_objCBOTDataInfo.GetFXIDXTempMinLastUpdateTime();

                    // Slot mapping as in the commodity loader: 0 is CurrentDay, 1 to 6 are First
                    // through Sixth, and a higher count is neither checked nor logged.
                    if (nCount == 0)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (nCount == 1)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (nCount == 2)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (nCount == 3)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (nCount == 4)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (nCount == 5)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (nCount == 6)
                    {
                        if (nTempFileMaxTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempFileMinTime != m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCBOTFXIDXScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessCBOTFXIDXScripMasters()", m_stTerminalMastersTimeInfo.TerminalCBOTFXIDXScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after a FULL swap and reload, or after every incremental file has passed its
            // checks.
            return 0;
        }

        /// <summary>
        /// Follows the same three-step sequence as ProcessCBOTFXIDXMasters for the commodity scrip
        /// master: load, merge temp into main, write. It stops at the first -1.
        /// </summary>
        private short ProcessCBOTCommodityMasters()
        {
            if (-1 == ProcessCBOTCommodityScripMasters())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTCommodityMasters()", "ProcessCBOTCommodityScripMasters() Failed", 15);
                return -1;
            }
            // The merge runs only after the loader returned something other than -1.
            if (-1 == m_objCBOTDataInfo.AddOrUpdateTempToMainCBOTCommodityScripFileInfo())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTCommodityMasters()", "AddOrUpdateTempToMainCBOTCommodityScripFileInfo() Failed", 15);
                return -1;
            }
            // Writes only once the merge has succeeded.
            if (-1 == m_objCBOTDataInfo.WriteCBOTCommodityScrip())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTCommodityMasters()", "WriteCBOTCommodityScrip() Failed", 15);
                return -1;
            }
            // Success is logged only after all three steps have passed.
            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCBOTCommodityMasters()", "CBOT Commodity Masters Successfully Downloaded.", 15);
            return 0;
        }

        #endregion
    }
}
