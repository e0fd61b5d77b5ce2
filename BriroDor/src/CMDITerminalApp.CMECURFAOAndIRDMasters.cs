/*
 * Downloads and checks the CME CURFAO and CURIRD scrip master files for the terminal, with one
 * method for each segment that follow the same steps. Each method reads the current max
 * last-update time from m_objCMEDataInfo as a baseline, lets FindIncrementalOrFull and
 * CheckIncrementalRecords set the shared field m_enumDownloadType, and then either swaps in a full
 * master file or downloads a run of day-incremental files. Every file goes through download, size,
 * size integrity, existence and update-time checks, and any failed step logs an error and returns
 * -1. ProcessCMECURIRDMasters runs the CURIRD scrip step first, then the temp-to-main merge and
 * the write on m_objCMEDataInfo, in that order.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NorviNor;
using TickerPlant_FBIL;
using TickerPlant_GBOT;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_USE;
using System.Configuration.Install;
using TickerPlant_BFX;
using TickerPlant_ACE;
using TickerPlant_SGX;
using TickerPlant_MoneyMarket;
using TickerPlant_DowJonesNews;
using TickerPlant_Tullett;
using TickerPlant_CME;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// This function Downloads, Integrity Checks, Delete's and Renames the CME CURFAO Scrip Masters and Writes the Database with appropriate fields.
        /// </summary>
        private short ProcessCMECURFAOScripMasters()
        {
            // Stays empty until the download type is known; on the incremental path each loop pass
            // sets it to that day's file name.
            string strFileName = "";

            // The folder path ends with a backslash, so a bare file name can be appended to it for
            // the File.Exists, File.Delete and File.Replace calls below.
            string strSavePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            // FindIncrementalOrFull fills this through ref; on the incremental path it is the
            // number of day files, and the loop counts i from iNoOfDownloads - 1 down to 0.
            int iNoOfDownloads = 0;

            // The baseline is read once, before any file is touched, and stays fixed for the whole
            // method; every later update-time check compares a newly loaded max time against this
            // value, so all downloads are measured against the state from before this run.
            int iMaxLastUpdateTime = m_objCMEDataInfo.GetCMECURFAOMaxLastUpdateTime();

            // FindIncrementalOrFull writes into m_enumDownloadType, which is a class field rather
            // than a local, and into iNoOfDownloads. It works from the baseline, the current
            // terminal time info and the previous time info. The CURIRD method overwrites the same
            // field, so its value only holds for the method that is running.
            if (-1 == FindIncrementalOrFull(iMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iNoOfDownloads))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "FindIncrementalOrFull() Failed.", (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                return -1;
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // CheckIncrementalRecords is called only when the first decision was INCREMENTAL,
                // and it can change m_enumDownloadType through ref, so the type tested on the next
                // lines may be a full type even though FindIncrementalOrFull chose incremental.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo, iNoOfDownloads, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "CheckIncrementalRecords() Failed.", (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }
            }

            // With FULLMAX the method sets the file name and returns 0 right away, with no
            // download and no checks; the caller treats this as success.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxCMECURFAOScripMaster.dat";
                return 0;
            }
            else
                if (m_enumDownloadType == DownloadType.FULLMIN)
                {
                    // FULLMIN downloads this file, checks it, and then moves it over the live
                    // CMECURFAOScripMaster.dat in the else branch below.
                    strFileName = "FTPCMECURFAOScripMaster.dat";
                }

            // Full types are handled in this block. The else branch handles every other value of
            // m_enumDownloadType as incremental, not only INCREMENTAL itself.
            if ((m_enumDownloadType == DownloadType.FULLMIN) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lFileSize = 0;

                // DownloadMastersFile gets only the bare name; the existence check further down
                // expects the file under strSavePath.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "Download of CME CURFAO Scrip Master Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }
                // The full-file success log passes TotalNoOfRecords from the current terminal time
                // info, not a count read from the file.
                WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // lFileSize is filled through out and passed straight to the integrity check; if
                // GetFileSize returns -1, lFileSize is not used.
                if (-1 == GetFileSize(strFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "GetFileSize() failed.", (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }

                // m_objCMEDataInfo decides whether this byte size is acceptable for a CURFAO
                // master. A -1 here stops the method before the live master file or its stream is
                // touched.
                if (-1 == m_objCMEDataInfo.CheckFileSizeIntegrityCMECURFAO(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "CheckFileSizeIntegrityCMECURFAO() failed.", (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }

                // The path is built the same way as for the later Replace, so a file that is
                // missing here would also make the swap below fail.
                if (false == File.Exists(strSavePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File not exists.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objCMEDataInfo.InitialiseCMECURFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "InitialiseCMECURFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    if (m_objCMEDataInfo.GetCMECURFAOTempMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    File.Delete(strSavePath + strFileName);
                }
                else
                {
                    if (m_enumDownloadType == DownloadType.FULLMIN)
                    {
                        // The FULLMIN swap runs in a fixed order: clear the CURFAO data in
                        // m_objCMEDataInfo, release the live stream, replace the file, reopen the
                        // stream, re-initialise, and then check the max time.
                        m_objCMEDataInfo.CleanupCMECURFAO();

                        // The stream held by the CGetCMECURFAOScripFromFile instance is disposed
                        // first, because it keeps CMECURFAOScripMaster.dat open and the replace
                        // would otherwise hit a file that is in use.
                        CGetCMECURFAOScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURFAO.Dispose();

                        // File.Replace moves the downloaded FTP file over
                        // CMECURFAOScripMaster.dat, so the FTP file no longer exists under its own
                        // name afterwards. A null backup name means no backup copy is kept. The
                        // destination must already exist, otherwise File.Replace throws, and
                        // nothing in this method catches that exception.
                        File.Replace(strSavePath + strFileName, (CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CMECURFAOScripMaster.dat"), null);

                        // A new read/write stream is opened on the replaced master and stored back
                        // on the same shared instance, so code that reads through
                        // l_ReadFileCMECURFAO uses the new file. OpenOrCreate would create an
                        // empty file if the path were missing.
                        CGetCMECURFAOScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CMECURFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                        // Re-initialisation loads the main file name, not the FTP name, because
                        // after the replace the new data lives only under
                        // CMECURFAOScripMaster.dat.
                        if (-1 == m_objCMEDataInfo.InitialiseCMECURFAOScripMasterFileInfo("CMECURFAOScripMaster.dat"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "InitialiseCMECURFAOScripMasterFileInfo() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                            return -1;
                        }

                        // This check uses the main max time, not the temp one, because the file
                        // just loaded is the main master. For example, with a baseline of 500, a
                        // new max of 499 fails and 500 or more passes.
                        if (m_objCMEDataInfo.GetCMECURFAOMaxLastUpdateTime() < iMaxLastUpdateTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Files are taken from the highest index down to the current day. For example,
                // iNoOfDownloads = 3 gives 2DayIncrementalCMECURFAOScripMaster.dat, then
                // 1DayIncrementalCMECURFAOScripMaster.dat, then
                // CurrentDayIncrementalCMECURFAOScripMaster.dat. With 0 the loop never runs and
                // the method returns 0.
                for (int i = iNoOfDownloads - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        strFileName = "CurrentDayIncrementalCMECURFAOScripMaster.dat";
                    }
                    else
                    {
                        // The int is converted to text by string concatenation, so i = 4 gives
                        // "4DayIncrementalCMECURFAOScripMaster.dat".
                        strFileName = i + "DayIncrementalCMECURFAOScripMaster.dat";
                    }

                    // Each pass runs the full check sequence on its own file. A failure returns -1
                    // straight away, and the files from earlier passes stay processed.
                    long lFileSize = 0;
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "GetFileSize() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }
                    if (-1 == m_objCMEDataInfo.CheckFileSizeIntegrityCMECURFAO(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "CheckFileSizeIntegrityCMECURFAO() Failed", (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    if (false == File.Exists(strSavePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File not exists, File :" + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // The incremental file is loaded through the FTP file-info call, not the main
                    // one. The temp max and min times read after this call are the values checked
                    // against the baseline and the day slot.
                    if (-1 == m_objCMEDataInfo.InitialiseCMECURFAOScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "InitialiseCMECURFAOScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // The baseline does not move between passes, so every day file must reach at
                    // least the update time recorded before the run; equal values pass.
                    if (m_objCMEDataInfo.GetCMECURFAOTempMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // The downloaded day file is deleted before the per-day time comparison below,
                    // so that comparison works only from the temp values already held by
                    // m_objCMEDataInfo.
                    File.Delete(strSavePath + strFileName);

                    // Both temp times are read once here and then compared against the time-info
                    // slot that matches i.
                    int iCMECURFAOTempMaxLastUpdateTime = m_objCMEDataInfo.GetCMECURFAOTempMaxLastUpdateTime();
                    int iCMECURFAOTempMinLastUpdateTime = m_objCMEDataInfo.GetCMECURFAOTempMinLastUpdateTime();

                    // The index picks the slot: 0 is CurrentDay, 1 to 6 are FirstDay to SixthDay.
                    // Both max and min must match exactly. If i is above 6, no slot check and no
                    // success log happen for that file, but the earlier checks still apply.
                    if (i == 0)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        // The success log records the expected record count from the time info for
                        // that day, once both times have matched.
                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Same exact max/min check against the FirstDay fields, which pairs with the
                    // file named "1DayIncrementalCMECURFAOScripMaster.dat".
                    if (i == 1)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Second-day slot for the file with prefix 2; any difference in max or min
                    // time aborts with -1.
                    if (i == 2)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Third-day slot; the check and log follow the same pattern as the other days,
                    // with ThirdDay fields.
                    if (i == 3)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Fourth-day slot, matching the file with prefix 4.
                    if (i == 4)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Fifth-day slot, matching the file with prefix 5.
                    if (i == 5)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Sixth-day slot, the highest index that has its own time fields here.
                    if (i == 6)
                    {
                        if ((iCMECURFAOTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (iCMECURFAOTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Returned after the full path completes, after every incremental pass, or when the
            // incremental loop had nothing to run.
            return 0;
        }

        /// <summary>
        /// This function Downloads, Integrity Checks, Delete's and Renames the CME CURIRD Scrip Masters and Writes the Database with appropriate fields.
        /// </summary>
        private short ProcessCMECURIRDMasters()
        {
            // The CURIRD scrip step must succeed before anything is merged or written. Its early
            // return of 0 for FULLMAX also counts as success here, so the merge and write still
            // run in that case.
            if (-1 == ProcessCMECURIRDScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURIRDMasters()", "ProcessCMECURIRDScripMasters() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                return -1;
            }

            // The merge runs only after the scrip step returned 0, and before the write, so the
            // write works on the merged main info.
            if (-1 == m_objCMEDataInfo.AddOrUpdateTempToMainCMECURIRDScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURIRDMasters()", "AddOrUpdateTempToMainCMECURIRDScripFileInfo() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                return -1;
            }

            // The write is the last step, and the success log below is reached only when all three
            // calls return something other than -1.
            if (-1 == m_objCMEDataInfo.WriteCMECURIRDScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURIRDMasters()", "WriteCMECURIRDScrip() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                return -1;
            }
            // CErrorLog.WriteSuccessLog is used directly here, unlike the per-file WriteSuccessLog
            // helper that the scrip methods call.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCMECURIRDMasters()", "CME CURIRD Masters Successfully Downloaded.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
            return 0;
        }

        /// <summary>
        /// This function Downloads, Integrity Checks, Delete's and Renames the CME CURIRD Scrip Masters and Writes the Database with appropriate fields.
        /// </summary>
        private short ProcessCMECURIRDScripMasters()
        {
            // Empty until the type is decided; the incremental loop sets it on each pass.
            string strFileName = "";

            // The same master folder as the CURFAO method, with a trailing backslash so file names
            // can be appended directly.
            string strSavePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            // Filled by ref from FindIncrementalOrFull, and used as the loop bound on the
            // incremental path.
            int iNoOfDownloads = 0;

            // The CURIRD baseline is read before any file changes and is not refreshed later, so
            // every update-time check in this method compares against it.
            int iMaxLastUpdateTime = m_objCMEDataInfo.GetCMECURIRDMaxLastUpdateTime();

            // This call reuses the shared m_enumDownloadType field and overwrites any value left
            // by the CURFAO method, using the CurIRD time info for both the current and previous
            // state.
            if (-1 == FindIncrementalOrFull(iMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iNoOfDownloads))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "FindIncrementalOrFull() Failed.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                return -1;
            }

            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // CheckIncrementalRecords can switch the type away from INCREMENTAL through ref;
                // the branches below read the updated value.
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo, iNoOfDownloads, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "CheckIncrementalRecords() Failed.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                    return -1;
                }
            }

            // FULLMAX ends the method with 0 and no download; ProcessCMECURIRDMasters then goes on
            // to merge and write.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxCMECURIRDScripMaster.dat";
                return 0;
            }
            else
                if (m_enumDownloadType == DownloadType.FULLMIN)
                {
                    // FULLMIN downloads this file and later moves it over
                    // CMECURIRDScripMaster.dat.
                    strFileName = "FTPCMECURIRDScripMaster.dat";
                }

            if ((m_enumDownloadType == DownloadType.FULLMIN) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lFileSize = 0;

                // Download goes by bare name; the existence check below expects it under
                // strSavePath.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "Download of CME CURIRD Scrip Master Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }
                // Logs the expected total record count from the CurIRD terminal time info.
                WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                if (-1 == GetFileSize(strFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "GetFileSize() failed.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }

                // The size check for CURIRD is a separate method on m_objCMEDataInfo. A -1 here
                // returns before the live master or its stream is touched.
                if (-1 == m_objCMEDataInfo.CheckFileSizeIntegrityCMECURIRD(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "CheckFileSizeIntegrityCMECURIRD() failed.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }

                // The path checked here is the source path that File.Replace uses on the FULLMIN
                // path.
                if (false == File.Exists(strSavePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File not exists.",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                    return -1;
                }
                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objCMEDataInfo.InitialiseCMECURIRDScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "InitialiseCMECURIRDScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    if (m_objCMEDataInfo.GetCMECURIRDTempMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    File.Delete(strSavePath + strFileName);
                }
                else
                {
                    if (m_enumDownloadType == DownloadType.FULLMIN)
                    {
                        // The CURIRD swap follows the same order as the CURFAO one: clean up,
                        // dispose the stream, replace, reopen, re-initialise, check the time. This
                        // branch calls CleanUpCURIRD.
                        m_objCMEDataInfo.CleanUpCURIRD();

                        // The live CURIRD stream is released so that File.Replace can overwrite
                        // the file it has open.
                        CGetCMECURIRDScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURIRD.Dispose();

                        // The FTP file takes the place of CMECURIRDScripMaster.dat with no backup.
                        // If the destination is missing, File.Replace throws and the exception
                        // leaves this method.
                        File.Replace(strSavePath + strFileName, (CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CMECURIRDScripMaster.dat"), null);

                        // A fresh stream on the replaced file is stored back on the shared
                        // CGetCMECURIRDScripFromFile instance for later reads.
                        CGetCMECURIRDScripFromFile.GetObj_CGetCMEScripFromFile().l_ReadFileCMECURIRD = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CMECURIRDScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                        // The CURIRD initialiser is spelled
                        // InitializeCMECURIRDScripMasterFileInfo, with a z, and is given the main
                        // file name because the data now lives there.
                        if (-1 == m_objCMEDataInfo.InitializeCMECURIRDScripMasterFileInfo("CMECURIRDScripMaster.dat"))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "InitializeCMECURIRDScripMasterFileInfo() Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));
                            return -1;
                        }

                        // The main max time is compared with the baseline. For example, a baseline
                        // of 700 rejects 699 and accepts 700.
                        if (m_objCMEDataInfo.GetCMECURIRDMaxLastUpdateTime() < iMaxLastUpdateTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Worked example: iNoOfDownloads = 2 processes
                // 1DayIncrementalCMECURIRDScripMaster.dat first, then
                // CurrentDayIncrementalCMECURIRDScripMaster.dat. A count of 0 skips the loop.
                for (int i = iNoOfDownloads - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        strFileName = "CurrentDayIncrementalCMECURIRDScripMaster.dat";
                    }
                    else
                    {
                        // Integer prefix from concatenation, so i = 6 gives
                        // "6DayIncrementalCMECURIRDScripMaster.dat".
                        strFileName = i + "DayIncrementalCMECURIRDScripMaster.dat";
                    }
                    long lFileSize = 0;
                    // Any failing step inside the loop returns -1 at once; files handled in
                    // earlier passes are not rolled back.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "GetFileSize() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }
                    if (-1 == m_objCMEDataInfo.CheckFileSizeIntegrityCMECURIRD(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "CheckFileSizeIntegrityCMECURIRD() Failed",(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    if (false == File.Exists(strSavePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File not exists, File :" + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // Loads the day file into the temp info that the next checks read through the
                    // Temp getters.
                    if (-1 == m_objCMEDataInfo.InitialiseCMECURIRDScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "InitialiseCMECURIRDScripMasterFTPFileInfo() Failed, File : " + strFileName, (short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // Fixed baseline: each day file's temp max must be at least the value read at
                    // the start of the method.
                    if (m_objCMEDataInfo.GetCMECURIRDTempMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                        return -1;
                    }

                    // The file is removed before the day-slot comparison; the comparison uses only
                    // values already loaded.
                    File.Delete(strSavePath + strFileName);

                    // Both temp times are read once and matched against the slot picked by i.
                    int iCMECURIRDTempMaxLastUpdateTime = m_objCMEDataInfo.GetCMECURIRDTempMaxLastUpdateTime();
                    int iCMECURIRDTempMinLastUpdateTime = m_objCMEDataInfo.GetCMECURIRDTempMinLastUpdateTime();
                    // Index 0 checks the CurrentDay max and min; 1 to 6 check FirstDay to
                    // SixthDay. Indexes above 6 have no slot and write no success log.
                    if (i == 0)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        // The logged count is CurrentDayNoOfRecords, written only after both times
                        // match.
                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // FirstDay slot, paired with the file with prefix 1.
                    if (i == 1)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // SecondDay slot; a mismatch in either time returns -1.
                    if (i == 2)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // ThirdDay slot, same exact-match rule.
                    if (i == 3)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // FourthDay slot.
                    if (i == 4)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // FifthDay slot.
                    if (i == 5)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // SixthDay slot, the last index with its own fields.
                    if (i == 6)
                    {
                        if ((iCMECURIRDTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (iCMECURIRDTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCMECURIRDScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName,(short)(eTERMINAL_FEED_MASTER.TERMINAL_FEED_MASTER_CME_CUR_FAO_SCRIP_MASTER));

                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessCMECURIRDScripMasters()", m_stTerminalMastersTimeInfo.TerminalCMECurIRDScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after a successful full swap, after all incremental passes, or when there
            // was nothing to download.
            return 0;
        }
    }
}
