/*
 * Downloads Bursa Malaysia financial spread scrip master data and applies it either as one full
 * file or as a chain of day-by-day incremental files, and runs the ACE FAO master steps. The
 * download mode is kept in the shared field m_enumDownloadType. FindIncrementalOrFull sets it
 * first and CheckIncrementalRecords may change it, and only then do the branches read it. Every
 * stage reports failure by logging through CErrorLog and returning -1, and success by returning 0,
 * so a caller only needs to test for -1. Each downloaded file must carry a last-update time no
 * older than the one held before the run started.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using System.IO;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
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


        /// <summary>
        /// Instance field, not a local, so it can be passed by ref to the helpers that pick the
        /// mode, and it keeps the most recent decision after a processing method returns.
        /// </summary>
        private DownloadType m_enumDownloadType;
     
        


        /// <summary>
        /// Returns 0 when the master is current or the chosen download has been applied, and -1 at
        /// the first failed step, after logging that step by name.
        /// </summary>
        private short ProcessBursaMalaysiaFinancialSpreadScripMasters()
        {
            string l_strFileName = "";
            // Trailing backslash lets a bare file name be appended directly, as in the File.Exists
            // and File.Delete calls below.
            string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_iNoOfFilesToDownload = 0;
            // Captured before anything is loaded. Every later check compares against this
            // baseline, so a downloaded file whose newest update time is older than what the
            // terminal already holds is rejected.
            int l_iOriginalMaxTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime();

            // Compares the current and previous terminal time info for this master. It fills both
            // the mode and the number of incremental files through ref, and both are needed by
            // everything below.
            if (-1 == FindIncrementalOrFull(l_iOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref l_iNoOfFilesToDownload))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "FindIncrementalOrFull() Failed.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                return -1;
            }
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // The mode is passed by ref, so this check can replace INCREMENTAL with another
                // mode before the branches below test it.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo, l_iNoOfFilesToDownload, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "CheckIncrementalRecords() Failed.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                    return -1;
                }
            }

            // FULLMAX ends the method here with success, so only FULL reaches the download branch
            // that follows.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                l_strFileName = "FullMaxBURSAMALAYSIAFinancialSPREADScripMaster.dat";
                return 0;
            }
            if (m_enumDownloadType == DownloadType.FULL)
            {
                l_strFileName = "FTPBURSAMALAYSIAFinancialSPREADScripMaster.dat";
            }

            // Full path: download, log, size check, existence check, then load. Any other mode
            // falls to the incremental loop in the else branch.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                long l_lSize = 0;
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "Download of BURSAMALAYSIA Financial Spread Scrip Master Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                    return -1;
                }
                // Logs the success with TotalNoOfRecords from the terminal time info, before the
                // size and existence checks have run.
                WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The size is looked up by bare file name, while the existence check below uses
                // the full path under MarketViewTerminalMasters.
                if (-1 == GetFileSize(l_strFileName, out l_lSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "GetFileSize() failed.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                    return -1;
                }
                // The data-info object decides whether this byte count is valid for a financial
                // spread master. A -1 stops the method before any in-memory or on-disk data is
                // touched.
                if (-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFINANCIALSPREAD(l_lSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "CheckFileSizeIntegrityBURSAMALAYSIAFinancialSPREAD() failed.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                    return -1;
                }
                if (!(File.Exists(l_strFilePath + l_strFileName)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File not exists.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                    return -1;
                }
                // FULLMAX loads into the temporary (FTP) structures and deletes the download. FULL
                // replaces the live master file on disk and reloads the main structures from it.
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo() Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }

                    // Compares the temp max time, which was just filled from the downloaded file,
                    // with the baseline. This rejects data that would move the terminal backwards.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADTempMaxLastUpdateTime() < l_iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    // Deleted only after it has been loaded and has passed the time check. On
                    // failure the file stays on disk.
                    File.Delete(l_strFilePath + l_strFileName);
                }
                else if (m_enumDownloadType == DownloadType.FULL)
                {
                    // Clears the in-memory financial spread data before it is reloaded from the
                    // replaced file, so old and new records are not mixed.
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALSPREAD();
                    // The shared reader stream holds the live master file open. It must be
                    // disposed first, or File.Replace on that path would fail with an IOException.
                    CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALSPREAD.Dispose();
                    // Moves the downloaded file over the live master. The null backup argument
                    // means no copy of the old master is kept, and the downloaded name no longer
                    // exists afterwards.
                    File.Replace(l_strFilePath + l_strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIAFinancialSPREADScripMaster.dat", null);
                    // Reopens the shared stream on the new content so later reads through the
                    // singleton see the replaced data. OpenOrCreate keeps this from throwing if
                    // the path is missing.
                    CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALSPREAD = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIAFinancialSPREADScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    // Initialises from the live master name, not l_strFileName, because the
                    // downloaded file was moved in the previous step.
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo("BURSAMALAYSIAFinancialSPREADScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo() Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    // After a FULL load the main max time is checked, not the temp one, because
                    // the data was loaded into the main structures.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADMaxLastUpdateTime() < l_iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                }
            }
            else
            {
                // Counts down so the highest-numbered day file is applied first and the current
                // day comes last. For example, with 3 files the order is 2DayIncremental...,
                // 1DayIncremental..., then CurrentDayIncremental.... With 0 files the loop does
                // not run and the method returns 0.
                for (int l_iCounter = l_iNoOfFilesToDownload - 1; l_iCounter >= 0; l_iCounter--)
                {
                    // Counter 0 maps to the CurrentDay file name. Any other counter n is prefixed
                    // as nDayIncremental..., which matches the per-day fields checked below.
                    if (l_iCounter == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalBURSAMALAYSIAFinancialSPREADScripMaster.dat";
                    }
                    else
                    {
                        l_strFileName = l_iCounter + "DayIncrementalBURSAMALAYSIAFinancialSPREADScripMaster.dat";
                    }

                    long l_lSize = 0;
                    // Each day file is downloaded, size-checked, existence-checked and loaded one
                    // at a time. The first failure aborts the whole chain, so days already loaded
                    // stay loaded.
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "DownloadMastersFile() Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    if (-1 == GetFileSize(l_strFileName, out l_lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "GetFileSize() Failed", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    if (-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIAFINANCIALSPREAD(l_lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "CheckFileSizeIntegrityBURSAMALAYSIAFinancialSPREAD() Failed", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    if (!(File.Exists(l_strFilePath + l_strFileName)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File not exists, File :" + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    // Incremental files go into the temporary (FTP) structures, not the main ones.
                    // The temp max and min times read below therefore describe only this one day
                    // file.
                    if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFTPFileInfo() Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    // The same baseline rule as the full path: a day file whose newest update is
                    // older than the pre-run maximum stops the chain.
                    if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADTempMaxLastUpdateTime() < l_iOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                        return -1;
                    }
                    // Deleted before its min/max times are compared with the expected values. A
                    // file that then fails the integrity check is already removed from disk.
                    File.Delete(l_strFilePath + l_strFileName);
                    // These temp min and max times are what the day-specific blocks below compare
                    // with the expected values recorded in the terminal time info.
                    int l_iMaxTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADTempMaxLastUpdateTime();
                    int l_iMinTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADTempMinLastUpdateTime();

                    // Counter 0 is checked against the CurrentDay max and min times. Both must
                    // match exactly, so a difference in either one fails the file.
                    if (l_iCounter == 0)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Counters 1 to 6 map to FirstDay through SixthDay. Each checks its own
                    // max/min pair and logs its own record count. For example, counter 2 compares
                    // with SecondDayMaxTime and SecondDayMinTime and then logs
                    // SecondDayNoOfRecords.
                    if (l_iCounter == 1)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // The same exact max/min match as the other days, for the second day's file.
                    if (l_iCounter == 2)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // The same exact max/min match, for the third day's file.
                    if (l_iCounter == 3)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // The same exact max/min match, for the fourth day's file.
                    if (l_iCounter == 4)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // The same exact max/min match, for the fifth day's file.
                    if (l_iCounter == 5)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // The highest counter with a matching time check. A counter above 6 would pass
                    // through the loop with only the temp max-time baseline check applied.
                    if (l_iCounter == 6)
                    {
                        if (l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", "File Integrity of Max and Min Time Failed, File : " + l_strFileName, (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBursaMalaysiaFinancialSpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Three ordered steps, each of which must succeed before the next runs: process the scrip
        /// masters, merge the temp data into main, then write the scrip data out. This returns -1
        /// at the first failure, after logging it.
        /// </summary>
        private short ProcessACEFAOMasters()
        {
            if (-1 == ProcessACEFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessACEFAOMasters()", "ProcessACEFAOScripMasters() Failed", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                return -1;
            }
            // Runs only after ProcessACEFAOScripMasters succeeds, so the merge works from temp
            // data that step has prepared.
            if (-1 == m_objACEDataInfo.AddOrUpdateTempToMainACEFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessACEFAOMasters()", "AddOrUpdateTempToMainACEFAOScripFileInfo() Failed", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                return -1;
            }
            // Writes only after the merge, so the output reflects the updated main data.
            if (-1 == m_objACEDataInfo.WriteACEFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessACEFAOMasters()", "WriteACEFAOScrip Failed", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
                return -1;
            }

            // Logged only after all three steps have returned something other than -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessACESpotMasters()", "ACE FAO Masters successfully downloaded.", (short)En_MessageBox_ConstValue.MESSAGE_ERROR_FROM_CALLED_FUNCTION);
            return 0;
        }
    }
}
