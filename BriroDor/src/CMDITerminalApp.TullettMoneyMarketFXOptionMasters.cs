/*
 * Brings the terminal's local Tullett money-market and FX-option scrip master data up to date,
 * either by fetching one full master file or by processing a run of per-day incremental files. For
 * FULL_INCREMENTAL requests, each method first reads the newest last-update time already held by
 * m_objTullettDataInfo. It then asks FindIncrementalOrFull to choose FULL or INCREMENTAL and a day
 * count from the current and previous terminal time info, and lets CheckIncrementalRecords revisit
 * an incremental choice. A full download is swapped into place while holding a lock owned by
 * CTullettDataInfo. An incremental run downloads, size-checks, processes and deletes each day's
 * file from oldest to current, then matches the file's max and min update times against the values
 * expected for that day. Both methods log and return -1 at the first failure, and return 0
 * otherwise.
 */
using System;
using System.IO;
using System.Configuration.Install;
using System.Runtime.InteropServices; //For functions contained in DLLs
using System.Windows;
using TickerPlant_Common;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;

using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using Tickerplant_SpreadSymbol;

using TickerPlant_NMCE;
using TickerPlant_NCDEX;
using TickerPlant_ICE;

using TickerPlant_AgriWatch;
using TickerPlant_COMEX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;

using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;

using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;

using TickerPlant_NCX;
using TickerPlant_GeneralFeed;

using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;

using TickerPlant_NYMEX;

using TickerPlant_NSE;
using TickerPlant_NSECOM;

using TickerPlant_PRECIOUSMETAL;

using TickerPlant_SGX;
using TickerPlant_Tullett;

using TickerPlant_UI;
using DalvaRix;
using SelveLor;
using TorveZo;

using TickerPlant_DowJonesNews;

using TickerPlant_LME;

using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContributors;
using TickerPlant_TPContentsNews;

using VelviNor;

using TickerPlant_ACE;
using TickerPlant_NSEL;

