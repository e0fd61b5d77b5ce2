/*
 * Brings the ring and kerb LME metal spreads scrip masters up to date on disk. It does this either
 * by fetching a whole master file or by fetching and applying a run of per-day incremental files.
 * Both methods take the same path. They decide full or incremental from the stored last update
 * time and the current and previous terminal time info, then download. Each incremental file's
 * size, and its max and min update times, are checked against the expected day values, and the
 * master is then replaced or packed under a lock. Both methods read and write the form field
 * m_enumDownloadType and the shared m_objLMEDataInfo object. Each returns 0 on success, and every
 * failure path logs first and then returns -1.
 */
using System.Windows.Forms;
using System.Configuration.Install;
using System.Security;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_SGX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_INTL_FOREX;
using TickerPlant_BFX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using VelviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using SelveLor;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_DowJonesNews;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using DalvaRix;
using TickerPlant_GlobalIndices;
using NorviNor;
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
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;

namespace BriroDor
{
	public partial class CMDITerminalApp:System.Windows.Forms.Form
	{	
        /// <summary>
        /// Ring variant. It returns 0 once the master file has been replaced, or once every
        /// incremental file has been applied, checked and packed. It returns -1 at the first failed
        /// step. Any f_nDownLoadType other than DOWNLOAD_INC_OR_FULL forces a full download without
        /// reading the stored times.
        /// </summary>
        private short ProcessLMEMetalSpreadsRingScripMasters(int f_nDownLoadType)
        {
            string l_strFileName;
            string l_strTargetFilePath;
            int l_nNoOfFilesToBeDownloaded;
            int l_nPrevMaxTime;
            l_strFileName = "";
            // Folder where downloaded files are looked for, checked and deleted. It ends in a
            // backslash because file names are concatenated directly onto it.
            l_strTargetFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            l_nNoOfFilesToBeDownloaded = 0;
            // On a forced full download l_nPrevMaxTime stays 0. It is only read inside the
            // incremental loop, which that path does not enter.
            l_nPrevMaxTime = 0;
            if (f_nDownLoadType == (int)DownloadTypeStatus.DOWNLOAD_INC_OR_FULL)
            {
                // Baseline update time already held for this set, which later temp max times must
                // not fall below. Every lookup and update in this method passes the same key pair
                // "SPREADS" and 6. Changing one call but not the others would compare times taken
                // under different keys.
                l_nPrevMaxTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS", 6);
                // FindIncrementalOrFull takes the baseline plus the current and previous ring time
                // info. Through ref parameters it hands back the download type in the shared field
                // and the number of daily files in the local count. Whatever it leaves in the
                // field drives the branches below.
                if (-1 == FindIncrementalOrFull(l_nPrevMaxTime,
                                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType,
                                                ref l_nNoOfFilesToBeDownloaded))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
                                       " ProcessLMEMetalScripMasters()",
                                       "FindIncrementalOrFull() Failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);

                    return -1;
                }

                // CheckIncrementalRecords gets the same count and may rewrite m_enumDownloadType
                // through ref. That is why the FULL and INCREMENTAL tests further down read the
                // field after this call rather than a value saved earlier.
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo,
                                                      l_nNoOfFilesToBeDownloaded,
                                                      ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           " ProcessLMEMetalScripMasters()",
                                           "CheckIncrementalRecords() Failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);

                        return -1;
                    }
                }
            }
            else
            {
                // The caller asked for a full download, so neither FindIncrementalOrFull nor
                // CheckIncrementalRecords is consulted.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Both branches test the same field, and neither one assigns it, so at most one of
            // them runs. If the field holds neither value, nothing is fetched and the method
            // returns 0.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // Full master name with no extension. It is used for the download and to build the
                // path handed to ReplaceFile.
                l_strFileName = "LMEMetalSpreadsRingScripMaster";
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                       " ProcessLMEMetalSpreadsRingScripMasters()",
                                       "DownloadMastersFile() Failed, File :" + l_strFileName, (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                    return -1;
                }

                // Logs the total record count from the current ring time info. This happens after
                // the download succeeds but before the file is moved into place.
                WriteSuccessLog(l_strFileName, "ProcessLMEMetalSpreadsRingScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The swap runs inside a lock on the static ring scrip object. Any other code that
                // locks the same object cannot run while the master file is being replaced.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsRingScrip)
                {
                    // When ReplaceFile reports -1, the downloaded file is copied over the main
                    // file by CopyFullDownloadedFileToMain instead.
                    if (CCommonFunctions.ReplaceFile(l_strTargetFilePath + l_strFileName) == -1)
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(l_strTargetFilePath + l_strFileName, l_strFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Counts down, so the highest-numbered day file is fetched and applied first and
                // the current-day file last. With a count of 3, i runs 2, 1, 0, giving
                // "2DayIncremental...", "1DayIncremental...", then "CurrentDayIncremental...". A
                // count of 0 skips the loop, but the master is still packed below.
                for (int i = l_nNoOfFilesToBeDownloaded - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalLMEMetalSpreadsRingScripMaster.dat";
                    }
                    else
                    {
                        // The day index becomes the file-name prefix. For example, i = 4 gives
                        // "4DayIncrementalLMEMetalSpreadsRingScripMaster.dat".
                        l_strFileName = i.ToString() + "DayIncrementalLMEMetalSpreadsRingScripMaster.dat";
                    }

                    // A failed download of any day file ends the method at once. Files already
                    // applied on earlier passes stay applied, and PackFile is not reached.
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           " ProcessLMEMetalScripMasters()",
                                           "DownloadMastersFile() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // GetFileSize is given the bare file name and returns the size through its out
                    // parameter. The size is only used for the integrity call that follows.
                    long l_lFileSize = 0;
                    if (-1 == GetFileSize(l_strFileName, out l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "GetFileSize() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // The size check comes before the file is applied. A file rejected here is
                    // never passed to UpdateMetalScripMasterIncrementalFileInfo and stays in the
                    // folder.
                    if (-1 ==
                        m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "CheckLMEMetalFileSizeIntegrity() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Existence is tested on the full target path, the same path that File.Delete
                    // removes later in this pass.
                    if (File.Exists(l_strTargetFilePath + l_strFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "File not exists", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Applies the day file to the set keyed by "SPREADS" and 6. The temp max and
                    // min times read after this point are taken once this call has returned.
                    if (-1 ==
                        m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(l_strFileName,
                                                                                   "SPREADS",
                                                                                   6))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "InitialiseLMEMetalScripMasterFTPFileInfo() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // The run must not move backwards. If the temp max after applying is below the
                    // baseline read at the start, for example a baseline of 1000 and a temp max of
                    // 990, the method fails. An equal value passes. On a forced full run the
                    // baseline is 0, but this loop is not reached on that path.
                    if (m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime(
                                "SPREADS",
                                6) < l_nPrevMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // The file is deleted only after it has been applied and has passed the
                    // baseline test. Every earlier failure returns with the file left in the
                    // folder. Deletion happens before the per-day max and min comparison, so a
                    // file that then fails that comparison is already gone.
                    File.Delete(l_strTargetFilePath + l_strFileName);

                    // Max and min come from the data-info object after the apply, not from the
                    // deleted file. They are compared exactly against the expected values for this
                    // day index.
                    int l_nMaxTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime(
                                        "SPREADS",
                                        6);

                    int l_nMinTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime(
                                        "SPREADS",
                                        6);

                    // Each day index has its own expected max time, min time and record count in
                    // the ring time info. The block whose index matches fails on any difference in
                    // either time. Indexes 0 through 6 are covered. A higher index matches none of
                    // these blocks, so that file gets no comparison and no success log.
                    if (i == 0)
                    {
                        // Index 0 is the current-day file. It is checked against the CurrentDay
                        // fields, and unlike the numbered days its failure message carries the
                        // file name.
                        if (l_nMaxTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                         || l_nMinTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Index 1 is checked against the FirstDay fields. On a match its record count
                    // is logged, just as for the current day.
                    if (i == 1)
                    {
                        if (l_nMaxTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                         || l_nMinTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 1", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Index 2 is checked against the SecondDay fields, and its failure message
                    // carries the index 2 rather than the file name.
                    if (i == 2)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 2", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    // Index 3 is checked against the ThirdDay fields. Only the field names and
                    // message suffix differ from the neighbouring blocks.
                    if (i == 3)
                    {
                        if (l_nMaxTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                         || l_nMinTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 3", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Index 4 is checked against the FourthDay fields. A mismatch in either max or
                    // min alone is enough to return -1.
                    if (i == 4)
                    {
                        if (l_nMaxTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                         || l_nMinTime !=
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 4", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Index 5 is checked against the FifthDay fields, with FifthDayNoOfRecords
                    // written to the success log.
                    if (i == 5)
                    {
                        if (l_nMaxTime !=
                            m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                         || l_nMinTime !=
                            m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 5", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Index 6 is the highest day checked, against the SixthDay fields. Together
                    // with the blocks above it covers seven day files, 0 through 6.
                    if (i == 6)
                    {
                        if (l_nMaxTime !=
                            m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                         || l_nMinTime !=
                            m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 6", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // The name is reset because l_strFileName still holds the last incremental file,
                // which was the current-day file. PackFile needs the master name.
                l_strFileName = "LMEMetalSpreadsRingScripMaster";

                // Packing runs once, after every day file has been applied and checked. It uses
                // the same lock object as the full replace, so code locking that object cannot
                // interleave with it.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsRingScrip)
                {
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }

            // Reached after a full replace, after the incremental loop and pack, or when the
            // download type matched neither branch.
            return 0;
        }

        /// <summary>
        /// Kerb variant. It takes the same steps in the same order as the ring method, but uses key
        /// pair "SPREADS" and 7, the Kerb time info fields, the kerb lock object and kerb file
        /// names. It returns 0 on success and -1 at the first failure.
        /// </summary>
        private short ProcessLMEMetalSpreadsKerbScripMasters(int f_nDownLoadType)
        {
            string l_strFileName;
            string l_strTargetFilePath;
            int l_nNoOfFilesToBeDownloaded;
            int l_nPrevMaxTime;

            l_strFileName = "";
            // Same target folder as the ring method. Downloaded kerb files are expected and
            // deleted there.
            l_strTargetFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            l_nNoOfFilesToBeDownloaded = 0;
            l_nPrevMaxTime = 0;

            if (f_nDownLoadType == (int)DownloadTypeStatus.DOWNLOAD_INC_OR_FULL)
            {
                // Baseline for the kerb set. Every lookup and update in this method passes
                // "SPREADS" and 7, so all kerb times are read and written under one key pair.
                l_nPrevMaxTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS",
                                                                               7);
                // Uses the kerb current and previous time info. The shared download-type field is
                // passed by ref, so what FindIncrementalOrFull leaves there decides the branches
                // below.
                if (-1 == FindIncrementalOrFull(l_nPrevMaxTime,
                                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType,
                                                ref l_nNoOfFilesToBeDownloaded))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                       "FindIncrementalOrFull() Failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // The same count is rechecked against the kerb time info. Through ref this
                    // call may change the download type before the branches read it.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo,
                                                     l_nNoOfFilesToBeDownloaded,
                                                     ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "CheckIncrementalRecords() Failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }
                }
            }
            else
            {
                // A forced full download skips the stored times, and l_nPrevMaxTime keeps its
                // initial 0.
                m_enumDownloadType = DownloadType.FULL;
            }

            // As in the ring method, at most one of the FULL and INCREMENTAL branches runs.
            // Neither matching leaves the files untouched and returns 0.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The kerb master name without extension. It is used for the download and for the
                // ReplaceFile path.
                l_strFileName = "LMEMetalSpreadsKerbScripMaster";
                if (-1 == DownloadMastersFile(l_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                        " ProcessLMEMetalSpreadsKerbScripMasters()",
                                        "DownloadMastersFile() Failed, File :" + l_strFileName, (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                    return -1;
                }

                // The total kerb record count is logged once the full file is downloaded, before
                // the replace.
                WriteSuccessLog(l_strFileName, "ProcessLMEMetalSpreadsKerbScripMasters()",
                                m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The swap is guarded by the kerb lock object,
                // CLMEDataInfo.m_objMRELMEMetalSpreadsKerbScrip, which the pack step below also
                // locks.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsKerbScrip)
                {
                    // On a -1 from ReplaceFile, CopyFullDownloadedFileToMain copies the downloaded
                    // kerb file over the main one instead.
                    if (CCommonFunctions.ReplaceFile(l_strTargetFilePath + l_strFileName) == -1)
                    {
                          CCommonFunctions.CopyFullDownloadedFileToMain(l_strTargetFilePath + l_strFileName, l_strFileName);
                    }
                }
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Highest-numbered day file first, current day last. For example, a count of 1
                // fetches only "CurrentDayIncrementalLMEMetalSpreadsKerbScripMaster.dat".
                for (int i = l_nNoOfFilesToBeDownloaded - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        l_strFileName = "CurrentDayIncrementalLMEMetalSpreadsKerbScripMaster.dat";
                    }
                    else
                    {
                        // For example, i = 6 produces
                        // "6DayIncrementalLMEMetalSpreadsKerbScripMaster.dat".
                        l_strFileName = i.ToString()+ "DayIncrementalLMEMetalSpreadsKerbScripMaster.dat";
                    }

                    // Any failed day download returns -1 immediately. Earlier kerb days stay
                    // applied and the pack step is skipped.
                    if (-1 == DownloadMastersFile(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "DownloadMastersFile() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    long l_lFileSize = 0;
                    // The size is fetched by bare file name and used only for the integrity call
                    // below.
                    if (-1 == GetFileSize(l_strFileName, out l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "GetFileSize() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // A size rejection stops the pass before the file is applied, leaving it in
                    // the folder.
                    if (-1 ==
                        m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "CheckLMEMetalFileSizeIntegrity() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Existence is checked on the full path that File.Delete uses later.
                    if (File.Exists(l_strTargetFilePath + l_strFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "File not exists", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Applies the day file under "SPREADS" and 7. The temp times read next are
                    // taken after this returns.
                    if (-1 ==
                        m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(l_strFileName,
                                                                                   "SPREADS",
                                                                                   7))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "InitialiseLMEMetalScripMasterFTPFileInfo() failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Fails if the kerb temp max is below the kerb baseline. For example, a
                    // baseline of 500 with a temp max of 499 returns -1, while 500 passes.
                    if (m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime(
                                "SPREADS",
                                7) < l_nPrevMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()",
                                           "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                        return -1;
                    }

                    // Deletion comes after the apply and the baseline test but before the per-day
                    // comparison. A file that fails that comparison has already been removed.
                    File.Delete(l_strTargetFilePath + l_strFileName);

                    // Max and min are read from the data-info object, not from the deleted file,
                    // and are compared exactly below.
                    int l_nMaxTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime(
                                        "SPREADS",
                                        7);

                    int l_nMinTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime(
                                        "SPREADS",
                                        7);

                    // Index 0 uses the kerb CurrentDay fields. Its failure message includes the
                    // file name, while the numbered days log only the index.
                    if (i == 0)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Index 1 is matched against FirstDay max and min, and its record count is
                    // logged on success.
                    if (i == 1)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 1", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Index 2 uses the SecondDay fields. Either time differing returns -1.
                    if (i == 2)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 2", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    // Index 3 uses the ThirdDay fields and logs ThirdDayNoOfRecords on a match.
                    if (i == 3)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 3", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    // Index 4 uses the FourthDay fields from the kerb time info.
                    if (i == 4)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 4", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Index 5 uses the FifthDay fields. Only names and the message suffix differ
                    // from its neighbours.
                    if (i == 5)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 5", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Index 6 is the last one checked. An index above 6 falls through every block
                    // without a comparison or a success log.
                    if (i == 6)
                    {
                        if (l_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
                         || l_nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()",
                                               "File Integrity of Max and Min Time Failed, 6", (short)ERROR_CONSTANTS.NOTIFICATION_STATUS);
                            return -1;
                        }

                        WriteSuccessLog(l_strFileName, "ProcessLMEMetalScripMasters()",
                                    m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // Reset from the last incremental name to the kerb master name that PackFile
                // expects.
                l_strFileName = "LMEMetalSpreadsKerbScripMaster";

                // Packs once after all kerb days are applied, under the same kerb lock as the full
                // replace.
                lock (CLMEDataInfo.m_objMRELMEMetalSpreadsKerbScrip)
                {
                    CDataLayer.DataLayer.PackFile(l_strFileName);
                }
            }

            // Success is reached after the full replace, after the incremental loop and pack, or
            // when neither download type matched.
            return 0;
        }
	}
}
