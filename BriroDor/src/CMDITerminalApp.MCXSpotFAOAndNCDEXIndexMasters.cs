/*
 * Brings the terminal's local MCX spot scrip master, MCX FAO scrip master and NCDEX index master
 * up to date from downloaded master files. Each method first settles a download mode in the shared
 * field m_enumDownloadType through FindIncrementalOrFull. For the MCX masters,
 * CheckIncrementalRecords may still turn an incremental plan into a full one. A full download
 * fetches one whole file and swaps it into place under a per-master lock. An incremental download
 * fetches per-day files from the oldest day to the current day, checks each against the remote
 * size and the expected time ranges in m_stTerminalMastersTimeInfo, and then packs the table under
 * the same lock. Every method returns 0 on success and -1 after logging the first failed step.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_DowJonesNews;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_DCE;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_NorviNor;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_BFX;
using TickerPlant_NCX;
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_LME;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_CSE;
using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_GBOT; 
using TickerPlant_GlobalIndices;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using TickerPlant_Insurance;  
using TordaVia;
using TickerPlant_AgriWatch;
using TickerPlant_TPContributors;
using DalvaRix;
using TickerPlant_CMOTSNews;
using Tickerplant_SpreadSymbol;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
    

        #region DownloadMCX


        /// <summary>
        /// Returns 0 when the spot master needed nothing or was updated, and -1 on the first failed
        /// step. f_nDownLoadType is compared only with EDownloadType.INCREMENTAL, so any other
        /// value forces a full download. IsAnyRecordDownload is only ever set to true here, never
        /// cleared, so a caller can share one flag across several masters. If the chosen mode is
        /// neither FULL nor INCREMENTAL, nothing is downloaded, the flag is left as passed in, and
        /// 0 is returned.
        /// </summary>
        private short ProcessMCXSpotScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string szFileName = "";
            // Local files live in the MarketViewTerminalMasters folder under the startup path.
            // Both paths below append the bare file name, e.g.
            // ...\MarketViewTerminalMasters\MCXSpotScripMaster, so the trailing backslash here is
            // required.
            string szLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\"; 
            // Holds the newest update time of whichever file the loop has just applied, which may
            // be a past day's file and not only the current day's.
            int CurrentDayMaxTime;
            // Stays 0 on a full download. Only the incremental path reads it, as the lower bound
            // that every applied file's newest time must reach.
            int OriginalMaxTime = 0;
            // Filled by FindIncrementalOrFull with the number of per-day files to fetch. The loop
            // runs i from nDays - 1 down to 0.
            int nDays = 0;

            if (f_nDownLoadType == (int)EDownloadType.INCREMENTAL)
            {
                // The newest update time already held locally for spot scrips.
                // FindIncrementalOrFull weighs it against the current and previous server time
                // info to pick the mode and the day count.
                OriginalMaxTime = m_objMCXDataInfo.GetMCXSpotMaxLastUpdateTime();

                //find full or incremental 
                if (-1 == FindIncrementalOrFull(OriginalMaxTime,
                                                 m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo,
                                                 m_stPrevTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo,
                                                 ref m_enumDownloadType,
                                                 ref nDays))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "FindIncrementalOrFull() Failed.", (short)Level.ERROR);
                    return (-1);
                }

                //if FindIncrementalOrFull() returns DownloadType.INCREMENTAL then call CheckIncrementalRecords() function
                //this function checks all the records in terminalMasterTimeInfo align with originaMaxTime, 
                //if inconsistency found then set Download Type = DownloadType.FULL
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Set before CheckIncrementalRecords runs, so the flag is already true even if
                    // that check fails or switches the mode to FULL.
                    IsAnyRecordDownload = true;
                    // This call may rewrite m_enumDownloadType to FULL. Because the FULL block is
                    // tested after this one, a switched mode falls through to a whole-file
                    // download in the same call.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo,
                                                     nDays, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "CheckIncrementalRecords() Failed.", (short)Level.ERROR);
                        return (-1);
                    }
                }
            }
            else
            {
                // A non-incremental request skips the time comparison entirely, so OriginalMaxTime
                // and nDays stay 0 and the incremental block cannot run.
                m_enumDownloadType = DownloadType.FULL;
            }

            //full download
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;

                // The full master is fetched under its bare name without the .dat suffix. The
                // incremental path passes the same name to PackFile.
                szFileName = "MCXSpotScripMaster";
                //download single file
                if (-1 == DownloadMastersFile(szFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "Download of MCX SPOT Scrip Master Failed, File :" + szFileName, (short)Level.ERROR);
                    return (-1);
                }
                // Logs success with the server's total record count. At this point the downloaded
                // file has not yet taken the place of the working copy.
                WriteSuccessLog(szFileName,
                                "ProcessMCXSpotScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Holding m_objMREMCXSpot keeps any other code that locks the same object from
                // running while the spot file is swapped. PackFile on the incremental path takes
                // the same lock.
                lock (CMCXDataInfo.m_objMREMCXSpot)
                {
                    // When ReplaceFile reports -1, the fallback copies the downloaded file into
                    // the main location instead. The copy's result is not checked, so the method
                    // still goes on to return 0.
                    if (-1 == CCommonFunctions.ReplaceFile(szLocalPath + szFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(szLocalPath + szFileName, szFileName);
                    }
                }
            }

            //incremental download
            if(m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                //download max number of files
                for (int i = nDays - 1; i >= 0; i--)
                {
                    // The loop runs from the oldest day to the current day, so older changes are
                    // applied first. For nDays = 3 it fetches
                    // 2DayIncrementalMCXSpotScripMaster.dat, then
                    // 1DayIncrementalMCXSpotScripMaster.dat, then
                    // CurrentDayIncrementalMCXSpotScripMaster.dat. With nDays = 0 no file is
                    // fetched, but the table is still packed.
                    if (0 == i)
                    {
                        //download current day incremental file only
                        szFileName = "CurrentDayIncrementalMCXSpotScripMaster.dat";
                    }
                    else
                    {
                        //download intraday incremental files.
                        szFileName = i + "DayIncrementalMCXSpotScripMaster.dat";
                    }

                    // Filled by GetFileSize for the file just downloaded. A -1 from the size query
                    // or from the integrity check stops the update before this file reaches
                    // UpdateSpotScripMasterIncrementalFileInfo.
                    long nRemoteFileSize = 0;
                    //download single file
                    if (-1 == DownloadMastersFile(szFileName))
                    {
                        // Any failure inside the loop returns at once. Later days stay unfetched,
                        // while files from earlier iterations have already been applied and
                        // deleted.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "DownloadMastersFile() failed.", (short)Level.ERROR);
                        return (-1);
                    }

                    //get the remote file size
                    if (-1 == GetFileSize(szFileName, out nRemoteFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "GetFileSize() failed.", (short)Level.ERROR);
                        return (-1);
                    }

                    //get the file size integrity of remote and downloaded file
                    if (-1 == m_objMCXDataInfo.CheckFileSizeIntegrityMCXScrip(nRemoteFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "CheckFileSizeIntegrityMCXScrip() failed.", (short)Level.ERROR);
                        return (-1);
                    }

                    // A missing local file after a reported successful download counts as a
                    // failure rather than as a day with nothing to apply.
                    if (File.Exists(szLocalPath + szFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File not exists.", (short)Level.ERROR);
                        return (-1);
                    }

                    //update file info and add records
                    if (-1 == m_objMCXDataInfo.UpdateSpotScripMasterIncrementalFileInfo(szFileName))
                    {
                        // The temporary max and min update times read after this call are taken as
                        // describing the file just applied.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "InitialiseMCXSpotScripMasterFTPFileInfo() failed.", (short)Level.ERROR);
                        return (-1);
                    }

                    //checkdata integrity
                    if (m_objMCXDataInfo.GetMCXSpotTempMaxLastUpdateTime() < OriginalMaxTime)
                    {
                        // The file's newest time must not fall below what the terminal held before
                        // the update. For example, OriginalMaxTime 5000 with a file max of 4990
                        // fails here, while a file max of 5000 or more passes.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "MaxLastUpadateTime is less than OriginalMaxTime.", (short)Level.ERROR);
                        return (-1);
                    }

                    //delete temp file
                    File.Delete(szLocalPath + szFileName);

                    // Read after the local file has been deleted. Both values come from
                    // m_objMCXDataInfo, not from disk.
                    CurrentDayMaxTime = m_objMCXDataInfo.GetMCXSpotTempMaxLastUpdateTime();
                    int nCurrentDayMinTime = m_objMCXDataInfo.GetMCXSpotTempMinLastUpdateTime();

                    // Index 0 is the current-day file and must match CurrentDayMaxTime and
                    // CurrentDayMinTime. Indexes 1 to 6 pair with the FirstDay through SixthDay
                    // fields. Both max and min must match exactly, and a match logs that day's
                    // expected record count.
                    if (0 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || 
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // i = 1 is the file named 1DayIncrementalMCXSpotScripMaster.dat, and it is
                    // matched against the FirstDay fields.
                    if (1 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // i = 2 uses the SecondDay fields. Each index above 0 pairs with the time-info
                    // field of the same ordinal.
                    if (2 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // The FifthDay fields are checked for i = 5, which is only reached when nDays
                    // is at least 6.
                    if (5 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // The comparisons stop at i = 6. For nDays above 7, the older files are
                    // applied and pass the OriginalMaxTime check but get no per-day time match and
                    // no success log.
                    if (6 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }

                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXSpotScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                //pack table
                szFileName = "MCXSpotScripMaster";
                // PackFile runs once, after every per-day file has been applied. It uses the same
                // lock as the full replace, so code locking m_objMREMCXSpot does not overlap it.
                lock (CMCXDataInfo.m_objMREMCXSpot)
                {
                    CDataLayer.DataLayer.PackFile(szFileName);
                }
            }
            // Reached after a full replace, after every incremental file has passed its checks, or
            // when neither mode was chosen.
            return (0);
        }

        /// <summary>
        /// Follows the same flow as the spot method, but for the FAO scrip master. It uses the FAO
        /// time getters, the per-day fields in TerminalMCXFAOScripMasterTimeInfo, the FAO file
        /// names and the m_objMREMCXFAOScrip lock. It writes the same shared m_enumDownloadType, so
        /// the value left by the spot method is overwritten here.
        /// </summary>
        private short ProcessMCXFAOScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string szFileName = "";
            string szLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\"; 
            int CurrentDayMaxTime;
            int OriginalMaxTime = 0;
            int nDays = 0;

            if (f_nDownLoadType == (int)EDownloadType.INCREMENTAL)
            {
                // The FAO baseline is read separately from the spot one, so each master decides
                // between full and incremental download on its own times.
                OriginalMaxTime = m_objMCXDataInfo.GetMCXFAOMaxLastUpdateTime();

                //find full or incremental 
                if (-1 == FindIncrementalOrFull(OriginalMaxTime,
                                                 m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                 m_stPrevTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                 ref m_enumDownloadType,
                                                 ref nDays))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "FindIncrementalOrFull() Failed.", (short)Level.ERROR);
                    return (-1);
                }

                //if FindIncrementalOrFull() returns DownloadType.INCREMENTAL then call CheckIncrementalRecords() function
                //this function checks all the records in terminalMasterTimeInfo align with originaMaxTime, 
                //if inconsistency found then set Download Type = DownloadType.FULL
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // As with spot, the flag is raised as soon as an incremental plan exists,
                    // before CheckIncrementalRecords can change it.
                    IsAnyRecordDownload = true;
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                     nDays, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "CheckIncrementalRecords() Failed.", (short)Level.ERROR);
                        return (-1);
                    }
                }
            }
            else
            {
                // Any request other than incremental becomes a full FAO download, with
                // OriginalMaxTime and nDays left at 0.
                m_enumDownloadType = DownloadType.FULL;
            }
            
            // Tested after the incremental decision, so a switch to FULL made by
            // CheckIncrementalRecords lands here.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;

                szFileName = "MCXFAOScripMaster";
                //download single file
                if (-1 == DownloadMastersFile(szFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "Download of MCX FAO Scrip Master Failed, File :" + szFileName, (short)Level.ERROR);
                    return (-1);
                }
                WriteSuccessLog(szFileName,
                                "ProcessMCXFAOScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The FAO lock object is distinct from the spot one, so swapping the FAO file does
                // not block users of the spot master.
                lock (CMCXDataInfo.m_objMREMCXFAOScrip)
                {
                    // A -1 from ReplaceFile leads to the fallback copy, whose result is ignored.
                    if (-1 == CCommonFunctions.ReplaceFile(szLocalPath + szFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(szLocalPath + szFileName, szFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                //download max number of files
                for (int i = nDays - 1; i >= 0; i--)
                {
                    // For nDays = 2, the loop fetches 1DayIncrementalMCXFAOScripMaster.dat and
                    // then CurrentDayIncrementalMCXFAOScripMaster.dat.
                    if (0 == i)
                    {
                        //download current day incremental file only
                        szFileName = "CurrentDayIncrementalMCXFAOScripMaster.dat";
                    }
                    else
                    {
                        //download intraday incremental files.
                        szFileName = i + "DayIncrementalMCXFAOScripMaster.dat";
                    }

                    // The remote size comes from GetFileSize for the FAO file just downloaded. A
                    // -1 from the size query or the integrity check ends the method.
                    long nRemoteFileSize = 0;
                    //download single file
                    if (-1 == DownloadMastersFile(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "DownloadMastersFile() Failed, File :" + szFileName, (short)Level.ERROR);
                        return (-1);
                    }

                    //get the remote file size
                    if (-1 == GetFileSize(szFileName, out nRemoteFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "GetFileSize() Failed, File :" + szFileName, (short)Level.ERROR);
                        return (-1);
                    }

                    //get the file size integrity of remote and downloaded file
                    if (-1 == m_objMCXDataInfo.CheckFileSizeIntegrityMCXScrip(nRemoteFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "CheckFileSizeIntegrityMCXScrip() Failed, File :" + szFileName, (short)Level.ERROR);
                        return (-1);
                    }

                    // The local FAO file must exist before its records are applied.
                    if (File.Exists(szLocalPath + szFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File not exists.", (short)Level.ERROR);
                        return (-1);
                    }

                    //update file info and add records
                    if (-1 == m_objMCXDataInfo.UpdateFAOScripMasterIncrementalFileInfo(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXSpotScripMasters()", "InitialiseMCXSpotScripMasterFTPFileInfo() failed.", (short)Level.ERROR);
                        return (-1);
                    }

                    //checkdata integrity
                    if (m_objMCXDataInfo.GetMCXFAOTempMaxLastUpdateTime() < OriginalMaxTime)
                    {
                        // The applied file's newest FAO time must reach the local baseline. For
                        // example, a baseline of 800 and a file max of 799 fails.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime", (short)Level.ERROR);
                        return (-1);
                    }

                    //delete temp file
                    File.Delete(szLocalPath + szFileName);

                    // These are the FAO temporary times from the file just applied. They are read
                    // after the local file has been deleted.
                    CurrentDayMaxTime = m_objMCXDataInfo.GetMCXFAOTempMaxLastUpdateTime();
                    int nCurrentDayMinTime = m_objMCXDataInfo.GetMCXFAOTempMinLastUpdateTime();

                    // An exact match of both max and min against the server's expected values for
                    // that day is required. Otherwise the method returns -1 without reaching
                    // PackFile.
                    if (0 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || 
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (1 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (2 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // The last per-day comparison, for i = 6. Higher indexes fall through with no
                    // time match.
                    if (6 == i)
                    {
                        if (CurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessMCXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (short)Level.ERROR);
                            return (-1);
                        }
                        WriteSuccessLog(szFileName, 
                                        "ProcessMCXFAOScripMasters()", 
                                        m_stTerminalMastersTimeInfo.TerminalMCXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                //pack table
                szFileName = "MCXFAOScripMaster";
                // The FAO table is packed once, after all per-day files, under the FAO lock.
                lock (CMCXDataInfo.m_objMREMCXFAOScrip)
                {
                    CDataLayer.DataLayer.PackFile(szFileName);
                }
            }
            // 0 here covers the full path, a fully checked incremental path, and the case where
            // neither mode was chosen.
            return (0);
        }
        #endregion
        
        #region DownloadNCDEX


        /// <summary>
        /// Unlike the MCX methods, this takes no download-type argument and always asks
        /// FindIncrementalOrFull. No per-day files are fetched for the NCDEX index master.
        /// </summary>
        private short ProcessNCDEXIndexMasters(ref bool IsAnyRecordDownload)
        {
            string szFileName = "";
            string szLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\"; 
            int nDays = 0;

            //find full or incremental 
            int OriginalMaxTime = m_objNCDEXDataInfo.GetNCDEXIndexMaxLastUpdateTime();
            // OriginalMaxTime is the newest local NCDEX index update time. Only a failure of the
            // decision itself returns -1 here.
            if (-1 == FindIncrementalOrFull(OriginalMaxTime,
                                             m_stTerminalMastersTimeInfo.TerminalNCDEXIndexMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalNCDEXIndexMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType,
                                             ref nDays))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXIndexMasters()", "FindIncrementalOrFull() Failed", (short)Level.ERROR);
                return (-1);
            }

            // FULL and INCREMENTAL both lead to the same single whole-file download. Any other
            // mode leaves the local file alone and returns 0 with the flag unchanged.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Raised for either mode, since both download the whole file.
                IsAnyRecordDownload = true;
                //download single file
                szFileName = "NCDEXIndexMaster";
                if (-1 == DownloadMastersFile(szFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXIndexMasters()", "DownloadMastersFile() Failed, File :" + szFileName, (short)Level.ERROR);
                    return (-1);
                }
                // Success is logged with the total record count before the working copy is
                // replaced.
                WriteSuccessLog(szFileName,
                                "ProcessNCDEXIndexMasters()",
                                m_stTerminalMastersTimeInfo.TerminalNCDEXIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // m_objMRENCDEXIndexMaster is held during the swap, so other code locking it
                // cannot use the index master at the same time.
                lock (CNCDEXDataInfo.m_objMRENCDEXIndexMaster)
                {
                    // When ReplaceFile reports -1, the downloaded file is copied into place
                    // instead. The copy's outcome is not checked.
                    if (-1 == CCommonFunctions.ReplaceFile(szLocalPath + szFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(szLocalPath + szFileName, szFileName);
                    }               
                }
            }
            // Reached whether a file was swapped in or no download was needed.
            return (0);
        }
        #endregion
    }
}
