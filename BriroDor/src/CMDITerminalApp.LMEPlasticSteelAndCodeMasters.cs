/*
 * Downloads and installs four LME master files: the plastic and steel scrip masters, the month
 * code master and the warehouse grade code master. Each method first decides between a full and an
 * incremental download by calling FindIncrementalOrFull. That call writes its decision into the
 * shared m_enumDownloadType field, which every method here overwrites, so a value left by one call
 * says nothing about the next. The scrip masters either replace the whole master file or apply
 * day-by-day incremental files and then pack the master. The code masters download one file
 * whichever way is chosen and swap it into place. Every method returns 0 on success and -1 after
 * logging a failure.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;
using System.IO;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_Insurance;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_TPContentsNews;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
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
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region LMEPlasticScrip Masters Functions

        /// <summary>
        /// Brings the local LME plastic scrip master up to date and returns 0 on success or -1 on
        /// the first failed step. When f_nDownLoadType is 3 it may choose an incremental update.
        /// Otherwise it always does a full download. Incremental files are each downloaded, checked
        /// for size, applied, checked against the server's expected minimum and maximum update
        /// times, and deleted. The master file is then packed under the plastic scrip lock.
        /// </summary>
        private short ProcessLMEPlasticScripMasters(int f_nDownLoadType)
        {
            string l_strFileName = "";
            // Full path of the terminal's master folder. Integrity checks, deletions and
            // replacements combine it with a bare file name, while DownloadMastersFile and
            // GetFileSize are given only the bare name.
            string l_strMasterFileLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int fileCount = 0;
            // Holds the newest update time the local master had before this run. It is read before
            // any incremental file is applied, so the check after each applied file compares
            // against the state that existed at the start.
            int m_nPrevMaxLastUpdateTimeLMEPlasticScripMaster = 0;

            // Only download type 3 considers an incremental update. Any other value skips the time
            // comparison entirely and forces a full download of the master.
            if (f_nDownLoadType == 3)
            {
                m_nPrevMaxLastUpdateTimeLMEPlasticScripMaster = m_objLMEDataInfo.GetLMEPlasticMaxLastUpdateTime();
                // Compares the local maximum update time with the current and previous server time
                // info. It sets m_enumDownloadType and fileCount by reference, and fileCount is
                // the number of incremental files the loop below walks through.
                if (-1 == FindIncrementalOrFull(m_nPrevMaxLastUpdateTimeLMEPlasticScripMaster,
                    m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo,
                    ref m_enumDownloadType, ref fileCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEPlasticScripMasters()", "FindIncrementalOrFull() failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // CheckIncrementalRecords gets the download type by reference and may change
                    // it, which is why the full and incremental blocks below test the field again
                    // rather than relying on what FindIncrementalOrFull chose.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo,
                        fileCount, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "CheckIncrementalRecords() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }
                }
            }
            else
                m_enumDownloadType = DownloadType.FULL;

            // These are two independent ifs, not an if/else. Neither block changes
            // m_enumDownloadType, so at most one runs. Any other value, such as one set by
            // FindIncrementalOrFull that is neither FULL nor INCREMENTAL, runs neither block and
            // the method returns 0 without touching files.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full master name has no extension, unlike the incremental files. The same
                // name is used for the download and for the replacement path.
                l_strFileName = "LMEPlasticScripMaster";

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEPlasticScripMasters()", "DownloadMastersFile() failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                // For a full download the logged record count is the server's total, not a per-day
                // count.
                WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The file swap runs while holding the plastic scrip lock object, so any other
                // code that locks the same object cannot run its locked section while the master
                // file is being replaced.
                lock (CLMEDataInfo.m_objMRELMEPlasticScrip)
                {
                    // ReplaceFile is tried first. Only when it returns -1 is the downloaded file
                    // copied over the main master instead.
                    if (-1 == CCommonFunctions.ReplaceFile(l_strMasterFileLocation + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strMasterFileLocation + l_strFileName, l_strFileName);
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Walks from the highest index down to 0, so the current day's file is applied
                // last. For example, fileCount = 3 processes
                // "2DayIncrementalLMEPlasticScripMaster.dat", then
                // "1DayIncrementalLMEPlasticScripMaster.dat", then
                // "CurrentDayIncrementalLMEPlasticScripMaster.dat". A fileCount of 0 skips the
                // loop and goes straight to packing.
                for (int i = fileCount - 1; i >= 0; i--)
                {
                    // Index 0 has its own "CurrentDay" name. Every other index is prefixed with
                    // its number, so index 4 becomes "4DayIncrementalLMEPlasticScripMaster.dat".
                    if (i == 0)
                        l_strFileName = "CurrentDayIncrementalLMEPlasticScripMaster.dat";
                    else
                        l_strFileName = i + "DayIncrementalLMEPlasticScripMaster.dat";

                    long fileSize = 0;
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "DownloadMastersFile() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // The size is needed for the integrity check that follows. A failed size
                    // lookup stops the whole update before anything is applied.
                    if (-1 == GetFileSize(l_strFileName, out fileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "GetFileSize() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // The downloaded size is validated by the LME data info object before the file
                    // is applied, so a truncated or malformed download is rejected while the
                    // master is still untouched.
                    if (-1 == m_objLMEDataInfo.CheckLMEPlasticFileSizeIntegrity(fileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "CheckLMEPlasticFileSizeIntegrity() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // Confirms the file is really present in the masters folder at its full path
                    // before it is handed to the update routine.
                    if (!File.Exists(l_strMasterFileLocation + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File not exists", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // Applies this incremental file to the plastic scrip data. The temporary
                    // maximum and minimum update times read below are only read after this call,
                    // so they describe the file just applied.
                    if (-1 == m_objLMEDataInfo.UpdatePlasticScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "UpdateScripMasterIncrementalFileInfo() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // Rejects a file whose newest update time is older than the master's newest
                    // time before this run. For example, a previous maximum of 5000 and a
                    // temporary maximum of 4900 returns -1, while 5000 or more continues.
                    if (m_objLMEDataInfo.GetTempLMEPlasticMaxLastUpdateTime() < m_nPrevMaxLastUpdateTimeLMEPlasticScripMaster)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "Condition(GetTempLMEPlasticMaxLastUpdateTime) failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // The incremental file is deleted here, before the per-day time comparison. A
                    // mismatch below therefore returns -1 with this file already removed from the
                    // folder.
                    File.Delete(l_strMasterFileLocation + l_strFileName);

                    // Both values are read once and then compared with the expected times for
                    // whichever day index is being processed.
                    int l_nTempMaxLastUpdateTime = m_objLMEDataInfo.GetTempLMEPlasticMaxLastUpdateTime();
                    int l_nTempMinLastUpdateTime = m_objLMEDataInfo.GetTempLMEPlasticMinLastUpdateTime();
                    // Index 0, the current-day file, must match CurrentDayMaxTime and
                    // CurrentDayMinTime exactly. Either time differing fails the update, and on a
                    // match the current-day record count is logged.
                    if (i == 0)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is checked against the FirstDay maximum and minimum times and logs
                    // the FirstDay record count on success.
                    if (i == 1)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Index 2 uses the SecondDay fields. The checks for each day follow the same
                    // pattern, with only the field names changing.
                    if (i == 2)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Index 3 uses the ThirdDay time pair and record count.
                    if (i == 3)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Index 4 uses the FourthDay time pair and record count.
                    if (i == 4)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Index 5 uses the FifthDay time pair and record count.
                    if (i == 5)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 uses the SixthDay fields. It is the highest index given its own
                    // expected-time comparison.
                    if (i == 6)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMEPlasticScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMEPlasticScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEPlasticScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                // Switches back to the master name, because the loop left l_strFileName holding
                // the last incremental file name.
                l_strFileName = "LMEPlasticScripMaster";
                lock (CLMEDataInfo.m_objMRELMEPlasticScrip)
                {
                    // The master is packed once, after every day's file has been applied, rather
                    // than after each file. It runs under the same lock used for the full
                    // replacement.
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }
            // Reached after a full replacement, a completed incremental pass, or a download type
            // that neither block handles.
            return 0;
        }

        #endregion
        #region LMESteelScrip Masters Functions

        /// <summary>
        /// Steel counterpart of the plastic scrip update. It follows the same decision,
        /// full-replace and incremental-apply steps. It differs only in using the steel time info,
        /// the steel integrity and update calls on m_objLMEDataInfo, the steel file names and the
        /// steel scrip lock object.
        /// </summary>
        private short ProcessLMESteelScripMasters(int f_nDownLoadType)
        {
            string l_strFileName = "";
            string l_strMasterFileLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int fileCount = 0;
            // The steel master's newest update time, captured before any steel incremental file is
            // applied. Every applied file's temporary maximum must not fall below it.
            int m_nPrevMaxLastUpdateTimeLMESteelScripMaster = 0;

            // As with plastic, only download type 3 can lead to an incremental steel update. Any
            // other value forces a full download.
            if (f_nDownLoadType == 3)
            {
                m_nPrevMaxLastUpdateTimeLMESteelScripMaster = m_objLMEDataInfo.GetLMESteelMaxLastUpdateTime();
                if (-1 == FindIncrementalOrFull(m_nPrevMaxLastUpdateTimeLMESteelScripMaster,
                    m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo,
                    ref m_enumDownloadType, ref fileCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMESteelScripMasters()", "FindIncrementalOrFull() failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // This may switch the steel download type by reference before the full and
                    // incremental blocks below read it.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo,
                        fileCount, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "CheckIncrementalRecords() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }
                }
            }
            else
                m_enumDownloadType = DownloadType.FULL;

            // Runs only when the final decision is FULL. An incremental decision skips straight to
            // the day loop.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                l_strFileName = "LMESteelScripMaster";

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMESteelScripMasters()", "DownloadMastersFile() failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Replacement of the steel master happens under
                // CLMEDataInfo.m_objMRELMESteelScrip, which is a separate lock object from the
                // plastic one.
                lock (CLMEDataInfo.m_objMRELMESteelScrip)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(l_strMasterFileLocation + l_strFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strMasterFileLocation + l_strFileName, l_strFileName);
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // The steel files are also processed oldest index first, ending with
                // "CurrentDayIncrementalLMESteelScripMaster.dat".
                for (int i = fileCount - 1; i >= 0; i--)
                {
                    if (i == 0)
                        l_strFileName = "CurrentDayIncrementalLMESteelScripMaster.dat";
                    else
                        l_strFileName = i + "DayIncrementalLMESteelScripMaster.dat";

                    long fileSize = 0;
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "DownloadMastersFile() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    if (-1 == GetFileSize(l_strFileName, out fileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "GetFileSize() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // Uses the steel-specific size check. A file sized for the plastic layout
                    // would be judged by steel rules here.
                    if (-1 == m_objLMEDataInfo.CheckLMESteelFileSizeIntegrity(fileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "CheckLMESteelFileSizeIntegrity() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    if (!File.Exists(l_strMasterFileLocation + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "file not exists", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // After this call, the steel temporary maximum and minimum times reflect the
                    // file just applied.
                    if (-1 == m_objLMEDataInfo.UpdateSteelScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "UpdateScripMasterIncrementalFileInfo() failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // With a previous maximum of 7000, any applied file reporting a maximum below
                    // 7000 stops the steel update with -1.
                    if (m_objLMEDataInfo.GetTempLMESteelMaxLastUpdateTime() < m_nPrevMaxLastUpdateTimeLMESteelScripMaster)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "Condition(GetTempLMESteelMaxLastUpdateTime) failed", (short)ERROR_CODES.INFORMATION);
                        return -1;
                    }

                    // As with plastic, the file is removed before its day's time pair is verified.
                    File.Delete(l_strMasterFileLocation + l_strFileName);

                    int l_nTempMaxLastUpdateTime = m_objLMEDataInfo.GetTempLMESteelMaxLastUpdateTime();
                    int l_nTempMinLastUpdateTime = m_objLMEDataInfo.GetTempLMESteelMinLastUpdateTime();
                    // The expected steel time pair is chosen by index: 0 for CurrentDay, 1 for
                    // FirstDay, through to 6 for SixthDay. Each match logs that day's steel record
                    // count.
                    if (i == 0)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (l_nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            l_nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                            "ProcessLMESteelScripMasters()", "File Max and Min Time Integrity,File :" + l_strFileName, (short)ERROR_CODES.INFORMATION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessLMESteelScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMESteelScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                // Restores the steel master name so the pack below targets the master rather than
                // the last incremental file.
                l_strFileName = "LMESteelScripMaster";
                lock (CLMEDataInfo.m_objMRELMESteelScrip)
                {
                    // Packs the steel master once, after the loop, while holding the steel lock.
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }
            return 0;
        }

        #endregion
        #region LMEMonthCodeMaster Functions

        /// <summary>
        /// Refreshes the LME month code master. It always consults FindIncrementalOrFull, with no
        /// download-type parameter. For both FULL and INCREMENTAL it downloads the single file
        /// "FTPLMEMonthCodeMaster.dat". The file must hold a whole number of fixed-size records,
        /// and it is then swapped into LMEMonthCodeMaster.dat.
        /// </summary>
        private short ProcessLMEMonthCodeMaster()
        {
            string l_strFileName = "";
            string l_strMasterFileLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // fileCount is filled in by FindIncrementalOrFull but not used further, because this
            // master has no per-day incremental files.
            int fileCount = 0;
            // The local maximum update time is read on every call, because this method always
            // makes the full-or-incremental decision.
            int m_nPrevMaxLastUpdateTimeLMEMonthCodeMaster = m_objLMEDataInfo.GetLMEMonthCodeMasterMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(m_nPrevMaxLastUpdateTimeLMEMonthCodeMaster,
                m_stTerminalMastersTimeInfo.TerminalLMEMonthCodeMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalLMEMonthCodeMasterTimeInfo.TerminalTimeInfo,
                ref m_enumDownloadType, ref fileCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    " ProcessLMEMonthCodeMaster()", "FindIncrementalOrFull() Failed", (short)ERROR_CODES.INFORMATION);
                return -1;
            }

            // FULLMAX ends the method with success and no download.
            if (m_enumDownloadType == DownloadType.FULLMAX)
                return 0;

            // FULL and INCREMENTAL both map to the same whole-file download. Any other value
            // leaves the name empty, and the block below does not run.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
                l_strFileName = "FTPLMEMonthCodeMaster.dat";

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                long fileSize = 0;

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEMonthCodeMaster()", "DownloadMastersFile() Failed, File : " + l_strFileName, (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                // The logged count is the server's total record count for this master.
                WriteSuccessLog(l_strFileName, "ProcessLMEMonthCodeMaster()", m_stTerminalMastersTimeInfo.TerminalLMEMonthCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(l_strFileName, out fileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEMonthCodeMaster()", "GetFileSize() Failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                // The file must be an exact multiple of the marshalled size of
                // tagInfofeedLMEMonthCodeScripInfo. For example, if that size were 40 bytes, a
                // 400-byte file passes (10 records) and a 410-byte file returns -1. An empty file
                // passes, since 0 divided by any size leaves no remainder.
                if (fileSize % Marshal.SizeOf(typeof(tagInfofeedLMEMonthCodeScripInfo)) != 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEMonthCodeMaster()", "GetFileSize() Failed, File : " + l_strFileName, (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                // This is the installed master path, which is the destination of the replace
                // below.
                String l_strLMEMonthCodeMasterFilePath = l_strMasterFileLocation + "LMEMonthCodeMaster.dat";
                // File.Replace throws when the destination does not exist, so an empty destination
                // file is created first on a terminal that has never had this master.
                if (l_strLMEMonthCodeMasterFilePath != null && !File.Exists(l_strLMEMonthCodeMasterFilePath))
                {
                    FileStream l_fs = new FileStream(l_strLMEMonthCodeMasterFilePath, FileMode.Create);
                    l_fs.Close();
                }

                // The swap happens while holding the month code lock object, so code that locks
                // the same object does not run its locked section during the replacement.
                lock (CLMEDataInfo.m_objMRELMEMonthCode)
                {
                    // File.Replace with a null backup path moves the downloaded FTP file over the
                    // installed master. After this the FTP-named file no longer exists under its
                    // original name.
                    File.Replace(l_strMasterFileLocation + l_strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\LMEMonthCodeMaster.dat", null);
                }
            }
            return 0;
        }

        #endregion
        #region LMEWarehouseGradeCodeMaster Functions

        /// <summary>
        /// Warehouse grade code counterpart of the month code update. It makes the same FULLMAX
        /// early exit and downloads the single file "FTPLMEWarehouseGradeCodeMaster.dat" for both
        /// FULL and INCREMENTAL. It checks that the file holds whole
        /// tagInfofeedLMEWarehouseGradeCodeScripInfo records and swaps it into
        /// LMEWarehouseGradeCodeMaster.dat.
        /// </summary>
        private short ProcessLMEWarehouseGradeCodeMaster()
        {
            string l_strFileName = "";
            string l_strMasterFileLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int fileCount = 0;
            // This master's last local update time feeds the same decision routine used by the
            // other three masters.
            int m_nPrevMaxLastUpdateTimeLMEWarehouseGradeCodeMaster = m_objLMEDataInfo.GetLMEWarehouseGradeCodeMasterMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(m_nPrevMaxLastUpdateTimeLMEWarehouseGradeCodeMaster,
                m_stTerminalMastersTimeInfo.TerminalLMEWarehouseGradeCodeMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalLMEWarehouseGradeCodeMasterTimeInfo.TerminalTimeInfo,
                ref m_enumDownloadType, ref fileCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                    " ProcessLMEWarehouseGradeCodeMaster()", "FindIncrementalOrFull() Failed", (short)ERROR_CODES.INFORMATION);
                return -1;
            }

            // When FindIncrementalOrFull reports FULLMAX, the method returns success without
            // downloading anything.
            if (m_enumDownloadType == DownloadType.FULLMAX)
                return 0;

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
                l_strFileName = "FTPLMEWarehouseGradeCodeMaster.dat";

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                long fileSize = 0;

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEWarehouseGradeCodeMaster()", "DownloadMastersFile() Failed, File : " + l_strFileName, (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                WriteSuccessLog(l_strFileName, "ProcessLMEWarehouseGradeCodeMaster()", m_stTerminalMastersTimeInfo.TerminalLMEWarehouseGradeCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(l_strFileName, out fileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEWarehouseGradeCodeMaster()", "GetFileSize() Failed", (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                // Rejects a download whose length leaves a remainder when divided by the
                // marshalled warehouse grade record size, because a partial record would be left
                // at the end of the file.
                if (fileSize % Marshal.SizeOf(typeof(tagInfofeedLMEWarehouseGradeCodeScripInfo)) != 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                        "ProcessLMEWarehouseGradeCodeMaster()", "GetFileSize() Failed, File : " + l_strFileName, (short)ERROR_CODES.INFORMATION);
                    return -1;
                }

                String l_strLMEWarehouseGradeCodeMasterFilePath = l_strMasterFileLocation + "LMEWarehouseGradeCodeMaster.dat";
                // An empty destination file is created when missing so that File.Replace below has
                // something to replace.
                if (l_strLMEWarehouseGradeCodeMasterFilePath != null && !File.Exists(l_strLMEWarehouseGradeCodeMasterFilePath))
                {
                    FileStream l_fs = new FileStream(l_strLMEWarehouseGradeCodeMasterFilePath, FileMode.Create);
                    l_fs.Close();
                }

                // The lock object is CLMEDataInfo.m_objMRELMEWharehouseGradeCode, spelled as it
                // stands. Other code must lock this same object to be excluded during the swap.
                lock (CLMEDataInfo.m_objMRELMEWharehouseGradeCode)
                {
                    // The downloaded FTP file replaces the installed warehouse grade code master,
                    // and no backup copy is kept.
                    File.Replace(l_strMasterFileLocation + l_strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\LMEWarehouseGradeCodeMaster.dat", null);
                }
            }
            // Success is returned both after a completed swap and when the download type was
            // neither FULL nor INCREMENTAL.
            return 0;
        }

        #endregion
    }
}
