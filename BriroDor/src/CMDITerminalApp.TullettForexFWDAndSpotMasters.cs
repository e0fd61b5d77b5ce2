/*
 * Downloads and applies the terminal's Tullett forex forward and spot scrip master files, one
 * method per master, with the same logic in each. Each method first settles on a full or
 * incremental download, using the shared field m_enumDownloadType. A full download fetches one
 * master file and swaps it into place while holding a per-master lock from CTullettDataInfo. An
 * incremental download fetches a run of per-day files, checks each against the expected size and
 * update-time range held in m_stTerminalMastersTimeInfo, and deletes each file once it has been
 * applied. Both methods return 0 on success and -1 after logging the first failure.
 */
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_GlobalIndices;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_BSEINX;
using TickerPlant_DowJonesNews;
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
using TickerPlant_UI;

using NorviNor;

using TickerPlant_NSEL;
using TorveZo;

using TordaVia;

using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Brings the forward scrip master up to date. When f_nDownLoadType is 3, it may apply only
        /// the per-day incremental files; for any other value it always does a full download. It
        /// returns 0 on success and -1 as soon as any step fails, and nothing later runs after a
        /// failure. It reads and writes the form-level m_enumDownloadType, so this method must not
        /// run at the same time as another master's processing that uses the same field.
        /// </summary>
        private short ProcessTullettForexFWDScripMasters(int f_nDownLoadType)
        {
            string strDownloadFileName = "";
            // Every master file, full or incremental, is expected in this folder under the
            // application's startup path, and the existence check and delete below build their
            // paths from it.
            string strLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            // Filled by FindIncrementalOrFull and used as the loop count for the incremental
            // files. It stays 0 when the download is full.
            int nNoOfIncrementalFilesToDownload = 0;
            // Holds the newest update time already recorded locally for this master. It is read
            // only when f_nDownLoadType is 3. It stays 0 otherwise, but in that case only the full
            // branch runs, so the incremental comparison that uses it is never reached.
            int nMRETullettForexFWDScripMaxLastUpdateTime = 0;
            if (f_nDownLoadType == 3)
            {
                nMRETullettForexFWDScripMaxLastUpdateTime = m_objTullettDataInfo.GetTulletFOREXFWDMaxLastUpdateTime();
                // Compares the local newest update time with the current and previous terminal
                // time info. It decides through m_enumDownloadType whether incremental files can
                // bring the master up to date, and how many files are needed.
                if (-1 == FindIncrementalOrFull(nMRETullettForexFWDScripMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfIncrementalFilesToDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettForexFWDScripMasters()", "FindIncrementalOrFull() Failed ", (short)LogLevel.ERROR);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Runs only for the incremental choice. It receives m_enumDownloadType by ref,
                    // so it can still change the decision before the branch below reads it.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo, nNoOfIncrementalFilesToDownload, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettForexFWDScripMasters()", "CheckIncrementalRecords() Failed", (short)LogLevel.ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 skips the time comparison and forces a full
                // refresh.
                m_enumDownloadType = DownloadType.FULL;
            }

            // The branch is chosen from the field's final value, after FindIncrementalOrFull and
            // CheckIncrementalRecords may both have changed it.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full master name has no extension, unlike the incremental files named below.
                strDownloadFileName = "TullettForexFWDScripMaster";
                if (-1 == DownloadMastersFile(strDownloadFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "DownloadMastersFile() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                    return -1;
                }
                // The success log records the server-side total record count for the master. It is
                // written once the download succeeds, before the local file is swapped in.
                WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Locking the static forward-scrip object in CTullettDataInfo keeps this file swap
                // from overlapping any other code that locks the same object while it works with
                // the forward master.
                lock (CTullettDataInfo.m_objMRETullettWDScrip)
                {
                    // ReplaceFile is tried first. If it returns -1, the downloaded file is copied
                    // to the main location instead. The result of that copy does not change this
                    // method's return value.
                    if (-1 == CCommonFunctions.ReplaceFile(strLocalPath + strDownloadFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strLocalPath + strDownloadFileName, strDownloadFileName);
                    }
                        
                }
            }

            else
            {
                // Files are taken from the highest index down to 0, and 0 is always the
                // current-day file. For example, with nNoOfIncrementalFilesToDownload = 3 the
                // order is "2DayIncremental…", "1DayIncremental…", then "CurrentDayIncremental…".
                // A count of 0 runs no iteration and the method returns 0.
                for (int j = nNoOfIncrementalFilesToDownload - 1; j >= 0; j--)
                {

                    if (j == 0)
                    {
                        strDownloadFileName = "CurrentDayIncrementalTullettForexFWDScripMaster.dat";
                    }
                    else
                    {
                        // For j of 1 or more, the file name is the day index followed by a fixed
                        // suffix, so j = 4 gives "4DayIncrementalTullettForexFWDScripMaster.dat".
                        strDownloadFileName = j.ToString() + "DayIncrementalTullettForexFWDScripMaster.dat";
                    }
                    // Set through the out parameter of GetFileSize and then passed to the data
                    // info object's size check.
                    long lFileSize = 0;
                    if (-1 == DownloadMastersFile(strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "DownloadMastersFile() Failed , File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    if (-1 == GetFileSize(strDownloadFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "GetFileSize() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }

                    // The size of the downloaded file must pass the data info object's integrity
                    // rule before the file is applied. A file that fails the rule stops the whole
                    // update with -1.
                    if (-1 == m_objTullettDataInfo.CheckFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // following check of file exixt or not is added while doing multi clients test bcoz
                    // multiple clients are doing a full download.
                    if (!File.Exists(strLocalPath + strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File not exists, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // Applies the downloaded file through the Tullett data info object. This step
                    // also fills the temporary min and max update times that are read next.
                    if (-1 == m_objTullettDataInfo.UpdateScripMasterIncrementalFileInfo(strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "UpdateScripMasterIncrementalFileInfo() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }

                    // The newest update time in the temporary data must not be older than the
                    // newest time recorded before the download started. If it is older, the method
                    // fails rather than keep the older data.
                    if (m_objTullettDataInfo.GetTempTulletFOREXFWDMaxLastUpdateTime() < nMRETullettForexFWDScripMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "Original MAx Time less than MaxLastUpdateTime, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }

                    // The per-day file is removed as soon as it has been applied and the max-time
                    // check has passed, so the max and min check below works only from the
                    // temporary values.
                    File.Delete(strLocalPath + strDownloadFileName);

                    // Both times come from the data just applied. They are compared with the range
                    // the terminal time info lists for the same day index.
                    int nMaxTime = m_objTullettDataInfo.GetTempTulletFOREXFWDMaxLastUpdateTime();
                    int nMinTime = m_objTullettDataInfo.GetTempTulletFOREXFWDMinLastUpdateTime();

                    // Each day index from 0 to 6 has its own pair of expected max and min times: 0
                    // uses the CurrentDay fields, 1 the FirstDay fields, and so on up to 6 with
                    // the SixthDay fields. Both values must match exactly. A mismatch returns -1
                    // and stops the loop, leaving any later files unprocessed.
                    if (j == 0)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        // The success log for an incremental file uses that day's record count,
                        // not the master's total.
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // The checks for days 1 to 6 follow the same pattern as day 0, each using its
                    // own day's fields and record count.
                    if (j == 1)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (j == 2)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (j == 3)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (j == 4)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (j == 5)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (j == 6)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexFWDScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexFWDScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexFWDScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                }
            }
            // Reached only when every step succeeded, whether that was one full file or all the
            // incremental files.
            return 0;
        }
        /// <summary>
        /// Same flow as the forward method, but for the spot master. It uses the spot getters on
        /// m_objTullettDataInfo, the spot fields of the terminal time info, the spot file names and
        /// the spot lock object. It shares the size check, the incremental apply call and
        /// m_enumDownloadType with the forward method.
        /// </summary>
        private short ProcessTullettForexSpotScripMasters(int f_nDownLoadType)
        {
            string strDownloadFileName = "";
            string strLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            int nNoOfIncrementalFilesToDownload = 0;
            int nMRETullettForexSpotScripMaxLastUpdateTime = 0;

            // As with the forward master, only download type 3 allows the incremental path; any
            // other value forces a full download.
            if (f_nDownLoadType == 3)
            {
                // The local newest spot update time is taken before any download. It becomes the
                // lower bound that each applied incremental file must not fall below.
                nMRETullettForexSpotScripMaxLastUpdateTime = m_objTullettDataInfo.GetTulletFOREXSpotMaxLastUpdateTime();
                if (-1 == FindIncrementalOrFull(nMRETullettForexSpotScripMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfIncrementalFilesToDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettForexSpotScripMasters()", "FindIncrementalOrFull() Failed ", (short)LogLevel.ERROR);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // This can switch m_enumDownloadType through its ref parameter, so the branch
                    // below may still become full.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo, nNoOfIncrementalFilesToDownload, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettForexSpotScripMasters()", "CheckIncrementalRecords() Failed", (short)LogLevel.ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 skips the time comparison and forces a full
                // refresh of the spot master.
                m_enumDownloadType = DownloadType.FULL;
            }

            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full spot master name has no extension, like the forward full master.
                strDownloadFileName = "TullettForexSpotScripMaster";
                if (-1 == DownloadMastersFile(strDownloadFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "DownloadMastersFile() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                    return -1;
                }
                WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The spot swap locks m_objMRETullettSpotScrip, not the forward lock. Forward and
                // spot files can therefore be swapped independently.
                lock (CTullettDataInfo.m_objMRETullettSpotScrip)
                {
                    // As in the forward method, ReplaceFile is tried first and the copy to main is
                    // used only when it returns -1.
                    if (-1 == CCommonFunctions.ReplaceFile(strLocalPath + strDownloadFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strLocalPath + strDownloadFileName, strDownloadFileName);
                    }
                    
                }
            }
            else
            {
                // The order is the same as for the forward files: highest day index first, current
                // day last. A count of 0 skips the loop.
                for (int j = nNoOfIncrementalFilesToDownload - 1; j >= 0; j--)
                {

                    if (j == 0)
                    {
                        strDownloadFileName = "CurrentDayIncrementalTullettForexSpotScripMaster.dat";
                    }
                    else
                    {
                        // For example, j = 2 gives "2DaySpotScripMaster" with the incremental
                        // prefix: "2DayIncrementalTullettForexSpotScripMaster.dat".
                        strDownloadFileName = j.ToString() + "DayIncrementalTullettForexSpotScripMaster.dat";
                    }
                    long lFileSize = 0;
                    if (-1 == DownloadMastersFile(strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "DownloadMastersFile() Failed , File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    if (-1 == GetFileSize(strDownloadFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "GetFileSize() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // The same file-size integrity method as the forward path is used here for
                    // spot files.
                    if (-1 == m_objTullettDataInfo.CheckFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // following check of file exixt or not is added while doing multi clients test bcoz
                    // multiple clients are doing a full download.
                    if (!File.Exists(strLocalPath + strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File not exists, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // The same update call is used for both masters. It is the spot temporary
                    // getters read afterwards that pick out the spot values.
                    if (-1 == m_objTullettDataInfo.UpdateScripMasterIncrementalFileInfo(strDownloadFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "UpdateScripMasterIncrementalFileInfo() Failed, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // The applied spot data must reach at least the newest update time recorded
                    // before the download. Otherwise the update fails with -1.
                    if (m_objTullettDataInfo.GetTempTulletFOREXSpotMaxLastUpdateTime() < nMRETullettForexSpotScripMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "Original MAx Time less than MaxLastUpdateTime, File : " + strDownloadFileName, (short)LogLevel.ERROR);
                        return -1;
                    }
                    // The file is deleted before the max and min check, so a mismatch found below
                    // leaves no local copy to retry from.
                    File.Delete(strLocalPath + strDownloadFileName);

                    // The temporary spot max and min times are compared with the expected range
                    // for this day index.
                    int nMaxTime = m_objTullettDataInfo.GetTempTulletFOREXSpotMaxLastUpdateTime();
                    int nMinTime = m_objTullettDataInfo.GetTempTulletFOREXSpotMinLastUpdateTime();

                    // Days 0 to 6 are checked against the CurrentDay through SixthDay spot fields.
                    // Both times must match exactly before that day's record count is logged.
                    if (j == 0)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (j == 1)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (j == 2)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (j == 3)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (j == 4)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (j == 5)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (j == 6)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettForexSpotScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strDownloadFileName, (short)LogLevel.ERROR);
                            return -1;
                        }
                        WriteSuccessLog(strDownloadFileName, "ProcessTullettForexSpotScripMasters()", m_stTerminalMastersTimeInfo.TerminalTullettForexSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }

                }

            }
            // Returns 0 only after the full swap or after every incremental spot file has passed
            // its checks.
            return 0;
        }
    }
}
