/*
 * Brings three locally stored master files up to date from server downloads: an LME
 * warehouse-location master and two CCIL RBINDS scrip masters (OM and CALLMONEY). Each method
 * first calls FindIncrementalOrFull with the local maximum last-update time and the current and
 * previous terminal time-info records. That call writes the shared field m_enumDownloadType, and
 * the rest of the method branches on it. A full download swaps the whole file into the masters
 * directory while holding a static lock object from the matching data-info class. An incremental
 * download fetches one file per day, hands each to the CCIL data-info object and checks its min
 * and max times against the expected times. Every method returns 0 on success and -1 on failure,
 * and each failure is logged through CErrorLog first.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_GeneralFeed;
using TickerPlant_NorviNor;
using TickerPlant_DCE;
using TickerPlant_LME;
using TickerPlant_CCIL;
using TickerPlant_CMOTSNews;
using TickerPlant_DGCX;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns 0 when the master is already current or has been replaced, and -1 when any step
        /// fails. Both FULL and INCREMENTAL fetch the same whole file, which replaces the local
        /// file outright, so no incremental merge is done here.
        /// </summary>
        private short ProcessLMEWarehouseLocationMaster()
        {
            string lstrFileName = "";


            // Folder holding the live master files; downloads are also expected to land here,
            // because the replace below takes its source from this same folder.
            string lstrTerminalMastersDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";



            Int32 lunNoOfRecords = 0;


            // The newest update time held in the local LME data is what FindIncrementalOrFull
            // compares against the server time info to pick the download type.
            Int32 lunMaxLastUpadateTime = m_objLMEDataInfo.GetLMEWarehouseLocationMasterMaxLastUpadateTime();
            // FindIncrementalOrFull sets m_enumDownloadType and lunNoOfRecords through ref; both
            // are only valid after it returns something other than -1.
            if (-1 == FindIncrementalOrFull(lunMaxLastUpadateTime, m_stTerminalMastersTimeInfo.TerminalLMEWarehouseLocationMasterTimeInfo.TerminalTimeInfo,
                                                                   m_stPrevTerminalMastersTimeInfo.TerminalLMEWarehouseLocationMasterTimeInfo.TerminalTimeInfo,
                                                                   ref m_enumDownloadType, ref lunNoOfRecords))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEWarehouseLocationMaster()", "FindIncrementalOrFull() Failed");
                return -1;
            }

            // FULLMAX ends the method with success and nothing is downloaded, so the local file
            // stays as it is.
            if (m_enumDownloadType == DownloadType.FULLMAX) return 0;




            // Any download type other than FULL or INCREMENTAL leaves the file name empty, and the
            // block below is skipped as well, so the method returns 0.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                lstrFileName = "FTPLMEWarehouseLocationMaster.dat";
            }



            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                long llFileSize = 0;

                // The file is fetched into the masters folder under its download name and is only
                // later renamed over the live file.
                if (-1 == DownloadMastersFile(lstrFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEWarehouseLocationMaster()", "DownloadMastersFile() Failed, File : " + lstrFileName);
                    return -1;
                }

                // The success log reports the server's total record count, written before the size
                // check has passed.
                WriteSuccessLog(lstrFileName, "ProcessLMEWarehouseLocationMaster()", m_stTerminalMastersTimeInfo.TerminalLMEWarehouseLocationMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                if (-1 == GetFileSize(lstrFileName, out llFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEWarehouseLocationMaster()", "GetFileSize() Failed");
                    return -1;
                }
                // The file is a flat array of marshalled records, so its length must be an exact
                // multiple of one record's size. For example, with a 40-byte record, 400 bytes
                // holds 10 records and passes, while 410 bytes fails and the live file is left
                // untouched.
                if (llFileSize % Marshal.SizeOf(typeof(tagInfofeedLMEWarehouseLocationScripInfo)) != 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEWarehouseLocationMaster()", "GetFileSize() Failed, File : " + lstrFileName);
                    return -1;
                }

                // File.Replace throws when the destination does not exist, so an empty live file
                // is created on first run to give the replace something to overwrite.
                string lstrFileName1 = lstrTerminalMastersDirectoryName + "LMEWarehouseLocationMaster.dat";
                if (lstrFileName1 != null)
                {
                    if (!File.Exists(lstrFileName1))
                    {
                        FileStream lobjFS = new FileStream(lstrFileName1, FileMode.Create);
                        lobjFS.Close();
                    }
                }
                // The replace runs under the static lock that the LME data-info class exposes, so
                // any code locking the same object cannot run while the live file is being
                // swapped.
                lock (CLMEDataInfo.m_objMRELMEWharehouseLocation)
                {
                    // The downloaded file takes the place of the live master and no backup is kept
                    // (null third argument). The download name no longer exists afterwards, so
                    // each run must download again.
                    File.Replace(lstrTerminalMastersDirectoryName + lstrFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMEWarehouseLocationMaster.dat", null);
                }
            }



            // Reached after a successful replace, and also when the download type was neither FULL
            // nor INCREMENTAL.
            return 0;
        }





        /// <summary>
        /// f_nDownLoadType == 3 is the only value that lets the incremental path run; any other
        /// value forces a full download. Returns 0 on success and -1 after logging on failure.
        /// </summary>
        private short ProcessCCILRBINDSOMScripMasters(int f_nDownLoadType)
        {
            string lstrFileName;

      
            string lstrTerminalMastersDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            Int32 lunNoOfRecords = 0;
            Int32 lunMaxLastUpdateTime = 0;
            // The incremental decision and its record check both live inside this block; when the
            // caller passes anything other than 3, the else below sets FULL and no server time
            // info is consulted.
            if (f_nDownLoadType == 3)
            {
                lunMaxLastUpdateTime = m_objCCILDataInfo.GetCCILRBINDSOMMaxLastUpdateTime();

            // lunNoOfRecords comes back as the number of day files to fetch, and the loop below
            // uses it when the type stays INCREMENTAL.
            if (-1 == FindIncrementalOrFull(lunMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo,
                                                                  m_stPrevTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo,
                                                                  ref m_enumDownloadType, ref lunNoOfRecords))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "FindIncrementalOrFull() Failed");
                return -1;
            }

            // CheckIncrementalRecords can change m_enumDownloadType through ref, and the FULL test
            // below reads whatever value it leaves.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo,
                                                         lunNoOfRecords, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "CheckIncrementalRecords() Failed");
                    return -1;
                }
            }
            else
            {
                // Reached only when f_nDownLoadType is not 3. lunMaxLastUpdateTime stays 0 here,
                // but that does not matter because the incremental loop never runs.
                m_enumDownloadType = DownloadType.FULL;
            }




            // Every type other than FULL, FULLMAX included, falls through to the incremental loop.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                
                lstrFileName = "CCILRBINDSOMScripMaster";
                // The full master is fetched under a name without the .dat extension, which is
                // also the name used for the live copy below.
                if (-1 == DownloadMastersFile(lstrFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "DownloadMastersFile() Failed, File :" + lstrFileName);
                    return -1;
                }
                WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The static CCIL lock keeps other holders of the same object from running while
                // the OM master file is swapped.
                lock (CCCILDataInfo.m_objMRECCILRBSNDSOM)
                {
                    // When ReplaceFile reports -1, the full download is copied to the main
                    // location instead; the result of that copy is not checked and the method
                    // still returns 0.
                    if (-1 == CCommonFunctions.ReplaceFile(lstrTerminalMastersDirectoryName + lstrFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(lstrTerminalMastersDirectoryName + lstrFileName, lstrFileName);
                }

            }
            else
            {
                // Days are processed oldest first so that the current day's file is applied last.
                // For example, lunNoOfRecords = 3 gives counters 2, 1 and 0, fetching
                // "2DayIncremental…", then "1DayIncremental…", then "CurrentDayIncremental….dat".
                // A count of 0 runs no iterations.
                for (int lnCounter = (lunNoOfRecords - 1); lnCounter >= 0; lnCounter--)
                {
                    // Counter 0 is the current day; every other counter is prefixed to the shared
                    // file suffix as a day offset.
                    if (lnCounter == 0)
                    {
                        lstrFileName = "CurrentDayIncrementalCCILRBINDSOMScripMaster.dat";
                    }
                    else
                    {
                        lstrFileName = lnCounter + "DayIncrementalCCILRBINDSOMScripMaster.dat";
                    }
                    Int64 llFileSize = 0;
                    if (-1 == DownloadMastersFile(lstrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "DownloadMastersFile() failed");
                        return -1;
                    }
                    if (-1 == GetFileSize(lstrFileName, out llFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "GetFileSize() failed");
                        return -1;
                    }
                    // The size check is delegated to the CCIL data-info object, which owns the OM
                    // record layout.
                    if (-1 == m_objCCILDataInfo.CheckCCILRBINDSOMFileSizeIntegrity(llFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "CheckCCILRBINDSOMFileSizeIntegrity() failed");
                        return -1;
                    }
                    // The file is checked in the masters folder, because the following update step
                    // reads it by name.
                    if (File.Exists(lstrTerminalMastersDirectoryName + lstrFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "File not exists");
                        return -1;
                    }



                    // This call loads the day file into the CCIL data-info object, and that
                    // object's temporary min and max times are refreshed from it. The log text
                    // names a different method but refers to this call.
                    if (-1 == m_objCCILDataInfo.UpdateCCILRBINDSOMScripMasterIncrementalFileInfo(lstrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "InitialiseCCILRBINDSOMScripMasterFTPFileInfo() failed");
                        return -1;
                    }


                    int lunTempMaxLastUpdateTime = m_objCCILDataInfo.GetCCILRBINDSOMTempMaxLastUpdateTime();
                    // A day file whose newest update time is older than the local maximum would
                    // roll the data back, so the whole run stops. In the full case this comparison
                    // is never reached.
                    if (lunTempMaxLastUpdateTime < lunMaxLastUpdateTime)
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSOMScripMasters()", "Condition(GetCCILRBINDSOMTempMaxLastUpdateTime) failed");
                        return -1;
                    }




                    // The day file is deleted before its times are compared, because those times
                    // are now held in the data-info object and no longer need the file. A later
                    // mismatch therefore still leaves the file gone.
                    File.Delete(lstrTerminalMastersDirectoryName + lstrFileName);



                    // The min and max are read again from the same temporary state just filled by
                    // the update call, and each must equal the server's expected values for that
                    // day.
                    int lunMaxTime = m_objCCILDataInfo.GetCCILRBINDSOMTempMaxLastUpdateTime();
                    int lunMinTime = m_objCCILDataInfo.GetCCILRBINDSOMTempMinLastUpdateTime();

                    // Counter 0 is checked against the CurrentDay fields. Counters 1 to 6 each
                    // have their own block below checking the matching First to Sixth day fields.
                    // Only counters 0 through 6 get a comparison and a success log.
                    if (lnCounter == 0)
                    {

                        if (lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, File :" + lstrFileName);
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // These blocks use independent ifs rather than else-ifs, but only one can
                    // match a given counter.
                    if (lnCounter == 1)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 1");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (lnCounter == 2)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 2");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (lnCounter == 3)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 3");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (lnCounter == 4)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 4");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (lnCounter == 5)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 5");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // A counter above 6 matches none of these blocks, so such a file is applied
                    // with no time comparison and no success log.
                    if (lnCounter == 6)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSOMScripMasters()", "File Integrity of Max and Min Time Failed, 6");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSOMScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSOMScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }




                }

            }

            // Reached after the full swap, or after every day file has loaded and passed its
            // checks.
            return 0;
        }



        /// <summary>
        /// Follows the same flow as the OM method, but uses the CALLMONEY time info, file names,
        /// data-info calls and lock object. Only f_nDownLoadType == 3 lets it take the incremental
        /// path; it returns 0 on success and -1 on failure.
        /// </summary>
        private short ProcessCCILRBINDSCALLMONEYScripMasters(int f_nDownLoadType)
        {
            string lstrFileName;


            string lstrTerminalMastersDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";



            Int32 lunNoOfRecords = 0;
            Int32 lunMaxLastUpdateTime = 0;
            // Only a value of 3 reads the local CALLMONEY maximum update time and asks for a full
            // or incremental decision; any other value skips to the forced FULL below.
            if (f_nDownLoadType == 3)
            { 
                lunMaxLastUpdateTime = m_objCCILDataInfo.GetCCILRBINDSCALLMONEYMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(lunMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo,
                                                                  m_stPrevTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo,
                                                                  ref m_enumDownloadType, ref lunNoOfRecords))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "FindIncrementalOrFull() Failed");
                return -1;
            }

            // CheckIncrementalRecords may switch the type through ref; the FULL test further down
            // sees the result.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo,
                                                         lunNoOfRecords, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "CheckIncrementalRecords() Failed");
                    return -1;
                }
            }
            else
            {
                // With no incremental decision made, lunNoOfRecords stays 0 and
                // lunMaxLastUpdateTime stays 0; neither is used on the full path.
                m_enumDownloadType =  DownloadType.FULL;
            }




            if (m_enumDownloadType == DownloadType.FULL)
            {

                // This full download name also has no extension, and ReplaceFile and
                // CopyFullDownloadedFileToMain both receive it.
                lstrFileName = "CCILRBINDSCALLMONEYScripMaster";
                if (-1 == DownloadMastersFile(lstrFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "DownloadMastersFile() Failed, File :" + lstrFileName);
                    return -1;
                }
                WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // This lock object is separate from the OM one, so the OM and CALLMONEY swaps do
                // not block each other.
                lock (CCCILDataInfo.m_objMRECCILRBSNDSCALLMONEY)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(lstrTerminalMastersDirectoryName + lstrFileName))
                        CCommonFunctions.CopyFullDownloadedFileToMain(lstrTerminalMastersDirectoryName + lstrFileName, lstrFileName);
                }

            }

            
            else
            {
                // Day files run from the oldest offset down to the current day. For example, with
                // lunNoOfRecords = 2 the loop fetches
                // "1DayIncrementalCCILRBINDSCALLMONEYScripMaster.dat" and then the CurrentDay
                // file.
                for (int lnCounter = (lunNoOfRecords - 1); lnCounter >= 0; lnCounter--)
                {


                    if (lnCounter == 0)
                    {
                        lstrFileName = "CurrentDayIncrementalCCILRBINDSCALLMONEYScripMaster.dat";
                    }
                    else
                    {
                        lstrFileName = lnCounter + "DayIncrementalCCILRBINDSCALLMONEYScripMaster.dat";
                    }
                    Int64 llFileSize = 0;
                    if (-1 == DownloadMastersFile(lstrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "DownloadMastersFile() failed");
                        return -1;
                    }
                    if (-1 == GetFileSize(lstrFileName, out llFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "GetFileSize() failed");
                        return -1;
                    }
                    // The size rule for CALLMONEY records is kept in the CCIL data-info object and
                    // checked before the file is parsed.
                    if (-1 == m_objCCILDataInfo.CheckCCILRBINDSCALLMONEYFileSizeIntegrity(llFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "CheckCCILRBINDSCALLMONEYFileSizeIntegrity() failed");
                        return -1;
                    }
                    if (File.Exists(lstrTerminalMastersDirectoryName + lstrFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "File not exists");
                        return -1;
                    }



                    // This step loads the day file and refreshes the CALLMONEY temporary min and
                    // max times that are read below.
                    if (-1 == m_objCCILDataInfo.UpdateCCILRBINDSCALLMONEYScripMasterIncrementalFileInfo(lstrFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "InitialiseCCILRBINDSCALLMONEYScripMasterFTPFileInfo() failed");
                        return -1;
                    }


                    int lunTempMaxLastUpdateTime = m_objCCILDataInfo.GetCCILRBINDSCALLMONEYTempMaxLastUpdateTime();
                    // The load is rejected when the day file's newest time is below the local
                    // maximum that was read before the decision.
                    if (lunTempMaxLastUpdateTime < lunMaxLastUpdateTime)
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCCILRBINDSCALLMONEYScripMasters()", "Condition(GetCCILRBINDSCALLMONEYTempMaxLastUpdateTime) failed");
                        return -1;
                    }




                    // The file is removed once loaded; the following comparisons use only the
                    // times already held in memory.
                    File.Delete(lstrTerminalMastersDirectoryName + lstrFileName);



                    int lunMaxTime = m_objCCILDataInfo.GetCCILRBINDSCALLMONEYTempMaxLastUpdateTime();
                    int lunMinTime = m_objCCILDataInfo.GetCCILRBINDSCALLMONEYTempMinLastUpdateTime();

                    // The counter chooses which per-day expected min, max and record count from
                    // the server time info apply: CurrentDay for 0, then First to Sixth for 1 to
                    // 6.
                    if (lnCounter == 0)
                    {

                        if (lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, File :" + lstrFileName);
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (lnCounter == 1)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 1");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (lnCounter == 2)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 2");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (lnCounter == 3)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 3");
                            return -1;
                        }

                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (lnCounter == 4)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 4");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (lnCounter == 5)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 5");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // The sixth-day block is the last one, so any higher counter passes through
                    // unchecked and without a success log.
                    if (lnCounter == 6)
                    {
                        if ((lunMaxTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                           lunMinTime != m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCCILRBINDSCALLMONEYScripMasters()", "File Integrity of Max and Min Time Failed, 6");
                            return -1;
                        }
                        WriteSuccessLog(lstrFileName, "ProcessCCILRBINDSCALLMONEYScripMasters()", m_stTerminalMastersTimeInfo.TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }




                }

            }

            // Success after the full swap or after every day file has loaded and matched its
            // expected times.
            return 0;
        }

    }
    
}
