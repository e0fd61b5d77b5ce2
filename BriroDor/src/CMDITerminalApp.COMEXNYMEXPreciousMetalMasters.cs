/*
 * Brings the terminal's COMEX and NYMEX scrip master files up to date, and runs the precious metal
 * scrip master steps. The COMEX and NYMEX methods follow the same path. When an incremental
 * download is allowed, FindIncrementalOrFull and CheckIncrementalRecords decide between a full
 * file and a set of per-day incremental files; the method then either downloads and swaps in the
 * full file, or downloads, checks and applies each incremental file and packs the master. Both
 * methods share the form's m_enumDownloadType field and the current and previous terminal time
 * info structures, and each overwrites the download type at the start of its run. Replacing and
 * packing a file happen under the static lock object of the matching data info class. Every method
 * returns 0 on success and -1 after logging the first step that failed.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using TickerPlant_Global;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
      public partial class CMDITerminalApp : Form
      {
            /// <summary>
            /// Returns 0 when the COMEX master was updated or nothing needed fetching, and -1 at
            /// the first failing step, after a log entry that names it. Only an f_nDownLoadType of
            /// 3 lets an incremental update be chosen; any other value forces a full download.
            /// IsAnyRecordDownload is set to true whenever a full or incremental download is
            /// chosen, and is otherwise left as the caller passed it.
            /// </summary>
            short ProcessCOMEXFAOScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
            {
                string FileName = "";
                // Folder where downloaded master files land; the full file is swapped in from
                // here, and each incremental file is checked for existence and deleted under this
                // prefix.
                string sSaveFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                // Number of incremental day files to fetch, filled by FindIncrementalOrFull; the
                // loop below walks the indexes from i_Count-1 down to 0.
                int i_Count = 0;
                // Highest last-update time held in memory before any download. It stays 0 for a
                // forced full download, where it is never read. Each incremental file must reach
                // at least this value.
                int l_iMaxCOMEXFAOLastUpdateTime = 0;

                if (f_nDownLoadType == 3)
                {
                    l_iMaxCOMEXFAOLastUpdateTime = m_objCOMEXDataInfo.GetCOMEXFAOMaxLastUpdateTime();
                    // FindIncrementalOrFull compares the in-memory maximum with the current and
                    // previous terminal time info, and sets both the download type and the day
                    // count through its ref arguments.
                    if (-1 == FindIncrementalOrFull(l_iMaxCOMEXFAOLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref i_Count))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "FindIncrementalorFull() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                        return -1;
                    }
                    // Only the incremental path sets the flag here; the full path sets it
                    // separately below. A result of neither type leaves the flag untouched.
                    if (m_enumDownloadType == DownloadType.INCREMENTAL)
                    {
                        IsAnyRecordDownload = true;
                        // The download type is passed by ref, so this check can change the choice.
                        // If it switches to FULL, the full-download block below runs instead of
                        // the incremental loop, because both blocks test the field again after
                        // this point.
                        if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo, i_Count, ref m_enumDownloadType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "CheckIncrementalRecords() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }
                    }
                }

                else
                {
                    // Any value other than 3 skips the time comparison entirely, so
                    // l_iMaxCOMEXFAOLastUpdateTime and i_Count stay 0.
                    m_enumDownloadType = DownloadType.FULL;
                }

                // Reached for a forced full download or when the checks above selected FULL. If
                // the type is neither FULL nor INCREMENTAL, both blocks are skipped and 0 is
                // returned with nothing fetched.
                if (m_enumDownloadType == DownloadType.FULL)
                {
                    IsAnyRecordDownload = true;
                    FileName = "COMEXScripMaster";
                    if (-1 == DownloadMastersFile(FileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "DownloadMastersFile() Failed, File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                        return -1;
                    }

                    // Success is logged with the total record count from the terminal time info,
                    // before the file is moved into place.
                    WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                    // Holding the static COMEX scrip lock keeps other holders of that lock away
                    // from the master while it is swapped. When ReplaceFile returns -1, the
                    // downloaded file is copied to the main location instead. The copy's result is
                    // not checked, so the method still returns 0.
                    lock (CCOMEXDataInfo.m_objMRECOMEXScrip)
                    {
                        if (-1 == CCommonFunctions.ReplaceFile(sSaveFilePath + FileName))
                        {
                            CCommonFunctions.CopyFullDownloadedFileToMain(sSaveFilePath + FileName, FileName);
                        }
                    }
                }

                // Tested after the full block, which does not change the type, so in one call
                // either the full block or this loop runs, never both.
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Counting down processes the highest-numbered day file first and the
                    // current-day file last. With i_Count 3 the order is
                    // 2DayIncrementalCOMEXScripMaster.dat, then
                    // 1DayIncrementalCOMEXScripMaster.dat, then
                    // CurrentDayIncrementalCOMEXScripMaster.dat. With i_Count 0 the loop is
                    // skipped and only the pack step runs.
                    for (int i = i_Count - 1; i >= 0; i--)
                    {
                        long l_ulFileSize = 0;
                        // Index 0 names the current-day file; any other index is prefixed to the
                        // name, so i = 4 gives 4DayIncrementalCOMEXScripMaster.dat.
                        if (i == 0)
                        {
                            FileName = "CurrentDayIncrementalCOMEXScripMaster.dat";
                        }
                        else
                        {
                            FileName = i + "DayIncrementalCOMEXScripMaster.dat";
                        }
                        if (-1 == DownloadMastersFile(FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "DownloadMastersFile() failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }
                        // GetFileSize fills l_ulFileSize for the downloaded file, and the COMEX
                        // data info then checks that size before any record is applied.
                        if (-1 == GetFileSize(FileName, out l_ulFileSize))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "GetFileSize() failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        if (-1 == m_objCOMEXDataInfo.CheckCOMEXFAOFileSizeIntegrity(l_ulFileSize))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "CheckCOMEXFAOFileSizeIntegrity() failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // The file must be present under sSaveFilePath before its records are
                        // applied.
                        if (false == System.IO.File.Exists(sSaveFilePath + FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "file not exists", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // Applies the incremental file to the COMEX scrip data. The Temp max and
                        // min times used below are read only after this call succeeds.
                        if (-1 == m_objCOMEXDataInfo.UpdateScripMasterIncrementalFileInfo(FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "InitialiseCOMEXScripMasterFTPFileInfo() failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // A file whose newest update time is older than the in-memory maximum read
                        // before downloading is rejected. For example, a file maximum of 4800
                        // against a held maximum of 5000 returns -1, while 5000 or more passes.
                        if (m_objCOMEXDataInfo.GetTempCOMEXFAOMaxLastUpdateTime() < l_iMaxCOMEXFAOLastUpdateTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCOMEXFAOScripMasters()", "Condition(GetTempCOMEXFAOMaxLastUpdateTime) failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // The file is deleted once it has been applied and has passed the time
                        // check. The per-day checks below work on values already read, so a
                        // failure there still leaves the file removed.
                        System.IO.File.Delete(sSaveFilePath + FileName);

                        int MaxLastUpdateTime = m_objCOMEXDataInfo.GetTempCOMEXFAOMaxLastUpdateTime();
                        int MinLastUpdateTime = m_objCOMEXDataInfo.GetTempCOMEXFAOMinLastUpdateTime();

                        // Each index from 0 to 6 is matched against its own expected max time, min
                        // time and record count in the terminal time info: 0 with the current-day
                        // fields, 1 with the first-day fields, and so on up to 6 with the
                        // sixth-day fields. Both times must equal the expected values exactly, or
                        // the method returns -1 before any later file is fetched. An index above 6
                        // gets no per-day check and no success log.
                        if (0 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                        }

                        if (1 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                        }

                        if (2 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                        }

                        if (3 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                        }

                        if (4 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                        }

                        if (5 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                        }

                        if (6 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCOMEXFAOScripMasters()", "File Max and Min Time Integrity,File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessCOMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCOMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                        }
                    }

                    // Once every day file has been applied, the full master name is used for
                    // packing.
                    FileName = "COMEXScripMaster";
                    // Packing runs under the same static lock that guards the full-file swap, so
                    // other holders of that lock wait until the pack is finished.
                    lock (TickerPlant_COMEX.CCOMEXDataInfo.m_objMRECOMEXScrip)
                    {
                        CDataLayer.DataLayer.PackFile(FileName);
                    }
                }

                // Also reached when no download type was chosen, with nothing fetched.
                return 0;
            }

            /// <summary>
            /// Same flow as the COMEX method, but using the NYMEX data info object, the NYMEX
            /// section of the terminal time info, NYMEXScripMaster as the full file name and the
            /// NYMEX scrip lock. It returns 0 on success or when nothing needs fetching, and -1 on
            /// the first failed step. Only an f_nDownLoadType of 3 allows an incremental update.
            /// </summary>
            short ProcessNYMEXFAOScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
            {
                string FileName = "";
                string sSaveFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                int i_Count = 0;
                int l_iMaxNYMEXLastUpdateTime = 0;

                if (f_nDownLoadType == 3)
                {
                    // Maximum last-update time held before any download; every incremental file
                    // must reach at least this value, and it stays 0 when a full download is
                    // forced.
                    l_iMaxNYMEXLastUpdateTime = m_objNYMEXDataInfo.GetMaxLastUpdateTime();

                    if (-1 == FindIncrementalOrFull(l_iMaxNYMEXLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref i_Count))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNYMEXFAOScripMasters()", "FindIncrementalOrFull () Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                        return -1;
                    }
                    if (m_enumDownloadType == DownloadType.INCREMENTAL)
                    {
                        IsAnyRecordDownload = true;
                        // Can switch m_enumDownloadType through its ref argument, which decides
                        // which of the two blocks below runs.
                        if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo, i_Count, ref m_enumDownloadType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNYMEXFAOScripMasters()", "CheckIncrementalRecords() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }
                    }
                }

                else
                {
                    // Any value other than 3 forces the full path; the day count stays 0.
                    m_enumDownloadType = DownloadType.FULL;
                }

                if (m_enumDownloadType == DownloadType.FULL)
                {
                    IsAnyRecordDownload = true;
                    FileName = "NYMEXScripMaster";
                    if (-1 == DownloadMastersFile(FileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNYMEXFAOScripMasters()", "DownloadMastersFile() Failed, File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                        return -1;
                    }

                    WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                    // When ReplaceFile returns -1, the downloaded file is copied to the main
                    // location instead, still under the NYMEX scrip lock, and the copy's result is
                    // not checked.
                    lock (CNYMEXDataInfo.m_objMRENYMEXScrip)
                    {
                        if (-1 == CCommonFunctions.ReplaceFile(sSaveFilePath + FileName))
                        {
                            CCommonFunctions.CopyFullDownloadedFileToMain(sSaveFilePath + FileName, FileName);
                        }
                    }
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Highest index first, current-day file last: an i_Count of 2 gives
                    // 1DayIncrementalNYMEXScripMaster.dat, then
                    // CurrentDayIncrementalNYMEXScripMaster.dat.
                    for (int i = i_Count - 1; i >= 0; i--)
                    {
                        long l_ulFileSize = 0;
                        if (i == 0)
                        {
                            FileName = "CurrentDayIncrementalNYMEXScripMaster.dat";
                        }

                        else
                        {
                            FileName = i + "DayIncrementalNYMEXScripMaster.dat";
                        }

                        if (-1 == DownloadMastersFile(FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "DownloadMastersFile() failed.", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }
                        if (-1 == GetFileSize(FileName, out l_ulFileSize))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "GetFileSize() failed.", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // The size from GetFileSize is checked by the NYMEX data info before the
                        // records are applied.
                        if (-1 == m_objNYMEXDataInfo.CheckFileSizeIntegrity(l_ulFileSize))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "CheckFileSizeIntegrity() failed.", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        if (false == System.IO.File.Exists(sSaveFilePath + FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File not exist.", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // The Temp max and min times read below depend on this call having
                        // succeeded first.
                        if (-1 == m_objNYMEXDataInfo.UpdateScripMasterIncrementalFileInfo(FileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "InitialiseNYMEXScripMasterFTPFileInfo() failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // Rejects a file whose newest time is below the in-memory maximum taken at
                        // the start, for example 4800 against 5000.
                        if (m_objNYMEXDataInfo.GetTempMaxLastUpdateTime() < l_iMaxNYMEXLastUpdateTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "Condition(GetTempMaxLastUpdateTime) failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                            return -1;
                        }

                        // Deleted before the per-day checks, so a mismatch below still leaves the
                        // file removed.
                        System.IO.File.Delete(sSaveFilePath + FileName);

                        int MaxLastUpdateTime = m_objNYMEXDataInfo.GetTempMaxLastUpdateTime();
                        int MinLastUpdateTime = m_objNYMEXDataInfo.GetTempMinLastUpdateTime();

                        // Indexes 0 to 6 compare the file's max and min times with the current-day
                        // through sixth-day values. The failure logs for indexes 1 to 6 carry the
                        // index as count=N, which ties a log line to a specific file.
                        if (0 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + FileName, (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                        }

                        if (1 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=1", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                        }

                        if (2 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=2", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                        }

                        if (3 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=3", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                        }

                        if (4 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=4", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                        }

                        if (5 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=5", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                        }

                        if (6 == i)
                        {
                            if ((MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNYMEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, count=6", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                                return -1;
                            }
                            WriteSuccessLog(FileName, "ProcessNYMEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNYMEXScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                        }
                    }

                    FileName = "NYMEXScripMaster";
                    lock (TickerPlant_NYMEX.CNYMEXDataInfo.m_objMRENYMEXScrip)
                    {
                        // Packing the NYMEX master runs under its scrip lock after all the day
                        // files have been applied.
                        CDataLayer.DataLayer.PackFile(FileName);
                    }
                }

                return 0;
            }

            /// <summary>
            /// Runs three steps in order and stops at the first that returns -1, logging it and
            /// returning -1: processing the precious metal scrip masters, moving the temp scrip
            /// file info into the main info, and writing the scrip. Because each step runs only
            /// after the previous one succeeded, WritePreciousMetalScrip never runs when the merge
            /// failed. A success entry is logged only when all three steps pass.
            /// </summary>
            short ProcessPreciousMetalMasters()
            {
                if (-1 == ProcessPreciousMetalScripMasters())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalMasters()", "ProcessPreciousMetalScripMasters() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                    return -1;
                }

                if (-1 == m_objPRECIOUSMETALDataInfo.AddOrUpdateTempToMainPreciousMetalScripFileInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalMasters()", "AddOrUpdateTempToMainPreciousMetalScripFileInfo() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                    return -1;
                }

                if (-1 == m_objPRECIOUSMETALDataInfo.WritePreciousMetalScrip())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalMasters()", "WritePreciousMetalScrip() Failed", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);
                    return -1;
                }

                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalMasters()", "SUCCESS", (short)EnumTPThreadID.THREAD_ID_DOWNLOAD_MASTERS_APP);

                return 0;
            }
      }
}
