/*
 * Decides how the terminal refreshes its master data. It first loads the saved time info snapshot
 * from PreviousTimeInfo.dat into m_stPrevTerminalMastersTimeInfo. It then fetches TimeInfo as a
 * zip, either copied from a network share when local download is set or requested from the masters
 * web service, unzips it, and marshals the fixed-size structure into m_stTerminalMastersTimeInfo.
 * FindIncrementalOrFull, FindIncrementalDays and CheckIncrementalRecords compare a master's stored
 * max time and record counts with the feed's per-day windows to choose between a full and an
 * incremental download and the number of days. Every method reports 0 for success and -1 for
 * failure and logs its errors, while m_bIsDownloadCanBePossible becomes true only after the time
 * info was unzipped and read.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Principal;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Media;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_CSE;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Runs the time info step in a fixed order: load the previous snapshot, then download and
        /// read the new one. Only a download failure returns -1 to the caller.
        /// </summary>
        private short DownloadNReadTimeInfoCredentials()
        {
            try
            {
                // A failure here is only logged and does not stop the download.
                // m_stPrevTerminalMastersTimeInfo then holds the default structure, or whatever
                // the read assigned before it failed.
                if (-1 == ReadPreviousTimeInfo())
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadNReadTimeInfoCredentials()", "ReadPreviousTimeInfo Failed", (short)ModuleCodes.DOWNLOAD_MASTERS);

                CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "", "Time Info Downloaded Start", (short)ModuleCodes.DOWNLOAD_MASTERS);
                // The name is passed with its .dat extension. DownloadMastersTimeInfoFile derives
                // the zip name from it and later reads the extracted .dat under this same name.
                if (-1 == DownloadMastersTimeInfoFile("TimeInfo.dat"))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadNReadTimeInfoCredentials()", "DownloadMastersTimeInfoFile Failed", (short)ModuleCodes.DOWNLOAD_MASTERS);
                    return -1;
                }
                CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "", "Time Info Downloaded End", (short)ModuleCodes.DOWNLOAD_MASTERS);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadNReadTimeInfoCredentials()", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }
        /// <summary>
        /// This function reads PreviousTimeInfo.dat data and stores it into m_stPrevTerminalMastersTimeInfo.
        /// It is called before downloading masters
        /// </summary>
        /// <returns></returns>
        private short ReadPreviousTimeInfo()
        {
            // The file is looked up in the MarketViewTerminalMasters folder under the startup
            // path, the same folder that the download unzips into.
            string strFileNameTimeInfo = "PreviousTimeInfo.dat";
            try
            {
                // The field is reset before anything is read, so a missing file or an early
                // failure leaves a default structure rather than data from an earlier call.
                m_stPrevTerminalMastersTimeInfo = new tagTerminalMastersTimeInfo();

                string strLocalFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + strFileNameTimeInfo;
                // A missing file is not treated as an error: the method returns 0 with the default
                // structure, for example when no earlier snapshot was ever written.
                if (!File.Exists(strLocalFilePath))
                {
                    return 0;
                }

                //READ PreviousTimeInfo.dat AND STORE INTO m_stPrevTerminalMastersTimeInfo
                FileStream fileStream = new FileStream(strLocalFilePath, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(fileStream);

                //using Marshal class (the structure's size and type taken from its type: boxing the 17 KB structure makes
                // Mono's JIT abort on this platform, "size < MAX_INLINE_COPY_SIZE")
                byte[] buff = new byte[Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo))];
                // Reads the file in chunks of exactly one structure's size, and each pass
                // overwrites the field, so the last chunk wins. For example, a file twice the
                // structure size runs the loop twice, and the field ends up holding the second
                // record.
                while (fileStream.Read(buff, 0, buff.Length) > 0)
                {
                    // The bytes are copied into an unmanaged block of the structure's size so that
                    // PtrToStructure can lay them out by the structure's marshaling rules.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo)));
                    Marshal.Copy(buff, 0, ptr, Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo)));
                    object o = Marshal.PtrToStructure(ptr, typeof(tagTerminalMastersTimeInfo));
                    m_stPrevTerminalMastersTimeInfo = (tagTerminalMastersTimeInfo)o;
                    // DestroyStructure releases any memory owned by marshaled fields inside the
                    // block. It must run before FreeCoTaskMem frees the block itself.
                    Marshal.DestroyStructure(ptr, typeof(tagTerminalMastersTimeInfo));
                    Marshal.FreeCoTaskMem(ptr);
                }
                fileStream.Close();

                return 0;
            }
            catch (Exception ex)
            {
                // The log entry carries the file name, so a failure here can be told apart from
                // the download's own errors.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ReadPreviousTimeInfo(), File : " + strFileNameTimeInfo, ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }

        /// <summary>
        /// This method is used to download "TimeInfo.dat" file and read its data storing in a structure to get time
        /// info of masters
        /// </summary>
        /// <param name="f_strFileNameTimeInfo"></param>
        /// <returns></returns>
        private short DownloadMastersTimeInfoFile(string f_strFileNameTimeInfo)
        {
            // Fetches the zipped time info from one of two sources, unzips it, and reads the first
            // structure-sized block of the extracted .dat. Every failure path sets
            // m_bIsDownloadCanBePossible to false, and only the successful read sets it to true.
            string strFile;
            string strLocalFilePath;

            try
            {
                // Replace changes every occurrence of "dat" in the name, not only the extension.
                // For example, "TimeInfo.dat" becomes "TimeInfo.zip".
                strFile = f_strFileNameTimeInfo.Replace("dat", "zip");
                strLocalFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + strFile;
                // A stale zip is deleted first, so the File.Exists check after the download only
                // sees a file produced by this call.
                if (File.Exists(strLocalFilePath)) File.Delete(strLocalFilePath);
                // With domain login enabled, the web service is treated as reachable whatever the
                // flag held before. This only matters when local download is off.
                if (CCommonFunctions.m_bDomainLoginEnabled)
                {
                    m_bMastersWebServiceReachable = true;
                }
                // The local route reads from a network share. It pings the server first, with a
                // 1000 ms timeout, and stops with -1 if the reply is anything but Success.
                if (CUIFunctions.DownloadMastersLocal)
                {
                    try
                    {
                        int timeout = 1000; // Time in milliseconds                        
                        PingReply res;
                        using (Ping ping = new Ping())
                        {
                            // IPAddress.Parse needs m_strFTPServer to be a literal IP address. A
                            // host name throws here, and that exception is caught by the local
                            // catch below.
                            res = ping.Send(IPAddress.Parse(m_strFTPServer), timeout);
                        }
                        if (res.Status != IPStatus.Success)
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile() ", "Message: The Given Ip Adrresss " + m_strFTPServer + " is not Accessible", (short)ModuleCodes.DOWNLOAD_MASTERS);
                            m_bIsDownloadCanBePossible = false;
                            return -1;
                        }


                        // These are verbatim strings, so each @"\\" adds two backslashes, and the
                        // path reads \\server\\folder.
                        string remoteFile = @"\\" + m_strFTPServer + @"\\" + m_strFTPFolder;
                        //check if the server exists
                        if (!System.IO.Directory.Exists(remoteFile))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile() , ", "Message: Directory " + m_strFTPFolder + " doesn't exists", (short)ModuleCodes.DOWNLOAD_MASTERS);
                            m_bIsDownloadCanBePossible = false;
                            return -1;
                        }
                        string strRemoteFile = @"\\" + m_strFTPServer + @"\\" + m_strFTPFolder + @"\\" + strFile;
                        // The copy overwrites the local zip. A missing remote file is logged with
                        // its zip name and fails the whole download.
                        if (File.Exists(strRemoteFile))
                        {
                            File.Copy(strRemoteFile, strLocalFilePath, true);
                        }
                        else
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile() , ", "Message: " + strFile + "  File doesn't exists", (short)ModuleCodes.DOWNLOAD_MASTERS);
                            m_bIsDownloadCanBePossible = false;
                            return -1;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception on the local route, including a failed ping or copy, is
                        // logged as a local error and ends the call with -1.
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile() , Exception for Local:", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                        m_bIsDownloadCanBePossible = false;
                        return -1;
                    }
                }
                else if (m_bMastersWebServiceReachable)
                {
                    int nOriginalMaxTime = 0;
                    short nErrorCode;
                    int nBytesRead;
                    // Builds pipe-separated key=value pairs. For TimeInfo.dat it yields
                    // "0=1|1=TimeInfo.zip|2=0", where key 2 carries a max time of 0.
                    string strKeyValuePairs = 0 + "=" + 1
                      + '|' + 1 + "=" + strFile + '|'
                      + 2 + "=" + nOriginalMaxTime;
                    // The request is sent as ASCII bytes. This is enough for the digits,
                    // separators and file name it contains.
                    byte[] bKeyValuePairs = Encoding.ASCII.GetBytes(strKeyValuePairs);

                    byte[] bReadBuffer = null;
                    nBytesRead = 0;
                    nErrorCode = 0;
                    // On -1 the error log names the original .dat file, not the zip that was
                    // requested.
                    if (-1 == GetDownloadMastersFromWebServiceInterface(bKeyValuePairs, out bReadBuffer, out nBytesRead, out nErrorCode))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile()", "GetDownloadDataFromWebServiceInterface Failed for File : " + f_strFileNameTimeInfo, (short)ModuleCodes.DOWNLOAD_MASTERS);
                        m_bIsDownloadCanBePossible = false;
                        return -1;
                    }
                    // A null buffer writes nothing. Because the stale zip was deleted earlier, the
                    // existence check below then fails the download.
                    if (bReadBuffer != null)
                    {
                        if (File.Exists(strLocalFilePath))
                        {
                            File.Delete(strLocalFilePath);
                        }
                        // FileShare.None blocks other access while the file is written.
                        // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix,
                        // so the UTF8 encoding has no effect on the output.
                        FileStream objFileStream = new FileStream(strLocalFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                        BinaryWriter objBinaryWriter = new BinaryWriter(objFileStream, Encoding.UTF8);
                        objBinaryWriter.Write(bReadBuffer);
                        objBinaryWriter.Close();
                        objFileStream.Close();
                    }
                }

                // This single check covers both routes: the zip exists only if the copy or the web
                // write succeeded in this call.
                if (File.Exists(strLocalFilePath))
                {
                    // Extraction goes into the masters folder and is expected to produce the .dat
                    // file read below. A failed unzip leaves the flag false.
                    if (-1 == UnzipDownloadedFile(strLocalFilePath))
                    {
                        m_bIsDownloadCanBePossible = false;
                        return -1;
                    }

                    m_stTerminalMastersTimeInfo = new tagTerminalMastersTimeInfo();

                    //Read TimeInfo.dat file
                    strLocalFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + f_strFileNameTimeInfo;
                    FileStream fileStream = new FileStream(strLocalFilePath, FileMode.Open, FileAccess.Read);
                    BinaryReader reader = new BinaryReader(fileStream);

                    //using Marshal class
                    byte[] buff = new byte[Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo))];
                    // Unlike ReadPreviousTimeInfo, only one Read of the structure's size is made,
                    // so just the first record of the file is used.
                    fileStream.Read(buff, 0, buff.Length);
                    fileStream.Close();
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo)));
                    Marshal.Copy(buff, 0, ptr, Marshal.SizeOf(typeof(tagTerminalMastersTimeInfo)));
                    object o = Marshal.PtrToStructure(ptr, typeof(tagTerminalMastersTimeInfo));
                    m_stTerminalMastersTimeInfo = (tagTerminalMastersTimeInfo)o;
                    Marshal.DestroyStructure(ptr, typeof(tagTerminalMastersTimeInfo));
                    Marshal.FreeCoTaskMem(ptr);
                    // This is the only place that marks the download as possible: it needs a
                    // successful unzip and a successful read.
                    m_bIsDownloadCanBePossible = true;
                    return 0;
                }
                else
                {
                    m_bIsDownloadCanBePossible = false;
                    return -1;
                }
            }
            catch (WebException ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile()", "File : " + f_strFileNameTimeInfo + " , Message : " + ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                m_bIsDownloadCanBePossible = false;
                return -1;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersTimeInfoFile()", "File : " + f_strFileNameTimeInfo + " , Message : " + ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                m_bIsDownloadCanBePossible = false;
                return -1;
            }
        }

        /// <summary>
        /// Extracts a zip into the masters folder and deletes the zip once extraction succeeded. It
        /// returns 0 or -1.
        /// </summary>
        private short UnzipDownloadedFile(string l_strFile)
        {
            // An empty path is rejected before the zip wrapper is called.
            if (l_strFile == "")
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " UnzipDownloadedFile()", "l_strFile blank found", (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
            try
            {
                try
                {
                    // An ApplicationException from the wrapper is logged as a zip error and
                    // returns -1, and the zip is kept. Other exceptions fall through to the outer
                    // catch.
                    CZipWrapper.UnZipTo(l_strFile, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");
                }
                catch (ApplicationException exp)
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " UnzipDownloadedFile() failed", "File : " + l_strFile + " Zip_Wrapper_Error  : " + exp.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                    return -1;
                }
                // The zip is deleted only after a successful extraction. A failure to delete it is
                // caught below and turns the result into -1 even though the files were extracted.
                File.Delete(l_strFile);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " UnzipDownloadedFile()", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }

        /// <summary>
        /// Adds up the record counts of the most recent f_nDayIncremental days, counting from
        /// CurrentDay back toward SixthDay, and compares the sum with TotalNoOfRecords. If the sum
        /// is at least the total, the download type is switched to FULL; otherwise the caller's
        /// type is left as it was.
        /// </summary>
        private short CheckIncrementalRecords(tagTerminalTimeInfo f_stTerminalTimeInfo, int f_nDayIncremental, ref DownloadType f_objEnumDownloadType)
        {
            try
            {
                int nTotalRecords = 0;
                // Each day count from 1 to 7 adds one more older day to the sum. Any other value
                // leaves the sum at 0.
                if (f_nDayIncremental == 7)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords + f_stTerminalTimeInfo.SecondDayNoOfRecords + f_stTerminalTimeInfo.ThirdDayNoOfRecords + f_stTerminalTimeInfo.FourthDayNoOfRecords + f_stTerminalTimeInfo.FifthDayNoOfRecords + f_stTerminalTimeInfo.SixthDayNoOfRecords;
                if (f_nDayIncremental == 6)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords + f_stTerminalTimeInfo.SecondDayNoOfRecords + f_stTerminalTimeInfo.ThirdDayNoOfRecords + f_stTerminalTimeInfo.FourthDayNoOfRecords + f_stTerminalTimeInfo.FifthDayNoOfRecords;
                if (f_nDayIncremental == 5)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords + f_stTerminalTimeInfo.SecondDayNoOfRecords + f_stTerminalTimeInfo.ThirdDayNoOfRecords + f_stTerminalTimeInfo.FourthDayNoOfRecords;
                if (f_nDayIncremental == 4)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords + f_stTerminalTimeInfo.SecondDayNoOfRecords + f_stTerminalTimeInfo.ThirdDayNoOfRecords;
                if (f_nDayIncremental == 3)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords + f_stTerminalTimeInfo.SecondDayNoOfRecords;
                if (f_nDayIncremental == 2)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords + f_stTerminalTimeInfo.FirstDayNoOfRecords;
                if (f_nDayIncremental == 1)
                    nTotalRecords = f_stTerminalTimeInfo.CurrentDayNoOfRecords;
                // Set full
                if (nTotalRecords >= f_stTerminalTimeInfo.TotalNoOfRecords)
                {
                    f_objEnumDownloadType = DownloadType.FULL;
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " CheckIncrementalRecords()", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }
        /// <summary>
        /// This function finds the number of days of incremental data (1 to 7) whose time range holds f_nOriginalMaxTime.
        /// </summary>
        /// <param name="f_nOriginalMaxTime"></param>
        /// <param name="f_stInfoFeedTimeInfo"></param>
        /// <param name="f_nDayIncremental"></param>
        /// <returns></returns>
        private short FindIncrementalDays(int f_nOriginalMaxTime, tagTerminalTimeInfo f_stInfoFeedTimeInfo, ref int f_nDayIncremental)
        {
            // Checks the windows from the oldest day (SixthDay maps to 7) to the newest
            // (CurrentDay maps to 1), and each window includes both of its bounds. A time inside
            // several windows therefore gets the oldest day's count. A time inside none returns 0
            // and leaves f_nDayIncremental unchanged.
            try
            {
                if (f_stInfoFeedTimeInfo.SixthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.SixthDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 7;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.FifthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FifthDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 6;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.FourthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FourthDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 5;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.ThirdDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.ThirdDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 4;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.SecondDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.SecondDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 3;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.FirstDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FirstDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 2;
                    return 0;
                }
                if (f_stInfoFeedTimeInfo.CurrentDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.CurrentDayMinTime <= f_nOriginalMaxTime)
                {
                    f_nDayIncremental = 1;
                    return 0;
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " FindIncrementalDays()", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }
        /// <summary>
        /// Chooses the download type for one master from its stored max time f_nOriginalMaxTime and
        /// the feed's per-day windows. It sets f_nDayIncremental only when an incremental download
        /// is chosen.
        /// </summary>
        private short FindIncrementalOrFull(int f_nOriginalMaxTime, tagTerminalTimeInfo f_stInfoFeedTimeInfo, tagTerminalTimeInfo f_stPrevInfoFeedTimeInfo, ref DownloadType f_objEnumDownloadType, ref int f_nDayIncremental)
        {
            try
            {
                // A changed version forces FULL whatever the times say, unless the new VersionNo
                // is -1, in which case the version check is skipped.
                if (f_stInfoFeedTimeInfo.VersionNo != -1 && f_stPrevInfoFeedTimeInfo.VersionNo != f_stInfoFeedTimeInfo.VersionNo)
                {
                    f_objEnumDownloadType = DownloadType.FULL;
                    return 0;
                }
                // A max time equal to the feed's full max time is reported as FULLMAX, separately
                // from FULL. It is checked before the zero time below, so that a master that the
                // time info does not name (full max time 0) and that the terminal holds none of
                // counts as unchanged too, and is skipped.
                if (f_nOriginalMaxTime == f_stInfoFeedTimeInfo.FullMaxTime)
                {
                    f_objEnumDownloadType = DownloadType.FULLMAX;
                    return 0;
                }
                // A stored max time of 0, when it differs from the feed's full max time, means the
                // terminal holds nothing for this master, so it needs FULL.
                if (f_nOriginalMaxTime == 0)
                {
                    f_objEnumDownloadType = DownloadType.FULL;
                    return 0;
                }

                // Each block below handles one day, from oldest to newest, and is skipped when
                // that day's min time is 0. A stored time older than the day's min is out of reach
                // for an incremental download, so FULL is chosen. Otherwise INCREMENTAL is set,
                // and if the time falls inside the window, the records from that day up to the
                // current day are counted.
                if (f_stInfoFeedTimeInfo.SixthDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.SixthDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.SixthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.SixthDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        // More than 200 records from the matched day onward force FULL. For
                        // example, a time of 150 with SixthDay spanning 100 to 200 and 150 records
                        // in total gives 7 days, while 250 records would give FULL.
                        if ((f_stInfoFeedTimeInfo.SixthDayNoOfRecords + f_stInfoFeedTimeInfo.FifthDayNoOfRecords + f_stInfoFeedTimeInfo.FourthDayNoOfRecords + f_stInfoFeedTimeInfo.ThirdDayNoOfRecords + f_stInfoFeedTimeInfo.SecondDayNoOfRecords + f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 7;
                        #endregion
                        return 0;
                    }
                }

                // A time that passed an older day's min but missed its window reaches this block.
                // For example, with SixthDay 100 to 200 and FifthDay starting at 300, a time of
                // 250 is below 300 here and gets FULL.
                if (f_stInfoFeedTimeInfo.FifthDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.FifthDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.FifthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FifthDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        if ((f_stInfoFeedTimeInfo.FifthDayNoOfRecords + f_stInfoFeedTimeInfo.FourthDayNoOfRecords + f_stInfoFeedTimeInfo.ThirdDayNoOfRecords + f_stInfoFeedTimeInfo.SecondDayNoOfRecords + f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 6;
                        #endregion
                        return 0;
                    }

                }

                if (f_stInfoFeedTimeInfo.FourthDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.FourthDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.FourthDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FourthDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        if ((f_stInfoFeedTimeInfo.FourthDayNoOfRecords + f_stInfoFeedTimeInfo.ThirdDayNoOfRecords + f_stInfoFeedTimeInfo.SecondDayNoOfRecords + f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 5;
                        #endregion
                        return 0;
                    }

                }

                if (f_stInfoFeedTimeInfo.ThirdDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.ThirdDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.ThirdDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.ThirdDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        if ((f_stInfoFeedTimeInfo.ThirdDayNoOfRecords + f_stInfoFeedTimeInfo.SecondDayNoOfRecords + f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 4;
                        #endregion
                        return 0;
                    }

                }

                if (f_stInfoFeedTimeInfo.SecondDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.SecondDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.SecondDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.SecondDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        if ((f_stInfoFeedTimeInfo.SecondDayNoOfRecords + f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 3;
                        #endregion
                        return 0;
                    }

                }

                if (f_stInfoFeedTimeInfo.FirstDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.FirstDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.FirstDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.FirstDayMinTime <= f_nOriginalMaxTime)
                    {
                        #region Calculate Total Records
                        if ((f_stInfoFeedTimeInfo.FirstDayNoOfRecords + f_stInfoFeedTimeInfo.CurrentDayNoOfRecords) > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 2;
                        #endregion
                        return 0;
                    }

                }

                // The current day uses only its own record count against the same limit of 200.
                if (f_stInfoFeedTimeInfo.CurrentDayMinTime != 0)
                {
                    if (f_nOriginalMaxTime < f_stInfoFeedTimeInfo.CurrentDayMinTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                    f_objEnumDownloadType = DownloadType.INCREMENTAL;
                    if (f_stInfoFeedTimeInfo.CurrentDayMaxTime >= f_nOriginalMaxTime && f_stInfoFeedTimeInfo.CurrentDayMinTime <= f_nOriginalMaxTime)
                    {
                        if (f_stInfoFeedTimeInfo.CurrentDayNoOfRecords > 200)
                            f_objEnumDownloadType = DownloadType.FULL;
                        else
                            f_nDayIncremental = 1;
                        return 0;
                    }
                }
                else
                {
                    // With no current day window, a stored time at or below the feed's full max
                    // time gets FULL.
                    if (f_nOriginalMaxTime <= f_stInfoFeedTimeInfo.FullMaxTime)
                    {
                        f_objEnumDownloadType = DownloadType.FULL;
                        return 0;
                    }
                }
                // Reached when the time lies beyond every present day's window, for example above
                // CurrentDayMaxTime. The type may remain INCREMENTAL while f_nDayIncremental keeps
                // the caller's value.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " FindIncrementalOrFull()", ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }

        /// <summary>
        /// Looks up a file's length in the masters folder. A missing file gives a size of 0 and a
        /// result of 0, the same as an empty file, while an exception gives a size of 0 and a
        /// result of -1.
        /// </summary>
        private short GetFileSize(string f_strFileName, out long f_nFileSize)
        {
            long nLen = 0;
            try
            {
                string strZipFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + f_strFileName;
                if (!File.Exists(strZipFilePath))
                {
                    f_nFileSize = 0;
                    return 0;
                }
                FileInfo fi = new FileInfo(strZipFilePath);
                nLen = fi.Length;
                f_nFileSize = nLen;
                return 0;
            }
            catch (Exception ex)
            {
                f_nFileSize = 0;
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " GetFileSize()", "File : " + f_strFileName + ", Message : " + ex.Message, (short)ModuleCodes.DOWNLOAD_MASTERS);
                return -1;
            }
        }
    }
}
