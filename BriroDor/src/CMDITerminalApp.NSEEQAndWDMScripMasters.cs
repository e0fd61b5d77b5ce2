/*
 * Two methods bring the terminal's local NSE EQ and NSE WDM scrip master files up to date, each
 * returning 0 on success and -1 on the first failure, which is also written to the error log. Both
 * follow the same path. First they decide between a full and an incremental download from the
 * stored update times, using the shared field m_enumDownloadType. A full download fetches and
 * replaces the whole master file. An incremental download fetches one file per day, checks each
 * against the expected sizes and times, and then packs the master. Both the replace step and the
 * pack step run under the same scrip lock that other code can hold.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ACE;
using TickerPlant_INTL_FOREX;
using TickerPlant_NSEL;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using System.IO;
using System.Timers;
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
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp:Form
    {
        /// <summary>
        /// Brings the NSE EQ scrip master up to date. An INCREMENTAL_FILE request may still end up
        /// as a full download, depending on what FindIncrementalOrFull and CheckIncrementalRecords
        /// write back into m_enumDownloadType; any other request type always forces FULL.
        /// IsAnyRecordDownload is only ever set to true, never cleared, so the caller must start it
        /// false. Returns 0 when the work is done, or when the chosen type is neither FULL nor
        /// INCREMENTAL and nothing is fetched. Returns -1 on the first failed step.
        /// </summary>
        private short ProcessNSEEQScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            String l_strFileName = "";
            // The existence checks and deletes below look for downloaded files in this folder
            // under the application startup path. DownloadMastersFile and GetFileSize are given
            // only the bare file name.
            String l_strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            Int32 l_nNoOfRecords = 0;
            Int32 l_nTempMaxLastUpdateTime = 0;

            // Only an explicit incremental request consults the stored update times; every other
            // request type goes straight to a full download.
            if (f_nDownLoadType == (Int32)CBoardCastMessages.enumDownLoadType.INCREMENTAL_FILE)
            {
                // The newest last-update time already held for EQ scrips is read before any
                // download. Each incremental file is later required to reach at least this value.
                l_nTempMaxLastUpdateTime = m_objNSEDataInfo.GetNSEEQMaxLastUpdateTime();
                // Compares the latest EQ time info with the previous snapshot. Through its ref
                // arguments it sets the download type and l_nNoOfRecords, which below serves as
                // the count of per-day incremental files to fetch.
                if (-1 == FindIncrementalOrFull(l_nTempMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nNoOfRecords))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQScripMasters()", "FindIncrementalOrFull() Failed", (Int16)15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    IsAnyRecordDownload = true;
                    // CheckIncrementalRecords can rewrite m_enumDownloadType through its ref
                    // argument. That is why the FULL and INCREMENTAL blocks below test the field
                    // again instead of reusing this branch.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo, l_nNoOfRecords, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQScripMasters()", "CheckIncrementalRecords() Failed", (Int16)15);
                        return -1;
                    }
                }
            }
            else
            {
                // Any request type other than INCREMENTAL_FILE replaces the whole master.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Only FULL enters here. Any other value, FULLMAX included, skips on to the
            // incremental test.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;

                l_strFileName = "NSEEQScripMaster";

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "Download of NSE EQ Scrip Master Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                // The success entry records TotalNoOfRecords from the time info. It is written
                // before the file's presence on disk is confirmed on the next step.
                WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // A missing file returns -1 without an error-log entry, unlike the other failures.
                if (!System.IO.File.Exists(l_strTerminalMastersPath + l_strFileName))
                {
                    return -1;
                }

                // The same lock object is held while the master is packed after an incremental
                // download, so a replace and a pack on the EQ master never overlap inside this
                // class.
                lock (CNSEDataInfo.m_objMRENSEEQScrip)
                {
                    // When ReplaceFile reports -1, the downloaded file is copied into the main
                    // location with CopyFullDownloadedFileToMain instead.
                    if (-1 == CCommonFunctions.ReplaceFile(l_strTerminalMastersPath + l_strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strTerminalMastersPath + l_strFileName, l_strFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Files are fetched from the oldest day down to the current day. For example, with
                // l_nNoOfRecords = 3 the order is "2DayIncrementalNSEEQScripMaster.dat", then
                // "1DayIncrementalNSEEQScripMaster.dat", then
                // "CurrentDayIncrementalNSEEQScripMaster.dat". A count of 0 runs no pass, but the
                // master is still packed.
                for (int l_nCount = (int)l_nNoOfRecords - 1; l_nCount >= 0; l_nCount--)
                {
                    if (l_nCount == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalNSEEQScripMaster.dat";
                    }
                    else
                    {
                        // The day offset is placed at the front of the name, so offset 4 gives
                        // "4DayIncrementalNSEEQScripMaster.dat".
                        l_strFileName = l_nCount + "DayIncrementalNSEEQScripMaster.dat";
                    }

                    Int64 l_nFileSize = (Int64)(0);
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "DownloadMastersFile() failed.", (Int16)15);
                        return -1;
                    }

                    // The size of the downloaded file is read so it can be validated before its
                    // records are loaded.
                    if (-1 == GetFileSize(l_strFileName, out l_nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "GetFileSize() failed.", (Int16)15);
                        return -1;
                    }

                    // m_objNSEDataInfo decides whether this size is acceptable for EQ incremental
                    // data. Any -1 result stops the whole run, leaving the files of earlier days
                    // already loaded.
                    if (-1 == m_objNSEDataInfo.CheckNSEEQFileSizeIntegrity(l_nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "CheckNSEEQFileSizeIntegrity() failed.", (Int16)15);
                        return -1;
                    }

                    if (!System.IO.File.Exists(l_strTerminalMastersPath + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File not exists.", (Int16)15);
                        return -1;
                    }

                    // Loads this day's file into m_objNSEDataInfo. The temporary max and min
                    // last-update times read next come from that load.
                    if (-1 == m_objNSEDataInfo.UpdateNSEEQScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "InitialiseNSEEQScripMasterFTPFileInfo() failed.", (Int16)15);
                        return -1;
                    }

                    Int32 l_nMaxLastUpdateTime = m_objNSEDataInfo.GetTempNSEEQMaxLastUpdateTime();

                    // The loaded data must not be older than what the terminal already held. For
                    // example, a held maximum of 5000 and a loaded maximum of 4990 stops the run
                    // with -1, while 5000 or higher passes.
                    if (l_nTempMaxLastUpdateTime > l_nMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime .", (Int16)15);
                        return -1;
                    }
                    // The day file is removed before the per-day time comparison. A later mismatch
                    // therefore leaves no copy of this file in the masters folder.
                    System.IO.File.Delete(l_strTerminalMastersPath + l_strFileName);

                    // These loaded max and min times must match exactly the pair recorded for the
                    // same day offset in m_stTerminalMastersTimeInfo.
                    Int32 l_nMaxLTPFileTime = m_objNSEDataInfo.GetTempNSEEQMaxLastUpdateTime();
                    Int32 l_nMinLTPFileTime = m_objNSEDataInfo.GetTempNSEEQMinLastUpdateTime();
                    // Offset 0 is checked against the CurrentDay fields, and offsets 1 to 6
                    // against First through Sixth. Each match logs that day's record count. An
                    // offset above 6 has no matching pair, so it passes with no time comparison
                    // and no success entry.
                    if (l_nCount == 0)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }

                    if (l_nCount == 1)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);

                    }
                    if (l_nCount == 2)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);

                    }
                    if (l_nCount == 3)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);

                    }
                    if (l_nCount == 4)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);

                    }
                    if (l_nCount == 5)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (l_nCount == 6)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);

                    }

                }

                // After every day file has loaded and passed its checks, the EQ master file is
                // packed under the same lock used by the full replace.
                lock (CNSEDataInfo.m_objMRENSEEQScrip)
                {
                    l_strFileName = "NSEEQScripMaster";
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }
            // Also reached when the download type was neither FULL nor INCREMENTAL, in which case
            // no file was touched.
            return 0;
        }

        /// <summary>
        /// Brings the NSE WDM scrip master up to date along the same path as the EQ method. It uses
        /// the WDM time info, WDM data calls, WDM file names and the WDM scrip lock. Unlike the EQ
        /// method, its full branch also accepts FULLMAX.
        /// </summary>
        private short ProcessNSEWDMScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            String l_strFileName = "";
            String l_strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            Int32 l_nNoOfRecords = 0;
            Int32 l_nTempMaxLastUpdateTime = 0;

            if (f_nDownLoadType == (Int32)CBoardCastMessages.enumDownLoadType.INCREMENTAL_FILE)
            {
                // The newest WDM last-update time already held is captured as the floor that every
                // incremental file must reach.
                l_nTempMaxLastUpdateTime = m_objNSEDataInfo.GetNSEWDMMaxLastUpdateTime();
                // Sets m_enumDownloadType and the number of WDM day files from the current and
                // previous WDM time info.
                if (-1 == FindIncrementalOrFull(l_nTempMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_nNoOfRecords))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEWDMScripMasters()", "FindIncrementalOrFull() Failed", (Int16)15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    IsAnyRecordDownload = true;
                    // May switch the download type through its ref argument, so the type is tested
                    // again below.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo, l_nNoOfRecords, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEWDMScripMasters()", "CheckIncrementalRecords() Failed", (Int16)15);
                        return -1;
                    }
                }
            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }

            // Either FULL or FULLMAX leads to fetching and replacing the whole WDM master.
            if (m_enumDownloadType == DownloadType.FULLMAX ||  m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;

                l_strFileName = "NSEWDMScripMaster";

                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "Download of NSE WDM Scrip Master Failed, File :" + l_strFileName, (Int16)15);
                    return -1;
                }

                // The WDM total record count from the time info is logged once the download call
                // returns successfully.
                WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The WDM scrip lock serialises this replace with the pack step at the end of the
                // incremental path.
                lock (CNSEDataInfo.m_objMRENSEWDMScrip)
                {
                    // If ReplaceFile returns -1, the downloaded file is copied to the main
                    // location instead.
                    if (-1 == CCommonFunctions.ReplaceFile(l_strTerminalMastersPath + l_strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strTerminalMastersPath + l_strFileName, l_strFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Fetches WDM day files from the oldest offset down to 0. For example,
                // l_nNoOfRecords = 2 gives "1DayIncrementalNSEWDMScripMaster.dat" followed by
                // "CurrentDayIncrementalNSEWDMScripMaster.dat".
                for (int l_nCount = (int)l_nNoOfRecords - 1; l_nCount >= 0; l_nCount--)
                {
                    if (l_nCount == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalNSEWDMScripMaster.dat";
                    }
                    else
                    {
                        l_strFileName = l_nCount + "DayIncrementalNSEWDMScripMaster.dat";
                    }

                    Int64 l_nFileSize = (Int64)(0);
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "DownloadMastersFile() failed.", (Int16)15);
                        return -1;
                    }

                    if (-1 == GetFileSize(l_strFileName, out l_nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "GetFileSize() failed.", (Int16)15);
                        return -1;
                    }

                    // The file size is validated by the WDM-specific integrity check before the
                    // file's contents are loaded.
                    if (-1 == m_objNSEDataInfo.CheckNSEWDMFileSizeIntegrity(l_nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "CheckNSEEQFileSizeIntegrity() failed.", (Int16)15);
                        return -1;
                    }

                    if (!System.IO.File.Exists(l_strTerminalMastersPath + l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File not exists.", (Int16)15);
                        return -1;
                    }

                    // Loads the day file into m_objNSEDataInfo, which refreshes the temporary WDM
                    // max and min times read below.
                    if (-1 == m_objNSEDataInfo.UpdateNSEWDMScripMasterIncrementalFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "InitialiseNSEWDMScripMasterFTPFileInfo() failed.", (Int16)15);
                        return -1;
                    }

                    Int32 l_nMaxLastUpdateTime = m_objNSEDataInfo.GetTempNSEWDMMaxLastUpdateTime();

                    // The run fails if the loaded maximum falls below the maximum held before the
                    // download began.
                    if (l_nTempMaxLastUpdateTime > l_nMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime .", (Int16)15);
                        return -1;
                    }
                    // The day file is deleted before its per-day max and min times are compared.
                    System.IO.File.Delete(l_strTerminalMastersPath + l_strFileName);

                    Int32 l_nMaxLTPFileTime = m_objNSEDataInfo.GetTempNSEWDMMaxLastUpdateTime();
                    Int32 l_nMinLTPFileTime = m_objNSEDataInfo.GetTempNSEWDMMinLastUpdateTime();

                    // Offsets 0 to 6 map to the CurrentDay through SixthDay expected time pairs. A
                    // mismatch returns -1, and a match logs that day's record count.
                    if (l_nCount == 0)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }

                    if (l_nCount == 1)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);

                    }
                    if (l_nCount == 2)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);

                    }
                    if (l_nCount == 3)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);

                    }
                    if (l_nCount == 4)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);

                    }
                    if (l_nCount == 5)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (l_nCount == 6)
                    {
                        if (l_nMaxLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                           l_nMinLTPFileTime != m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEWDMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessNSEWDMScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEWDMScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }



                }

                // Once all WDM day files have loaded, the WDM master is packed while holding the
                // WDM scrip lock.
                lock (CNSEDataInfo.m_objMRENSEWDMScrip)
                {
                    l_strFileName = "NSEWDMScripMaster";
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }
            // A return of 0 covers a full replace, a completed incremental run, or a download type
            // that matched neither block.
            return 0;
        }
    }
}
