/*
 * Brings the ICE Europe FAO scrip master up to date on disk and runs the ICE Europe commodity
 * master steps. Both methods are parts of the terminal form and share m_objICEDataInfo and the
 * terminal time-info structures. The FAO routine first asks FindIncrementalOrFull, and for
 * incremental runs also CheckIncrementalRecords, which download type to use; m_enumDownloadType is
 * set through ref and read afterward, so those calls must come first. A full run downloads one
 * file, checks it and swaps it in as the live master, reopening the shared read stream; an
 * incremental run downloads day files one at a time and checks each file's time range. Every step
 * logs and returns -1 on the first failure, and 0 on success.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;

using System.IO;

using System.Net.Sockets;
using System.Net.NetworkInformation;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_Tullett;
using TickerPlant_CMOTSNews;
using TickerPlant_ICE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_ECOIND;
using System.Security;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region FUNCTIONS
        #region ICE EUROPE FAO
        /// <summary>
        /// Returns 0 when the FAO master is current or has been updated, and -1 after logging the
        /// first failed step. iOriginalMaxTime is read before any download and is the floor that
        /// every loaded file's latest update time must reach, so no file older than the data
        /// already held is accepted.
        /// </summary>
        private short ProcessICEEUROPEFAOScripMasters()
        {

            String strFileName = "";
            // Bare file names are joined to this folder for the existence checks, deletes and the
            // replace below.
            String strSourcePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            // Filled by FindIncrementalOrFull with the number of incremental day files; the loop
            // below walks indexes iCount - 1 down to 0.
            int iCount = 0;

            // Read before any file is loaded, because the full path re-reads this same getter
            // after loading the new master and compares the two values.
            int iOriginalMaxTime = m_objICEDataInfo.GetICEEUROPEFAOMaxLastUpdateTime();


            // Passes both the current and the previous time info for this master; the decision
            // comes back through the ref arguments, and the return value only signals failure.
            if (-1 == FindIncrementalOrFull(iOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return -1;
            }

            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // An incremental choice is checked again here and m_enumDownloadType may be
                // changed through ref, so the branches below must read the field after this call
                // rather than a copy taken earlier.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo, iCount, ref m_enumDownloadType))
                {

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                    return -1;
                }
            }

            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                strFileName = "FullMaxICEFuturesEURScripMaster.dat";

                return 0;
            }

            // default(DownloadType) is the enum's zero value and is used here as the full-download
            // case; the downloaded file has a different name from the live master it will replace.
            if (default(DownloadType) == m_enumDownloadType)
                strFileName = "FTPICEFuturesEURScripMaster.dat";

            // Full path: the file must download, pass the size integrity check and exist in the
            // local folder before it is applied, so any failed step here leaves the live master
            // untouched.
            if ((default(DownloadType) == m_enumDownloadType) || (DownloadType.FULLMAX == m_enumDownloadType))
            {
                long iSize = 0;
                if (-1 == DownloadMastersFile(strFileName))
                {

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "Download of ICE FAO Scrip Master Failed, File : " + strFileName, 15);
                    return -1;
                }

                // The success log is written right after the download and before the size checks,
                // and it carries the total record count from the terminal time info.
                WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                if (-1 == GetFileSize(strFileName, out iSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "GetFileSize() failed.", 15);
                    return -1;
                }

                // GetFileSize reports the size through out and CheckFileSizeIntegrity receives
                // only that size; -1 from either one stops the run.
                if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(iSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "CheckFileSizeIntegrity() failed.", 15);
                    return -1;
                }

                // The existence check uses strSourcePath, so the download has to leave the file in
                // MarketViewTerminalMasters under the same bare name.
                if (false == File.Exists(strSourcePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File not exists.", 15);
                    return -1;
                }

                // Read and Create the FTP File Info, For FTP File Integrity and other file Info 

                if (DownloadType.FULLMAX == m_enumDownloadType)
                {

                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPEFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "InitialiseICEEUROPEFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    if (m_objICEDataInfo.GetICEEUROPEFAOTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, 15);
                        return -1;
                    }

                    File.Delete(strSourcePath + strFileName);
                }
                else if (default(DownloadType) == m_enumDownloadType)
                {

                    // Clears the in-memory FAO scrip data and closes the shared read stream before
                    // the replace, so this process does not hold the live master open when
                    // File.Replace overwrites it; File.Replace also needs
                    // ICEFuturesEURScripMaster.dat to exist already.
                    m_objICEDataInfo.CleanUpEUROPEFAOScripInfo();
                    CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO.Dispose();

                    // Move and Rename to ICEFuturesEURScripMaster.dat file.

                    File.Replace(strSourcePath + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + "ICEFuturesEURScripMaster.dat", null);

                    // The read stream is reopened on the replaced file, through
                    // TERMINAL_APP_STARTUP_PATH as in the replace above.
                    CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().l_ReadFileICEEUROPEFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\ICEFuturesEURScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // From here on the live master name is used. File.Replace kept no backup
                    // because its third argument is null, and it has removed the downloaded file,
                    // so a failure below returns -1 with the new file already in place.
                    String m_strFileNames = "ICEFuturesEURScripMaster.dat";

                    // Loads file info for the replaced live master; the check that follows
                    // requires the main max update time to be no earlier than the value read
                    // before the download.
                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPEFAOScripMasterFileInfo(m_strFileNames))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "InitialiseICEEUROPEFAOScripMasterFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    if (m_objICEDataInfo.GetICEEUROPEFAOMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, 15);
                        return -1;
                    }

                }
            }
            else
            {
                // Incremental path: indexes run from iCount - 1 down to 0, and index 0 names the
                // current-day file. Example: iCount 3 fetches
                // 2DayIncrementalICEFuturesEURScripMaster.dat, then
                // 1DayIncrementalICEFuturesEURScripMaster.dat, then
                // CurrentDayIncrementalICEFuturesEURScripMaster.dat. With iCount 0 the loop does
                // not run and the method returns 0.
                for (int iLoop = iCount - 1; iLoop >= 0; iLoop--)
                {
                    if (iLoop == 0)
                        strFileName = "CurrentDayIncrementalICEFuturesEURScripMaster.dat";
                    else
                        strFileName = iLoop + "DayIncrementalICEFuturesEURScripMaster.dat";

                    long iSize = 0;

                    // Each day file gets the same download, size, integrity and existence checks
                    // as the full file before it is read.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out iSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "GetFileSize() Failed", 15);
                        return -1;
                    }

                    if (-1 == m_objICEDataInfo.CheckFileSizeIntegrity(iSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "CheckFileSizeIntegrity() Failed", 15);
                        return -1;
                    }

                    if (false == File.Exists(strSourcePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File not exists, File :" + strFileName, 15);
                        return -1;
                    }

                    // Day files are read into the temporary FTP file info rather than the main
                    // info, which is why their max and min update times are fetched through the
                    // Temp getters below.
                    if (-1 == m_objICEDataInfo.InitialiseICEEUROPEFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "InitialiseICEEUROPEFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    // Each day file must reach at least the max update time held before the run; a
                    // file whose latest record is older is rejected.
                    if (m_objICEDataInfo.GetICEEUROPEFAOTempMaxLastUpdateTime() < iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, 15);
                        return -1;
                    }

                    // The local day file is deleted once its info is loaded. The time checks below
                    // use values already held in m_objICEDataInfo, so a failure after this point
                    // leaves no file behind to reprocess.
                    File.Delete(strSourcePath + strFileName);

                    int iMaxLastUpdateTime = m_objICEDataInfo.GetICEEUROPEFAOTempMaxLastUpdateTime();
                    int iMinLastUpdateTime = m_objICEDataInfo.GetICEEUROPEFAOTempMinLastUpdateTime();

                    // Index 0 is checked against the CurrentDay times and indexes 1 to 6 against
                    // FirstDay through SixthDay. Both max and min must match exactly, and each
                    // match writes a success log with that day's record count. Indexes above 6
                    // have no matching fields here, so they skip this check and the log.
                    if (0 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (1 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (2 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (3 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == iLoop)
                    {
                        if (iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessICEEUROPEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessICEEUROPEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalICEFuturesEuropeFXScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

            }

            // Reached after the full path has replaced the master, or after every day file has
            // passed its checks.
            return 0;
        }

        /// <summary>
        /// Runs the ICE Europe commodity steps in a fixed order:
        /// ProcessICEEUROPECommodityScripMasters, then
        /// AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo, then WriteICEEUROPECommodityScrip.
        /// Each step runs only if the one before did not return -1. The first failure is logged
        /// under this method's name and returns -1, and the success log is written only when all
        /// three pass.
        /// </summary>
        private short ProcessICEEUROPECommodityMasters()
        {
            if (-1 == ProcessICEEUROPECommodityScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPECommodityMasters()", "ProcessICEEUROPECommodityScripMasters() Failed", 15);
                return -1;
            }
            // The temporary scrip info is merged into the main info before
            // WriteICEEUROPECommodityScrip is called next.
            if (-1 == m_objICEDataInfo.AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPECommodityMasters()", "AddOrUpdateTempToMainICEEUROPECommodityScripFileInfo() Failed", 15);
                return -1;
            }
            if (-1 == m_objICEDataInfo.WriteICEEUROPECommodityScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPECommodityMasters()", "WriteICEEUROPECommodityScrip() Failed", 15);
                return -1;
            }
            // Written through CErrorLog.WriteSuccessLog rather than the form's own WriteSuccessLog
            // used by the FAO routine, so it carries no record count.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEEUROPECommodityMasters()", "ICE EUROPE Commodity Masters Successfully Downloaded.", 15);
            return 0;
        }
        #endregion
#endregion

    }
}
