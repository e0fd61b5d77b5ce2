/*
 * Downloads and applies the NCDEX spot and FAO scrip master files for the terminal, using one
 * method per master built on the same pattern. Each method first chooses a full or an incremental
 * download, but it reads the stored time info only when the caller passes MARKET_CLOSED; any other
 * flag forces a full download. A full download fetches one master file and swaps it into place
 * while holding that master's lock object. An incremental download fetches the day files from the
 * highest index down, checks each one's size and time range against m_stTerminalMastersTimeInfo,
 * and then packs the master under the same lock. Both methods write the shared field
 * m_enumDownloadType and return 0 on success, or -1 after logging the first failed step.
 */
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_SGX;
using TickerPlant_ICE;
using TickerPlant_BSE;
using TickerPlant_ICEX;
using TordaVia;
using TickerPlant_Insurance;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_CBOT;
using TickerPlant_CMOTSNews;
using NorviNor;

using TickerPlant_DowJonesNews;
using TickerPlant_TPContributors;
using TickerPlant_MoneyMarket;
using TickerPlant_MCX_SE;
using TickerPlant_NSECOM;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_BSECOM;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_AgriWatch;
using DalvaRix;
using TickerPlant_GlobalIndices;
using TickerPlant_FIMMDA;
using System.IO;
using TickerPlant_FBIL;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_GeneralFeed;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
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
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 when the spot master was brought up to date, and -1 after logging the first
        /// failing step. IsAnyRecordDownload is only ever set to true here, so a caller that passes
        /// false learns whether a download path ran. If the decision step leaves m_enumDownloadType
        /// as neither FULL nor INCREMENTAL, neither branch runs, the flag is left alone and 0 is
        /// returned.
        /// </summary>
        private short ProcessNCDEXSpotScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string        szFileName    = "";
            // Local folder where downloaded files are checked and deleted, built from the startup
            // path; each file name below is appended directly to it.
            string        szLocalFilePath  = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Number of incremental day files to fetch. FindIncrementalOrFull fills it, and it
            // sets the start of the download loop below.
            int           nNoOfIteration  = 0;
            // Stays 0 unless the market-closed path reads the current maximum update time; the
            // incremental loop requires every processed file to reach at least this value.
            int           nOriginalMaxTime = 0;

            // Any download flag other than MARKET_CLOSED skips the incremental decision and goes
            // to the forced full download in the else branch.
            if(f_nDownLoadType == (int)DownloadFlag.MARKET_CLOSED)
            {
                // Highest last-update time held for the spot master, taken before any file is
                // applied so the loop can compare against it.
                nOriginalMaxTime = m_objNCDEXDataInfo.GetNCDEXSpotMaxLastUpdateTime();

                // Compares that time with the current and previous terminal time info and sets the
                // shared m_enumDownloadType and the day-file count through the ref arguments.
                // Whatever type it leaves decides which of the two blocks below runs.
                if(-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo,
                                                                 m_stPrevTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo, 
                                                                 ref m_enumDownloadType, ref nNoOfIteration))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "FindIncrementalOrFull() Failed.", (int)TEXT_COLOR.RED);
                    return -1;
                }

                if(m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Set before the record check, so the caller sees that a download was
                    // attempted even if that check then fails.
                    IsAnyRecordDownload = true;

                    // m_enumDownloadType is passed by ref, so this check can change the type after
                    // it was chosen. The FULL and INCREMENTAL blocks below each test the field on
                    // their own, so a change to FULL here leads straight into the full download.
                    if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo, nNoOfIteration, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "CheckIncrementalRecords() Failed.", (int)TEXT_COLOR.RED);
                        return -1;
                    }
                }
            }
            else
            {
                // Outside the market-closed case no time info is read, so nNoOfIteration stays 0
                // and nOriginalMaxTime stays 0.
                m_enumDownloadType = DownloadType.FULL;
            }

            if(m_enumDownloadType == DownloadType.FULL)
            {
                // Set again here because this block is also reached from the else branch, which
                // never touched the flag.
                IsAnyRecordDownload = true;
                
                // The full master name has no day prefix and no extension; it is used for the
                // download, the local path and CopyFullDownloadedFileToMain.
                szFileName = "NCDEXSpotScripMaster";

                if(-1 == DownloadMastersFile(szFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "Download of NCDEX SPOT Scrip Master Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                    return -1;
                }

                // Logged as soon as the download returns, before the file is moved into place,
                // using the total record count from the current time info.
                WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Holding the spot master lock keeps any other code that locks the same object
                // waiting while the file is replaced; the incremental branch locks the same object
                // when packing.
                lock(CNCDEXDataInfo.m_objMRENCDEXSpotScrip)
                {
                    // When ReplaceFile returns -1, the code falls back to copying the downloaded
                    // file to the main location. The copy's result is not checked, so the method
                    // still returns 0 after the fallback.
                    if(-1 == CCommonFunctions.ReplaceFile(szLocalFilePath + szFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(szLocalFilePath + szFileName, szFileName);
                    }
                }
            }

            // Also reached when CheckIncrementalRecords left the type as INCREMENTAL; a full
            // download above never falls into this block, because the field is not changed between
            // the two tests.
            if(m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Walks the day indices from highest to lowest; for example, nNoOfIteration 3
                // gives i = 2, 1, 0. With 0 or fewer iterations the body never runs, but the pack
                // step after the loop still does.
                for(int i = (nNoOfIteration - 1); i >= 0;  i--)
                {
                    // The index equal to CURRENT_DAY_FILE uses its own fixed name. Every other
                    // index is put in front of the name, so i = 2 fetches
                    // "2DayIncrementalNCDEXSpotScripMaster.dat" unless 2 is the current-day flag.
                    if(i == (int)TerminalFlags.CURRENT_DAY_FILE)
                    {
                        szFileName = "CurrentDayIncrementalNCDEXSpotScripMaster.dat";
                    }
                    else
                    {
                        szFileName = i + "DayIncrementalNCDEXSpotScripMaster.dat";
                    }

                    // Filled by GetFileSize for the size check and reset on each pass.
                    long lSize = 0;

                    if(-1 == DownloadMastersFile(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "DownloadMastersFile() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The size is read by file name alone, while the existence check below uses
                    // the local folder plus the name.
                    if(-1 == GetFileSize(szFileName, out lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "GetFileSize() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The downloaded size is checked before the file is used. A rejected size
                    // stops the whole run, so later day files are never fetched.
                    if(-1 == m_objNCDEXDataInfo.CheckFileSizeIntegrityNCDEXScrip(lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "CheckFileSizeIntegrityNCDEXScrip() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // Any step failing before the delete below returns without removing the local
                    // day file.
                    if(!File.Exists(szLocalFilePath + szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File not found.", (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // Passes the day file name to m_objNCDEXDataInfo; the temporary max and min
                    // update times checked below are read from it only after this call.
                    if(-1 == m_objNCDEXDataInfo.UpdateNCDEXSpotScripMasterIncrementalFileInfo(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "InitialiseNCDEXSpotScripMasterFTPFileInfo() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }
                    
                    // The temporary maximum must not fall below the maximum held before the run.
                    // For example, an original maximum of 500 and a temporary maximum of 480 fails
                    // here and stops the run.
                    if(m_objNCDEXDataInfo.GetNCDEXSpotTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "Condition(MAxLastUpdateTime is less than OriginalMaxTime) Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The local day file is removed before the per-day time checks, so a file that
                    // fails those checks is already deleted.
                    File.Delete(szLocalFilePath + szFileName);

                    // Both values are read once and compared with the expected range for whichever
                    // day this index names.
                    int nCurrentMaxTime = m_objNCDEXDataInfo.GetNCDEXSpotTempMaxLastUpdateTime();
                    int nCurrentMinTime = m_objNCDEXDataInfo.GetNCDEXSpotTempMinLastUpdateTime();

                    // Each block below compares the pair with the expected max and min times for
                    // one day flag and, if both match, logs that day's record count. An index
                    // matching none of the flags skips both the check and the log.
                    if(i == (int)TerminalFlags.CURRENT_DAY_FILE)
                    {
                        // Both bounds must match exactly. A max of 900 against an expected 900 but
                        // a min of 100 against an expected 120 fails the file.
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Same exact-match check against the first day's expected times and record
                    // count.
                    if(i == (int)TerminalFlags.FIRST_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Same check for the second day's expected times and record count.
                    if(i == (int)TerminalFlags.SECOND_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    // Same check for the third day.
                    if(i == (int)TerminalFlags.THIRD_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Same check for the fourth day.
                    if(i == (int)TerminalFlags.FOURTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Same check for the fifth day.
                    if(i == (int)TerminalFlags.FIFTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Same check for the sixth day, the last flag tested.
                    if(i == (int)TerminalFlags.SIXTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXSpotScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // Reached only when every day file passed, since any failure returned -1 earlier;
                // the base spot master name is then packed.
                szFileName = "NCDEXSpotScripMaster";

                // Uses the same lock object as the full replacement, so packing and replacing the
                // spot master cannot overlap each other.
                lock(CNCDEXDataInfo.m_objMRENCDEXSpotScrip)
                {
                    CDataLayer.DataLayer.PackFile(szFileName);
                }
            }
            // Reached after a full or incremental path completes, or when neither type was chosen.
            return 0;
        }

        /// <summary>
        /// Follows the spot method step by step for the FAO master. It uses the FAO maximum and
        /// temporary time getters, the FAO time info, FAO file names and the m_objMRENCDEXFAOScrip
        /// lock. Return values, IsAnyRecordDownload handling and the shared m_enumDownloadType
        /// behave the same way.
        /// </summary>
        private short ProcessNCDEXFAOScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string        szFileName    = "";
            // Same local folder as the spot method, so both masters' files are downloaded, checked
            // and deleted in one place.
            string        szLocalFilePath  = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int           nNoOfIteration  = 0;
            int           nOriginalMaxTime = 0;

            if(f_nDownLoadType == (int)DownloadFlag.MARKET_CLOSED)
            {
                // Starting FAO maximum update time; every processed FAO day file must reach at
                // least this value.
                nOriginalMaxTime = m_objNCDEXDataInfo.GetNCDEXFAOMaxLastUpdateTime();

                // Sets m_enumDownloadType and the day-file count from the FAO current and previous
                // time info. This overwrites any value the spot method left in the shared field.
                if(-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo,
                    m_stPrevTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfIteration))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "FindIncrementalOrFull() Failed.", (int)TEXT_COLOR.RED);
                    return -1;
                }

                if(m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    IsAnyRecordDownload = true;

                    // Can change the type by ref, just as in the spot method, so the FULL test
                    // below may still run after an incremental decision.
                    if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo, nNoOfIteration, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "CheckIncrementalRecords() Failed.", (int)TEXT_COLOR.RED);
                        return -1;
                    }
                }
            }
            else
            {
                // Forced full download whenever the flag is not MARKET_CLOSED.
                m_enumDownloadType = DownloadType.FULL;
            }

            if(m_enumDownloadType == DownloadType.FULL)
            {
                // Set here as well so the forced full path reports a download.
                IsAnyRecordDownload = true;

                szFileName = "NCDEXFAOScripMaster";
                
                // Fetches the single full FAO master file; failure logs and returns -1 before any
                // local file is touched.
                if(-1 == DownloadMastersFile(szFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "Download of NCDEX FAO Scrip Master Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                    return -1;
                }

                  // Logged before the replacement, using the FAO total record count.
                  WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Locks the FAO master object, not the spot one, so the two masters can be
                // replaced independently.
                lock(CNCDEXDataInfo.m_objMRENCDEXFAOScrip)
                {
                    // Falls back to CopyFullDownloadedFileToMain when ReplaceFile returns -1; that
                    // copy's result is not checked, so 0 is still returned.
                    if(-1 == CCommonFunctions.ReplaceFile(szLocalFilePath + szFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(szLocalFilePath + szFileName, szFileName);
                    }
                }
            }

            if(m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Same descending walk as the spot loop; nNoOfIteration 2 gives i = 1, then 0.
                for(int i = (nNoOfIteration - 1); i >= 0;  i--)
                {
                    if(i == (int)TerminalFlags.CURRENT_DAY_FILE)
                    {
                        szFileName = "CurrentDayIncrementalNCDEXFAOScripMaster.dat";
                    }
                    else
                    {
                        // Non-current indices produce names such as
                        // "1DayIncrementalNCDEXFAOScripMaster.dat", with the index first.
                        szFileName = i + "DayIncrementalNCDEXFAOScripMaster.dat";
                    }

                    long lSize = 0;

                    if(-1 == DownloadMastersFile(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "DownloadMastersFile() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    if(-1 == GetFileSize(szFileName, out lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "GetFileSize() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The size check calls the same CheckFileSizeIntegrityNCDEXScrip as the spot
                    // method, here given the FAO file's size.
                    if(-1 == m_objNCDEXDataInfo.CheckFileSizeIntegrityNCDEXScrip(lSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "CheckFileSizeIntegrityNCDEXScrip() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    if(!File.Exists(szLocalFilePath + szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File not found.", (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // Passes the FAO day file name on; the FAO temporary max and min times are
                    // read only after this call.
                    if(-1 == m_objNCDEXDataInfo.UpdateNCDEXFAOScripMasterIncrementalFileInfo(szFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "InitialiseNCDEXFAOScripMasterFTPFileInfo() Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The FAO temporary maximum must be at least the FAO maximum taken before the
                    // run, or the run stops here.
                    if(m_objNCDEXDataInfo.GetNCDEXFAOTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "Condition (MaxLastUpdateTime is less than OriginalMaxTime) Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                        return -1;
                    }

                    // The FAO day file is deleted before its time range is checked.
                    File.Delete(szLocalFilePath + szFileName);

                    int nCurrentMaxTime = m_objNCDEXDataInfo.GetNCDEXFAOTempMaxLastUpdateTime();
                    int nCurrentMinTime = m_objNCDEXDataInfo.GetNCDEXFAOTempMinLastUpdateTime();

                    // The blocks below check the FAO pair against each day flag's expected max and
                    // min times and log that day's FAO record count when both match.
                    if(i == (int)TerminalFlags.CURRENT_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.FIRST_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.SECOND_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.THIRD_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.FOURTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.FIFTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    if(i == (int)TerminalFlags.SIXTH_DAY_FILE)
                    {
                        if((nCurrentMaxTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (nCurrentMinTime != m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNCDEXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + szFileName, (int)TEXT_COLOR.RED);
                            return -1;
                        }

                        WriteSuccessLog(szFileName, "ProcessNCDEXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalNCDEXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // Reached only after every FAO day file passed its checks.
                szFileName = "NCDEXFAOScripMaster";

                // Packing uses the FAO lock object, matching the full FAO replacement above.
                lock(CNCDEXDataInfo.m_objMRENCDEXFAOScrip)
                {
                    CDataLayer.DataLayer.PackFile(szFileName);
                }
            }

           
            // Returns 0 for a completed full or incremental FAO download, or when neither type was
            // chosen.
            return 0;
        }
   
    }
}
