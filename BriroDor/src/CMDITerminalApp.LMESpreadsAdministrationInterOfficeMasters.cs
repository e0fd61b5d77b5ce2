/*
 * Downloads and installs two LME metal spread scrip master files for the terminal, one per method,
 * and each method returns 0 on success or -1 at the first step that fails. When the caller passes
 * a download type of 3, a method compares the latest update time held in m_objLMEDataInfo with the
 * current and previous terminal time info to choose a full or incremental download, and it stores
 * that choice in the shared m_enumDownloadType field. Any other type forces a full download. A
 * full download fetches the whole master and swaps it into place under a lock. An incremental
 * download fetches day-numbered delta files, loads each through m_objLMEDataInfo, checks its size
 * and update times against the expected values, deletes it, and then packs the master under the
 * same lock. The two methods differ only in file names, lock object, time-info field and the key
 * passed with "SPREADS" (3 or 5).
 */
using System.Windows.Forms;
using System.IO;
using System.Configuration.Install;
using System.Diagnostics;
using TickerPlant_Common;
using TickerPlant_LME;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using TickerPlant_INTL_FOREX;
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
        /// This function is used to Process LME MetalSpreads Scrip Masters
        /// </summary>
        /// <returns>
        /// This function return 0 on success and -1 on failure
        /// </returns>
        short ProcessLMEMetalSpreadsInterOfficeScripMasters(int f_nDownLoadType)
        {
            // This holds the name of the current step's file; after the incremental loop it is
            // reset to the master name that PackFile receives.
            string strFileName = "";
            // Downloaded masters sit in the MarketViewTerminalMasters folder below the startup
            // path. The existence check, ReplaceFile and the delete build full paths from this
            // value, while DownloadMastersFile and GetFileSize get only the bare file name.
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // FindIncrementalOrFull sets this through ref, and it becomes the number of delta
            // files the incremental loop walks; it stays 0 on the forced full path.
            int nIncrementFileCount = 0;
            // This baseline update time is read before any delta file is loaded, and every loaded
            // file must have a temporary max update time at least this large. It stays 0 when the
            // type is not 3, and in that case the incremental block is never reached.
            int nMaxLastUpD = 0;

            // Only a download type of 3 lets the method choose between incremental and full; every
            // other value goes to the else branch and forces FULL.
            if (3 == f_nDownLoadType)
            {
                // This reads the latest update time already held for "SPREADS" under key 3, and it
                // is the value FindIncrementalOrFull weighs against the current and previous
                // terminal time info.
                nMaxLastUpD = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS", 3);
                //COND(FindIncremental)
                if (-1 == FindIncrementalOrFull(nMaxLastUpD, m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nIncrementFileCount)) 
                {
                    // If the decision itself fails, the method returns -1 before any file is
                    // downloaded.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed", (short)ExceptionLogLevel.INFO_LOG);
                    return -1;
                }

                //COND(Check Incremental Records)
                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // m_enumDownloadType is passed by ref, so this check can change the earlier
                    // decision. The FULL and INCREMENTAL blocks below each read the field again,
                    // so they follow whatever value the check leaves.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo, nIncrementFileCount, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                }
            }
            else
            {
                // Forcing FULL here means nIncrementFileCount and nMaxLastUpD keep their zero
                // defaults, because only the full block below runs.
                m_enumDownloadType = DownloadType.FULL;
            }

            //File Process
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // The full master is fetched under its bare name, without the .dat extension that
                // the incremental delta files use.
                strFileName = "LMEMetalSpreadsInterOfficeScripMaster";
                //COND(DownloadMastersFile)
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalSpreadsinterofficeScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, (short)ExceptionLogLevel.INFO_LOG);
                    // A failed download returns before the success log and before the file swap,
                    // so the existing master file is not touched.
                    return -1;
                }

                //Success Log
                WriteSuccessLog(strFileName, "ProcessLMEMetalSpreadsInterOfficeScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // Locking the static object on CLMEDataInfo makes the swap wait for any other code
                // that holds the same lock, and the incremental path packs under this same object.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsInterOfficeScrip)
                {
                    // The downloaded file is copied over the main one only when ReplaceFile
                    // returns -1; any other result skips the copy. Either way the method goes on
                    // and returns 0.
                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }

            //Incremental
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // The loop runs from the highest index down to 0, so the file with the highest day
                // number is handled first and the current-day file last. Example: a count of 3
                // fetches "2DayIncremental…", then "1DayIncremental…", then
                // "CurrentDayIncremental…". A count of 0 skips the loop and goes straight to
                // packing.
                for (int nIncrementCount = (nIncrementFileCount - 1); nIncrementCount >= 0; nIncrementCount--)
                {
                    if (0 == nIncrementCount)
                    {
                        // Index 0 maps to the fixed current-day name; every other index is used as
                        // a numeric prefix.
                        strFileName = "CurrentDayIncrementalLMEMetalSpreadsInterOfficeScripMaster.dat";
                    }
                    else
                    {
                        // Example: index 4 gives
                        // "4DayIncrementalLMEMetalSpreadsInterOfficeScripMaster.dat".
                        strFileName = nIncrementCount + "DayIncrementalLMEMetalSpreadsInterOfficeScripMaster.dat";
                    }
                    
                    // GetFileSize fills this value, and CheckLMEMetalFileSizeIntegrity judges it
                    // before the file is loaded.
                    long lFileSize = 0;

                    //COND(DownloadMastersFile)
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        // Any failure inside the loop returns -1 at once, so the remaining delta
                        // files are not fetched and PackFile is not called.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    //COND(GetFileSize)
                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                    //COND(CheckFileSizeIntegrity)
                    if (-1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(lFileSize))
                    {
                        // Only the size is tested here, and m_objLMEDataInfo decides which sizes
                        // are acceptable; on failure the downloaded file is left in the folder.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    //COND(FileExists)
                    if (false == File.Exists(strFilePath + strFileName))
                    {
                        // The existence check uses the full folder path, because that is where the
                        // load below and the delete afterwards expect the file.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                    //COND(UpdateMetalScripMasterIncrementalFileInfo)
                    if (-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(strFileName, "SPREADS", 3))
                    {
                        // This loads the delta file's records into m_objLMEDataInfo under
                        // "SPREADS" and key 3. The temporary max and min update times read next
                        // come from this load.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    //COND(GetTempMaxLastUpdateTime)
                     if (m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 3) < nMaxLastUpD)
                     {
                          // A file whose newest update time is older than the baseline read at the
                          // start is rejected. Example: a baseline of 1000 with a temporary max of
                          // 990 fails, while 1000 or more passes.
                          CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", (short)ExceptionLogLevel.INFO_LOG);
                          return -1;
                     }

                    // The file is deleted only after it has been loaded and has passed the
                    // baseline check, so a failure before this point leaves it on disk; the
                    // per-day checks below run after the file is already gone.
                    File.Delete(strFilePath + strFileName);

                    int nMaxLastUpdateTime = 0;
                    int nMinLastUpdateTime = 0;

                    // The temporary max and min are read again so that both ends of the loaded
                    // range can be compared with the expected values for this index.
                    nMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 3);
                    nMinLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("SPREADS", 3);
                    // Each index from 0 to 6 has its own expected max and min in the terminal time
                    // info, and both must match exactly. Example: at index 0 a loaded max of 1200
                    // against an expected CurrentDayMaxTime of 1250 returns -1. An index above 6
                    // gets no time check and no success log.
                    if (0 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        // The success log is written only after both times match for the
                        // current-day file.
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is checked against the FirstDay pair in the same way.
                    if (1 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }                    
                    // Index 2 is checked against the SecondDay pair.
                    if (2 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Index 3 is checked against the ThirdDay pair.
                    if (3 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Index 4 is checked against the FourthDay pair.
                    if (4 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Index 5 is checked against the FifthDay pair.
                    if (5 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 is the last index with expected times; it is checked against the
                    // SixthDay pair.
                    if (6 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                }//Incremental Loop
                // The name is reset to the master file because the delta names from the loop would
                // be wrong for packing.
                strFileName = "LMEMetalSpreadsInterOfficeScripMaster";
                // PackFile runs under the same lock that guards the full-path swap, so packing and
                // replacing this master are serialised with each other.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsInterOfficeScrip)
                {
                    CDataLayer.DataLayer.PackFile(strFileName);
                }
            }//Incremental check

            // This is reached after either path succeeds. It is also reached when
            // m_enumDownloadType is neither FULL nor INCREMENTAL, in which case nothing is
            // fetched.
            return 0;
        }

        /// <summary>
        /// This function is used to Process LME MetalSpreads Administration Scrip Masters
        /// </summary>
        /// <returns>
        /// This function return 0 on success and -1 on failure
        /// </returns>
        short ProcessLMEMetalSpreadsAdministrationScripMasters(int f_nDownLoadType)
        {
            // This method follows the same steps as the inter-office method, but uses key 5, the
            // administration file names, the administration time-info field and the administration
            // lock object.
            string strFileName = "";
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nIncrementFileCount = 0;
            // This is the baseline update time under key 5. Every delta file loaded later must
            // reach at least this value, and it stays 0 on the forced full path.
            int nMaxLastUpD = 0;

            // As above, only a download type of 3 lets the method choose an incremental download;
            // any other value forces FULL.
            if (3 == f_nDownLoadType)
            {
                // The latest update time held for "SPREADS" under key 5 is the input to the
                // incremental-or-full decision.
                nMaxLastUpD = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS", 5);
                //COND(FindIncremental)
                if (-1 == FindIncrementalOrFull(nMaxLastUpD, m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nIncrementFileCount))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed", (short)ExceptionLogLevel.INFO_LOG);
                    return -1;
                }

                //COND(Check Incremental Records)
                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // Because the field is passed by ref, this check can change the decision, and
                    // the blocks below follow the updated value.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo, nIncrementFileCount, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                }
            }
            else
            {
                // Forcing FULL here means the incremental block below never runs for this call.
                m_enumDownloadType = DownloadType.FULL;
            }

            //File Process
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // The administration master is fetched under its bare name, without the .dat
                // extension of its delta files.
                strFileName = "LMEMetalSpreadsAdministrationScripMaster";
                //COND(DownloadMastersFile)
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalSpreadsAdministrationScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, (short)ExceptionLogLevel.INFO_LOG);
                    return -1;
                }

                //Success Log
                WriteSuccessLog(strFileName, "ProcessLMEMetalSpreadsAdministrationScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The administration data has its own lock object, so swapping this master does
                // not wait for the inter-office lock.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsAdministrationScrip)
                {
                    // The downloaded file is copied over the main one only when ReplaceFile
                    // returns -1.
                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }

            //Incremental
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // The file with the highest day number comes first and the current-day file comes
                // last. Example: a count of 2 fetches "1DayIncremental…" and then
                // "CurrentDayIncremental…".
                for (int nIncrementCount = (nIncrementFileCount - 1); nIncrementCount >= 0; nIncrementCount--)
                {
                    if (0 == nIncrementCount)
                    {
                        strFileName = "CurrentDayIncrementalLMEMetalSpreadsAdministrationScripMaster.dat";
                    }
                    else
                    {
                        // Example: index 3 gives
                        // "3DayIncrementalLMEMetalSpreadsAdministrationScripMaster.dat".
                        strFileName = nIncrementCount + "DayIncrementalLMEMetalSpreadsAdministrationScripMaster.dat";
                    }

                    // GetFileSize fills this size, which is then judged by the same size check the
                    // inter-office method uses.
                    long lFileSize = 0;
                    //COND(DownloadMastersFile)
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                    //COND(GetFileSize)
                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                    //COND(CheckFileSizeIntegrity)
                    if (-1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(lFileSize))
                    {
                        // A file with a rejected size stops the whole method, and the downloaded
                        // file stays in the folder.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    //COND(FileExists)
                    if (false == File.Exists(strFilePath + strFileName))
                    {
                        // The file is looked up under the full folder path that the load and the
                        // delete use.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }
                    //COND(UpdateMetalScripMasterIncrementalFileInfo)
                    if (-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(strFileName, "SPREADS", 5))
                    {
                        // The delta file is loaded under "SPREADS" and key 5, which sets the
                        // temporary max and min times read below.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    //COND(GetTempMaxLastUpdateTime)
                    if (m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 5) < nMaxLastUpD)
                    {
                        // The loaded file is rejected if its newest update time falls below the
                        // key 5 baseline read at the start.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", (short)ExceptionLogLevel.INFO_LOG);
                        return -1;
                    }

                    // The delta file is removed before the per-day time checks run, so a time
                    // mismatch still leaves it deleted.
                    File.Delete(strFilePath + strFileName);

                    int nMaxLastUpdateTime = 0;
                    int nMinLastUpdateTime = 0;

                    // Both times are read so that the loaded range can be compared with the
                    // expected range for this index.
                    nMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 5);
                    nMinLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("SPREADS", 5);
                    // Indices 0 to 6 each have an expected max and min in the administration time
                    // info, and both must match exactly. Any index above 6 skips these checks.
                    if (0 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 is checked against the FirstDay pair.
                    if (1 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Index 2 is checked against the SecondDay pair.
                    if (2 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Index 3 is checked against the ThirdDay pair.
                    if (3 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Index 4 is checked against the FourthDay pair.
                    if (4 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Index 5 is checked against the FifthDay pair.
                    if (5 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 is checked against the SixthDay pair.
                    if (6 == nIncrementCount)
                    {
                        if (nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                             nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)ExceptionLogLevel.INFO_LOG);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                }//Incremental Loop
                // The name is reset to the administration master before packing.
                strFileName = "LMEMetalSpreadsAdministrationScripMaster";
                // Packing takes the same administration lock as the full-path swap.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsAdministrationScrip)
                {
                    CDataLayer.DataLayer.PackFile(strFileName);
                }
            }//Incremental check

            // This returns 0 once every step has passed, or when the download type is neither FULL
            // nor INCREMENTAL.
            return 0;
        }
    }
}
