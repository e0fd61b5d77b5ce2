/*
 * Downloads the BURSAMALAYSIA Financial FAO scrip master files, checks them and applies them, and
 * drives the refresh of the Financial Spread masters. The FAO path first takes the highest
 * last-update time that m_objBURSAMALAYSIADataInfo already holds. It then compares that time with
 * the current and previous terminal time info to choose a full or an incremental download, and it
 * keeps the choice in the shared m_enumDownloadType field. A full download replaces the local
 * master file and reloads it. An incremental download fetches the day files one at a time and
 * checks each file's time range against expected values. Both methods return 0 on success; at the
 * first failing step they log that step and return -1.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BURSAMALAYSIA;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region BURSAMALAYSIA Financial FAO

        /// <summary>
        /// Returns 0 when the FAO masters need nothing or were refreshed, and -1 at the first
        /// failing step. Each failure writes a level 15 error entry with the method name and
        /// returns at once, so any later steps, and any day files not yet reached, are not
        /// processed.
        /// </summary>
        private short ProcessBursaMalaysiaFinancialFAOScripMasters()
        {
            // Stays empty until a branch names a file. The FULL case sets it before the shared
            // download steps, and the incremental loop sets it again on each pass.
            string strBURSAMALAYSIAFinancialFAOFileName = "";

            // This is the local folder where downloaded master files are expected. The existence
            // checks, the deletes and the File.Replace source below all build their paths from it.
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int intFTPFileNumber = 0;
            // Read once, before anything is downloaded. Every file loaded later must report a max
            // time of at least this value, so a file older than the data already held is rejected.
            int intMaxLastUpdateTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime();

            // Uses the held max time and the current and previous time info to pick the download
            // type. The type is written into m_enumDownloadType by ref. intFTPFileNumber is also
            // filled by ref; the incremental loop below uses it as its file count.
            if ((-1) == FindIncrementalOrFull(intMaxLastUpdateTime,
                                              m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo,
                                              m_stPrevTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo,
                                              ref m_enumDownloadType, ref intFTPFileNumber))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return (-1);
            }

            // Short-circuit evaluation means CheckIncrementalRecords runs only when the type is
            // INCREMENTAL. Because it can rewrite m_enumDownloadType by ref, the type is read
            // again on every test below instead of being cached.
            if ((CMDITerminalApp.DownloadType.INCREMENTAL == m_enumDownloadType) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo, intFTPFileNumber, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                return (-1);
            }

            // When the type is FULLMAX, the method sets the file name and returns 0 at this point,
            // with no download and no check.
            if (m_enumDownloadType == CMDITerminalApp.DownloadType.FULLMAX)
            {
                strBURSAMALAYSIAFinancialFAOFileName = "FullMaxBURSAMALAYSIAFinancialFAOScripMaster.dat";
                return 0;
            }
            else if (CMDITerminalApp.DownloadType.FULL == m_enumDownloadType)
            {
                // The new master is downloaded under its own name, so the live
                // BURSAMALAYSIAFinancialFAOScripMaster.dat is left alone until the download, size
                // and existence checks have passed.
                strBURSAMALAYSIAFinancialFAOFileName = "FTPBURSAMALAYSIAFinancialFAOScripMaster.dat";
            }

            if ((CMDITerminalApp.DownloadType.FULL == m_enumDownloadType) || (CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType))
            {
                long nFileSize = 0;

                // DownloadMastersFile receives only the bare file name; the existence check
                // further down looks for it under strFilePath.
                if ((-1) == DownloadMastersFile(strBURSAMALAYSIAFinancialFAOFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "Download of BURSAMALAYSIA Financial FAO Scrip Master Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                    return (-1);
                }

                // The success entry is written as soon as the download returns, before the size
                // check, with the total record count from the current time info.
                WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize also takes the bare name and returns the byte count through its out
                // parameter; nFileSize keeps its value of 0 if it fails.
                if ((-1) == GetFileSize(strBURSAMALAYSIAFinancialFAOFileName, out nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "GetFileSize() failed.", 15);
                    return (-1);
                }

                // The data info object judges the downloaded byte count. A rejected size stops the
                // refresh before the live master file or the in-memory data is changed.
                if ((-1) == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFINANCIALFAO(nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "CheckFileSizeIntegrityBURSAMALAYSIAFinancialFAO() failed.", 15);
                    return (-1);
                }

                if ((false == File.Exists(strFilePath + strBURSAMALAYSIAFinancialFAOFileName)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File not exists.", 15);
                    return (-1);
                }

                if (CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType)
                {
                    if ((-1) == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo(strBURSAMALAYSIAFinancialFAOFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo() Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOTempMaxLastUpdateTime() < intMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    File.Delete(strFilePath + strBURSAMALAYSIAFinancialFAOFileName);
                }
                else if (CMDITerminalApp.DownloadType.FULL == m_enumDownloadType)
                {
                    // The current FAO data is cleaned up first, and the stream held by the shared
                    // reader is disposed next. That stream is open on the live master file, and
                    // its handle has to be released before File.Replace can overwrite the file.
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALFAO();

                    CGetBURSAMALAYSIAFINANCIALFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALFAO.Dispose();

                    // Moves the downloaded file over the live master file. The null backup name
                    // means no copy of the old master is kept, and after the call the downloaded
                    // file name no longer exists.
                    File.Replace(strFilePath + strBURSAMALAYSIAFinancialFAOFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIAFinancialFAOScripMaster.dat", null);
                    // A new read-write stream on the replaced file goes back onto the shared
                    // reader, so later reads see the new content. FileMode.OpenOrCreate opens the
                    // file if it exists and creates it if it does not.
                    CGetBURSAMALAYSIAFINANCIALFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + "BURSAMALAYSIAFinancialFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Reloads the main file info from the live master by its bare name. The check
                    // that follows rejects the result if the reloaded max time has fallen below
                    // the baseline taken at the start.
                    if ((-1) == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo("BURSAMALAYSIAFinancialFAOScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo() Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOMaxLastUpdateTime() < intMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }
                }
            }
            else
            {

                // Day files are fetched from the highest index down to 0. For example, an
                // intFTPFileNumber of 3 fetches 2DayIncremental, then 1DayIncremental, then
                // CurrentDayIncremental. A value of 0 or less runs no pass, and the method returns
                // 0.
                for (int intCounter = intFTPFileNumber - 1; intCounter >= 0; intCounter--)
                {
                    if (intCounter == 0)
                    {
                        strBURSAMALAYSIAFinancialFAOFileName = "CurrentDayIncrementalBURSAMALAYSIAFinancialFAOScripMaster.dat";
                    }
                    else
                    {
                        // Any index above 0 is placed in front of the fixed name, so an index of 4
                        // gives 4DayIncrementalBURSAMALAYSIAFinancialFAOScripMaster.dat.
                        strBURSAMALAYSIAFinancialFAOFileName = intCounter + "DayIncrementalBURSAMALAYSIAFinancialFAOScripMaster.dat";
                    }

                    long nFileSize = 0;

                    // Every day file passes the same checks in the same order before it is loaded:
                    // download, size, integrity and existence. The first failure ends the whole
                    // method.
                    if ((-1) == DownloadMastersFile(strBURSAMALAYSIAFinancialFAOFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    if ((-1) == GetFileSize(strBURSAMALAYSIAFinancialFAOFileName, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "GetFileSize() Failed", 15);
                        return (-1);
                    }

                    if ((-1) == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFINANCIALFAO(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "CheckFileSizeIntegrityBURSAMALAYSIAFinancialFAO() Failed", 15);
                        return (-1);
                    }

                    if ((false == File.Exists(strFilePath + strBURSAMALAYSIAFinancialFAOFileName)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File not exists, File :" + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    // The day file is loaded through the FTP file info call, not the main file
                    // info call. The Temp max and min getters below are read right after this
                    // load, so the load has to come first.
                    if ((-1) == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo(strBURSAMALAYSIAFinancialFAOFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFTPFileInfo() Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    // The day file's temporary max time must be at least the baseline taken before
                    // any download. Otherwise the file is refused, even if earlier day files in
                    // this loop were already loaded.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOTempMaxLastUpdateTime() < intMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strBURSAMALAYSIAFinancialFAOFileName, 15);
                        return (-1);
                    }

                    // The local copy is deleted once it has been loaded. The time checks below use
                    // only the values the load read from it.
                    File.Delete(strFilePath + strBURSAMALAYSIAFinancialFAOFileName);

                    // The temporary max and min times are saved once here, so the range check
                    // below compares the values read from this day file.
                    int intTempMaxLastUpdateTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOTempMaxLastUpdateTime();

                    int intTempMinLastUpdateTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOTempMinLastUpdateTime();

                    // Separate if blocks choose, by index, which expected max and min pair in the
                    // current time info the file must match exactly. Index 0 uses CurrentDay, and
                    // indexes 1 to 6 use FirstDay through SixthDay. An index above 6 matches no
                    // block, so that file gets no range check and no success entry.
                    if (intCounter == 0)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        // The success entry uses that day's own record count from the same time
                        // info, not the total count used by the full download.
                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // For example, at index 1 both the temporary max and the temporary min must
                    // equal FirstDayMaxTime and FirstDayMinTime. A difference in either value
                    // fails the method.
                    if (intCounter == 1)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);

                    }
                    if (intCounter == 2)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);

                    }
                    if (intCounter == 3)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);

                    }
                    if (intCounter == 4)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);

                    }
                    if (intCounter == 5)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);

                    }
                    if (intCounter == 6)
                    {
                        if ((intTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (intTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strBURSAMALAYSIAFinancialFAOFileName, 15);
                            return (-1);
                        }

                        WriteSuccessLog(strBURSAMALAYSIAFinancialFAOFileName, "ProcessBursaMalaysiaFinancialFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);

                    }
                }
            }
            // Reached after a FULL refresh succeeds, after every incremental day file passes, or
            // when the loop runs no pass at all.
            return 0;
        }

        #endregion BURSAMALAYSIA Financial FAO

		#region BURSAMALAYSIA Financial Spread

        /// <summary>
        /// Refreshes the Financial Spread masters in three steps in a fixed order: process the
        /// spread scrip master files, add or update the temporary scrip info into the main info,
        /// then write the scrip data. Each step runs only if the one before it returned something
        /// other than -1. A failure logs the failing step and returns -1, so the write never runs
        /// after a failed merge.
        /// </summary>
        private short ProcessBursaMalaysiaFinancialSpreadMasters()
        {
            if ((-1) == ProcessBursaMalaysiaFinancialSpreadScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialSpreadMasters()", "ProcessBursaMalaysiaFinancialSpreadScripMasters() Failed", 15);
                return (-1);
            }

            // Runs only after the scrip masters were processed without error, so the temporary
            // info it moves into the main info comes from that processing.
            if(-1 == m_objBURSAMALAYSIADataInfo.AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALSPREADScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialSpreadMasters()", "AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALSPREADScripFileInfo() Failed", 15);
                return (-1);
            }

            // The write comes after the merge, so it works on main info that already holds the
            // added or updated entries.
            if (-1 == m_objBURSAMALAYSIADataInfo.WriteBURSAMALAYSIAFINANCIALSPREADScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialSpreadMasters()", "WriteBURSAMALAYSIAFINANCIALSPREADScrip() Failed", 15);
                return (-1);
            }

            // The success entry is written only after all three steps have passed, and the method
            // then returns 0.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialSpreadMasters()", "BURSAMALAYSIA Financial Spread Masters Successfully Downloaded.", 15);

            return 0;
        }

		#endregion

	}
}
