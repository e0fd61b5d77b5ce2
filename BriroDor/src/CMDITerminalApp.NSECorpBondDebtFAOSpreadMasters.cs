/*
 * Brings the terminal's local scrip master files for four NSE segments (corporate bond, debt, FAO
 * and spread) up to date from downloaded files. Each method chooses between a full and an
 * incremental update, consulting FindIncrementalOrFull only when the download type argument is 3,
 * and records the choice in the shared field m_enumDownloadType. A full update downloads one
 * master file and swaps it into the data layer under a per-segment lock. Only the corporate bond
 * and debt methods can instead apply incremental day files one by one, check each, and then pack
 * the master. Each method returns 0 on success, or -1 after logging the first step that failed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_GlobalIndices;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region "NSE CORPBOND Scrips Masters"

        /// <summary>
        /// Process NSE CORPBOND Scrip Masters File.
        /// </summary>
        /// <param name="IsAnyRecordDownload">
        /// True: If any full scripmaster record downloaded or any incremental record will be downloaded.
        /// False: No need to create  and copy ScripMasterMessageMap  file.
        /// </param>
        private Int16 ProcessNSECORPBONDScripMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
        {
            // strFileName is reused for every file the method handles: the full master name, each
            // incremental day file in turn, and the master name again for the pack step.
            string strFileName = "";
            // All downloaded files are looked up in this folder under the startup path; the
            // trailing backslash lets a bare file name be appended directly.
            string strFilePath =
                                 CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters" + @"\";
            // Set by FindIncrementalOrFull through ref. The incremental loop below uses it as the
            // number of day files to apply. It stays 0 when the download type is not 3.
            int nNoOfRecords = 0;

            // Stays 0 unless the download type is 3. The incremental loop compares against it, but
            // that loop can only be reached through the type-3 branch, because the else branch
            // forces FULL.
            int masterlastUpdatetime = 0;

            if (f_nDownLoadType == 3)
            {
                // The highest last-update time held locally for corporate bond scrips. It is the
                // baseline passed to FindIncrementalOrFull with the current and previous server
                // time info for this segment.
                masterlastUpdatetime = m_objNSEDataInfo.GetNSECORPBONDMaxLastUpdateTime();

                // m_enumDownloadType and nNoOfRecords are passed by ref, and their values after
                // this call choose which of the blocks below runs. A -1 here returns before
                // anything is downloaded.
                if (-1 == FindIncrementalOrFull(masterlastUpdatetime,
                                                m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType, ref nNoOfRecords))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSECORPBONDScripMasters()", "FindIncrementalOrFull() Failed", 15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // The flag is raised before CheckIncrementalRecords runs, so it is already
                    // true if that check fails and the method returns -1. No path in this method
                    // sets it false.
                    IsAnyRecordDownload = true;

                    // m_enumDownloadType is passed by ref again, so this check can change the
                    // choice. If it leaves FULL, the full-download block below runs and the
                    // incremental loop is skipped.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo,
                                                      nNoOfRecords, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSECORPBONDScripMasters()", "CheckIncrementalRecords() Failed", 15);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 skips the time comparison entirely and goes
                // straight to a full download.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Reached either from a download type other than 3 or when the type-3 checks settle on
            // FULL. In both cases the whole master file replaces the local one.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;

                strFileName = "NSECORPBONDBCASTScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    //Full Downloaded File Failed.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "Download of NSE CORPBOND Scrip Master Failed, File :" + strFileName, 15);
                    return -1;
                }
                
                // Logs the server's total record count for the segment from the time info, not a
                // count read from the downloaded file.
                WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Locks the corporate bond scrip object held by CNSEDataInfo, so this swap cannot
                // interleave with other code that locks the same object, including the pack step
                // at the end of this method.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSECORPBONDScrip)
                {
                    //Replace file in the datalayer directory first. If it is not avialbe just copy the whole file downloaded.

                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }


            // This is a separate if rather than an else. If CheckIncrementalRecords switched the
            // type to FULL, this block is skipped. If the type stayed INCREMENTAL, the full block
            // above was skipped.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Applies the day files from the highest index down to the current day. With
                // nNoOfRecords = 3, i runs 2, 1, 0, giving "2DayIncremental...",
                // "1DayIncremental..." and "CurrentDayIncremental...". With nNoOfRecords = 0 the
                // loop body never runs and only the pack step follows.
                for (int i = nNoOfRecords - 1; i >= 0; --i)
                {
                    // Index 0 selects the current day's file. Any other index is prefixed to the
                    // same suffix, so i = 4 gives
                    // "4DayIncrementalNSECORPBONDBCASTScripMaster.dat".
                    if (i == 0)
                    {
                        strFileName = "CurrentDayIncrementalNSECORPBONDBCASTScripMaster.dat";
                    }
                    else
                    {
                        strFileName = i.ToString() + "DayIncrementalNSECORPBONDBCASTScripMaster.dat";
                    }

                    Int64 nFileSize = 0;

                    // Each day file goes through a fixed order of steps: download, size check,
                    // existence check, loading through CNSEDataInfo, baseline time check,
                    // deletion, then the min/max time comparison. Any failure returns -1 at once.
                    // The remaining lower-index files are then left unapplied and the pack step
                    // does not run.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSECORPBONDScripMasters()",
                                           "DownloadMastersFile() failed.", 15);
                        return -1;
                    }

                    //Incremental File DownLoaded Successfully
                    //Check File Size
                    if (-1 ==
                        GetFileSize(strFileName, out nFileSize))
                    {
                        // GetFileSize is given the bare file name, while the existence check below
                        // uses the full path under strFilePath.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSECORPBONDScripMasters()",
                                           "GetFileSize() failed.", 15);
                        return -1;
                    }

                    // The size is handed to CNSEDataInfo, which accepts or rejects it for the
                    // corporate bond file before the file's contents are loaded. A -1 stops the
                    // update here.
                    if (-1 == m_objNSEDataInfo.CheckNSECORPBONDFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessNSECORPBONDScripMasters()",
                                            "CheckNSEEQFileSizeIntegrity() failed.", 15);
                        return -1;
                    }

                    //Check whether the File exists in the Main Directory

                    if (!File.Exists(strFilePath + strFileName))
                    {
                        // The file is checked under the masters folder only after a successful
                        // download and size check. A missing file returns -1 before CNSEDataInfo
                        // reads it.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSECORPBONDScripMasters()",
                                           "File not exists.", 15);
                        return -1;
                    }

                    // Loads the day file into CNSEDataInfo. The temporary max and min last-update
                    // times queried below come from this load, which is why they are read only
                    // after it succeeds.
                    if (-1 == m_objNSEDataInfo.UpdateNSECORPBONDScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSECORPBONDScripMasters()",
                                           "InitialiseNSECORPBONDScripMasterFTPFileInfo() failed.", 15);
                        return -1;
                    }

                    // The file's newest update time must not be older than the local baseline
                    // taken before the loop. For example, a baseline of 5000 and a file maximum of
                    // 4990 fail here, while 5000 or more passes.
                    if (m_objNSEDataInfo.GetTempNSECORPBONDMaxLastUpdateTime() < masterlastUpdatetime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSECORPBONDScripMasters()",
                                           "MaxLastUpdateTime is less than OriginalMaxTime .", 15);
                        return -1;
                    }

                    // The day file is deleted once it has been loaded and passed the baseline
                    // check. If the min/max comparison below then fails, the file is already gone
                    // and must be downloaded again.
                    File.Delete(strFilePath + strFileName);



                    // The temporary times are read again after the delete. They reflect the loaded
                    // data, not the file on disk.
                    int MaxLastUpdateTime = m_objNSEDataInfo.GetTempNSECORPBONDMaxLastUpdateTime();
                    int MinLastUpdateTime = m_objNSEDataInfo.GetTempNSECORPBONDMinLastUpdateTime();

                    // Each index from 0 to 6 is compared with its own pair of expected times in
                    // the server's time info: current day, then first through sixth day. Both the
                    // maximum and the minimum must match exactly, or the method returns -1. An
                    // index above 6 matches none of these blocks and gets no time comparison or
                    // success log.
                    if (i == 0)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        // The success log records that day's expected record count from the
                        // server's time info.
                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (i == 1)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (i == 2)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (i == 3)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (i == 4)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (i == 5)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSECORPBONDScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSECORPBONDScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSECORPBONDBCASTScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // Runs once, after every day file has been applied. It takes the same lock as the
                // full-file swap and packs the master by its full-file name, not by any day file
                // name.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSECORPBONDScrip)
                {
                    strFileName = "NSECORPBONDBCASTScripMaster";
                    CDataLayer.DataLayer.PackFile(strFileName);                    
                }
            }

            // Also returned when m_enumDownloadType is neither FULL nor INCREMENTAL. In that case
            // nothing is downloaded and IsAnyRecordDownload keeps the value the caller passed in.
            return 0;
        }

        #endregion

        #region "NSE DEBT Scrips Masters"

        /// <summary>
        /// Process NSE DEBT Scrip Masters File.
        /// </summary>
        /// <param name="IsAnyRecordDownload">
        /// True: If any full scripmaster record downloaded or any incremental record will be downloaded.
        /// False: No need to create  and copy ScripMasterMessageMap  file.
        /// </param>
        private Int16 ProcessNSEDEBTScripMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
        {
            // Mirrors ProcessNSECORPBONDScripMasters step for step. It differs only in the debt
            // file names, the debt lock object, the debt calls on m_objNSEDataInfo and the debt
            // time info.
            string strFileName = "";
            string strFilePath =
                                 CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters" + @"\";
            int nNoOfRecords = 0;
            int masterlastUpdatetime = 0;
            if (f_nDownLoadType == 3)
            {
                // The highest last-update time held locally for debt scrips. It stays 0 on the
                // non-3 path, which never reaches the incremental loop.
                masterlastUpdatetime = m_objNSEDataInfo.GetNSEDEBTMaxLastUpdateTime();
              
                // As in the corporate bond path, the enum left by this call, possibly changed
                // again by CheckIncrementalRecords, decides whether the full block or the
                // incremental loop runs.
                if (-1 == FindIncrementalOrFull(masterlastUpdatetime,
                                                m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType, ref nNoOfRecords))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEDEBTScripMasters()", "FindIncrementalOrFull() Failed", 15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Raised before the check, so a later -1 from CheckIncrementalRecords still
                    // leaves the caller's flag true.
                    IsAnyRecordDownload = true;

                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo,
                                                      nNoOfRecords, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEDEBTScripMasters()", "CheckIncrementalRecords() Failed", 15);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 takes a full debt download without consulting the
                // time info.
                m_enumDownloadType = DownloadType.FULL;
            }

            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                strFileName = "NSEDEBTScripMaster";

                // A failed full download returns -1 with IsAnyRecordDownload already true and the
                // local debt master untouched.
                if (-1 == DownloadMastersFile(strFileName))
                {
                    //Full Downloaded File Failed.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "Download of NSE DEBT Scrip Master Failed, File :" + strFileName, 15);
                    return -1;
                }
                
                WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Debt has its own lock object, so a debt swap does not wait on a corporate bond
                // swap. It still excludes other holders of the debt object, including the pack
                // step at the end of this method.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEDEBTScrip)
                {
                    //Replace file in the datalayer directory first. If it is not avialbe just copy the whole file downloaded.

                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }


            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                // Highest index first. For example, nNoOfRecords = 2 applies
                // "1DayIncrementalNSEDEBTScripMaster.dat", then
                // "CurrentDayIncrementalNSEDEBTScripMaster.dat".
                for (int i = nNoOfRecords - 1; i >= 0; --i)
                {
                    if (i == 0)
                    {
                        strFileName = "CurrentDayIncrementalNSEDEBTScripMaster.dat";
                    }
                    else
                    {
                        strFileName = i.ToString() + "DayIncrementalNSEDEBTScripMaster.dat";
                    }

                    Int64 nFileSize = 0;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSEDEBTScripMasters()",
                                           "DownloadMastersFile() failed.",
                                           15);
                        return -1;
                    }
                   

                    //Incremental File DownLoaded Successfully
                    //Check File Size
                    if (-1 ==
                        GetFileSize(strFileName,out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSEDEBTScripMasters()",
                                           "GetFileSize() failed.",
                                           15);
                        return -1;
                    }

                    // CNSEDataInfo judges the size against the debt file rules. A -1 rejects the
                    // file before its contents are loaded.
                    if (-1 == m_objNSEDataInfo.CheckNSEDEBTFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSEDEBTScripMasters()",
                                           "CheckNSEEQFileSizeIntegrity() failed.",
                                           15);
                        return -1;
                    }

                    //Check whether the File exists in the Main Directory

                    if (!File.Exists(strFilePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                            "ProcessNSEDEBTScripMasters()",
                                            "File not exists.",
                                            15);
                        return -1;
                    }

                    // Loads the debt day file. GetTempNSEDEBTMaxLastUpdateTime and
                    // GetTempNSEDEBTMinLastUpdateTime below report the times from this load.
                    if (-1 == m_objNSEDataInfo.UpdateNSEDEBTScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSEDEBTScripMasters()",
                                           "InitialiseNSEDEBTScripMasterFTPFileInfo() failed.",
                                           15);
                        return -1;
                    }

                    // The loaded maximum time must be at least the local debt baseline taken
                    // before the loop.
                    if (m_objNSEDataInfo.GetTempNSEDEBTMaxLastUpdateTime() < masterlastUpdatetime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                           "ProcessNSEDEBTScripMasters()",
                                           "MaxLastUpdateTime is less than OriginalMaxTime .",
                                           15);
                        return -1;
                    }

                    // Deleted before the min/max comparison, so a failure there leaves no copy of
                    // this day file on disk.
                    File.Delete(strFilePath + strFileName);



                    int MaxLastUpdateTime = m_objNSEDataInfo.GetTempNSEDEBTMaxLastUpdateTime();
                    int MinLastUpdateTime = m_objNSEDataInfo.GetTempNSEDEBTMinLastUpdateTime();

                    // Each index from 0 to 6 is compared with its own expected max/min pair in the
                    // debt time info; both values must match exactly. Indices above 6 get no
                    // comparison.
                    if (i == 0)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (i == 1)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (i == 2)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (i == 3)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (i == 4)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (i == 5)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (MaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            MinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEDEBTScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessNSEDEBTScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }

                // Runs once, after all debt day files have been applied, and packs the master
                // under the debt lock object.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEDEBTScrip)
                {
                    strFileName = "NSEDEBTScripMaster";
                    CDataLayer.DataLayer.PackFile(strFileName);                    
                }
            }

            // Also reached with nothing downloaded when the enum is neither FULL nor INCREMENTAL.
            return 0;
        }

        #endregion

        #region "NSE FAO Scrips Masters"

        /// <summary>
        /// Process NSE FAO Scrip Masters File.
        /// </summary>
        /// <param name="IsAnyRecordDownload">
        /// True: If any full scripmaster record downloaded or any incremental record will be downloaded.
        /// False: No need to create  and copy ScripMasterMessageMap  file.
        /// </param>
        private Int16 ProcessNSEFAOScripMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
        {
            // Unlike the two bond methods, this one never applies incremental day files. An
            // INCREMENTAL result is handled exactly like FULL, by downloading the whole
            // "NSEFAOScripMaster" file.
            string strFileName = "";
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters" + @"\";
            // Only written by FindIncrementalOrFull. No later step in this method reads it.
            int nNoOfRecords = 0;

            // Only download type 3 lets the local futures max time drive FindIncrementalOrFull.
            // Any other value forces a full download.
            int masterLastUpdatetime = m_objNSEDataInfo.GetMaxFuturesLastUpdateTime();

            if (f_nDownLoadType != 3)
            {
                m_enumDownloadType = DownloadType.FULL;
            }
            else if (-1 == FindIncrementalOrFull(masterLastUpdatetime,
                                            m_stTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalNSEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                            ref m_enumDownloadType, ref nNoOfRecords))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return -1;
            }

            // CheckIncrementalRecords is not called for FAO, so the enum left by
            // FindIncrementalOrFull decides on its own. Any value other than FULL or INCREMENTAL
            // skips the download and returns 0.
            if ((DownloadType.FULL == m_enumDownloadType) || (m_enumDownloadType == DownloadType.INCREMENTAL))
            {
                // Raised before the download starts, so it is true even when the download or the
                // existence check below fails.
                IsAnyRecordDownload = true;
                strFileName = "NSEFAOScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    //Full Downloaded File Failed.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "Download of NSE FAO Scrip Master Failed, File :" + strFileName, 15);
                    return -1;
                }

                // Logs straight through CErrorLog without a record count. The other three methods
                // call WriteSuccessLog with a count from the server's time info.
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ","NSEFAOScripMaster   Downloaded Successfully", 15);

                // The existence check comes after the download and before the lock is taken. A
                // missing file returns -1 without touching the data layer.
                if (!File.Exists(strFilePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSEFAOScripMasters()", "File not exists.", 15);
                    return -1;
                }
                // Uses the FAO scrip lock object, so the swap cannot interleave with other code
                // that locks that object.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEFAOScrip)
                {

                    //Replace file in the datalayer directory first. If it is not avialbe just copy the whole file downloaded.

                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }

            // Also returned when no download took place.
            return 0;
        }

        #endregion

        #region "NSE FAO Spread Scrips Masters"

        /// <summary>
        /// Process NSE Spread Scrip Masters File.
        /// </summary>
        /// <param name="IsAnyRecordDownload">
        /// True: If any full scripmaster record downloaded or any incremental record will be downloaded.
        /// False: No need to create  and copy ScripMasterMessageMap  file.
        /// </param>
        private Int16 ProcessNSESpreadScripMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
        {
            // Runs CheckIncrementalRecords like the bond methods, but then, like the FAO method,
            // downloads the full "NSEFAOSpreadScripMaster" file for both FULL and INCREMENTAL
            // outcomes.
            string strFileName = "";
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters" + @"\";
            int nNoOfRecords = 0;
            // Stays 0 unless the download type is 3. Its only use is as the baseline input to
            // FindIncrementalOrFull.
            int masterLastUpdatetime = 0;
            if (f_nDownLoadType == 3)
            {
                masterLastUpdatetime = m_objNSEDataInfo.GetMaxSpreadLastUpdateTime();

                if (-1 == FindIncrementalOrFull(masterLastUpdatetime,
                                                m_stTerminalMastersTimeInfo.TerminalNSESpreadScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalNSESpreadScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType, ref nNoOfRecords))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSESpreadScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // Raised before CheckIncrementalRecords, so the flag stays true even if that
                    // check returns -1.
                    IsAnyRecordDownload = true;

                    // FULL and INCREMENTAL both lead to the same full download below. This check
                    // therefore changes the outcome only by returning -1 or by leaving some other
                    // enum value, which skips the download.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSESpreadScripMasterTimeInfo.TerminalTimeInfo,
                                                      nNoOfRecords, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSESpreadScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                        return -1;
                    }
                }
            }
            else
            {
                // Any download type other than 3 forces a full download of the spread master.
                m_enumDownloadType = DownloadType.FULL;
            }

            // One path for both types. Any other enum value skips the download and returns 0 with
            // the caller's flag unchanged.
            if ((DownloadType.FULL == m_enumDownloadType) || (m_enumDownloadType == DownloadType.INCREMENTAL))
            {
                IsAnyRecordDownload = true;

                strFileName = "NSEFAOSpreadScripMaster";

                if (-1 == DownloadMastersFile(strFileName))
                {
                    //Full Downloaded File Failed.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSESpreadScripMasters()", "Download of NSE Spread Scrip Master Failed, File :" + strFileName, 15);
                    return -1;
                }
                
                // Logs the server's total record count for the spread segment, not a count read
                // from the downloaded file.
                WriteSuccessLog(strFileName, "ProcessNSESpreadScripMasters()", m_stTerminalMastersTimeInfo.TerminalNSESpreadScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // Checked after logging success, so a missing file still returns -1 before the
                // data layer is touched.
                if (!File.Exists(strFilePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessNSESpreadScripMasters()", "File not exists.", 15);
                    return -1;
                }
                // Uses the spread scrip lock object, which is separate from the FAO one.
                lock (TickerPlant_NSE.CNSEDataInfo.m_objMRENSEFAOSpreadScrip)
                {
                    //Replace file in the datalayer directory first. If it is not avialbe just copy the whole file downloaded.

                    if (-1 == CCommonFunctions.ReplaceFile(strFilePath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strFilePath + strFileName, strFileName);
                    }
                }
            }

            // Success, whether or not a file was downloaded.
            return 0;
        }

        #endregion
    }
}
