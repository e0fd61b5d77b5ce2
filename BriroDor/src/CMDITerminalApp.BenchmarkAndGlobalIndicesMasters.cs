/*
 * Downloads and applies master files for two benchmark index scrip sets and for the global indices
 * master. For each benchmark set, the method first decides between one full file and a chain of
 * incremental day files. It makes that choice by comparing the local data object's latest update
 * time with the current and previous terminal time info, through FindIncrementalOrFull and
 * CheckIncrementalRecords. A full download is swapped into place while holding that data class's
 * static lock object. Incremental files are downloaded, size-checked, applied, deleted and then
 * matched against the expected per-day min and max times. Every method returns 0 on success, or
 * logs and returns -1 at its first failing step.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Configuration.Install;
using System.Resources;
using System.Timers;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_FIMMDA;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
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

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region For DownLoading Benchmark Indices Masters

        #region For FIMMDA Benchmarks Index Scrip Master

        /// <summary>
        /// Returns 0 or -1. Any f_nDownLoadType other than FROM_SERVER skips the time comparison
        /// and forces a full download. The shared field m_enumDownloadType is written here and read
        /// later in the same call, so it carries this call's decision, not an earlier one.
        /// </summary>
        private short ProcessFIMMDABenchmarkIndexScripMasters(int f_nDownLoadType)
        {
            // This name is reused: the full-master name has no extension, while each incremental
            // name ends in .dat and is rebuilt on every pass of the loop.
            string l_strFileName = "";

            // The download, existence check, delete and replace steps all build their paths from
            // this folder under the terminal startup path.
            string l_strBaseLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // FindIncrementalOrFull sets this count through a ref parameter. The incremental loop
            // then runs over the indices count-1 down to 0.
            int l_nTotalDownloadableFiles = 0;
            // Stays 0 on the non-server path. That is harmless, because that path forces FULL and
            // never reaches the incremental check that reads this value.
            int l_nTerminalFileDateTime = 0;

            if (f_nDownLoadType == (int)CGlobalVariables.TerminalDownLoadType.FROM_SERVER)
            {
                // Records the latest update time held locally before any file is applied. Each
                // incremental file applied later must not leave the data at an earlier time than
                // this.
                l_nTerminalFileDateTime = m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexMaxLastUpdateTime();

                // Compares the local time with the current and previous terminal time info. Sets
                // both the download type and the file count by ref. On -1 the method returns
                // before any file is downloaded.
                if (-1 == FindIncrementalOrFull(l_nTerminalFileDateTime, m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nTotalDownloadableFiles))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "FindIncrementalOrFull() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                    return -1;
                }

                // Only an incremental decision needs the extra record check. A full decision goes
                // straight to the single-file download.
                if (m_enumDownloadType == CMDITerminalApp.DownloadType.INCREMENTAL)
                {
                    // The download type is passed by ref again. The FULL test below therefore acts
                    // on whatever value this check leaves, not on the earlier decision.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, l_nTotalDownloadableFiles, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "CheckIncrementalRecords() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }
                }
            }
            else
            {
                // A download that is not from the server always fetches the whole master, with no
                // time comparison.
                m_enumDownloadType = CMDITerminalApp.DownloadType.FULL;
            }

            // Reached with the final download type, after both the server-side checks and the
            // forced-full case.
            if (m_enumDownloadType == CMDITerminalApp.DownloadType.FULL)
            {
                l_strFileName = "FIMMDABenchmarkIndexScripMaster";
                // A failed download returns -1 before the success log and before the main file is
                // touched.
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "DownloadMastersFile() Failed, File :" + l_strFileName, (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                    return -1;
                }
                else
                {
                    // The success log uses the total record count from the terminal time info. It
                    // is written before the file replacement below has run.
                    WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                    // Locks the static scrip lock object of the FIMMDA data class. The file swap
                    // is therefore serialised with any other code that locks the same object.
                    lock (CFIMMDADataInfo.m_objMREFIMMDAScrip)
                    {
                        // ReplaceFile returning -1 leads to CopyFullDownloadedFileToMain as the
                        // alternative path. The copy's return value is not examined, and the
                        // method goes on to return 0.
                        if (-1 == CCommonFunctions.ReplaceFile(l_strBaseLocation + l_strFileName))
                        {
                            CCommonFunctions.CopyFullDownloadedFileToMain(l_strBaseLocation + l_strFileName, l_strFileName);
                        }
                    }
                }
            }
            else
            {
                // Runs from the highest index down to 0. With a count of 3, the files are
                // 2DayIncremental, then 1DayIncremental, then CurrentDayIncremental. With a count
                // of 0 the loop does not run and the method returns 0.
                for (int l_nLoopVariable = l_nTotalDownloadableFiles - 1; l_nLoopVariable >= 0; l_nLoopVariable--)
                {
                    // Index 0 always maps to the current-day file rather than a numbered one.
                    if (l_nLoopVariable == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalFIMMDABenchmarkIndexScripMaster.dat";
                    }
                    else
                    {
                        // The index is prefixed as a number. For example, 4 gives
                        // "4DayIncrementalFIMMDABenchmarkIndexScripMaster.dat".
                        l_strFileName = l_nLoopVariable + "DayIncrementalFIMMDABenchmarkIndexScripMaster.dat";
                    }

                    // These three are reset on every pass, so no value carries over from the
                    // previous file.
                    long l_lngExpectFileSize = 0;
                    int l_nTerminalMaxLastUpdateTime = 0;
                    int l_nTerminalMinLastUpdateTime = 0;

                    // Any failure inside the loop returns at once. Files handled on earlier passes
                    // are already applied and deleted, and they stay that way.
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "DownloadMastersFile() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // GetFileSize supplies the expected size through an out parameter. The data
                    // object then checks that size before the file is used.
                    if (-1 == GetFileSize(l_strFileName, out l_lngExpectFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "GetFileSize() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    if (-1 == m_objFIMMDADataInfo.CheckFileSizeIntegrityFIMMDAScrip(l_lngExpectFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "CheckFileSizeIntegrityFIMMDAScrip() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The file must be in the base folder before it is applied and later deleted.
                    // A missing file fails with -1 here.
                    if (false == System.IO.File.Exists(l_strBaseLocation + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "File not exists", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // Feeds this incremental file into the FIMMDA data object. The temp max and
                    // min times read further down come back from that object after this call.
                    if (-1 == m_objFIMMDADataInfo.UpdateScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "UpdateScripMasterIncrementalFileInfo() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The local latest update time must not fall below the value recorded before
                    // the loop. For example, a recorded 5000 and a post-update value of 4990 fail
                    // here with -1.
                    if (m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexMaxLastUpdateTime() < l_nTerminalFileDateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFIMMDABenchmarkIndexScripMasters()", "Condition(GetFIMMDABenchmarkIndexMaxLastUpdateTime) failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The file is deleted before the per-day min and max checks. A file that fails
                    // those checks is therefore already gone when -1 is returned.
                    System.IO.File.Delete(l_strBaseLocation + l_strFileName);

                    // These are the temporary max and min update times that the data object
                    // reports after applying this file. They are compared with the expected values
                    // for the day slot that matches the index.
                    l_nTerminalMaxLastUpdateTime = m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexTempMaxLastUpdateTime();
                    l_nTerminalMinLastUpdateTime = m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexTempMinLastUpdateTime();

                    // Each index maps to one day slot: 0 to CurrentDay, 1 to FirstDay, and so on
                    // up to 6 for SixthDay. An index above 6 matches no slot, so its file is
                    // applied without a min/max check and without a success log.
                    if (l_nLoopVariable == 0)
                    {
                        // Both times must match exactly. If the expected current-day max is 900
                        // and the file reports 899, the method fails even when the min matches.
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        // Logs success with the current-day record count, after both the size
                        // check and the time checks have passed.
                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Same exact-match rule for the file one day back, checked against the
                    // FirstDay max and min times and record count.
                    if (l_nLoopVariable == 1)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Index 2 is compared with the SecondDay fields, in the same way as the slots
                    // above.
                    if (l_nLoopVariable == 2)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    // Index 3 is compared with the ThirdDay fields.
                    if (l_nLoopVariable == 3)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Index 4 is compared with the FourthDay fields.
                    if (l_nLoopVariable == 4)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Index 5 is compared with the FifthDay fields.
                    if (l_nLoopVariable == 5)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Index 6 is the last slot with a check. It uses the SixthDay fields.
                    if (l_nLoopVariable == 6)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFIMMDABenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFIMMDABenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFIMMDABenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Also reached when the incremental count is 0, or after a full download whatever the
            // replace step returned.
            return 0;
        }

        #endregion

        #region For FBIL Benchmarks Index Scrip Master

        /// <summary>
        /// Follows the same full-or-incremental flow as the FIMMDA method. It uses the FBIL data
        /// object, the FBIL time-info fields, the FBIL lock object and FBIL file names. Returns 0
        /// or -1, and forces a full download for any non-server type.
        /// </summary>
        private short ProcessFBILBenchmarkIndexScripMasters(int f_nDownLoadType)
        {
            string l_strFileName = "";

            string l_strBaseLocation = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // Set by FindIncrementalOrFull through a ref parameter. It bounds the incremental loop
            // below, from count-1 down to 0.
            int l_nTotalDownloadableFiles = 0;
            int l_nTerminalFileDateTime = 0;

            if (f_nDownLoadType == (int)CGlobalVariables.TerminalDownLoadType.FROM_SERVER)
            {
                // Records the local FBIL latest update time before any file is applied. The loop
                // compares it again after each file.
                l_nTerminalFileDateTime = m_objFBILDataInfo.GetFBILBenchmarkIndexMaxLastUpdateTime();

                // A -1 from the full-or-incremental decision stops the method before any FBIL file
                // is downloaded.
                if (-1 == FindIncrementalOrFull(l_nTerminalFileDateTime, m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nTotalDownloadableFiles))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "FindIncrementalOrFull() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                    return -1;
                }

                if (m_enumDownloadType == CMDITerminalApp.DownloadType.INCREMENTAL)
                {
                    // May change m_enumDownloadType through its ref parameter, which the FULL test
                    // just below then reads.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo, l_nTotalDownloadableFiles, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "CheckIncrementalRecords() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }
                }
            }
            else
            {
                // A non-server download type always takes the full-master branch.
                m_enumDownloadType = CMDITerminalApp.DownloadType.FULL;
            }

            if (m_enumDownloadType == CMDITerminalApp.DownloadType.FULL)
            {
                // The full FBIL master name has no extension, unlike the .dat incremental names.
                l_strFileName = "FBILBenchmarkIndexScripMaster";
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "DownloadMastersFile() Failed, File :" + l_strFileName, (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                    return -1;
                }
                else
                {
                    // Logged before the replacement, using the total record count from the FBIL
                    // time info.
                    WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                    // Holds the static FBIL scrip lock object while the downloaded full file
                    // replaces the main one.
                    lock (CFBILDataInfo.m_objMREFBILScrip)
                    {
                        // Falls back to CopyFullDownloadedFileToMain when ReplaceFile returns -1.
                        // The copy's own result does not change the value this method returns.
                        if (-1 == CCommonFunctions.ReplaceFile(l_strBaseLocation + l_strFileName))
                        {
                            CCommonFunctions.CopyFullDownloadedFileToMain(l_strBaseLocation + l_strFileName, l_strFileName);
                        }
                    }
                }
            }
            else
            {
                // Same order as the FIMMDA loop: highest index first, ending with the current-day
                // file at index 0.
                for (int l_nLoopVariable = l_nTotalDownloadableFiles - 1; l_nLoopVariable >= 0; l_nLoopVariable--)
                {
                    if (l_nLoopVariable == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalFBILBenchmarkIndexScripMaster.dat";
                    }
                    else
                    {
                        // For example, index 2 gives
                        // "2DayIncrementalFBILBenchmarkIndexScripMaster.dat".
                        l_strFileName = l_nLoopVariable + "DayIncrementalFBILBenchmarkIndexScripMaster.dat";
                    }

                    long l_lngExpectFileSize = 0;
                    int l_nTerminalMaxLastUpdateTime = 0;
                    int l_nTerminalMinLastUpdateTime = 0;

                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "DownloadMastersFile() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The expected size from GetFileSize is passed to the FBIL size check before
                    // the file is applied.
                    if (-1 == GetFileSize(l_strFileName, out l_lngExpectFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "GetFileSize() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    if (-1 == m_objFBILDataInfo.CheckFileSizeIntegrityFBILScrip(l_lngExpectFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "CheckFileSizeIntegrityFBILScrip() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    if (false == System.IO.File.Exists(l_strBaseLocation + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "File not exists", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // Applies the file to the FBIL data object. The temp max and min times read
                    // after this come from that object.
                    if (-1 == m_objFBILDataInfo.UpdateScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "UpdateScripMasterIncrementalFileInfo() failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The FBIL latest update time must not have dropped below the value recorded
                    // before the loop.
                    if (m_objFBILDataInfo.GetFBILBenchmarkIndexMaxLastUpdateTime() < l_nTerminalFileDateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessFBILBenchmarkIndexScripMasters()", "Condition(GetFBILBenchmarkIndexMaxLastUpdateTime) failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                        return -1;
                    }

                    // The file is removed before its per-day time checks run, just as in the
                    // FIMMDA loop.
                    System.IO.File.Delete(l_strBaseLocation + l_strFileName);

                    l_nTerminalMaxLastUpdateTime = m_objFBILDataInfo.GetFBILBenchmarkIndexTempMaxLastUpdateTime();
                    l_nTerminalMinLastUpdateTime = m_objFBILDataInfo.GetFBILBenchmarkIndexTempMinLastUpdateTime();

                    // The per-day slot mapping is the same as for FIMMDA: index 0 uses the
                    // CurrentDay fields of the FBIL time info.
                    if (l_nLoopVariable == 0)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Index 1 must match the FirstDay max and min times exactly before its record
                    // count is logged.
                    if (l_nLoopVariable == 1)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (l_nLoopVariable == 2)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (l_nLoopVariable == 3)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (l_nLoopVariable == 4)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (l_nLoopVariable == 5)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Index 6 is the highest slot checked. Files with higher indices are applied
                    // without a min/max check.
                    if (l_nLoopVariable == 6)
                    {
                        if ((l_nTerminalMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (l_nTerminalMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessFBILBenchmarkIndexScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessFBILBenchmarkIndexScripMasters()", m_stTerminalMastersTimeInfo.TerminalFBILBenchmarkIndexScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Success covers a full replacement, every incremental file passing its checks, or an
            // empty incremental list.
            return 0;
        }

        #endregion

        #region For Global Indices Master

        /// <summary>
        /// Runs three steps in a fixed order, and any failure stops the rest. First the global
        /// indices scrip masters are processed. Then the temp scrip info is merged into the main
        /// info. Then the merged scrip data is written out.
        /// </summary>
        private short ProcessGlobalIndicesMasters()
        {
            // Must succeed before the merge step, since that step works from the temp data this
            // call leaves behind.
            if (-1 == ProcessGlobalIndicesScripMasters())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesMasters()", "ProcessGlobalIndicesScripMasters() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);

                return -1;
            }

            // Adds or updates entries from the temp global indices scrip info into the main info.
            // A failure here means the write step below never runs.
            if (-1 == m_objGlobalIndicesDataInfo.AddOrUpdateTempToMainGlobalIndicesScripFileInfo())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesMasters()", "AddOrUpdateTempToMainGlobalIndicesScripFileInfo() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);

                return -1;
            }

            // Writes the global indices scrip data only after the merge has succeeded.
            if (-1 == m_objGlobalIndicesDataInfo.WriteGlobalIndicesScrip())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesMasters()", "WriteGlobalIndicesScrip() Failed", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);

                return -1;
            }
            // The success entry goes through CErrorLog.WriteSuccessLog with the same error code
            // constant as the failure entries. It is reached only when all three steps return
            // something other than -1.
            CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesMasters()", "Global Indices Masters Successfully Downloaded.", (short)CMDITerminalApp.EnumErrorCodes.ERROR_CODE_2466);

            return 0;
        }

        #endregion

        #endregion
    }
}
