/*
 * Brings the terminal's international FOREX spot and forward scrip master files up to date, with
 * one method per master, each returning 0 on success and -1 at the first failing step. Each method
 * takes the newest update time already held by m_objIntlFOREXDataInfo. It then lets
 * FindIncrementalOrFull, and for an incremental result CheckIncrementalRecords, choose the
 * download type in the shared field m_enumDownloadType. After that it returns at once for FULLMAX,
 * fetches and swaps in one complete file for FULL, and otherwise walks the day-numbered
 * incremental files. Every downloaded file passes DownloadMastersFile, GetFileSize and
 * CheckFileSizeIntegrity before it is loaded. Its loaded update times are then checked against the
 * starting time and, for day files, against the per-day times in m_stTerminalMastersTimeInfo. Both
 * methods overwrite m_enumDownloadType, so each one must read it only after its own
 * FindIncrementalOrFull call.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.IO;
using System.IO.Ports;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;

using System.Security.Cryptography;
using System.Net.NetworkInformation;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;

using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using BriroDor;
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
using TickerPlant_ECOIND;
using TickerPlant_DCE;

using TickerPlant_CSE;
using TickerPlant_ACE;
using VelviNor;
using TickerPlant_NSEL;
using TorveZo;
using NorviNor;
using TordaVia;
using SelveLor;
using DalvaRix;
using Tickerplant_SpreadSymbol;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Updates the spot master and returns 0 on success, or -1 after the failed step, mostly
        /// with a log entry. A failure part way through an incremental run stops at that file, so
        /// day files with higher counts have already been loaded and deleted by then.
        /// </summary>
        private short ProcessIntlFOREXSpotScripMasters()
        {
            string l_strFTPFileName = "";

            // Downloaded files are looked for in this folder under the startup path. File names
            // are appended straight onto it, so the trailing backslash is required.
            string l_strTerminalMastersDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // FindIncrementalOrFull fills this by ref. For an incremental run it sets how many day
            // files the loop below walks.
            int l_iNoOfIncrementalFiles = 0;

            // Snapshot of the newest update time loaded before this run. Every file loaded later
            // must carry a max time at least this large. For example, with a snapshot of 5000, a
            // file whose max time is 4990 is rejected.
            int l_iCurrentDatTime = m_objIntlFOREXDataInfo.GetIntlFOREXSpotMaxLastUpdateTime();

            // Find Whether Current Date and FTP Date Data is Same?
            if (-1 == FindIncrementalOrFull(l_iCurrentDatTime,
                m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo,
                ref m_enumDownloadType,
                ref l_iNoOfIncrementalFiles))
            {
                // FindIncrementalOrFull compares the snapshot with the current and previous spot
                // time-info records and writes both the download type and the file count. When it
                // returns -1, neither value is used.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    " ProcessIntlFOREXSpotScripMasters()",
                                    "FindIncrementalOrFull() Failed",
                                    15);

                return -1;
            }

            // Only an incremental decision is checked further. CheckIncrementalRecords gets
            // m_enumDownloadType by ref and can replace it, so every branch below tests the field
            // again instead of relying on the first decision.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Find Number of Records in Masters.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo,
                                                    l_iNoOfIncrementalFiles,
                                                    ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "CheckIncrementalRecords() Failed",
                                        15);

                    return -1;
                }
            }
            // A FULLMAX decision ends the method here with 0, so nothing is downloaded for it in
            // this method.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_strFTPFileName = "FullMaxIntlFOREXSpotScripMaster.dat";
                return 0;
            }
            else
            {
                // FULL fetches one complete master under this name. For any other type the name
                // stays empty until the loop sets it.
                if (m_enumDownloadType == DownloadType.FULL)
                {
                    l_strFTPFileName = "FTPIntlFOREXSpotScripMaster.dat";
                }
            }

            // Every type other than FULL or FULLMAX, incremental included, goes to the else branch
            // and its day-file loop.
            if(m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                //Fresh download without any integration. Copy file to destination directory
                long l_lcFileSize = 0;
                // DownloadMastersFile gets only the bare file name. The existence check further
                // down looks for that name under l_strTerminalMastersDirPath.
                if (-1 == DownloadMastersFile(l_strFTPFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "DownloadMastersFile() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                // The count written here is TotalNoOfRecords from the spot time info, not a count
                // read from the file. It is logged as soon as the download returns and before the
                // size checks.
                WriteSuccessLog(l_strFTPFileName, "ProcessIntlFOREXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize fills l_lcFileSize through out and returns -1 on failure. The size
                // is then passed to CheckFileSizeIntegrity, whose -1 also stops the run.
                if (-1 == GetFileSize(l_strFTPFileName, out l_lcFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "GetFileSize() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                if (-1 == m_objIntlFOREXDataInfo.CheckFileSizeIntegrity(l_lcFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "CheckFileSizeIntegrity() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                // The downloaded file must exist in the masters folder before anything is loaded
                // from it. In this method a missing file returns -1 with no log entry.
                if (false == File.Exists(l_strTerminalMastersDirPath + l_strFTPFileName))
                {
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    //Full Max
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexSpotScripMasterFTPFileInfo(l_strFTPFileName))
                    {
                        return -1;
                    }

                    if (m_objIntlFOREXDataInfo.GetTempIntlFOREXSpotMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "Condition(GetTempIntlFOREXSpotMaxLastUpdateTime) Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    File.Delete(l_strTerminalMastersDirPath + l_strFTPFileName);
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    //Full Refresh

                    m_objIntlFOREXDataInfo.CleanUpSpotScripInfo();

                    //INTLFOREXSpot Instance and File Stream Object Will Be Closed Here.
                    //CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile() Will Be Called To 
                    //Initialize IntlFOREXSpotScripMaster.dat in Read Mode To Serve Further INTL_FOREXSpot Requests from Terminal.

                    CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot.Dispose();

                    //INTLFOREX
                    File.Replace(l_strTerminalMastersDirPath + l_strFTPFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\IntlFOREXSpotScripMaster.dat", null);

                    //INTLFOREX Spot
                    CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile();

                    // The steps above run in a set order. First the spot info is cleaned up and
                    // the reader held by the spot singleton is disposed. Then File.Replace
                    // overwrites IntlFOREXSpotScripMaster.dat with the downloaded file; this moves
                    // the source file away and, with a null third argument, keeps no backup. Last,
                    // the singleton getter is called again. Only then is the file info rebuilt
                    // from the replaced master under its fixed name.
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexSpotScripMasterFileInfo("IntlFOREXSpotScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "InitialiseIntlForexSpotScripMasterFileInfo() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    // The reloaded full master must not be older than what was loaded before the
                    // run. Its max update time is compared with the starting snapshot, so 4990
                    // against a snapshot of 5000 fails and returns -1.
                    if (m_objIntlFOREXDataInfo.GetIntlFOREXSpotMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "Condition(GetIntlFOREXSpotMaxLastUpdateTime) Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }
                }
            }
            else
            {
                //File Names Will Be Like
                //1DayIncrementalIntlFOREXSpotScripMaster.dat,2DayIncrementalIntlFOREXSpotScripMaster.dat

                for (int l_iCount = l_iNoOfIncrementalFiles - 1; l_iCount >= 0; l_iCount--)
                {
                    // The loop counts down from l_iNoOfIncrementalFiles - 1 to 0, so count 0, the
                    // CurrentDay file, comes last. With 3 files the names are
                    // 2DayIncrementalIntlFOREXSpotScripMaster.dat, then
                    // 1DayIncrementalIntlFOREXSpotScripMaster.dat, then
                    // CurrentDayIncrementalIntlFOREXSpotScripMaster.dat. With 0 files the body
                    // never runs and the method returns 0.
                    if (l_iCount == 0)
                    {
                        l_strFTPFileName = "CurrentDayIncrementalIntlFOREXSpotScripMaster.dat";
                    }
                    else
                    {
                        // Adding an int to a string puts the count in front of the name. For
                        // example, count 4 gives 4DayIncrementalIntlFOREXSpotScripMaster.dat.
                        l_strFTPFileName = l_iCount + "DayIncrementalIntlFOREXSpotScripMaster.dat";
                    }

                    // Declared fresh on each pass, so one day file's size never carries over to
                    // the next.
                    long l_lcFileSize = 0;

                    // Each day file goes through the same download, size and existence checks as a
                    // full file. Any failure abandons the remaining lower-count files, the
                    // CurrentDay file included.
                    if (-1 == DownloadMastersFile(l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "DownloadMastersFile() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    if (-1 == GetFileSize(l_strFTPFileName, out l_lcFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "GetFileSize() Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    if (-1 == m_objIntlFOREXDataInfo.CheckFileSizeIntegrity(l_lcFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "CheckFileSizeIntegrity() Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    // Unlike the full-file path of this method, a missing day file is logged
                    // before -1 is returned.
                    if (false == File.Exists(l_strTerminalMastersDirPath + l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "File not exists",
                                        15);

                        return -1;
                    }

                    //Incremental download. Integrate with main file and remove the files
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexSpotScripMasterFTPFileInfo(l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "InitialiseIntlForexSpotScripMasterFTPFileInfo() Failed, File :" + l_strFTPFileName,
                                        15);
                        return -1;
                    }

                    // The Temp max time is read right after the day file is loaded. It must not
                    // fall below the starting snapshot, or the run stops before the file is
                    // deleted.
                    if (m_objIntlFOREXDataInfo.GetTempIntlFOREXSpotMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXSpotScripMasters()",
                                        "Condition(GetTempIntlFOREXFwdMaxLastUpdateTime) Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    // The day file is deleted as soon as it has been loaded and has passed the
                    // snapshot test. This happens before its times are compared with the time info
                    // below, so a later mismatch leaves no copy of the file in the folder.
                    File.Delete(l_strTerminalMastersDirPath + l_strFTPFileName);

                    // Both Temp times are read after the delete, so they come from
                    // m_objIntlFOREXDataInfo and not from the file on disk.
                    int l_iMaxLastUpdateTime = m_objIntlFOREXDataInfo.GetTempIntlFOREXSpotMaxLastUpdateTime();

                    int l_iMinLastUpdateTime = m_objIntlFOREXDataInfo.GetTempIntlFOREXSpotMinLastUpdateTime();

                    // Each count from 0 to 6 has its own expected max and min pair in the spot
                    // time info: 0 uses CurrentDay, 1 uses FirstDay, and so on up to 6, which uses
                    // SixthDay. Both values must match exactly, so a file with the right max but a
                    // different min still fails. A count above 6 matches no block and gets neither
                    // a check nor a success log.
                    if (l_iCount == 0)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, File :" + l_strFTPFileName,
                                            15);

                            return -1;
                        }
                        // Success is logged with the day's record count from the time info, the
                        // same way as TotalNoOfRecords on the full path.
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }

                    // Count 1 is the 1DayIncremental file, checked against FirstDayMaxTime and
                    // FirstDayMinTime.
                    if (l_iCount == 1)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=1",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Count 2 pairs the 2DayIncremental file with the SecondDay values. The
                    // pattern continues up to count 6.
                    if (l_iCount == 2)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=2",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (l_iCount == 3)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                        || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=3",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if(l_iCount == 4)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=4",
                                            15);

                            return -1;
                        }

                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Count 5 pairs the 5DayIncremental file with FifthDayMaxTime, FifthDayMinTime
                    // and FifthDayNoOfRecords.
                    if (l_iCount == 5)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=5",
                                            15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);

                    }

                    // Count 6 is the highest count with its own expected pair, taken from the
                    // SixthDay fields.
                    if (l_iCount == 6)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                             || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXSpotScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=6",
                                            15);

                            return -1;
                        }

                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXSpotScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after a FULL replace has passed its time check, or after every day file has
            // been loaded, checked and deleted.
            return 0;
        }

        /// <summary>
        /// Same flow as the spot method, but for the forward master. It uses the forward time-info
        /// records, the Fwd getters and initialisers of m_objIntlFOREXDataInfo, and the forward
        /// singleton reader. It returns 0 on success and -1 after logging the failed step.
        /// </summary>
        private short ProcessIntlFOREXFwdScripMasters()
        {
            string l_strFTPFileName = "";

            // Same masters folder as the spot method. The trailing backslash lets file names be
            // appended directly.
            string l_strTerminalMastersDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int l_iNoOfIncrementalFiles = 0;

            // Forward snapshot taken before any change. For example, with a snapshot of 7200, any
            // loaded forward file whose max time is below 7200 makes the method return -1.
            int l_iCurrentDatTime = m_objIntlFOREXDataInfo.GetIntlFOREXFwdMaxLastUpdateTime();

            // Find Whether Current Date and FTP Date Data is Same?
            if (-1 == FindIncrementalOrFull(l_iCurrentDatTime,
                m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo,
                ref m_enumDownloadType,
                ref l_iNoOfIncrementalFiles))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                    " ProcessIntlFOREXFwdScripMasters()",
                                    "FindIncrementalOrFull() Failed",
                                    15);

                return -1;
            }

            // CheckIncrementalRecords gets the forward time info and may change m_enumDownloadType
            // by ref, so the tests below read the field afresh.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Find Number of Records in Masters.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo,
                                                   l_iNoOfIncrementalFiles,
                                                   ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "CheckIncrementalRecords() Failed",
                                        15);

                    return -1;
                }
            }

            // FULLMAX returns 0 here, before any forward file is downloaded.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_strFTPFileName = "FullMaxIntlFOREXFwdScripMaster.dat";
                return 0;
            }
            else
            {
                // Only FULL sets a full-file name here. For an incremental result the name stays
                // empty and is set inside the loop.
                if (m_enumDownloadType == DownloadType.FULL)
                {
                    l_strFTPFileName = "FTPIntlFOREXFwdScripMaster.dat";
                }
            }

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                //Fresh download without any integration. Copy file to destination directory
                long l_lcFileSize = 0;
                // The bare name is downloaded, and the following checks then look for it under
                // l_strTerminalMastersDirPath.
                if (-1 == DownloadMastersFile(l_strFTPFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "DownloadMastersFile() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                // The forward TotalNoOfRecords from the time info is logged straight after the
                // download, before the size checks.
                WriteSuccessLog(l_strFTPFileName, "ProcessIntlFOREXFwdScripMasters()", m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(l_strFTPFileName, out l_lcFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "GetFileSize() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                // The file size from GetFileSize must pass CheckFileSizeIntegrity. Its -1 ends the
                // run before anything is loaded.
                if (-1 == m_objIntlFOREXDataInfo.CheckFileSizeIntegrity(l_lcFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "CheckFileSizeIntegrity() Failed, File :" + l_strFTPFileName,
                                        15);

                    return -1;
                }

                // In this method a missing full file is logged before -1 is returned.
                if (false == File.Exists(l_strTerminalMastersDirPath + l_strFTPFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "File not exists",
                                        15);

                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    //Full Max
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexFwdScripMasterFTPFileInfo(l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXFwdScripMasters()",
                                            "InitialiseIntlForexFwdScripMasterFTPFileInfo() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    if (m_objIntlFOREXDataInfo.GetTempIntlFOREXFwdMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXFwdScripMasters()",
                                            "GetTempIntlFOREXFwdMaxLastUpdateTime() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    File.Delete(l_strTerminalMastersDirPath + l_strFTPFileName);
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    //Full Refresh

                    m_objIntlFOREXDataInfo.CleanUpFwdScripInfo();

                    //INTLFOREXFwd Instance and File Stream Object Will Be Closed Here.
                    //CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile() Will Be Called To 
                    //Initialize IntlFOREXFwdScripMaster.dat in Read Mode To Serve Further INTL_FOREXFwd Requests from Terminal.

                    CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd.Dispose();

                    //INTLFOREX
                    File.Replace(l_strTerminalMastersDirPath + l_strFTPFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\IntlFOREXFwdScripMaster.dat", null);

                    //INTLFOREX Fwd
                    CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile();

                    // The forward info was cleaned up and the forward reader disposed before
                    // File.Replace, so IntlFOREXFwdScripMaster.dat could be overwritten; the move
                    // also removes the downloaded name, and no backup is kept. The getter is
                    // called again before this call rebuilds the file info from the replaced
                    // master.
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexFwdScripMasterFileInfo("IntlFOREXFwdScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXFwdScripMasters()",
                                            "InitialiseIntlForexFwdScripMasterFileInfo() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    // The reloaded forward master's max time must be at least the starting
                    // snapshot. With a snapshot of 7200, a reloaded 7150 fails.
                    if (m_objIntlFOREXDataInfo.GetIntlFOREXFwdMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXFwdScripMasters()",
                                            "Condition(GetIntlFOREXFwdMaxLastUpdateTime) Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }
                }
            }
            else
            {
                //File Names Will Be Like
                //1DayIncrementalIntlFOREXFwdScripMaster.dat,2DayIncrementalIntlFOREXFwdScripMaster.dat

                for (int l_iCount = l_iNoOfIncrementalFiles - 1; l_iCount >= 0; l_iCount--)
                {
                    // The loop counts down so the CurrentDay file, count 0, is handled last. With
                    // 2 files the order is 1DayIncrementalIntlFOREXFwdScripMaster.dat, then
                    // CurrentDayIncrementalIntlFOREXFwdScripMaster.dat.
                    if (l_iCount == 0)
                    {
                        l_strFTPFileName = "CurrentDayIncrementalIntlFOREXFwdScripMaster.dat";
                    }
                    else
                    {
                        // The count is concatenated in front of the suffix. For example, count 3
                        // gives 3DayIncrementalIntlFOREXFwdScripMaster.dat.
                        l_strFTPFileName = l_iCount + "DayIncrementalIntlFOREXFwdScripMaster.dat";
                    }

                    long l_lcFileSize = 0;

                    // Any failed step on a day file returns -1 at once. Lower-count files, the
                    // CurrentDay file included, are then never fetched.
                    if (-1 == DownloadMastersFile(l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            " ProcessIntlFOREXFwdScripMasters()",
                                            "DownloadMastersFile() Failed, File :" + l_strFTPFileName,
                                            15);

                        return -1;
                    }

                    if (-1 == GetFileSize(l_strFTPFileName, out l_lcFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "GetFileSize() Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    if (-1 == m_objIntlFOREXDataInfo.CheckFileSizeIntegrity(l_lcFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "CheckFileSizeIntegrity() Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    // The existence check runs after the size checks and before the file is loaded
                    // into the forward info.
                    if (false == File.Exists(l_strTerminalMastersDirPath + l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "File not exists",
                                        15);

                        return -1;
                    }

                    //Incremental download. Integrate with main file and remove the files
                    if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexFwdScripMasterFTPFileInfo(l_strFTPFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "InitialiseIntlForexFwdScripMasterFTPFileInfo() Failed, File :" + l_strFTPFileName,
                                        15);
                        return -1;
                    }

                    // After the day file is loaded, its Temp forward max time must not fall below
                    // the starting snapshot. Otherwise the file is left in the folder and the run
                    // stops.
                    if (m_objIntlFOREXDataInfo.GetTempIntlFOREXFwdMaxLastUpdateTime() < l_iCurrentDatTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessIntlFOREXFwdScripMasters()",
                                        "Condition(GetTempIntlFOREXFwdMaxLastUpdateTime) Failed, File :" + l_strFTPFileName,
                                        15);

                        return -1;
                    }

                    // The day file is removed once it has loaded and passed the snapshot test. The
                    // per-day comparisons below use the values kept in m_objIntlFOREXDataInfo.
                    File.Delete(l_strTerminalMastersDirPath + l_strFTPFileName);

                    // Max and min are both read from the forward Temp getters after the delete.
                    int l_iMaxLastUpdateTime = m_objIntlFOREXDataInfo.GetTempIntlFOREXFwdMaxLastUpdateTime();

                    int l_iMinLastUpdateTime = m_objIntlFOREXDataInfo.GetTempIntlFOREXFwdMinLastUpdateTime();

                    // Counts 0 to 6 each map to one CurrentDay or Nth-day max and min pair in the
                    // forward time info, and both must match exactly. A count above 6 matches no
                    // block and is neither checked nor logged.
                    if (l_iCount == 0)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, File :" + l_strFTPFileName,
                                            15);

                            return -1;
                        }
                        // The logged count is CurrentDayNoOfRecords from the time info, not a
                        // count read from the file.
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }

                    // Count 1 uses the FirstDay values. Later blocks follow the same pattern up to
                    // SixthDay for count 6.
                    if (l_iCount == 1)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=1",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (l_iCount == 2)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=2",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (l_iCount == 3)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                        || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=3",
                                            15);

                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Count 4 pairs the 4DayIncremental file with FourthDayMaxTime and
                    // FourthDayMinTime.
                    if (l_iCount == 4)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=4",
                                            15);

                            return -1;
                        }

                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (l_iCount == 5)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                            || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=5",
                                            15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);

                    }

                    // Count 6 is the highest count with a matching forward pair.
                    if (l_iCount == 6)
                    {
                        if (l_iMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                             || l_iMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessIntlFOREXFwdScripMasters()",
                                            "File Integrity of Max and Min Time Failed, count=6",
                                            15);

                            return -1;
                        }

                        WriteSuccessLog(l_strFTPFileName,
                                        "ProcessIntlFOREXFwdScripMasters()",
                                        m_stTerminalMastersTimeInfo.TerminalIntlForexFwdScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after a successful FULL replace, or after every forward day file has been
            // loaded, matched and deleted.
            return 0;
        }

        #endregion
    }
}
