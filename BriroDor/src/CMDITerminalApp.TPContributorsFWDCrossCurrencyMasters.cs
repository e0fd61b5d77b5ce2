/*
 * Downloads and checks the forward scrip master data for the TP contributors feed, choosing
 * between replacing the whole local master file and applying a chain of daily incremental files,
 * and separately runs the cross-currency master steps. Processing starts from the highest
 * last-update time held locally; FindIncrementalOrFull picks the download type and file count from
 * the current and previous terminal time info, and CheckIncrementalRecords can vet an incremental
 * choice. A full download replaces the local master file on disk and reloads it. Incremental files
 * are fetched from the highest index down to the current-day file; each one is read into temporary
 * info and matched against that day's expected minimum and maximum times before it is deleted.
 * Both methods share m_objTPContributorsDataInfo and m_enumDownloadType with the rest of the
 * partial form class, return -1 on the first failure after logging where it happened, and return 0
 * on success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using NorviNor;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

// Class for downloading Masters App
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // TPCONTRIBUTORS_FWD
        private short ProcessTPContributersFWDScripMasters()
        {
            // Stays empty unless a full-download branch or the incremental loop assigns it; the
            // same name is used for the remote download and for the file under strLocalFileName.
            String strFTPFileName = "";
            // Ends in a backslash because bare file names are appended to it directly for
            // File.Exists, File.Delete and File.Replace.
            string strLocalFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            int nFileCount = 0;
            // Captured once, before anything is downloaded, as the baseline for every later check:
            // each reloaded or temporary data set must reach at least this update time, or the
            // method fails. This rejects data older than what is already held locally.
            int TPContributorsFWDMaxLastUpdateTime = m_objTPContributorsDataInfo.GetTPContributorsFWDMaxLastUpdateTime();

            // Find Update Type
            if (-1 == FindIncrementalOrFull(TPContributorsFWDMaxLastUpdateTime,
                m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo,
                ref m_enumDownloadType, ref nFileCount))
            {
                // FindIncrementalOrFull fills m_enumDownloadType and nFileCount through ref. Those
                // two values decide every branch below: the file name, whether the local master is
                // replaced, and how many incremental files the loop fetches.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "FindIncrementalOrFull() failed", 15);
                return -1;
            }

            // Check Incremental Integrity
            if ((DownloadType.INCREMENTAL == m_enumDownloadType) &&
                (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo, nFileCount, ref m_enumDownloadType)))
            {
                // Runs only for INCREMENTAL. Because m_enumDownloadType is passed by ref,
                // CheckIncrementalRecords can change the type, so the branch taken below may
                // differ from the one FindIncrementalOrFull chose.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "CheckIncrementalRecords() failed", 15);
                return -1;
            }

            // Success Of Find Incremental and IntegrityCheck so record needs no download
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFTPFileName = "FullMaxTPContributorsFWDScripMaster.dat";
                return 0;
            }

            if (DownloadType.FULL == m_enumDownloadType)
            {
                // Name of the full master file on the server. The incremental loop builds its own
                // names, so this assignment matters only on the full path.
                strFTPFileName = "FTPTPContributorsFWDScripMaster.dat";
            }

            // DownloadType.FULL or DownloadType.FULLMAX
            if (DownloadType.FULL == m_enumDownloadType || m_enumDownloadType == DownloadType.FULLMAX)
            {
                // Filled through out by GetFileSize and then handed to the size integrity check.
                long lFileSize = 0;

                // Download Master Files
                if (-1 == DownloadMastersFile(strFTPFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "DownloadMastersFile()", 15);
                    return -1;
                }
                // The success log uses TotalNoOfRecords from the terminal time info and is written
                // right after the download, before the size and existence checks have run.
                WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Get File Size
                if (-1 == GetFileSize(strFTPFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "GetFileSize()", 15);
                    return -1;
                }

                // Check File Size Integrity
                if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFWDFileSizeIntegrity(lFileSize))
                {
                    // The size check is delegated to the data info object. A -1 stops here, before
                    // any local master file or in-memory info is touched.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "CheckTPContributorsFWDFileSizeIntegrity()", 15);
                    return -1;
                }

                // FileExists
                if (!File.Exists(strLocalFileName + strFTPFileName))
                {
                    // Checks the downloaded copy in the local masters folder; later steps replace
                    // the master with this exact path, so it must be present.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File not exists", 15);
                    return -1;
                }

                if (DownloadType.FULLMAX == m_enumDownloadType)
                {
                    // ReadFile
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFWDScripMasterFTPFileInfo(strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "InitialiseTPContributorsFWDScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }

                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFWDMaxLastUpdateTime() < TPContributorsFWDMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "Condition(GetTempTPContributorsFWDMaxLastUpdateTime) failed", 15);
                        return -1;
                    }

                    // Delete FTP File
                    File.Delete(strLocalFileName + strFTPFileName);

                    // Close FWD File
                    CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                }
                else if (DownloadType.FULL == m_enumDownloadType)
                {
                    // Clean Up Info
                    m_objTPContributorsDataInfo.CleanUpFwdScripInfo();

                    // Close File
                    CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                    // CleanUpFwdScripInfo has already cleared the in-memory forward info. The
                    // shared reader is closed and disposed before File.Replace, so no handle from
                    // this process stays open on the file being replaced.
                    CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Dispose();
                    
                    // Replace File
                    File.Replace(strLocalFileName + strFTPFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsFWDScripMaster.dat", null);

                    // Open 
                    CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile();
                    // File.Replace moves the downloaded file over
                    // TPContributorsFWDScripMaster.dat, so the downloaded name no longer exists
                    // afterwards. It keeps no backup because the backup argument is null, and it
                    // throws if the destination file is missing. The info is then rebuilt from the
                    // replaced file.
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFWDScripMasterFileInfo("TPContributorsFWDScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "InitialiseTPContributorsFWDScripMasterFileInfo() failed", 15);
                        return -1;
                    }

                    // The reloaded maximum update time must not fall below the baseline. For
                    // example, a baseline of 1000 with a reloaded maximum of 990 fails, while 1000
                    // or more passes. By this point the new file has already replaced the old one
                    // on disk, so a failure here leaves it in place.
                    if (m_objTPContributorsDataInfo.GetTPContributorsFWDMaxLastUpdateTime() < TPContributorsFWDMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "Condition(GetTPContributorsFWDMaxLastUpdateTime) failed", 15);
                        return -1;
                    }

                    // Close FWD File
                    CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                }
            }

            // CurrentDay, FirstDay, SecondDay, ThirdDay, FourthDay, FifthDay, SixthDay
            else
            {
                // Counts down so that index 0, the current-day file, is processed last. For
                // example, nFileCount 3 handles "2Day…", then "1Day…", then "CurrentDay…". With
                // nFileCount 0 the loop does not run, and the method still closes the reader and
                // returns 0.
                for (int inx = (nFileCount - 1); 0 <= inx; inx--)
                {
                    if (inx == 0)
                    {
                        strFTPFileName = "CurrentDayIncrementalTPContributorsFWDScripMaster.dat";
                    }
                    else
                    {
                        // An index above 0 becomes a numeric prefix; for example, inx 4 gives
                        // "4DayIncrementalTPContributorsFWDScripMaster.dat".
                        strFTPFileName = Convert.ToString(inx) + "DayIncrementalTPContributorsFWDScripMaster.dat";
                    }
                    // Reset for each file, so the size check only sees the size of the current
                    // download.
                    long lFileSize = 0;

                    // Download Master Files
                    if (-1 == DownloadMastersFile(strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "DownloadMastersFile() failed", 15);
                        return -1;
                    }

                    // Get File Size
                    if (-1 == GetFileSize(strFTPFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "GetFileSize() failed", 15);
                        return -1;
                    }

                    // Check File Size Integrity
                    if (-1 == m_objTPContributorsDataInfo.CheckTPContributorsFWDFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "CheckTPContributorsFWDFileSizeIntegrity() failed", 15);
                        return -1;
                    }

                    if (!File.Exists(strLocalFileName + strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "file not exists", 15);
                        return -1;
                    }

                    // ReadFile
                    if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFWDScripMasterFTPFileInfo(strFTPFileName))
                    {
                        // Reading the incremental file fills the temporary info whose minimum and
                        // maximum update times are queried below. A -1 here leaves the downloaded
                        // file on disk.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "InitialiseTPContributorsFWDScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }

                    // Every file in the chain is compared with the same baseline taken before the
                    // loop, not with the previous file's maximum.
                    if (m_objTPContributorsDataInfo.GetTempTPContributorsFWDMaxLastUpdateTime() < TPContributorsFWDMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "Condition(GetTempTPContributorsFWDMaxLastUpdateTime) failed", 15);
                        return -1;
                    }

                    // Delete FTP File
                    File.Delete(strLocalFileName + strFTPFileName);
                    // Read after File.Delete, so both times come from the info already loaded in
                    // memory, not from the file.
                    int nTempTPContributorsFWDMaxLastUpdateTime = m_objTPContributorsDataInfo.GetTempTPContributorsFWDMaxLastUpdateTime();
                    int nTempTPContributorsFWDMinLastUpdateTime = m_objTPContributorsDataInfo.GetTempTPContributorsFWDMinLastUpdateTime();

                    if (inx == 0)
                    {

                        // The current-day file must match both the expected CurrentDay maximum and
                        // minimum exactly, not just fall inside that range. One mismatch aborts
                        // the whole chain, and files already applied are not rolled back here.
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                            || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (inx == 1)
                    {
                        // Index 1 is matched against the FirstDay fields. Each index from 0 to 6
                        // pairs with one day's maximum time, minimum time and record count in the
                        // terminal time info.
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                            || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        // The success log uses that day's own record count, not the total count
                        // used on the full path.
                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (inx == 2)
                    {
                        // Same exact-match rule for the SecondDay fields; only the message text
                        // differs from the current-day case.
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                            || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (inx == 3)
                    {
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                            || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (inx == 4)
                    {
                        // FourthDay fields are checked the same way; the order of the checks
                        // inside the loop does not matter because exactly one index matches per
                        // pass.
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                            || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (inx == 5)
                    {
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                             || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (inx == 6)
                    {
                        // SixthDay fields, checked the same way.
                        if (nTempTPContributorsFWDMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                           || nTempTPContributorsFWDMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributersFWDScripMasters()", "File Max and Min Time Integrity,File :" + strFTPFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFTPFileName, "ProcessTPContributersFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTPContributorsFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                // Close FWD File
                CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
            }
            // Reached after the full path or after the whole incremental chain succeeds; 0 tells
            // the caller this master set is done.
            return 0;
        }

        /// <summary>
        /// Runs three steps in a fixed order: download and stage the cross-currency scrip data,
        /// merge the temporary info into the main info, then write the main info to the terminal
        /// masters file. Each step needs the previous one to have succeeded. The first -1 is logged
        /// and returned, so a failed download never reaches the merge or the write.
        /// </summary>
        private short ProcessTPContributorsCrossCurrencyMasters()
        {
            if (-1 == ProcessTPContributersCrossCurrencyScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsCrossCurrencyMasters()", "ProcessTPContributersCrossCurrencyScripMasters() failed", 15);
                // Stopping here leaves the main cross-currency info and the terminal masters file
                // unchanged by this method.
                return -1;
            }

            // Add or Update From Temporary Local Info to Actual Info
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo())
            {
                // Merging only makes sense after the staging step has filled the temporary info;
                // adding or updating moves those records into the main info.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsCrossCurrencyMasters()", "AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo() failed", 15);
                return -1;
            }

            // Write to Terminal Masters File
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsCrossCurrencyScrip())
            {
                // Writing comes after the merge, so the terminal masters file reflects the merged
                // main info rather than only the staged records.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsCrossCurrencyMasters()", "WriteTPContributorsCrossCurrencyScrip() failed", 15);
                return -1;
            }

            // Logged only once all three steps have returned something other than -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsCrossCurrencyMasters()", "SUCCESS", 15);

            return 0;
        }
    }
}
