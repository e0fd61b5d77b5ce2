/*
 * Updates the terminal's master files. The SMX FAO scrip master is updated by a full download or
 * by a series of day-by-day incremental files. The GBOT index and FAO masters are updated by a
 * fixed sequence of steps. Each step returns a short, 0 for success and -1 for failure; callers
 * check it, log the failed step with CErrorLog under the relevant master, and usually stop. The
 * SMX path shares form state: m_enumDownloadType picks the branch, m_objSMXDataInfo holds the
 * loaded data and its last-update times, and m_stTerminalMastersTimeInfo holds the expected times
 * and record counts each file is checked against.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Tickerplant_SpreadSymbol;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region Process SMX Masters

        /// <summary>
        /// Brings the local SMX FAO scrip master up to date and returns 0 on success or -1 at the
        /// first failed step. The last-update time read on entry is the floor that every downloaded
        /// file must reach; a file whose own max time is lower is rejected.
        /// </summary>
        private short ProcessSMXFAOScripMasters()
        {
            string l_OutFileName = "";
            // Existence checks and deletes below look for downloaded files under this folder, the
            // same folder that holds SMXFAOScripMaster.dat.
            string l_TempPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_TotalIncremental = 0;

            // Read once before anything is downloaded, so every later comparison uses the time the
            // terminal had on entry, even after a full download reloads the data.
            int l_TempLastUpdateTime = m_objSMXDataInfo.GetSMXFAOMaxLastUpdateTime();

            // Takes the current and the previous terminal time info; the chosen download type
            // comes back in m_enumDownloadType and the number of incremental day files in
            // l_TotalIncremental, both through ref.
            if (-1 == FindIncrementalOrFull(l_TempLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_TotalIncremental))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOScripMasters()", "FindIncrementalOrFull() Failed ", (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                return -1;
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // CheckIncrementalRecords receives m_enumDownloadType by ref and may change it,
                // which is why the type is tested again below instead of assuming INCREMENTAL.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo, l_TotalIncremental, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOScripMasters()", "CheckIncrementalRecords() Failed", (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                    return -1;
                }
            }

            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_OutFileName = "FullMaxSMXFAOScripMaster.dat";

                return (0);
            }
            if (m_enumDownloadType == DownloadType.FULL)
            {
                l_OutFileName = "FTPSMXFAOScripMaster.dat";
            }

            // A full download fetches one file holding the whole master and swaps it in for the
            // local master; any other type goes to the incremental loop.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                
                long l_FTPFileSize = 0;
                if (-1 == DownloadMastersFile(l_OutFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "DownloadMastersFile() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                    return -1;
                }

                // This success entry is written right after the download, using TotalNoOfRecords
                // and before the size and integrity checks, so a logged success does not mean the
                // file was accepted.
                WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(l_OutFileName, out l_FTPFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "GetFileSize() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                    return -1;
                }

                // The size read from disk goes to m_objSMXDataInfo, which judges whether it is
                // acceptable; a -1 stops the update before the local master is touched.
                if (-1 == m_objSMXDataInfo.CheckFileSizeIntegrity(l_FTPFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                    return -1;
                }

                // A missing file at this point returns -1 without a log entry.
                if (!File.Exists(l_TempPath + l_OutFileName))
                {
                    return -1;
                }
                
				if (m_enumDownloadType == DownloadType.FULLMAX)
				{								
					if (-1 == m_objSMXDataInfo.InitialiseSMXScripMasterFTPFileInfo(l_OutFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "InitialiseSMXScripMasterFTPFileInfo() Failed , File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
						return -1;
					}
                    if (m_objSMXDataInfo.GetTempSMXFAOMaxLastUpdateTime() < l_TempLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
						return -1;
					}

					File.Delete(l_TempPath + l_OutFileName);
				}
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    // The SMX FAO data held by m_objSMXDataInfo is cleaned up and the shared
                    // reader stream disposed before the swap, because File.Replace cannot
                    // overwrite SMXFAOScripMaster.dat while that stream still holds it open.
                    m_objSMXDataInfo.CleanUpSMXFAO();
                    TickerPlant_SMX.CGetSMXFAOScripFromFile.GetObj_CGetSMXFAOScripFromFile().l_ReadFileSMXFAO.Dispose();
                    // File.Replace moves the downloaded file onto SMXFAOScripMaster.dat with no
                    // backup, so the old master is gone after this call and the downloaded name no
                    // longer exists. It throws rather than returning -1 if the destination file
                    // does not exist.
                    File.Replace(l_TempPath + l_OutFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SMXFAOScripMaster.dat", null);
                    // The reader is reopened on the new master immediately after the swap, because
                    // later lookups read through this stream. The path is built from
                    // TERMINAL_APP_STARTUP_PATH, as in the Replace call.
                    TickerPlant_SMX.CGetSMXFAOScripFromFile.GetObj_CGetSMXFAOScripFromFile().l_ReadFileSMXFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SMXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
					// Reloads the file info from the replaced master under its main name, so the
					// check below reads the new data.
					if (-1 == m_objSMXDataInfo.InitialiseSMXScripMasterFileInfo("SMXFAOScripMaster.dat"))
					{
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "InitialiseSMXScripMasterFileInfo() Failed , File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
						return -1;
					}
                    // After a full reload, the main max time must still be at least the time read
                    // on entry. A lower value means the new file is older than what the terminal
                    // already had, and the method fails even though the old file has already been
                    // replaced.
                    if (m_objSMXDataInfo.GetSMXFAOMaxLastUpdateTime() < l_TempLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
						return -1;
					}
                }
            }
            else
            {
                // Incremental files are fetched from the highest index down to 0. Example: with
                // l_TotalIncremental = 3 the order is 2DayIncrementalSMXFAOScripMaster.dat,
                // 1DayIncrementalSMXFAOScripMaster.dat, then
                // CurrentDayIncrementalSMXFAOScripMaster.dat. With 0 the loop does not run and the
                // method returns 0.
                for (int i = l_TotalIncremental - 1; i >= 0; i--)
                {
                    // Index 0 is the current day's file and has its own name; every other index is
                    // prefixed to DayIncrementalSMXFAOScripMaster.dat.
                    if (i == 0)
                    {
                        l_OutFileName = "CurrentDayIncrementalSMXFAOScripMaster.dat";
                    }
                    else
                    {
                        l_OutFileName = i + "DayIncrementalSMXFAOScripMaster.dat";
                    }
                    
                    long l_FTPFileSize = 0;
                    // The same download, size, integrity and existence checks as the full branch
                    // run for each day file, and the first failure ends the whole method, so later
                    // files in the order are not fetched.
                    if (-1 == DownloadMastersFile(l_OutFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "DownloadMastersFile() Failed , File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }
                    if (-1 == GetFileSize(l_OutFileName, out l_FTPFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "GetFileSize() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }
                    
                    if (-1 == m_objSMXDataInfo.CheckFileSizeIntegrity(l_FTPFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }

                    if (!File.Exists(l_TempPath + l_OutFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File not exists, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }

                    // Loads the downloaded file through InitialiseSMXScripMasterFTPFileInfo; the
                    // GetTemp getters below then report that file's max and min last-update times.
                    if (-1 == m_objSMXDataInfo.InitialiseSMXScripMasterFTPFileInfo(l_OutFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "InitialiseSMXScripMasterFTPFileInfo() Failed, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }

                    // Each day file must reach at least the time read on entry. Example: with an
                    // entry time of 500, a file whose max is 480 fails here.
                    if (m_objSMXDataInfo.GetTempSMXFAOMaxLastUpdateTime() < l_TempLastUpdateTime)
                    {                        
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "Original MAx Time less than MaxLastUpdateTime, File : " + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                        return -1;
                    }

                    // The downloaded file is deleted once loaded. The time checks that follow use
                    // values read back through m_objSMXDataInfo, so a failure below leaves no
                    // downloaded file behind.
                    File.Delete(l_TempPath + l_OutFileName);

                    // Both times are read once here and compared with the expected pair for the
                    // same index.
                    int l_TempMaxLastUpdateTime = m_objSMXDataInfo.GetTempSMXFAOMaxLastUpdateTime();
                    int l_TempMinLastUpdateTime = m_objSMXDataInfo.GetTempSMXFAOMinLastUpdateTime();
					
                    // Each index from 0 to 6 is matched to its own expected Max/Min time pair and
                    // record count in TerminalTimeInfo: 0 to CurrentDay, 1 to FirstDay, and so on
                    // up to 6 and SixthDay. Both times must match exactly, and a success entry is
                    // written only when they do. An index of 7 or more matches no block and passes
                    // without this comparison or a success entry.
                    if (i == 0)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (l_TempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || (l_TempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSMXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_OutFileName, (short)ENUM_TERMINAL_MASTERS.SMXFAO);
                            return -1;
                        }
                        WriteSuccessLog(l_OutFileName, "ProcessSMXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSMXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after the full branch completes or after every incremental file has passed
            // its checks.
            return 0;
        }
        #endregion

        #region GBOT Downloading
   
        /// <summary>
        /// Runs the GBOT index masters first, then the GBOT FAO scrip masters, then merges and
        /// writes the FAO data. Returns 0 only when all the FAO steps succeed.
        /// </summary>
        private short ProcessGBOTFAOMasters()
        {
            // A failed index step is only logged. The method still goes on to the FAO masters, so
            // an index failure does not change the return value.
            if (-1 == ProcessGBOTIndexScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOMasters()", "ProcessGBOTIndexScripMasters Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
            }

            // From here on, each failure logs and returns -1, skipping the merge and write steps
            // that follow.
            if (-1 == ProcessGBOTFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOMasters()", "ProcessGBOTFAOScripMasters Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }

            // The merge of temporary FAO data into the main data runs between the FAO download
            // step and WriteGBOTFAOScrip, so the write is given the merged data.
            if (-1 == m_objGBOTDataInfo.AddOrUpdateTempToMainGBOTFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOMasters()", "AddOrUpdateTempToMainGBOTFAOScripFileInfo Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }

            if (-1 == m_objGBOTDataInfo.WriteGBOTFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOMasters()", "WriteGBOTFAOScrip() Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }
            // The success entry is written only after the FAO write succeeds; it says nothing
            // about whether the index step succeeded.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOMasters()", "GBOT FAO Masters Successfully Downloaded", (short)ENUM_TERMINAL_MASTERS.GBOT);
            return 0;
        } 

        /// <summary>
        /// Applies the same order to the index masters: process the download, merge temporary data
        /// into the main data, then write. The first failing step is logged and returns -1, and the
        /// later steps are skipped.
        /// </summary>
        private short ProcessGBOTIndexScripMasters()
        {
            if (-1 == ProcessGBOTIndexMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexScripMasters()", "ProcessGBOTIndexMasters() Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }

            if (-1 == m_objGBOTDataInfo.AddOrUpdateTempToMainGBOTIndexFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexScripMasters()", "AddOrUpdateTempToMainGBOTIndexFileInfo() Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }

            // WriteGBOTIndex runs only after the merge succeeds, so a failed merge leaves the
            // written index as it was.
            if (-1 == m_objGBOTDataInfo.WriteGBOTIndex())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexScripMasters()", "WriteGBOTIndex() Failed", (short)ENUM_TERMINAL_MASTERS.GBOT);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexScripMasters()", "GBOT Index Masters Successfully Downloaded", (short)ENUM_TERMINAL_MASTERS.GBOT);
            return 0;
        } 
        #endregion Process GBOT Downloading
    
    }
}
