/*
 * Downloads the MCX SE master files (FAO scrip, IRD scrip, index, index FT code link, equity
 * market breadth, equity scrip and derivative futures scrip) into the MarketViewTerminalMasters
 * folder under the terminal startup path. Each method reads the newest last-update time already
 * held by m_objMCXSEDataInfo for its master and passes it, with the current and previous terminal
 * time info for that master, to FindIncrementalOrFull. That call writes its verdict into the
 * shared field m_enumDownloadType and a day-file count into a local. The verdict decides whether
 * the whole master is fetched, logged and swapped in under a static lock object on
 * CMCXSE_DataInfo, or, for the equity scrip master only, whether numbered day files are applied
 * and checked one by one before the master is packed. Every method returns 0 on success or when
 * nothing needs downloading, and -1 after logging a failure; since all of them write
 * m_enumDownloadType, each call's decision only holds until the next method runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NYMEX;
using TickerPlant_BSECOM;
using TickerPlant_CBOT;
using TickerPlant_FIMMDA;
using TickerPlant_MutualFund;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NSECOM;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_BSEINX;
using TickerPlant_SGX;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using System.Data.SqlClient;
using TickerPlant_LME;
using TickerPlant_CSE;
using TickerPlant_COMEX;
using TickerPlant_ACE;
using TorveZo;
using TickerPlant_NSEL;
using TordaVia;
using TickerPlant_MCX_SE;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //MCX-SE Corrections -- start
        #region Process MCX SE Scrip Masters
        private Int16 ProcessMCXSEScripMasters()
        {
            // Holds a bare file name: it is joined with dir for File, ReplaceFile and copy calls,
            // but passed alone to DownloadMastersFile and as the second argument of
            // CopyFullDownloadedFileToMain.
            string strDestFilePath = "";
            // The trailing backslash lets dir + name form a full path without another separator.
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nTotalFilesDownloaded = 0;

            // The newest update time already held for the FAO scrip master is the baseline that
            // FindIncrementalOrFull weighs against the terminal time info.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEFAOMaxLastUpdateTime();
            // m_enumDownloadType and nTotalFilesDownloaded are passed by ref, so this call can set
            // both the download type read below and the count handed to CheckIncrementalRecords; a
            // -1 result stops the method before any file is touched.
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEScripMasters()", "FindIncrementalOrFull() Failed.", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }
            // CheckIncrementalRecords also takes m_enumDownloadType by ref, so it can change an
            // incremental verdict before the test that follows reads it.
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSEFAOScripMasterTimeInfo.TerminalTimeInfo, nTotalFilesDownloaded, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEScripMasters()", "CheckIncrementalRecords() Failed.", (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }
            }

            // This master has no day-file path: an incremental verdict still fetches the whole
            // MCXSEFAOScripMaster file the same way a full one does, and any other verdict skips
            // straight to returning 0.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                strDestFilePath = "MCXSEFAOScripMaster";
                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEScripMasters()", "Download of MCSSX FAO Scrip Master Failed., File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                    
                    return -1;
                }

                // The success entry carries the total record count from the current terminal time
                // info and is written before the replace step, so it records the download, not the
                // swap.
                WriteSuccessLog(strDestFilePath, "ProcessMCXSEScripMasters()",
                    m_stTerminalMastersTimeInfo.TerminalMCXSEFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Code that locks the same static object is held off until the replace or copy
                // below has finished, so it never sees a half-swapped file.
                lock (CMCXSE_DataInfo.m_objMREMCXSXFAOScrip)    // To hault the in process record iteration.
                {
                    // ReplaceFile gets the full path of the downloaded file; only when it returns
                    // -1 is the fallback copy to the main file used, and the method returns 0
                    // either way.
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }

            // 0 is returned both after a swap and when the verdict called for no download.
            return 0;
        }
        #endregion

        #region Process MCX SE IRD Scrip Masters
        private Int16 ProcessMCXSEIRDScripMasters()
        {
            string strDestFilePath = "";
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nTotalFilesDownloaded = 0;

            // The IRD master uses its own update time, time-info pair, file name and lock, but
            // follows the same check, download, log and swap sequence as the FAO master above.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEIRDMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEIRDScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEIRDScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEIRDScripMasters()", "FindIncrementalOrFull() Failed.", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSEIRDScripMasterTimeInfo.TerminalTimeInfo, nTotalFilesDownloaded, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEIRDScripMasters()", "CheckIncrementalRecords() Failed.", (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }
            }

            // As with the FAO master, both full and incremental verdicts download the single IRD
            // file.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                strDestFilePath = "MCXSEIRDScripMaster";
                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEIRDScripMasters()", "Download of MCX SE  IRD Scrip Master Failed., File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                    
                    return -1;
                }

                WriteSuccessLog(strDestFilePath, "ProcessMCXSEIRDScripMasters()",
                    m_stTerminalMastersTimeInfo.TerminalMCXSEIRDScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The IRD scrip lock object is separate from the FAO one, so a swap here only
                // holds off readers of the IRD records.
                lock (CMCXSE_DataInfo.m_objMREMCXSXIRDScrip)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }


            return 0;
        }
        #endregion

        #region Process MCXSE Index Masters
        /// <summary>
        /// IsAnyRecordDownload is only ever set to true here, never back to false, so the caller
        /// must start it at false and can pass the same flag through several methods to learn
        /// whether any of them downloaded.
        /// </summary>
        private Int16 ProcessMCXSEIndexMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strDestFilePath = "";
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nTotalFilesDownloaded = 0;

            // Unlike the scrip masters above, no CheckIncrementalRecords step follows, so the
            // first verdict from FindIncrementalOrFull decides alone.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEIndexMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEIndexMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEIndexMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEIndexMasters()", "FindIncrementalOrFull() Failed", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }

            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // The flag is raised before the download, so it stays true even when the download
                // then fails and -1 is returned.
                IsAnyRecordDownload = true;

                // The index master is stored as MCXSXIndexMaster, and the same name is used for
                // the download, the success log and the swap.
                strDestFilePath = "MCXSXIndexMaster";
                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEIndexMasters()", "DownloadMastersFile() Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }

                WriteSuccessLog(strDestFilePath, "ProcessMCXSEIndexMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The swap is guarded by the equity index master lock on CMCXSE_DataInfo.
                lock (CMCXSE_DataInfo.m_objMREMCXSEEQIndexMaster)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }

            return 0;
        }
        #endregion

        #region Process MCXSE Index FTCode Link Master
        /// <summary>
        /// This method has no IsAnyRecordDownload parameter, so a download here is not reported
        /// back to the caller through that flag.
        /// </summary>
        private Int16 ProcessMCXSEIndexFTCodeLinkMaster(int f_nDownLoadType)
        {
            string strDestFilePath = "";
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nTotalFilesDownloaded = 0;

            // Baseline comes from the index FT code link update time, paired with the FT code link
            // terminal time info below.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEIndexFTCodeMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEIndexFTCodeLinkMaster()", "FindIncrementalOrFull() Failed", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }

            // FULLMAX is accepted here alongside FULL and INCREMENTAL; in the other methods of
            // this class a FULLMAX verdict downloads nothing.
            if (DownloadType.FULLMAX == m_enumDownloadType || DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                strDestFilePath = "MCXSXIndexFTCodeLinkMaster";
                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEIndexFTCodeLinkMaster()", "DownloadMastersFile() Failed, File : " + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }

                WriteSuccessLog(strDestFilePath, "ProcessMCXSEIndexFTCodeLinkMaster()", m_stTerminalMastersTimeInfo.TerminalMCXSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Readers of the FT code link records lock this object, so they wait while the
                // file is replaced.
                lock (CMCXSE_DataInfo.m_objMREMCXSEEQIndexFTCodeLinkMaster)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }

            return 0;
        }
        #endregion
        #region Process MCX SE Market Breadth Masters
        /// <summary>
        /// Follows the index master's shape: one verdict from FindIncrementalOrFull, no incremental
        /// record check, and a whole-file download for either full or incremental.
        /// </summary>
        private Int16 ProcessMCXSEEQMarketBreadthMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strDestFilePath = "";
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nTotalFilesDownloaded = 0;

            // The market breadth master has its own update time and its own entry in both terminal
            // time info structures.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEEQMBMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEEQMBMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEEQMBMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEEQMarketBreadthMasters()", "FindIncrementalOrFull() Failed", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }

            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // Raised before the download starts, so a failing download still reports a
                // download attempt to the caller.
                IsAnyRecordDownload = true;

                strDestFilePath = "MCXSXEQMarketBreadthMaster";
                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQMarketBreadthMasters()", "DownloadMastersFile() Failed, File : " + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }

                WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQMarketBreadthMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQMBMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The market breadth lock object keeps its readers out while
                // MCXSXEQMarketBreadthMaster is replaced.
                lock (CMCXSE_DataInfo.m_objMREMCXSEMB)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }

            return 0;
        }
        #endregion
        #region Process MCX SE EQ Scrip Masters

        /// <summary>
        /// The only method here that can apply incremental day files instead of swapping in a whole
        /// master; IsAnyRecordDownload is set on both the incremental and the full path.
        /// </summary>
        private Int16 ProcessMCXSEEQScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strDestFilePath = "";                        // current file path.
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nTotalFilesDownloaded = 0;

            // Stays 0 when f_nDownLoadType is not 3; it is only compared against later on the
            // incremental path, which only the f_nDownLoadType == 3 branch can reach.
            int nMaxLastUpdateTime = 0;

            // Only the value 3 makes the method consult update times and time info; any other
            // value skips that and forces a full download.
            if (f_nDownLoadType == 3)
            {
                // This held update time is also the lower bound that each applied day file's
                // newest time must reach in the loop below.
                nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEEQMaxLastUpdateTime();
                if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                    ref nTotalFilesDownloaded))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEEQScripMasters()", "FindIncrementalOrFull() Failed", (Int16)enumLOGTYPENAME.SERVER);
                    
                    return -1;
                }

                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // Raised before CheckIncrementalRecords runs, because that call may turn the
                    // verdict from incremental to full, and either way a download follows.
                    IsAnyRecordDownload = true;

                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo,
                        nTotalFilesDownloaded, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXSEEQScripMasters()", "CheckIncrementalRecords() Failed", (Int16)enumLOGTYPENAME.SERVER);


                        return -1;
                    }
                }
            }
            else
            {
                //If script master item is not checked ,by default FULL download will happen

                m_enumDownloadType = DownloadType.FULL;
            }
            // Reached either because f_nDownLoadType was not 3 or because the checks chose FULL;
            // INCREMENTAL is handled separately below, so exactly one of the two paths runs.
            if (DownloadType.FULL == m_enumDownloadType)
            {
                IsAnyRecordDownload = true;

                strDestFilePath = "MCXSXEQScripMaster";

                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "Download of MCXSE EQ Scrip Master Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                    
                    return -1;
                }

                WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The file must exist at the full path before the swap; if it does not, -1 is
                // returned without a log entry.
                if (!(File.Exists(dir + strDestFilePath)))
                {
                    return -1;
                }

                // The full path and the incremental packing step both use this same lock, so
                // readers of the equity scrip records are held off in both cases.
                lock (CMCXSE_DataInfo.m_objMREMCXSEEQScrip)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }

            // Day files are fetched and applied one at a time, each checked before the next is
            // fetched, and the first failing check returns -1 and leaves the later files
            // unfetched.
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                //here file must be downloaded in integers .
                for (int i = nTotalFilesDownloaded - 1; i >= 0; --i)
                {
                    if (i == 0)
                    {
                        strDestFilePath = "CurrentDayIncrementalMCXSXEQScripMaster.dat";
                    }
                    else
                    {
                        strDestFilePath = i.ToString() + "DayIncrementalMCXSXEQScripMaster.dat";
                    }
                    // Filled by GetFileSize through its out parameter and then checked by the
                    // data-info object before the file is used.
                    long nFileSize = 0;

                    if (-1 == DownloadMastersFile(strDestFilePath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "DownloadMastersFile() failed.", (Int16)enumLOGTYPENAME.SERVER);
                        
                        return -1;
                    }

                    // GetFileSize is given the bare file name, not the full path built from dir.
                    if (-1 == GetFileSize(strDestFilePath, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "GetFileSize() failed.", (Int16)enumLOGTYPENAME.SERVER);

                        return -1;
                    }

                    // The size check is done by m_objMCXSEDataInfo before the file's contents are
                    // applied.
                    if (-1 == m_objMCXSEDataInfo.CheckMCXSEEQFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "CheckNSEEQFileSizeIntegrity() failed.", (Int16)enumLOGTYPENAME.SERVER);

                        return -1;
                    }

                    // The file must still be present at the full path, since the update step and
                    // the delete below both rely on it.
                    if (!File.Exists(dir + strDestFilePath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File not exists.", (Int16)enumLOGTYPENAME.SERVER);
                        
                        return -1;
                    }

                    // After this call the data-info object's temporary min and max update times
                    // are the ones read in the checks that follow.
                    if (-1 == m_objMCXSEDataInfo.UpdateMCXSEEQScripMasterIncrementalFileInfo(strDestFilePath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "InitialiseNSEEQScripMasterFTPFileInfo() failed.", (Int16)enumLOGTYPENAME.SERVER);

                        return -1;
                    }
                    // The newest time seen after this day file must not fall below the baseline
                    // taken at the start; with a baseline of 1000 and a temporary max of 990 the
                    // method returns -1.
                    if (m_objMCXSEDataInfo.GetTempMCXSEEQMaxLastUpdateTime() < nMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime .", (Int16)enumLOGTYPENAME.SERVER);

                        return -1;
                    }
                    // The day file is removed once the size, existence, update and baseline checks
                    // have passed; the per-day time checks below use values held by the data-info
                    // object, not the file.
                    File.Delete(dir + strDestFilePath);


                    // Both values are read once per file and compared with the expected range for
                    // the day that i stands for.
                    int nMaxUpdateTime = m_objMCXSEDataInfo.GetTempMCXSEEQMaxLastUpdateTime();
                    int nTempMinLastUpdateTime = m_objMCXSEDataInfo.GetTempMCXSEEQMinLastUpdateTime();

                    // i picks which day's expected range from the terminal time info applies: 0
                    // the current day, 1 to 6 the first to sixth day; for i above 6 none of these
                    // blocks runs, so no range check or success log is made for that file.
                    if (i == 0)
                    {
                        // A file passes only when both its max and its min time equal the expected
                        // values exactly; either one differing returns -1.
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                            return -1;
                        }

                        // The success entry carries that day's record count, not the master's
                        // total.
                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }
                    // Same exact max and min comparison as the current-day case, against the
                    // first-day fields.
                    if (i == 1)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                            
                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                            
                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // The sixth-day fields are the last ones compared; no later day has a block of
                    // its own.
                    if (i == 6)
                    {
                        if (nMaxUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                        || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEEQScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);

                            return -1;
                        }

                        WriteSuccessLog(strDestFilePath, "ProcessMCXSEEQScripMasters()", m_stTerminalMastersTimeInfo.TerminalMCXSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                // After all day files are applied, the scrip master is packed under the EQ scrip
                // lock (m_objMREMCXSEEQScrip), the same lock that the full path uses.
                lock (CMCXSE_DataInfo.m_objMREMCXSEEQScrip)
                {
                    // Packing works on the main master name, not on a day file, once every day
                    // file has been applied.
                    strDestFilePath = "MCXSXEQScripMaster";
                    //Packing This file also, as all the specified files need to be incrementally updated.
                    CDataLayer.DataLayer.PackFile(strDestFilePath);
                }
            }
            // Reached after a full swap, after incremental packing, or when the verdict led to
            // neither path.
            return 0;
        }
        #endregion
        #region Process MCX SE DER Scrip Masters
        /// <summary>
        /// Handles only the futures derivative master, with one verdict from FindIncrementalOrFull
        /// and no incremental record check.
        /// </summary>
        private Int16 ProcessMCXSEDERScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strDestFilePath = "";                        // current file path.
            string dir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nTotalFilesDownloaded = 0;

            // The baseline is the newest futures update time held by the data-info object.
            int nMaxLastUpdateTime = m_objMCXSEDataInfo.GetMaxFuturesLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo,
                m_stPrevTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType,
                ref nTotalFilesDownloaded))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEDERScripMasters()", "FindIncrementalOrFull() Failed.", (Int16)enumLOGTYPENAME.SERVER);

                return -1;
            }

            // Full and incremental verdicts both lead to fetching the single
            // MCXSXDERFuturesScripMaster file.
            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                IsAnyRecordDownload = true;
                strDestFilePath = "MCXSXDERFuturesScripMaster";

                if (-1 == DownloadMastersFile(strDestFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEDERScripMasters()", "Download of MCXSE DER FUTURE Scrip Master Failed, File :" + strDestFilePath, (Int16)enumLOGTYPENAME.SERVER);
                    
                    return -1;
                }

                // Unlike the other methods, the success entry is a fixed message with no record
                // count, written directly through CErrorLog.
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "MCXSEDERFUTUREScripMaster   Downloaded Successfully", (Int16)CBaseGlobals.enumLOGTYPENAME.SERVER);

                // The file must exist at the full path before the swap, and a missing file is
                // logged before -1 is returned.
                if (!(File.Exists(dir + strDestFilePath)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSEDERScripMasters()", "File not exists.", (Int16)enumLOGTYPENAME.SERVER);

                    return -1;
                }

                // The derivative scrip lock object keeps its readers out while the futures master
                // is replaced or copied.
                lock (CMCXSE_DataInfo.m_objMREMCXSXDERScrip)    // To hault the in process record iteration.
                {
                    if (-1 == CCommonFunctions.ReplaceFile(dir + strDestFilePath))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(dir + strDestFilePath, strDestFilePath);
                    }
                }
            }
            // 0 covers both a finished swap and a verdict that called for no download.
            return 0;
        }
        #endregion
        //MCX-SE Corrections -- end
    }

}
