/*********************************************************************************************************/
//  CMDITerminalApp.cs
//  - This is the Main Class of Terminal Application
/*********************************************************************************************************/

using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using TickerPlant_GlobalIndices;
using TickerPlant_DowJonesNews;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Brings three sets of terminal master data up to date from downloaded files: global
        /// indices scrip masters, the sector master and bond schedule information. Each routine
        /// asks FindIncrementalOrFull whether a full or incremental download is needed. That call
        /// uses the locally held maximum last-update time and the current and previous terminal
        /// time info, and writes its answer into the shared m_enumDownloadType field and the
        /// day-file count into nFileCount. Full downloads install a complete file over the live
        /// copy in the MarketViewTerminalMasters folder, which is also where downloads land.
        /// Incremental downloads apply one day file at a time, oldest first, and compare each
        /// against the expected maximum and minimum times for that day. The routines return 0 on
        /// success and -1 on failure, mostly after logging the failing step through CErrorLog.
        /// </summary>
        private short ProcessGlobalIndicesScripMasters()
        {
            string strLocalFileName = "";
            // Downloads are looked for in this folder, and the live GlobalIndicesScripMaster.dat
            // sits in the same folder, so the full-refresh replace below moves a file within one
            // directory.
            string strTempPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            // Filled by FindIncrementalOrFull through its ref parameter; it sets how many day
            // files the incremental loop fetches.
            int nFileCount = 0;

            int nOriginalMaxLastUpdateTime;

            // Captured before any download so that each later load can be checked for never moving
            // the maximum last-update time backwards.
            nOriginalMaxLastUpdateTime = m_objGlobalIndicesDataInfo.GetGlobalIndicesMaxLastUpdateTime();

            // FindIncrementalOrFull writes the chosen DownloadType into m_enumDownloadType and the
            // number of incremental day files into nFileCount. Every branch below reads both
            // values, and the field is shared with the other routines in this file.
            if (-1 == FindIncrementalOrFull(nOriginalMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFileCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "FindIncrementalOrFull() Failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                return -1;
            }

            // CheckIncrementalRecords receives m_enumDownloadType by ref and may change it, which
            // is why the type is tested again below with separate ifs rather than an else.
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo, nFileCount, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "CheckIncrementalRecords() Failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                    return -1;
                }
            }

            // A FULLMAX decision ends the method here with success, before anything is downloaded
            // or loaded.
            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                strLocalFileName = "FullMaxGlobalIndicesScripMaster.dat";

                return 0;
            }
            else if (DownloadType.FULL == m_enumDownloadType)
            {
                // A FULL download fetches the complete master under this temporary name. An
                // INCREMENTAL decision leaves the name empty until the loop assigns a day file
                // name.
                strLocalFileName = "FTPGlobalIndicesScripMaster.dat";
            }

            // The loading calls of whichever branch runs share this list; the FULL path empties it
            // with DeleteAllNodes once loading is done.
            CLINKLIST objLinkList = new CLINKLIST();

            if ((DownloadType.FULL == m_enumDownloadType || DownloadType.FULLMAX == m_enumDownloadType))
            {
                long lFileSize = 0;

                // DownloadMastersFile receives only the bare name. The File.Exists check further
                // down combines it with strTempPath, so the downloaded copy is expected in that
                // folder.
                if (-1 == DownloadMastersFile(strLocalFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()",
                        "DownloadMastersFile() Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                    return -1;
                }

                // The success entry is written right after the download, before the size and
                // existence checks, and carries the total record count from the current time info.
                WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize reads the file by the same bare name. CheckFileSizeIntegrity then
                // judges that size, so a file whose size it rejects stops the method before the
                // live master is touched.
                if (-1 == GetFileSize(strLocalFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "GetFileSize() Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                    return -1;
                }

                if (-1 == m_objGlobalIndicesDataInfo.CheckFileSizeIntegrity(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "CheckFileSizeIntegrity() Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                
                    return -1;
                }

                // The check is done on the full temp path, the same path File.Replace reads from
                // below.
                if (!File.Exists(strTempPath + strLocalFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "file not exists", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                    return -1;
                }

                if (DownloadType.FULLMAX == m_enumDownloadType)
                {
                    if (-1 == m_objGlobalIndicesDataInfo.InitialiseGlobalIndicesScripMasterFTPFileInfo(strLocalFileName, ref objLinkList))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "InitialiseGlobalIndicesScripMasterFTPFileInfo() failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        
                        return -1;
                    }

                    if (m_objGlobalIndicesDataInfo.GetGlobalIndicesMaxLastUpdateTime() < nOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "Condition(GetGlobalIndicesMaxLastUpdateTime) failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                        return -1;
                    }

                    File.Delete(strTempPath + strLocalFileName);
                }
                else if (DownloadType.FULL == m_enumDownloadType)
                {
                    // The in-memory global indices data is cleared before the file swap. A failure
                    // from this point on returns -1 with the old in-memory data already gone.
                    m_objGlobalIndicesDataInfo.CleanUpGlobalIndices();

                    // The shared reader stream on the live file is disposed first, because an open
                    // handle on the destination file would block File.Replace.
                    CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile().l_ReadFileGlobalIndices.Dispose();

                    // File.Replace moves the downloaded file over the live
                    // GlobalIndicesScripMaster.dat. The null backup name means no backup copy is
                    // kept, and the downloaded temp file no longer exists afterwards. The call
                    // throws rather than returning -1 if either file is missing.
                    File.Replace(strTempPath + strLocalFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\GlobalIndicesScripMaster.dat", null);

                    // The reader stream is reopened on the new file so later reads see the
                    // replaced contents. This path is built from the application startup path,
                    // the same location the replace above wrote to.
                    CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile().l_ReadFileGlobalIndices = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\GlobalIndicesScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // This privilege table is filled for the E_GLOBAL_INDICES scrip group and is
                    // passed, together with the file contents, to
                    // LoadGlobalIndicesScripMasterFileInfo.
                    Hashtable objGlobalIndicesHashTable = new Hashtable();

                    // A failure here leaves the reader stream reopened on the new file but nothing
                    // loaded into memory.
                    if (-1 == m_objUserPrivilegesInfo.GetGlobalIndicesPrivilegeHash((int)EScripGroup.E_GLOBAL_INDICES, ref objGlobalIndicesHashTable))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGlobalIndicesFileInfo()", "GetGlobalIndicesPrivilegeHash() Failed.", (int)E_LORVADEX_ERRORS.E_INITIALISE_SYSTEM_GLOBAL_INDICES_USER_PRIVILEGE_HASH);
                        return -1;
                    }

                    // Reads the freshly replaced live file into objLinkList. A failure here
                    // returns -1 without writing a log entry of its own.
                    if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesScripMasterFileInfo("GlobalIndicesScripMaster.dat", ref objLinkList))
                    {
                        return -1;
                    }

                    // The list and privilege table are loaded with TRANSFER_FULL into in-memory
                    // data that was cleared above.
                    if (-1 == m_objGlobalIndicesDataInfo.LoadGlobalIndicesScripMasterFileInfo(objLinkList, objGlobalIndicesHashTable, TransferType.TRANSFER_FULL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ProcessGlobalIndicesScripMasters()", " LoadGlobalIndicesScripMasterFileInfo() Failed.", (int)E_LORVADEX_ERRORS.E_INITIALISE_SYSTEM_GLOBAL_INDICES_USER_PRIVILEGE_HASH);
                        return -1;
                    }

                    // The nodes are released once their contents are loaded; the list is not used
                    // again in this branch.
                    objLinkList.DeleteAllNodes();

                    // After a full reload the maximum last-update time must be at least the value
                    // captured at the start. A smaller value means the downloaded master is older
                    // than what was held before, and the method fails even though the live file
                    // has already been replaced.
                    if (m_objGlobalIndicesDataInfo.GetGlobalIndicesMaxLastUpdateTime() < nOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "Condition(GetGlobalIndicesMaxLastUpdateTime) failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                        return -1;
                    }
                }
            }
            else
            {
                // Day files are applied from oldest to newest. With nFileCount of 3 the loop runs
                // nCount 2, 1, 0 and fetches 2DayIncrementalGlobalIndicesScripMaster.dat, then
                // 1DayIncremental..., then CurrentDayIncremental..., so later days land on top of
                // earlier ones. With nFileCount of 0 the loop body never runs and the method
                // returns 0.
                for (int nCount = nFileCount - 1; nCount >= 0; --nCount)
                {
                    // Index 0 always means the current day's file. Any other index is prefixed as
                    // a number of days back, for example 4 gives
                    // 4DayIncrementalGlobalIndicesScripMaster.dat.
                    if (nCount == 0)
                        strLocalFileName = "CurrentDayIncrementalGlobalIndicesScripMaster.dat";
                    else
                        strLocalFileName = nCount + "DayIncrementalGlobalIndicesScripMaster.dat";

                    long lFileSize = 0;

                    // Each day file goes through the same download, size and existence checks as
                    // the full file. Any single failure aborts the remaining days, and the days
                    // already applied stay applied.
                    if (-1 == DownloadMastersFile(strLocalFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "DownloadMastersFile() failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        
                        return -1;
                    }

                    if (-1 == GetFileSize(strLocalFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "GetFileSize() failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        
                        return -1;
                    }

                    if (-1 == m_objGlobalIndicesDataInfo.CheckFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "CheckFileSizeIntegrity() failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        
                        return -1;
                    }

                    if (!File.Exists(strTempPath + strLocalFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "File not exists", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        return -1;
                    }

                    // Each day file is loaded through objLinkList. The temp maximum and minimum
                    // times read below are compared against this file's day, so they are expected
                    // to reflect the file just loaded.
                    if (-1 == m_objGlobalIndicesDataInfo.InitialiseGlobalIndicesScripMasterFTPFileInfo(strLocalFileName, ref objLinkList))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "InitialiseGlobalIndicesScripMasterFTPFileInfo() failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        
                        return -1;
                    }

                    // The overall maximum last-update time must not fall below the value captured
                    // before any day file was applied.
                    if (m_objGlobalIndicesDataInfo.GetGlobalIndicesMaxLastUpdateTime() < nOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGlobalIndicesScripMasters()", "Condition(GetGlobalIndicesMaxLastUpdateTime) failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                        return -1;
                    }

                    // The temp copy is deleted before the per-day time comparison, so a failed
                    // comparison leaves no downloaded file behind.
                    File.Delete(strTempPath + strLocalFileName);

                    int nTempMaxLastUpdateTime = m_objGlobalIndicesDataInfo.GetGlobalIndicesTempMaxLastUpdateTime();
                    int nTempMinLastUpdateTime = m_objGlobalIndicesDataInfo.GetGlobalIndicesTempMinLastUpdateTime();

                    // nCount selects which day's expected times and record count apply. 0 maps to
                    // the CurrentDay fields, and 1 through 6 map to the First through Sixth day
                    // fields. Both values must match exactly: for nCount 2, the temp maximum must
                    // equal SecondDayMaxTime and the temp minimum must equal SecondDayMinTime,
                    // otherwise the method returns -1.
                    if (nCount == 0)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        // The success entry for a day file is written only after its time
                        // comparison passes, and it logs that day's own record count rather than
                        // the total.
                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // The blocks for nCount 1 to 6 repeat the same pattern. Only the time-info
                    // fields they compare against and the text of their error message differ.
                    if (nCount == 1)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 1", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (nCount == 2)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 2", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (nCount == 3)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 3", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (nCount == 4)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 4", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (nCount == 5)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 5", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (nCount == 6)
                    {
                        if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGlobalIndicesScripMasters()", "File Integrity of Max and Min Time Failed, 6", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }

                        WriteSuccessLog(strLocalFileName, "ProcessGlobalIndicesScripMasters()", m_stTerminalMastersTimeInfo.TerminalGlobalIndicesScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }            

            // Reached after a successful full reload, or after every day file has passed its
            // checks.
            return 0;
        }

        /// <summary>
        /// Refreshes the sector master file. FULL and INCREMENTAL decisions both download the whole
        /// SectorMaster file and install it. Any other decision returns 0 without downloading.
        /// There is no CheckIncrementalRecords call, no size or existence check and no time
        /// comparison here.
        /// </summary>
        private short ProcessSectorMasters()
        {
            string strLocalFileName = "";
            string strTempPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nFileCount = 0;

            // Passed to FindIncrementalOrFull and used only in that decision; nothing after the
            // download re-checks it.
            int nOriginalMaxLastUpdateTime = m_objGlobalDataInfo.GetSectorMasterMaxLastUpdateTime();
            // The decision is written into the same shared m_enumDownloadType field that the
            // global indices routine uses.
            if (-1 == FindIncrementalOrFull(nOriginalMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalSectorMasterScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalSectorMasterScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFileCount))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSectorMasters()", "FindIncrementalOrFull() Failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                return -1;
            }

            if (DownloadType.FULL == m_enumDownloadType || DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // The name carries no extension. DownloadMastersFile, ReplaceFile and
                // CopyFullDownloadedFileToMain all receive it in this form, the last two with the
                // temp folder prefixed where shown.
                strLocalFileName = "SectorMaster";

                if (-1 == DownloadMastersFile(strLocalFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSectorMasters()", "DownloadMastersFile() Failed, File : " + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                    return -1;
                }

                // The success entry is written as soon as the download call returns, before the
                // file is installed.
                WriteSuccessLog(strLocalFileName, "ProcessSectorMasters()", m_stTerminalMastersTimeInfo.TerminalSectorMasterScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // Locking CGlobalDataInfo.m_objMRESectorMaster keeps any code that takes the same
                // lock away from the sector master while the file is swapped.
                lock (CGlobalDataInfo.m_objMRESectorMaster)
                {            
                    // ReplaceFile gets the full temp path. When it reports -1,
                    // CopyFullDownloadedFileToMain copies the download to the main location under
                    // the bare name, still inside the lock. The copy's result is not checked, so
                    // the method returns 0 either way.
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strTempPath + strLocalFileName))
                    {
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strTempPath + strLocalFileName, strLocalFileName);
                    }
                }
            }

            return 0;
        }      

        /// <summary>
        /// Refreshes bond schedule information. Only when f_nDownLoadType equals 3 does the time
        /// info decide between full and incremental; any other value forces a full download. A full
        /// download installs BondScheduleInfo under the bond master lock. Incremental day files are
        /// applied oldest first, and the main file is packed after each one.
        /// </summary>
        private short ProcessBondScheduleDateInfo(int f_nDownLoadType)
        {
            string strLocalFileName = "";
            string strTempPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            int nFileCount = 0;

            // Stays 0 unless f_nDownLoadType is 3. The forced-FULL path never reads it, because
            // only the incremental loop compares against it.
            int nOriginalMaxLastUpdateTime = 0;
            // The value compared with f_nDownLoadType to decide whether the bond schedule time
            // info is consulted at all.
            int nBondSchMasterInfoDownloadType = 3;

                if (f_nDownLoadType == nBondSchMasterInfoDownloadType)
                {
                    nOriginalMaxLastUpdateTime = m_objGlobalDataInfo.GetBondScheduleMaxLastUpdateTime();
                    // As in the other routines, this writes the shared m_enumDownloadType and sets
                    // nFileCount for the incremental loop.
                    if (-1 == FindIncrementalOrFull(nOriginalMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nFileCount))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBondScheduleDateInfo()", "FindIncrementalOrFull() Failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                        return -1;
                    }

                    if (DownloadType.INCREMENTAL == m_enumDownloadType)
                    {
                        // CheckIncrementalRecords may change m_enumDownloadType by ref, so the
                        // FULL and INCREMENTAL tests below see its final value.
                        if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo, nFileCount, ref m_enumDownloadType))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "CheckIncrementalRecords() Failed.", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);

                            return -1;
                        }
                    }
                }
                else
                {
                    // Forcing FULL overwrites the shared m_enumDownloadType without consulting any
                    // time info; nFileCount stays 0.
                    m_enumDownloadType = DownloadType.FULL;
                }

                // The FULL and INCREMENTAL blocks are separate ifs, but m_enumDownloadType is not
                // changed between them, so at most one runs. For any other type nothing is
                // downloaded and 0 is returned.
                if (DownloadType.FULL == m_enumDownloadType)
                {
                    strLocalFileName = "BondScheduleInfo";

                    if (-1 == DownloadMastersFile(strLocalFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "DownloadMastersFile() Failed, File : " + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        return -1;
                    }

                    WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                    // Unlike the sector path, the full bond file must exist in the temp folder
                    // before it is installed.
                    if (!File.Exists(strTempPath + strLocalFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File not exists.", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                        return -1;
                    }

                    // The same m_objMREBondMaster lock guards the PackFile step in the incremental
                    // loop, so a full install and incremental packing never overlap inside this
                    // class.
                    lock (CGlobalDataInfo.m_objMREBondMaster)
                    {
                        // The fallback copy runs when ReplaceFile reports -1, and its own result
                        // is not checked.
                        if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strTempPath + strLocalFileName))
                        {
                            TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strTempPath + strLocalFileName, strLocalFileName);
                        }
                    }
                }

                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    // The ordering is the same as in the global indices loop: with nFileCount of
                    // 2, 1DayIncrementalBondScheduleInfo.dat is applied before
                    // CurrentDayIncrementalBondScheduleInfo.dat.
                    for (int nCount = nFileCount - 1; nCount >= 0; --nCount)
                    {
                        if (nCount == 0)
                            strLocalFileName = "CurrentDayIncrementalBondScheduleInfo.dat";
                        else
                            strLocalFileName = nCount + "DayIncrementalBondScheduleInfo.dat";

                        long lFileSize = 0;

                        if (-1 == DownloadMastersFile(strLocalFileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "DownloadMastersFile() Failed, File : " + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }

                        if (-1 == GetFileSize(strLocalFileName, out lFileSize))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "GetFileSize() Failed", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }

                        // Each day file must hold a whole number of tagTerminalBondScheduleInfo
                        // records at their marshalled size. If a record marshalled to 40 bytes, a
                        // 120-byte file of three records would pass and a 130-byte file would
                        // fail. An empty file passes this test.
                        if ((lFileSize % Marshal.SizeOf(new tagTerminalBondScheduleInfo())) != 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "GetFileSize() Failed, File : " + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }


                        // The existence check comes after the size check, so a missing file is
                        // reported by GetFileSize first if that call fails on it.
                        if (!File.Exists(strTempPath + strLocalFileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File not found.", (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }

                        // The day file is handed to UpdateBondScheduleFileInfo by its bare name;
                        // the maximum-time check that follows reads the result.
                        if (-1 == m_objGlobalDataInfo.UpdateBondScheduleFileInfo(strLocalFileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "InitializeBondScheduleFileInfo() Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }

                        // Compared with the maximum captured before the loop. A day file that
                        // would leave the overall maximum below that value stops the loop, and the
                        // days already applied stay applied.
                        if (m_objGlobalDataInfo.GetBondScheduleMaxLastUpdateTime() < nOriginalMaxLastUpdateTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "Condition (MaxLastUpdateTime is less than OriginalMaxTime) Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                            return -1;
                        }

                        // Deleted before the time comparison, so a failed comparison leaves no
                        // temp copy to retry from.
                        File.Delete(strTempPath + strLocalFileName);

                        int nTempMaxLastUpdateTime = m_objGlobalDataInfo.GetTempBondScheduleMaxLastUpdateTime();
                        int nTempMinLastUpdateTime = m_objGlobalDataInfo.GetTempBondScheduleMinLastUpdateTime();

                        // The mapping matches the global indices loop. 0 uses the CurrentDay times
                        // and record count, and 1 to 6 use the First to Sixth day fields, with
                        // both maximum and minimum required to match exactly.
                        if (nCount == 0)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                        }
                        if (nCount == 1)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                        }
                        if (nCount == 2)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                        }
                        if (nCount == 3)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                        }
                        if (nCount == 4)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                        }
                        if (nCount == 5)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                        }
                        if (nCount == 6)
                        {
                            if (nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBondScheduleDateInfo()", "File Integrity of Max and Min Time Failed, File :" + strLocalFileName, (int)ERepositoryErrorCode.E_CONTENTS_INCEPTION);
                                return -1;
                            }
                            WriteSuccessLog(strLocalFileName, "ProcessBondScheduleDateInfo()", m_stTerminalMastersTimeInfo.TerminalBondScheduleTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                        }

                        // After each accepted day file, PackFile runs on the main BondScheduleInfo
                        // file under the bond master lock. strLocalFileName is overwritten here,
                        // but the next iteration assigns a new day file name at the top of the
                        // loop.
                        lock (CGlobalDataInfo.m_objMREBondMaster)
                        {
                            strLocalFileName = "BondScheduleInfo";
                            CDataLayer.DataLayer.PackFile(strLocalFileName);                            
                        }
                    }
                }
              // Reached after a full install, after the incremental loop finishes, or when
              // m_enumDownloadType was neither FULL nor INCREMENTAL.
              return 0;
        }
    }
}