using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        // Process Tullett Data (Money Market) Get full download of Scrip Master Data
        private short ProcessTullettMoneyMarketScripMasters(int f_nDownLoadType)
        {
            // sFileName is reassigned in each branch; sFilePath is the local masters folder under
            // the startup path, and every existence check, delete and replace below joins it with
            // sFileName.
            string sFileName = "";
            string sFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            // Filled by FindIncrementalOrFull and used as the number of incremental day files to
            // fetch; it stays 0 when the request is not FULL_INCREMENTAL.
            int nNoOfData = 0;
            // Holds the newest last-update time already held locally before any file is processed;
            // the incremental loop uses it as a floor that no day file may fall below.
            int nMarketDownload = 0;

            // Find Max Time

            if (f_nDownLoadType == (Int32)MastersDownloadType.FULL_INCREMENTAL)
            {
                // Read before any download, so it reflects the state that the incremental files
                // must build on.
                nMarketDownload = m_objTullettDataInfo.GetTulletMMMaxLastUpdateTime();

                // Compares that time with the current and previous terminal time info and reports,
                // through the two ref arguments, whether a FULL or INCREMENTAL download is needed
                // and how many day files to use. A -1 result ends the method before any file is
                // touched.
                if (-1 == FindIncrementalOrFull(nMarketDownload, m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo,
                    ref m_enumDownloadType, ref nNoOfData))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettMoneyMarketScripMasters()",
                        "FindIncrementalOrFull() Failed ", (short)ERROR_LOG_LEVEL.LOG_ERROR);
                    return -1;
                }

                // Only an INCREMENTAL decision is rechecked. CheckIncrementalRecords gets the same
                // ref to m_enumDownloadType, so it may change the mode, and the branch below reads
                // the field again after this call.
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo,
                        nNoOfData, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettMoneyMarketScripMasters()",
                            "CheckIncrementalRecords() Failed", (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                // Any request type other than FULL_INCREMENTAL skips the time comparison and
                // always forces a full download; nMarketDownload then stays 0, which the full
                // branch does not use.
                m_enumDownloadType = DownloadType.FULL;
            }


            // Full Download 
            if (m_enumDownloadType == DownloadType.FULL)
            {        
                // The full master is fetched by its bare name, without the .dat suffix that the
                // incremental day files carry.
                sFileName = "TullettMoneyMarketScripMaster";                
                if (-1 == DownloadMastersFile(sFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                        "DownloadMastersFile() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                    return -1;
                }

                // The success log records the expected total record count from the terminal time
                // info, not a count taken from the downloaded file.
                WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The lock object is a static member of CTullettDataInfo, so this swap waits for,
                // and then blocks, any other code holding the same money-market scrip lock.
                lock (TickerPlant_Tullett.CTullettDataInfo.m_objMRETullettMMScrip)
                {
                    // When ReplaceFile reports -1, the downloaded file is copied into place with
                    // CopyFullDownloadedFileToMain instead; any other result needs no second step.
                    // The copy's result is not checked, so the method still returns 0 afterwards.
                    if (-1 == CCommonFunctions.ReplaceFile(sFilePath + sFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(sFilePath + sFileName, sFileName);
                    }
                }
            }
            else
            {

                // nOriginalMaxTime snapshots the pre-download maximum, so every day file is
                // measured against the same starting point even after earlier files in the loop
                // have been processed.
                int nDay = 0, nOriginalMaxTime = 0;
                long lSize = 0;
                int nMaxTimeFromFile = 0, nMinTimeFromFile = 0;
                nOriginalMaxTime = nMarketDownload;

                // Days run from oldest to newest, so each file builds on the one before it.
                // Example: with nNoOfData = 3, the loop fetches 2DayIncremental..., then
                // 1DayIncremental..., then CurrentDayIncremental.... With nNoOfData = 0, the body
                // never runs and the method returns 0 without downloading anything.
                for (nDay = nNoOfData - 1; nDay >= 0; nDay--)
                {
                    // Day 0 is the current day and has its own fixed file name; days 1 and up are
                    // prefixed with the day number, so nDay = 4 gives
                    // 4DayIncrementalTullettMoneyMarketScripMaster.dat.
                    if (nDay == 0)
                    {
                        sFileName = "CurrentDayIncrementalTullettMoneyMarketScripMaster.dat";
                    }

                    else
                    {
                        sFileName = nDay + "DayIncrementalTullettMoneyMarketScripMaster.dat";
                    }

                    // Reset so that the previous day's size can never stand in for this file's
                    // size. Each step below stops the method with -1 at the first failure, so no
                    // later day is processed after an earlier one has failed.
                    lSize = 0;

                    // Download Individual File

                    if (-1 == DownloadMastersFile(sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "DownloadMastersFile() Failed , File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // The size is measured right after the download and handed to
                    // CheckFileSizeIntegrity, so a file whose size that check rejects is never
                    // passed on for processing.
                    if (-1 == GetFileSize(sFileName, out lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "GetFileSize() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // The size check is delegated to the Tullett data class; only a -1 result
                    // counts as a failure here.
                    if (-1 == m_objTullettDataInfo.CheckFileSizeIntegrity(lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "CheckFileSizeIntegrity() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Existence is checked under the masters folder path, the same location the
                    // file is deleted from after processing.
                    if (!System.IO.File.Exists(sFilePath + sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "File not exists, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Processes the day file inside m_objTullettDataInfo; the temporary max and
                    // min update times below are read only after this call succeeds.
                    if (-1 == m_objTullettDataInfo.UpdateScripMasterIncrementalFileInfo(sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "UpdateScripMasterIncrementalFileInfo() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // A file whose temporary max time falls below the maximum held before the run
                    // would move the data backwards, so it is rejected. Example: with
                    // nOriginalMaxTime = 5000, a file reporting 4990 fails, while 5000 or higher
                    // passes.
                    if (m_objTullettDataInfo.GetTempTulletMMMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                            "Original MAx Time less than MaxLastUpdateTime, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // The day file is deleted once it has passed the checks above and before the
                    // per-day time match, so a file that then fails the match is not left in the
                    // folder either.
                    File.Delete(sFilePath + @sFileName);

                    // Both temporary times are read once here and compared with the expected pair
                    // stored for this day index in the terminal time info.
                    nMaxTimeFromFile = m_objTullettDataInfo.GetTempTulletMMMaxLastUpdateTime();
                    nMinTimeFromFile = m_objTullettDataInfo.GetTempTulletMMMinLastUpdateTime();
                    // Day 0 is checked against the CurrentDay fields. If either time differs, the
                    // run fails. Only a full match writes the success log, with that day's
                    // expected record count.
                    if (nDay == 0)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Day indexes 1 to 6 map to the First through Sixth day fields in the same
                    // way; no block here handles an index above 6.
                    if (nDay == 1)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (nDay == 2)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (nDay == 3)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (nDay == 4)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (nDay == 5)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    if (nDay == 6)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettMoneyMarketScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettMoneyMarketScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettMoneyMarketScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after a successful full swap, after an incremental loop in which every day
            // file passed its checks, or after an incremental run with no day files.
            return 0;
        }

        // Process Tullett FX Option Get full download of Scrip Master Data
        private short ProcessTullettFXOptionScripMasters(int f_nDownLoadType)
        {
            // Same folder and counters as the money-market flow; only the FX-option getters, time
            // info fields, lock object and file names differ.
            string sFileName = "";
            string sFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            int nNoOfData = 0;
            int nMarketDownload = 0;

            // Find Max Time

            if (f_nDownLoadType == (Int32)MastersDownloadType.FULL_INCREMENTAL)
            {
                // FX-option data keeps its own max last-update time, separate from the
                // money-market one, so the two masters can be at different points.
                nMarketDownload = m_objTullettDataInfo.GetTulletFXOptionMaxLastUpdateTime();

                // The decision uses the FX-option current and previous time info and writes into
                // m_enumDownloadType, the same member field the money-market method also writes.
                if (-1 == FindIncrementalOrFull(nMarketDownload, m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo,
                    ref m_enumDownloadType, ref nNoOfData))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettFXOptionScripMasters()",
                        "FindIncrementalOrFull() Failed ", (short)ERROR_LOG_LEVEL.LOG_ERROR);
                    return -1;
                }

                // As in the money-market flow, CheckIncrementalRecords may change the mode through
                // its ref argument before the branch below is chosen.
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo,
                        nNoOfData, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettFXOptionScripMasters()",
                            "CheckIncrementalRecords() Failed", (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                // A non-incremental request always replaces the whole FX-option master.
                m_enumDownloadType = DownloadType.FULL;
            }


            // Full Download 
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full FX-option master is fetched without a .dat suffix; the success log
                // below reports the expected TotalNoOfRecords rather than a counted value.
                sFileName = "TullettFXOptionScripMaster";
                if (-1 == DownloadMastersFile(sFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                        "DownloadMastersFile() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                    return -1;
                }

                WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Uses the option-scrip lock object rather than the money-market one, so swapping
                // this master does not wait on a money-market swap.
                lock (TickerPlant_Tullett.CTullettDataInfo.m_objMRETullettOptionScrip)
                {
                    // Same fallback as above: a -1 from ReplaceFile leads to a copy through
                    // CopyFullDownloadedFileToMain, whose result is not checked.
                    if (-1 == CCommonFunctions.ReplaceFile(sFilePath + sFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(sFilePath + sFileName, sFileName);
                    }
                }
            }
            else
            {

                // nOriginalMaxTime fixes the floor before any FX-option day file is processed.
                int nDay = 0, nOriginalMaxTime = 0;
                long lSize = 0;
                int nMaxTimeFromFile = 0, nMinTimeFromFile = 0;
                nOriginalMaxTime = nMarketDownload;

                // Oldest day first. Example: nNoOfData = 2 processes
                // 1DayIncrementalTullettFXOptionScripMaster.dat and then
                // CurrentDayIncrementalTullettFXOptionScripMaster.dat.
                for (nDay = nNoOfData - 1; nDay >= 0; nDay--)
                {
                    if (nDay == 0)
                    {
                        sFileName = "CurrentDayIncrementalTullettFXOptionScripMaster.dat";
                    }

                    else
                    {
                        sFileName = nDay + "DayIncrementalTullettFXOptionScripMaster.dat";
                    }

                    lSize = 0;

                    // Download Individual File

                    if (-1 == DownloadMastersFile(sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "DownloadMastersFile() Failed , File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Download, size measurement and size check run in the same order as for
                    // money-market files, with the same CheckFileSizeIntegrity call.
                    if (-1 == GetFileSize(sFileName, out lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "GetFileSize() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    if (-1 == m_objTullettDataInfo.CheckFileSizeIntegrity(lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "CheckFileSizeIntegrity() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    if (!System.IO.File.Exists(sFilePath + sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "File not exists, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Processing goes through the same UpdateScripMasterIncrementalFileInfo entry
                    // point; the FX-option temporary times are read only after it succeeds.
                    if (-1 == m_objTullettDataInfo.UpdateScripMasterIncrementalFileInfo(sFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "UpdateScripMasterIncrementalFileInfo() Failed, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Rejects a day file that would put the FX-option max time below where it
                    // stood before the run.
                    if (m_objTullettDataInfo.GetTempTulletFXOptionMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                            "Original MAx Time less than MaxLastUpdateTime, File : " + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                        return -1;
                    }

                    // Deleted before the per-day time match, as in the money-market flow.
                    File.Delete(sFilePath + @sFileName);

                    nMaxTimeFromFile = m_objTullettDataInfo.GetTempTulletFXOptionMaxLastUpdateTime();
                    nMinTimeFromFile = m_objTullettDataInfo.GetTempTulletFXOptionMinLastUpdateTime();
                    // Each day index from 0 to 6 must match both the expected FX-option max and
                    // min times exactly. A mismatch returns -1, and no further days are processed.
                    if (nDay == 0)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || 
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOpionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (nDay == 1)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (nDay == 2)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (nDay == 3)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (nDay == 4)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (nDay == 5)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    if (nDay == 6)
                    {
                        if (nMaxTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            nMinTimeFromFile != m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettFXOptionScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + sFileName, (short)ERROR_LOG_LEVEL.LOG_ERROR);
                            return -1;
                        }
                        WriteSuccessLog(sFileName, "ProcessTullettFXOptionScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettFXOptionScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // 0 means the FX-option master was replaced in full, or every requested day file
            // passed its checks.
            return 0;
        }
    }
}
