/*
 * Downloads and installs two master files, the CCIL call scrip master and the CCIL forex spot
 * scrip master, through two methods that follow the same steps. For download type 3 each method
 * chooses a full or incremental download by comparing the stored max last update time with the
 * current and previous terminal time info; any other type always gives a full download. A full
 * download fetches one file and swaps it into place under a per-master lock. An incremental
 * download fetches a run of day files, applies each through m_objCCILDataInfo and checks its max
 * and min update times against the expected per-day values. Both methods write the chosen mode
 * into the shared m_enumDownloadType field, and each returns 0 on success or -1 at the first
 * failed step after logging it.
 */
#region Namespaces
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_UI;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NCDEX;
using TickerPlant_LME;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_MCX;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_DowJonesNews;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;

using TickerPlant_AgriWatch;
using TickerPlant_TPContributors;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using SelveLor;
using DalvaRix;
using TordaVia;
using TorveZo;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_BFX;
using VelviNor;
using TickerPlant_CMOTSNews;
using NorviNor;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_NSEL;
using TickerPlant_MutualFund;
using TickerPlant_ACE;

#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 once the call scrip master download finishes and -1 at the first failed step.
        /// Only the value 3 for f_nDownLoadType allows an incremental download; any other value
        /// forces a full one.
        /// </summary>
        private short ProcessCCILCALLScripMasters(int f_nDownLoadType)
        {
            string strCCILCALLScripMasterFile = "";
            // Folder under the application start-up path; the existence check, the delete and the
            // full-file replacement all build their paths from it.
            string strTerminalMastersDownLoadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Set by reference in FindIncrementalOrFull; it bounds the incremental loop and is
            // also passed to CheckIncrementalRecords.
            int nNoOfIncrementalFiles = 0;
            // Stays 0 unless the download type is 3. It is read only in the incremental branch,
            // which can only be reached through type 3.
            int nLatestMaxLAstUpdateTime = 0;
            if (3 == f_nDownLoadType)
            {
                // Max last update time of the call scrip data held now. It is the baseline that
                // decides full versus incremental, and later the floor that each applied
                // incremental file must reach.
                nLatestMaxLAstUpdateTime = m_objCCILDataInfo.GetCCILCALLMaxLastUpdateTime();
                // Fills m_enumDownloadType and nNoOfIncrementalFiles by reference, using the
                // baseline plus the current and previous terminal time info for this master. A -1
                // result stops the method before any download.
                if (FindIncrementalOrFull(nLatestMaxLAstUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfIncrementalFiles) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()"
                            , "FindIncrementalOrFull() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                else if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // Re-checks the incremental plan against the per-day time info for
                    // nNoOfIncrementalFiles files. It takes m_enumDownloadType by reference, so it
                    // can change the mode before the branch below reads it.
                    if (CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo, nNoOfIncrementalFiles, ref m_enumDownloadType) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "CheckIncrementalRecords() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 skips the time comparison and takes the full
                // path.
                m_enumDownloadType = DownloadType.FULL;
            }
            // Read only after both decision steps, so the branch follows whatever mode
            // CheckIncrementalRecords left in the field.
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // This name has no extension, unlike the incremental day files.
                strCCILCALLScripMasterFile = "CCILCALLScripMaster";
                if (-1 == DownloadMastersFile(strCCILCALLScripMasterFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "DownloadMastersFile() Failed, File :" + strCCILCALLScripMasterFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                // Logged with TotalNoOfRecords from the terminal time info as soon as the download
                // succeeds, before the file is swapped into place below.
                WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The static lock object for the call master serializes this swap with any other
                // code that locks the same object.
                lock (CCCILDataInfo.m_objMRECCILCALL)
                {
                    // When ReplaceFile returns -1, the downloaded file is copied over the main one
                    // instead. Either way the method goes on to return 0, since neither result is
                    // checked further.
                    if (-1 == CCommonFunctions.ReplaceFile(strTerminalMastersDownLoadPath + strCCILCALLScripMasterFile))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalMastersDownLoadPath + strCCILCALLScripMasterFile, strCCILCALLScripMasterFile);
                    }

                }

            }
            else
            {
                // Walks the day files from the highest index down to 0. For example, with
                // nNoOfIncrementalFiles = 3 the order is "2DayIncrementalCCILCALLScripMaster.dat",
                // then "1DayIncrementalCCILCALLScripMaster.dat", then
                // "CurrentDayIncrementalCCILCALLScripMaster.dat". With 0 files the loop does not
                // run, and the method returns 0 without downloading anything.
                for (int nFileCnt = nNoOfIncrementalFiles - 1; nFileCnt >= 0; nFileCnt--)
                {
                    // Index 0 names the current day file; any other index is put in front of the
                    // shared suffix, so index 4 gives "4DayIncrementalCCILCALLScripMaster.dat".
                    if (0 == nFileCnt)
                        strCCILCALLScripMasterFile = "CurrentDayIncrementalCCILCALLScripMaster.dat";
                    else
                        strCCILCALLScripMasterFile = nFileCnt + "DayIncrementalCCILCALLScripMaster.dat";
                    // The initial 0 is overwritten through GetFileSize's out parameter.
                    long nFileSize = 0;
                    // Any download failure returns -1 at once; files applied in earlier iterations
                    // are not undone.
                    if (-1 == DownloadMastersFile(strCCILCALLScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "DownloadMastersFile() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Receives the bare file name, whereas the existence check below adds the
                    // download folder path.
                    if (-1 == GetFileSize(strCCILCALLScripMasterFile, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "GetFileSize() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // The size test in m_objCCILDataInfo runs before the update call, so a file
                    // whose byte length fails it is never applied.
                    if (-1 == m_objCCILDataInfo.CheckCCILCALLScripFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "CheckCCILCALLScripFileSizeIntegrity() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Checked after the download and size steps; a missing file ends the method
                    // before the update call is made.
                    if (false == File.Exists(strTerminalMastersDownLoadPath + strCCILCALLScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "File not exists", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Applies the day file to the call scrip data in m_objCCILDataInfo. The
                    // temporary max and min last update times are read only after this call.
                    if (-1 == m_objCCILDataInfo.UpdateCCILCALLScripMasterIncrementalFileInfo(strCCILCALLScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "InitialiseCCILCALLScripMasterFTPFileInfo() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // The applied file must not leave the temporary max below the baseline taken
                    // before the download. For example, a baseline of 500 with a temporary max of
                    // 480 fails here, while 500 or more passes.
                    if (nLatestMaxLAstUpdateTime > m_objCCILDataInfo.GetCCILCALLTempMaxLastUpdateTime())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILCALLScripMasters()", "Condition(GetCCILCALLTempMaxLastUpdateTime) failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // The day file is removed once it has been applied and checked against the
                    // baseline, so it is already gone if the per-day time check below fails.
                    File.Delete(strTerminalMastersDownLoadPath + strCCILCALLScripMasterFile);
                    // Both values are read after the file is applied, so they reflect the state
                    // after this day file.
                    int nNewMaxLAstUpdateTime = m_objCCILDataInfo.GetCCILCALLTempMaxLastUpdateTime();
                    int nNewMinLAstUpdateTime = m_objCCILDataInfo.GetCCILCALLTempMinLastUpdateTime();
                    // Each index is matched with its own expected max, min and record count from
                    // the terminal time info: 0 uses the CurrentDay fields, and 1 to 6 use First
                    // to Sixth. An index above 6 matches no case, so that file is applied with no
                    // time comparison and no success log.
                    switch (nFileCnt)
                    {
                        case 0:
                            // Both the max and the min must equal the expected values exactly. A
                            // mismatch in either returns -1, and day files already applied in this
                            // loop stay applied.
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                                 nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strCCILCALLScripMasterFile, (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            // The record count in the log comes from the expected per-day count in
                            // the terminal time info, not from the applied file.
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                            break;
                        case 1:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                            break;
                        case 2:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                            break;
                        case 3:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                            break;
                        case 4:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                            break;
                        case 5:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                            break;
                        case 6:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILCALLScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILCALLScripMasterFile, "ProcessCCILCALLScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILCALLScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                            break;
                    }//end switch
                }//end for
            }
            // Reached after the full-file swap, or after every day file has passed its checks.
            return 0;
        }

        /// <summary>
        /// Same steps as the call master, for the forex spot scrip master, with its own max last
        /// update time, time info entries, file names, size and update calls, and lock object.
        /// Returns 0 on success and -1 at the first failed step.
        /// </summary>
        private short ProcessCCILFOREXSPOTScripMasters(int f_nDownLoadType)
        {
            string strCCILFOREXSPOTScripMasterFile = "";
            string strTerminalMastersDownLoadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Set by reference during the type 3 decision and used as the count of day files in
            // the loop below.
            int nNoOfIncrementalFiles = 0;
            // As with the call master, this stays 0 outside download type 3 and is read only in
            // the incremental branch.
            int nLatestMaxLAstUpdateTime = 0;
            if (3 == f_nDownLoadType)
            {
                // Baseline for forex spot. It is compared only with the forex spot time info, so
                // each master can take a different mode in the same run.
                nLatestMaxLAstUpdateTime = m_objCCILDataInfo.GetCCILFOREXSPOTMaxLastUpdateTime();
                // Writes the same shared m_enumDownloadType field as the call master method, so
                // the value left there reflects whichever method ran last.
                if (FindIncrementalOrFull(nLatestMaxLAstUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfIncrementalFiles) == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()"
                            , "FindIncrementalOrFull() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                else if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // May change m_enumDownloadType by reference before the full-or-incremental
                    // branch reads it.
                    if (CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo, nNoOfIncrementalFiles, ref m_enumDownloadType) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "CheckIncrementalRecords() Failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                }
            }
            else
            {
                // Download types other than 3 force a full download.
                m_enumDownloadType = DownloadType.FULL;
            }
            if (DownloadType.FULL == m_enumDownloadType)
            {
                // The file names here use mixed-case "Spot", unlike the upper-case SPOT in the
                // identifiers; the strings are used exactly as written.
                strCCILFOREXSPOTScripMasterFile = "CCILFOREXSpotScripMaster";
                if (-1 == DownloadMastersFile(strCCILFOREXSPOTScripMasterFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "DownloadMastersFile() Failed, File :" + strCCILFOREXSPOTScripMasterFile, (short)CErrorLog.LOGLEVEL.INFO);
                    return -1;
                }
                // Success is logged with TotalNoOfRecords before the swap takes place.
                WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // Locks the forex object, not the call one, so a swap of one master does not wait
                // on code holding the other master's lock.
                lock (CCCILDataInfo.m_objMRECCILFOREX)
                {
                    // A -1 from ReplaceFile falls back to copying the downloaded file over the
                    // main one; neither outcome changes the return value.
                    if (-1 == CCommonFunctions.ReplaceFile(strTerminalMastersDownLoadPath + strCCILFOREXSPOTScripMasterFile))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalMastersDownLoadPath + strCCILFOREXSPOTScripMasterFile, strCCILFOREXSPOTScripMasterFile);
                    }
                }
            }
            else
            {
                // Same descending order as the call master. For example, 2 files give
                // "1DayIncrementalCCILFOREXSpotScripMaster.dat" and then
                // "CurrentDayIncrementalCCILFOREXSpotScripMaster.dat".
                for (int nFileCnt = nNoOfIncrementalFiles - 1; nFileCnt >= 0; nFileCnt--)
                {
                    if (0 == nFileCnt)
                        strCCILFOREXSPOTScripMasterFile = "CurrentDayIncrementalCCILFOREXSpotScripMaster.dat";
                    else
                        strCCILFOREXSPOTScripMasterFile = nFileCnt + "DayIncrementalCCILFOREXSpotScripMaster.dat";
                    long nFileSize = 0;
                    if (-1 == DownloadMastersFile(strCCILFOREXSPOTScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "DownloadMastersFile() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Bare file name again; only the existence check and the delete use the full
                    // path.
                    if (-1 == GetFileSize(strCCILFOREXSPOTScripMasterFile, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "GetFileSize() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Forex spot has its own size check in m_objCCILDataInfo, separate from the
                    // call master's check.
                    if (-1 == m_objCCILDataInfo.CheckCCILFOREXSPOTScripFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "CheckCCILFOREXSPOTScripFileSizeIntegrity() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    if (false == File.Exists(strTerminalMastersDownLoadPath + strCCILFOREXSPOTScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "File not exists", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Applies the day file to the forex spot data; the temporary max and min read
                    // afterwards come from the forex spot getters.
                    if (-1 == m_objCCILDataInfo.UpdateFOREXSpotScripMasterIncrementalFileInfo(strCCILFOREXSPOTScripMasterFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "InitialiseCCILFOREXSPOTScripMasterFTPFileInfo() failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Same floor rule as the call master: a temporary max below the forex spot
                    // baseline returns -1 while the file is still on disk.
                    if (nLatestMaxLAstUpdateTime > m_objCCILDataInfo.GetCCILFOREXSpotTempMaxLastUpdateTime())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILFOREXSPOTScripMasters()", "Condition(GetCCILFOREXSpotTempMaxLastUpdateTime) failed", (short)CErrorLog.LOGLEVEL.INFO);
                        return -1;
                    }
                    // Deleted before the per-day comparison, as in the call master, so a later
                    // mismatch leaves no file behind.
                    File.Delete(strTerminalMastersDownLoadPath + strCCILFOREXSPOTScripMasterFile);
                    int nNewMaxLAstUpdateTime = m_objCCILDataInfo.GetCCILFOREXSpotTempMaxLastUpdateTime();
                    int nNewMinLAstUpdateTime = m_objCCILDataInfo.GetCCILFOREXSpotTempMinLastUpdateTime();
                    // Indices 0 to 6 map to the CurrentDay and then First to Sixth day fields of
                    // the forex spot time info; indices above 6 get no comparison and no success
                    // log.
                    switch (nFileCnt)
                    {
                        case 0:
                            // Exact equality of both max and min is required; files applied
                            // earlier in the loop stay applied on a mismatch.
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                                 nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strCCILFOREXSPOTScripMasterFile, (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                            break;
                        case 1:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                            break;
                        case 2:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                            break;
                        case 3:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                            break;
                        case 4:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                            break;
                        case 5:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                            break;
                        case 6:
                            if (nNewMaxLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                                nNewMinLAstUpdateTime != m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILFOREXSPOTScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)CErrorLog.LOGLEVEL.INFO);
                                return -1;
                            }
                            WriteSuccessLog(strCCILFOREXSPOTScripMasterFile, "ProcessCCILFOREXSPOTScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILFOREXSPOTScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                            break;
                    }//end switch
                }//end for
            }
            // Success after the full-file swap, or after all day files have been applied and
            // checked.
            return 0;
        }

    }
}
