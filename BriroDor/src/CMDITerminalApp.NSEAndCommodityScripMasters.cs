/*
 * Keeps the terminal's local master files for several markets in step with the server by deciding,
 * per master, whether to fetch anything and then swapping the downloaded file in. Each method
 * reads the market's current maximum last-update time from its data-info object and passes it,
 * with the current and previous terminal time info, to FindIncrementalOrFull. That call writes its
 * decision into the shared m_enumDownloadType field and a count into nNoOfRecordsDownload, and
 * CheckIncrementalRecords can then change the decision again. Whole files are replaced under a
 * lock on the market's scrip lock object, with a copy to the main folder if the swap fails. Only
 * the NSE options method applies day-by-day incremental files, verifying each one and repacking
 * the master after every file. Every method returns 0 on success and -1 after logging on the first
 * failed step.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Configuration.Install;
using System.IO;


using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BSE;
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
using SelveLor;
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
using DalvaRix;
using VelviNor;



using System.Runtime.CompilerServices;
using NorviNor;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region For NSE Options Scrip Master
        /// <summary>
        /// Brings the NSE options scrip master up to date, by whole file or by day files.
        /// f_nDownLoadType 3 lets the time comparison choose, and any other value forces a
        /// whole-file download. IsAnyRecordDownload is only ever set to true, never cleared, so the
        /// caller's earlier value survives when nothing is fetched.
        /// </summary>
        private short ProcessNSEOptionsScripMasters(Int32 f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            String strFileName = "";
            // Download folder under the startup path. File names are appended straight onto it, so
            // the trailing separator is needed.
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;
            // Baseline maximum update time, taken before any day file is applied and used later to
            // reject a master whose times go backwards. It stays 0 on the forced whole-file path,
            // where nothing reads it.
            Int32 nNSEOptionsOriginalMaxTime = 0;

            if (f_nDownLoadType == 3)
            {
                // Read the maximum before anything changes, so it reflects the master as it stood
                // at the start of this run.
                nNSEOptionsOriginalMaxTime = m_objNSEDataInfo.GetNSEOptionsMaxLastUpdateTime();

                // Compares the baseline with the current and previous terminal time info. It
                // writes the chosen download type into m_enumDownloadType and the number of
                // incremental files into nNoOfRecordsDownload.
                if (-1 == FindIncrementalOrFull(nNSEOptionsOriginalMaxTime,
                                                 m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                 m_stPrevTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                 ref m_enumDownloadType, ref nNoOfRecordsDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "FindIncrementalOrFull() Failed.",
                                        (Int16)15);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Set before CheckIncrementalRecords runs, so the flag stays true even when
                    // that check returns -1.
                    IsAnyRecordDownload = true;

                    // The download type goes in by ref, so this call can turn an incremental
                    // decision into a whole-file one. That is why the whole-file block below is a
                    // separate if and not an else.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                       nNoOfRecordsDownload, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "CheckIncrementalRecords() Failed.",
                                            (Int16)15);
                        return -1;
                    }
                }
            }
            else
            {
                // Skips all time comparison, so nNoOfRecordsDownload stays 0 and the incremental
                // loop never runs on this path.
                m_enumDownloadType = DownloadType.FULL;
            }



            // Reached both on a forced download and when CheckIncrementalRecords switched the type
            // to FULL.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                //Download full file here.
                IsAnyRecordDownload = true;
                {
                    strFileName = "NSEOptionsScripMaster";
                  
                }
                              

                // DownloadMastersFile returns -1 on failure. The existence check below then looks
                // for the fetched file under strDestFile.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "Download of NSE FAO Scrip Master Failed, File :" + strFileName,
                                        (Int16)15);
                    return -1;
                }
                // Logs the total record count held in the terminal time info for this master.
                this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (!File.Exists(strDestFile + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File not exists.", (Int16)15);
                    return -1;
                }
                // Holds the shared NSE options scrip lock object, so the swap cannot interleave
                // with other code that locks the same object.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEOptionsScrip)
                {
                    // A -1 from ReplaceFile means the swap could not be made. The fallback keeps a
                    // copy in the main folder, and the method still returns 0.
                    if (-1 == CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                    }
                }
            }
            // If the whole-file block ran, the type is FULL and this block is skipped. Otherwise
            // each pending day file is applied in turn.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Walks from the highest-numbered day file down to the current-day file. For
                // example, with nNoOfRecordsDownload = 3 it fetches
                // 2DayIncrementalNSEFAOScripMaster.dat, then 1DayIncrementalNSEFAOScripMaster.dat,
                // then CurrentDayIncrementalNSEFAOScripMaster.dat.
                for (Int32 i = nNoOfRecordsDownload - 1; i >= 0; i--)
                {
                    // Index 0 maps to the current-day file, and any other index is written as a
                    // number prefix.
                    if (i == 0)
                        strFileName = "CurrentDayIncrementalNSEFAOScripMaster.dat";
                    else
                        strFileName = i.ToString() + "DayIncrementalNSEFAOScripMaster.dat";

                    // Filled by GetFileSize below and then tested against the NSE FAO size rule.
                    Int64 FileSize = 0;
                    // Any -1 from here on ends the whole run. Day files applied in earlier passes,
                    // and the repacks that followed them, are not undone.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName,
                                            (Int16)15);
                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out FileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "GetFileSize() Failed, File :" + strFileName,
                                            (Int16)15);
                        return -1;
                    }
                    // CheckNSEFAOFileSizeIntegrity decides from the byte count alone whether the
                    // file can hold valid records. A -1 stops the run before the file is applied.
                    if (-1 == m_objNSEDataInfo.CheckNSEFAOFileSizeIntegrity(FileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "CheckNSEFAOFileSizeIntegrity() Failed, File :" + strFileName,
                                            (Int16)15);
                        return -1;
                    }
                    // Checked after the download and size steps, and before the file is applied to
                    // the master.
                    if (!File.Exists(strDestFile + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File not exists",
                                            (Int16)15);
                        return -1;
                    }

                    // Merges this day file into the NSE options master. The log text names a
                    // different routine, but the call made is this one.
                    if (-1 == m_objNSEDataInfo.UpdateNSEOptionsScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "InitialiseNSEFAOScripMasterFTPFileInfo() Failed, File :" + strFileName,
                                            (Int16)15);
                        return -1;
                    }
                    // The master's maximum update time must not drop below the value captured
                    // before the loop. For example, a baseline of 5000 and a result of 4900 fails
                    // the run here.
                    if (m_objNSEDataInfo.GetNSEOptionsMaxLastUpdateTime() < nNSEOptionsOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime",
                                            (Int16)15);
                        return -1;
                    }
                    // The day file is deleted once it is applied and the time check passes. This
                    // happens before the min/max check below, so no copy of the file remains if
                    // that check fails.
                    File.Delete(strDestFile + strFileName);

                    // Minimum and maximum times kept by the data-info object for the file just
                    // applied. They are compared with the expected times for that day.
                    Int32 nMexValue = m_objNSEDataInfo.GetNSEOptionsTempMaxLastUpdateTime();
                    Int32 nMinValue = m_objNSEDataInfo.GetNSEOptionsTempMinLastUpdateTime();

                    // The current-day file must match CurrentDayMaxTime and CurrentDayMinTime
                    // exactly, or the run fails.
                    if (i == 0)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is checked against the FirstDay fields. Indexes 2 to 6 follow the
                    // same pattern with SecondDay through SixthDay.
                    if (i == 1)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Six is the highest index with expected times. A day file at index 7 or more
                    // is applied without this min/max check and without a success log.
                    if (i == 6)
                    {
                        if (nMexValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                             nMinValue != m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName,
                                                (Int16)15);
                            return -1;
                        }
                        this.WriteSuccessLog(strFileName, "ProcessNSEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                    // Repacks the master once after each day file, under the same lock used for
                    // whole-file replacement.
                    lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEOptionsScrip)
                    {
                        // Reusing strFileName is harmless here, because the top of the loop
                        // rebuilds the name on every pass.
                        strFileName = "NSEOptionsScripMaster";
                        CDataLayer.DataLayer.PackFile(strFileName);
                    }

                
                
                }
            }
                        
            // Also reached when the type is neither FULL nor INCREMENTAL. In that case nothing is
            // downloaded.
            return 0;
        }

        #endregion

        #region NSE Index FTCode Link Master
        /// <summary>
        /// Refreshes the NSE index FTCode link master. Incremental, full and FULLMAX decisions all
        /// fetch the whole file, and any other outcome fetches nothing. There is no
        /// CheckIncrementalRecords step, and the download-type argument is not read in the body.
        /// </summary>
        private short ProcessNSEIndexFTCodeLinkMaster(Int32 f_nDownLoadType)
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;

            // Baseline taken from the NSE data-info object before the decision is made.
            Int32 NSEIndexFTCodeLinkOriginalMaxTime = m_objNSEDataInfo.GetNSEIndexFTCodeMaxLastUpdateTime();


            if (-1 == FindIncrementalOrFull(NSEIndexFTCodeLinkOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalNSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalNSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEIndexFTCodeLinkMaster()", "FindIncrementalOrFull() Failed",
                                    (Int16)15);
                return -1;
            }
            // FULLMAX is accepted here along with FULL and INCREMENTAL. Each of them leads to the
            // same whole-file download.
            if (m_enumDownloadType == DownloadType.FULLMAX || m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                //Download NSEIndexFTCodeLinkMaster.dat 
                strFileName = "NSEIndexFTCodeLinkMaster";
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEIndexFTCodeLinkMaster()", "DownloadMastersFile() Failed, File : " + strFileName,
                                        (Int16)15);
                    return -1;
                }
                this.WriteSuccessLog(strFileName, "ProcessNSEIndexFTCodeLinkMaster()", m_stTerminalMastersTimeInfo.TerminalNSEIndexFTCodeLinkMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                
                // Locks the NSE index FTCode link lock object, so the swap is serialised with
                // other code that locks it.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEEQIndexFTCodeLinkMaster)
                {
                    // Same swap-or-copy handling as the other masters. The method returns 0 either
                    // way.
                    if (-1 == CCommonFunctions.ReplaceFile(strDestFile + strFileName)) 
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                    }
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Refreshes the NSECOM information master. A FULL or INCREMENTAL decision, after
        /// CheckIncrementalRecords has had its say, fetches the whole file. Any other outcome
        /// returns 0 without downloading.
        /// </summary>
        private short ProcessNSECOMFAOScripMasters()
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;

            
            // Baseline maximum update time read from the NSECOM data-info object.
            Int32 NSEFAOOriginalMaxTime = m_objNSECOMDataInfo.GetNSECOMFAOMaxLastUpdateTime();                                    
           

            if (-1 == FindIncrementalOrFull(NSEFAOOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalNSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalNSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECOMFAOScripMasters()", "FindIncrementalOrFull() Failed.",
                                    (Int16)15);
                return -1;
            }

            // Only an incremental decision is re-checked, and the by-ref type may come back as
            // FULL.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                   nNoOfRecordsDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECOMFAOScripMasters()", "CheckIncrementalRecords() Failed.",
                                        (Int16)15);
                    return -1;
                }                               
            }

            // Both outcomes download the same whole file. The incremental count is used only
            // inside CheckIncrementalRecords.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strFileName = "NSECOMInfoMaster";
                
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXFAOScripMasters()", "Download of NCX FAO Scrip Master Failed, File : " + strFileName,
                                        (Int16)15);
                    return -1;
                }
                
                this.WriteSuccessLog(strFileName, "ProcessNSECOMFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECOMFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
               
                               
                // Takes the NCX FAO lock first and the NSECOM FAO lock inside it. Code locking
                // either of those objects waits until the swap or fallback copy is finished.
                lock (TickerPlant_NCX.CNCXDataInfo.m_objMRENCXFAOScrip)
                {
                     lock (TickerPlant_NSECOM.CNSECOMDataInfo.m_objMRENSECOMFAOScrip)
                    {
                        // On a failed swap, the downloaded file is copied to the main folder
                        // instead.
                        if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                        {
                            // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                            // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                            TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                        }
                    }
                }
            }


            // Returns 0 whether the file was replaced, copied to the main folder, or not fetched
            // at all.
            return 0;
        }
        /// <summary>
        /// Refreshes the BSECOM scrip master. It uses the same decide, check, download and swap
        /// sequence as the NSECOM method, under the BSECOM FAO lock object.
        /// </summary>
        private short ProcessBSECOMFAOScripMasters()
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;

            // Baseline comes from the BSECOM data-info object, despite the variable name it is
            // stored in.
            Int32 NSEFAOOriginalMaxTime = m_objBSECOMDataInfo.GetBSECOMFAOMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(NSEFAOOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalBSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalBSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSECOMFAOScripMasters()", "FindIncrementalOrFull() Failed.",
                                    (Int16)15);
                return -1;
            }

            // CheckIncrementalRecords can switch the shared type to FULL here.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBSECOMFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                   nNoOfRecordsDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSECOMFAOScripMasters()", "CheckIncrementalRecords() Failed.",
                                        (Int16)15);
                    return -1;
                }
            }

            // Any other decision skips the download and returns 0.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strFileName = "BSECOMScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEFAOScripMasters()", "Download of BSEX FAO Scrip Master Failed, File : " + strFileName,
                                        (Int16)15);
                    return -1;
                }
                this.WriteSuccessLog(strFileName, "ProcessBSECOMFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSECOMFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The swap happens while the BSECOM FAO scrip lock object is held.
                lock (TickerPlant_BSECOM.BSECOMDataInfo.m_objMREBSECOMFAOScrip)
                {
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);

                        
                    }
                }
            }
        
            // Returns 0 on success, including the fallback-copy case.
            return 0;
        }

        /// <summary>
        /// Refreshes the NCX FAO scrip master. It decides by update time, re-checks incremental
        /// decisions, and then fetches the whole file for FULL or INCREMENTAL.
        /// </summary>
        private short ProcessNCXFAOScripMasters()
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;
            // Baseline maximum update time from the NCX data-info object.
            Int32 NSEFAOOriginalMaxTime = m_objNCXDataInfo.GetNCXFAOMaxLastUpdateTime();            

            if (-1 == FindIncrementalOrFull(NSEFAOOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalNCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalNCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXFAOScripMasters()", "FindIncrementalOrFull() Failed.",
                                    (Int16)15);
                return -1;
            }

            // An incremental decision is verified against the record count FindIncrementalOrFull
            // returned.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                   nNoOfRecordsDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXFAOScripMasters()", "CheckIncrementalRecords() Failed.",
                                        (Int16)15);
                    return -1;
                }
            }

            // Only FULL and INCREMENTAL reach the download, and both replace the entire file.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strFileName = "NCXFAOScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXFAOScripMasters()", "Download of NCX FAO Scrip Master Failed, File : " + strFileName,
                                        (Int16)15);
                    return -1;
                }
                this.WriteSuccessLog(strFileName, "ProcessNCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Uses the same NCX FAO lock object that the NSECOM method takes as its outer
                // lock.
                lock (TickerPlant_NCX.CNCXDataInfo.m_objMRENCXFAOScrip)
                {
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                    }

                }
            }


            return 0;
        }





        #region  For NCX IRD ScripMaster

        /// <summary>
        /// Refreshes the NCX IRD scrip master. The steps are the same as for NCX FAO, but it uses
        /// the IRD time info, the IRD baseline and the IRD lock object.
        /// </summary>
        private short ProcessNCXIRDScripMasters()
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;
            // Baseline taken from the NCX data-info object's IRD maximum update time.
            Int32 nNCXIRDOriginalMaxTime = m_objNCXDataInfo.GetNCXIRDMaxLastUpdateTime();
                                           
            if (-1 == FindIncrementalOrFull(nNCXIRDOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalNCXIRDScripMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalNCXIRDScripMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXIRDScripMasters()", "FindIncrementalOrFull() Failed.",
                                    (Int16)15);
                return -1;
            }

            // CheckIncrementalRecords receives the incremental count and can turn the decision
            // into FULL.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)             //Checking For Sequence Missing in Incremental Downloads
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNCXIRDScripMasterTimeInfo.TerminalTimeInfo,
                                                   nNoOfRecordsDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXIRDScripMasters()", "CheckIncrementalRecords() Failed.",
                                        (Int16)15);
                    return -1;
                }
            }

            // Any decision other than FULL or INCREMENTAL returns 0 without fetching.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strFileName = "NCXIRDScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCXIRDScripMasters()", "Download of NCX IRD Scrip Master Failed, File : " + strFileName,
                                        (Int16)15);

                    return -1;
                }

               this.WriteSuccessLog(strFileName, "ProcessNCXIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCXIRDScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);


                // Serialises the swap with other code that locks the NCX IRD scrip object.
                lock (TickerPlant_NCX.CNCXDataInfo.m_objMRENCXIRDScrip)
                {
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                    }
                }
            }

            return 0;
        }
        #endregion



        /// <summary>
        /// Refreshes the MCX index master. It sets IsAnyRecordDownload when a download is chosen,
        /// and does not run CheckIncrementalRecords.
        /// </summary>
        private short ProcessMCXIndexMasters(ref bool IsAnyRecordDownload)
        {
            String strFileName = "";
            String strDestFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nNoOfRecordsDownload = 0;

            // Baseline maximum update time read from the MCX data-info object.
            Int32 MCXIndexOriginalMaxTime = m_objMCXDataInfo.GetMCXIndexMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(MCXIndexOriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalMCXIndexMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalMCXIndexMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType, ref nNoOfRecordsDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXIndexMasters()", "FindIncrementalOrFull() Failed.",
                                    (Int16)15);
                return -1;
            }


            // Both FULL and INCREMENTAL fetch the whole file, and the flag is set before the
            // download is tried.
            if (m_enumDownloadType == DownloadType.INCREMENTAL || m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                //Download MCXIndexMaster file 
                strFileName = "MCXIndexMaster";
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessMCXIndexMasters()", "DownloadMastersFile() Failed,File : " + strFileName,
                                        (Int16)15);
                    return -1;
                }

                this.WriteSuccessLog(strFileName, "ProcessMCXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalMCXIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);


                // The swap or fallback copy happens while the MCX index lock object is held.
                lock (TickerPlant_MCX.CMCXDataInfo.m_objMREMCXIndexMaster)
                {
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strDestFile + strFileName))
                    {
                        // While the file is being copied, somebody is reading that file. File is in use and so cannot be replaced.
                        // Instead keep a copy in the main folder, so that in the next step the entire data is uploaded again properly.
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strDestFile + strFileName, strFileName);
                    }
                }
            }
            // Returns 0 also when the decision asked for no download, and then the flag is left as
            // the caller passed it.
            return 0;
        }
    
    }
}
