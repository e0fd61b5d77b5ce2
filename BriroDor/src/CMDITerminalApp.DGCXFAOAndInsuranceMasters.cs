/*
 * Downloads terminal master files and applies them to local data for three masters: the DGCX FAO
 * scrip master, the insurance scrip master and the insurer master. Each processor takes the newest
 * update time held locally and passes it to FindIncrementalOrFull, together with the current and
 * previous time info in m_stTerminalMastersTimeInfo and m_stPrevTerminalMastersTimeInfo. That call
 * chooses a full or incremental download and a file count, and writes the choice into the shared
 * field m_enumDownloadType, which every later branch reads. Downloaded files are checked for size
 * and time integrity and then either replace the main file or are merged into it. Every method
 * returns 0 on success, or -1 after logging a warning at the first failed step.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_ICEX;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CMOTSNews;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
using VelviNor;
using TickerPlant_CCIL;
using NorviNor;
using SelveLor;
using DalvaRix;
using TickerPlant_Insurance;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Runs the whole DGCX FAO update in three steps: fetch and load the scrip files, merge the
        /// temporary records into the main set, then write the result out. The order matters
        /// because each step works on what the one before it left in m_objDGCXDataInfo. The method
        /// stops at the first step that returns -1.
        /// </summary>
        private short ProcessDGCXFAOMasters()
        {
            // Sets m_enumDownloadType and fills the temporary or main scrip data that the next two
            // calls consume.
            if (-1 == ProcessDGCXFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDGCXFAOMasters()", "ProcessDGCXFAOScripMasters() Failed", (short)msgTYPE.MSG_WRN);
                return -1;
            }

            // Moves the records loaded from the downloaded files into the main DGCX FAO collection
            // held by m_objDGCXDataInfo.
            if (-1 == m_objDGCXDataInfo.AddOrUpdateTempToMainDGCXFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDGCXFAOMasters()", "AddOrUpdateTempToMainDGCXFAOScripFileInfo() Failed", (short)msgTYPE.MSG_WRN);
                return -1;
            }

            // Persists the merged scrip collection. It runs only after the merge step has
            // succeeded.
            if (-1 == m_objDGCXDataInfo.WriteDGCXFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDGCXFAOMasters()", "WriteDGCXFAOScrip() Failed", (short)msgTYPE.MSG_WRN);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDGCXFAOMasters()", "DGCX FAO Masters Successfully Downloaded.", (short)msgTYPE.MSG_WRN);
            return 0;
        }
        /// <summary>
        /// Picks full or incremental download for the DGCX FAO scrip master, downloads the chosen
        /// files and validates each one. A full download replaces the main .dat file and reloads
        /// it. Each incremental file is loaded into temporary data, and its update times are
        /// checked against the per-day values in the terminal time info.
        /// </summary>
        private short ProcessDGCXFAOScripMasters()
        {
            // Holds the name of the file for the current step. The name is reused in every
            // download, size, existence, delete and log call, so it must be set before any of them
            // run.
            string strTimeInfoline = "";
            // The existence checks and deletes below look for downloaded files in this folder
            // under the startup path.
            string strDestPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nFilesCount = 0;
            int nOriginalMaxTime = 0;

            // The newest update time already held locally. Every file loaded below must carry a
            // maximum time at least this large, or the method fails.
            nOriginalMaxTime = m_objDGCXDataInfo.GetDGCXFAOMaxLastUpdateTime();
            // The download type and the number of incremental files come back through the ref
            // parameters. m_enumDownloadType is a field, so the value chosen here is also what
            // ProcessDGCXFAOMasters and any later reader see.
            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFilesCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "FindIncrementalOrFull() Failed.", (short)msgTYPE.MSG_WRN);
                return -1;
            }
            // CheckIncrementalRecords gets the type by ref and can change it. Because the FULLMAX
            // and FULL tests come after this call, a switch made here takes effect in the same
            // run.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo, nFilesCount, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "CheckIncrementalRecords() Failed.", (short)msgTYPE.MSG_WRN);
                    return -1;
                }
            }
            // A FULLMAX result ends the method here with success, before any file is downloaded.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strTimeInfoline = "FullMaxDGCXFAOScripMaster.dat";
                return 0;
            }
            // A full download fetches the whole master under this file name. The file later
            // replaces DGCXFAOScripMaster.dat.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                strTimeInfoline = "FTPDGCXFAOScripMaster.dat";
            }
            // Only FULL reaches this block in practice; incremental runs take the else branch that
            // walks the day files.
            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lFileSize = 0;
                // Any download failure aborts the run before the local master is touched.
                if (-1 == DownloadMastersFile(strTimeInfoline))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "Download of DGCX FAO Scrip Master Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                // Logs the success with the total record count that the time info promises for the
                // full master.
                WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The size is read from the downloaded file and passed to CheckFileSizeIntegrity,
                // which returns -1 to reject it.
                if (-1 == GetFileSize(strTimeInfoline, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "GetFileSize() failed.", (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                if (-1 == m_objDGCXDataInfo.CheckFileSizeIntegrity(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "CheckFileSizeIntegrity() failed.", (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                // Confirms the file is in strDestPath, because the replace and delete steps below
                // build their paths from that folder.
                if (!File.Exists(strDestPath + strTimeInfoline))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File not exists.", (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    //Read the downloaded file
                    if (-1 == m_objDGCXDataInfo.InitialiseDGCXFAOScripMasterFTPFileInfo(strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "InitialiseDGCXScripMasterFTPFileInfo() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (m_objDGCXDataInfo.GetDGCXFAOTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    File.Delete(strDestPath + strTimeInfoline);
                }
                else
                {
                    // Full path: the downloaded file becomes the main file, and the main data is
                    // then reloaded from disk.
                    if (m_enumDownloadType == DownloadType.FULL)
                    {
                        //Read the downloaded file
                        m_objDGCXDataInfo.CleanUpDGCXScripInfo();
                        // The shared reader stream on DGCXFAOScripMaster.dat is disposed first, so
                        // that File.Replace is not blocked by an open handle on the destination
                        // file. The in-memory scrip info is cleared just before this, so no stale
                        // records outlive the file swap.
                        CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO.Dispose();
                        // Moves the downloaded file over the main master. The null backup argument
                        // means no backup copy of the old master is kept.
                        System.IO.File.Replace(strDestPath + strTimeInfoline, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\DGCXFAOScripMaster.dat", null);
                        // The reader stream is reopened on the new file. The path here is built
                        // from TERMINAL_APP_STARTUP_PATH, the same location Replace wrote to.
                        // OpenOrCreate means a missing file would come back empty instead of
                        // failing.
                        CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\DGCXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        // Reparses the replaced main file into the main structures. The check that
                        // follows therefore reads GetDGCXFAOMaxLastUpdateTime rather than the
                        // temporary maximum.
                        if (-1 == m_objDGCXDataInfo.InitialiseDGCXFAOScripMasterFileInfo("DGCXFAOScripMaster.dat"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "InitialiseDGCXScripMasterFileInfo() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        // A full master whose newest time is older than what was held locally is
                        // rejected. By this point the main file has already been replaced on disk.
                        if (m_objDGCXDataInfo.GetDGCXFAOMaxLastUpdateTime() < nOriginalMaxTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Files are applied from oldest to newest. For example, with nFilesCount = 3 the
                // loop fetches 2DayIncrementalDGCXFAOScripMaster.dat, then
                // 1DayIncrementalDGCXFAOScripMaster.dat, then
                // CurrentDayIncrementalDGCXFAOScripMaster.dat. With nFilesCount = 0 the loop does
                // not run, and the method returns 0.
                for (int nDays = nFilesCount - 1; nDays >= 0; nDays--)
                {
                    // Day 0 is the current day and uses its own fixed file name instead of a
                    // numeric prefix.
                    if (nDays == 0)
                    {
                        strTimeInfoline = "CurrentDayIncrementalDGCXFAOScripMaster.dat";
                    }
                    else
                    {
                        strTimeInfoline = nDays + "DayIncrementalDGCXFAOScripMaster.dat";
                    }
                    long lFileSize = 0;
                    // Each day file goes through the same steps in order: download, size
                    // integrity, existence, load into temporary data, then the time checks.
                    if (-1 == DownloadMastersFile(strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (-1 == GetFileSize(strTimeInfoline, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "GetFileSize() Failed", (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (-1 == m_objDGCXDataInfo.CheckFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "CheckFileSizeIntegrity() Failed", (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (!File.Exists(strDestPath + strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File not exists, File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    // Loads the day file into the temporary structures. The temporary maximum and
                    // minimum update times read below come from this load.
                    if (-1 == m_objDGCXDataInfo.InitialiseDGCXFAOScripMasterFTPFileInfo(strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "InitialiseDGCXScripMasterFTPFileInfo() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    // Each incremental file must be at least as new as the local data was at the
                    // start of the run. An older file fails the whole run.
                    if (m_objDGCXDataInfo.GetDGCXFAOTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    // The downloaded day file is deleted before the per-day time comparison. On a
                    // mismatch, the file is therefore already gone when -1 is returned.
                    File.Delete(strDestPath + strTimeInfoline);
                    // These two values are compared with the expected maximum and minimum for the
                    // matching day in the terminal time info.
                    Int32 nTempMax = m_objDGCXDataInfo.GetDGCXFAOTempMaxLastUpdateTime();
                    Int32 nTempMin = m_objDGCXDataInfo.GetDGCXFAOTempMinLastUpdateTime();
                    // Both the maximum and the minimum must equal the expected values exactly. For
                    // example, for nDays 1 the loaded file must match FirstDayMaxTime and
                    // FirstDayMinTime, and the log then records FirstDayNoOfRecords.
                    if (nDays == 0)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (nDays == 1)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (nDays == 2)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (nDays == 3)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (nDays == 4)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (nDays == 5)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Six is the highest day index with a time check and success log. A larger
                    // nDays value passes through the loop without either.
                    if (nDays == 6)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDGCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessDGCXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDGCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after a full replace and reload, or after every day file has passed its
            // checks.
            return 0;
        }

        /// <summary>
        /// Updates the insurance scrip master. A full download replaces the main file under a lock.
        /// An incremental download applies each day file and then packs the master.
        /// IsAnyRecordDownload is only ever set to true here, so the caller must reset it before
        /// the call.
        /// </summary>
        private short ProcessInsuranceScripMaster(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strTimeInfoline = "";
            string strDestPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nFilesCount = 0;
            int nOriginalMaxTime = 0;

            // Only a value of 3 lets the time info decide between incremental and full. Any other
            // value forces a full download without consulting it.
            if (f_nDownLoadType == 3)
            {
                // The local maximum update time, used as the lower bound for every incremental
                // file below.
                nOriginalMaxTime = m_objInsuranceDataInfo.GetInsuranceScripMaxLastUpdateTime();
                if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFilesCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessInsuranceScripMaster()", "FindIncrementalOrFull() Failed", (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Set before CheckIncrementalRecords runs, so the flag stays true even if that
                    // check then fails.
                    IsAnyRecordDownload = true;
                    // This call can turn the type into FULL through its ref parameter. Because the
                    // FULL test follows, the full download below then runs in the same call.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo, nFilesCount, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEScripMasters()", "CheckIncrementalRecords() Failed", (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                }
            }
            else
            {
                // Forces a full download. nFilesCount stays 0, and the incremental block is
                // skipped.
                m_enumDownloadType = DownloadType.FULL;
            }

            // A full download involves no size or time checks. The file is fetched, logged with
            // TotalNoOfRecords, and swapped in.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                strTimeInfoline = "InsuranceScripMaster";
                if (-1 == DownloadMastersFile(strTimeInfoline))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "DownloadMastersFile() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The swap runs while holding the lock on m_objMREInsuranceScrip. Code that locks
                // the same object will not run in the middle of the replace or the fallback copy.
                lock (CInsuranceDataInfo.m_objMREInsuranceScrip)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(strDestPath + strTimeInfoline))
                    {
                        //If the updation of the files does not happen suceesfully, then copy downloaded file to common dat file.
                        CCommonFunctions.CopyFullDownloadedFileToMain(strDestPath + strTimeInfoline, strTimeInfoline);
                    }
                }
            }
            // Not an else branch of the FULL test: if the type is still INCREMENTAL here, the day
            // files are applied.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Applies day files from oldest to newest in the same way as the DGCX loop. For
                // example, nFilesCount = 2 applies 1DayIncrementalInsuranceScripMaster.dat, then
                // CurrentDayIncrementalInsuranceScripMaster.dat.
                for (int i = nFilesCount - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        strTimeInfoline = "CurrentDayIncrementalInsuranceScripMaster.dat";
                    }
                    else
                    {
                        strTimeInfoline = i + "DayIncrementalInsuranceScripMaster.dat";
                    }
                    long lFileSize = 0;
                    if (-1 == DownloadMastersFile(strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "DownloadMastersFile() Failed , File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (-1 == GetFileSize(strTimeInfoline, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "GetFileSize() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (-1 == m_objInsuranceDataInfo.CheckInsuranceScripFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "CheckInsuranceScripFileSizeIntegrity() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    if (!File.Exists(strDestPath + strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File not exists, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;

                    }
                    // Merges the day file into the master and sets the temporary maximum and
                    // minimum update times that the checks below compare.
                    if (-1 == m_objInsuranceDataInfo.UpdateInsuranceScripMasterIncrementalFile(strTimeInfoline))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "InitialiseInsuranceScripMasterFTPFileInfo() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    // A day file older than the local data at the start of the run stops
                    // processing. Files already merged stay merged.
                    if (m_objInsuranceDataInfo.GetTempInsuranceScripMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "Original MAx Time less than MaxLastUpdateTime, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                        return -1;
                    }
                    // The downloaded day file is deleted before the time comparison. A mismatch
                    // therefore leaves no copy of the file behind.
                    File.Delete(strDestPath + strTimeInfoline);
                    int nTempMax = m_objInsuranceDataInfo.GetTempInsuranceScripMaxLastUpdateTime();
                    int nTempMin = m_objInsuranceDataInfo.GetTempInsuranceScripMinLastUpdateTime();
                    // Each day index from 0 to 6 has its own expected maximum, minimum and record
                    // count in the insurance time info. Both times must match exactly.
                    if (i == 0)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (nTempMax != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempMin != m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsuranceScripMaster()", "File Integrity of Max and Min Time Failed,File :" + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                            return -1;
                        }
                        WriteSuccessLog(strTimeInfoline, "ProcessInsuranceScripMaster()", m_stTerminalMastersTimeInfo.TerminalInsurnaceScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // After all day files are merged, the master is packed once under the same lock
                // used for the full replace.
                strTimeInfoline = "InsuranceScripMaster";
                lock (CInsuranceDataInfo.m_objMREInsuranceScrip)
                {
                    CDataLayer.DataLayer.PackFile(strTimeInfoline);
                }
            }

            return 0;
        }
        /// <summary>
        /// Refreshes the insurer master. Both FULL and INCREMENTAL download the whole InsurerMaster
        /// file and swap it in. No size or time checks are made, and any other download type leaves
        /// the local file unchanged.
        /// </summary>
        private short ProcessInsurerMaster()
        {
            string strTimeInfoline = "";
            string strDestPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nFilesCount = 0;
            int nOriginalMaxTime = 0;

            // The local maximum is used only by FindIncrementalOrFull to pick the download type.
            // No file is compared against it afterwards.
            nOriginalMaxTime = m_objInsuranceDataInfo.GetInsurerMasterMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalInsurnaceInsurerMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalInsurnaceInsurerMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFilesCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessInsurerMaster()", "FindIncrementalOrFull() Failed", (short)msgTYPE.MSG_WRN);
                return -1;
            }

            // There is no day-by-day path here. An incremental result still fetches the complete
            // file.
            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.INCREMENTAL))
            {
                strTimeInfoline = "InsurerMaster";
                if (-1 == DownloadMastersFile(strTimeInfoline))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessInsurerMaster()", "DownloadMastersFile() Failed, File : " + strTimeInfoline, (short)msgTYPE.MSG_WRN);
                    return -1;
                }
                // This path takes the m_objMREInsuranceMaster lock, a different lock from the one
                // the scrip master path uses.
                lock (CInsuranceDataInfo.m_objMREInsuranceMaster)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(strDestPath + strTimeInfoline))
                    {
                        //If the updation of the files does not happen suceesfully, then copy downloaded file to common dat file.
                        CCommonFunctions.CopyFullDownloadedFileToMain(strDestPath + strTimeInfoline, strTimeInfoline);
                    }
                }
            }

            // Also returned when the download type is neither FULL nor INCREMENTAL and nothing was
            // fetched.
            return 0;
        }
    }
}
