/*
 * Downloads the BSE equity masters (scrip, index, market breadth and FT code link) into the
 * MarketViewTerminalMasters folder and installs them. ProcessBSEMasters runs the four masters in
 * turn, and each Process method normally asks FindIncrementalOrFull, through the shared
 * m_enumDownloadType field, whether to fetch a full file or, for the scrip master only, a run of
 * per-day incremental files. Every fetch goes through DownloadMastersFile, which copies the zip
 * from a share, pulls it in chunks from the masters web service or reads it over FTP with resume,
 * makes up to five attempts when exceptions occur, and then unzips it. Full files are handed to
 * ReplaceFile under a lock on the matching CBSEDataInfo object; incremental files are applied,
 * checked against each day's expected max and min update times, deleted, and the main file is
 * packed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using System.Data.Odbc;
using System.Net;
using System.IO;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_NCDEX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_AgriWatch;
using TickerPlant_Insurance;
using TickerPlant_ICEX;
using TickerPlant_GlobalIndices;
using TickerPlant_TPContributors;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_CME;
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
    public partial class CMDITerminalApp : Form
    {
        #region File Name to be used in Exception msg
        #endregion

        #region Data Members

        #region Common Data Members
        /// <summary>
        /// Expected time info for each master: total record count plus, for each day, max and min
        /// last-update times and record counts. The per-day fields are compared against what each
        /// incremental scrip file actually loaded.
        /// </summary>
        private tagTerminalMastersTimeInfo m_stTerminalMastersTimeInfo;
        /// <summary>
        /// Previous counterpart of m_stTerminalMastersTimeInfo. Both are passed to
        /// FindIncrementalOrFull for each master to choose the download type and the number of
        /// incremental days.
        /// </summary>
        private tagTerminalMastersTimeInfo m_stPrevTerminalMastersTimeInfo;
        #endregion

        #region Download Masters from Ftp Data Members
        /// <summary>
        /// The FTP request, response and both streams are held in fields rather than locals so the
        /// retry step and the catch block in DownloadMastersFile can close whatever a failed
        /// attempt left open.
        /// </summary>
        private FtpWebRequest m_objwebRequest = null;
        private Stream m_streamResponse = null;
        /// <summary>
        /// Local zip being written by the FTP branch. On a retry it is reopened for append, so its
        /// length tells the server where to resume.
        /// </summary>
        private FileStream m_streamLocal = null;
        private FtpWebResponse m_ObjwebResponse = null;
        #endregion

        /// <summary>
        /// Loaded BSE master data. Its max-last-update getters feed FindIncrementalOrFull, and its
        /// Initialise methods reload file info after a download.
        /// </summary>
        private CBSEDataInfo m_objBSEDataInfo = new CBSEDataInfo();
        /// <summary>
        /// When false, ProcessBSEMasters skips every download step but still runs the file-info
        /// initialisation when DownloadByUser is false.
        /// </summary>
        private bool m_bIsDownloadCanBePossible = true;
        private MyServer server = null;
        private m_objNSEDEBTISINInstrumentList m_delNSEDEBTISINInstrumentList;

        #endregion

        #region Download Tp Masters from WebService Data Members
        private string m_strFTPServer = "";
        private string m_strFTPUserName = "";
        private string m_strFTPUserPassword = "";
        private string m_strFTPFolder = "";
        /// <summary>
        /// Gates the FTP branch of DownloadMastersFile, which is reached only when local download
        /// is off and m_bMastersWebServiceReachable is false.
        /// </summary>
        public bool m_bHostReachable;
        // The masters' download web service counts as reachable until a call to it fails (GetDownloadMastersFromWebServiceInterface
        // clears it), as the download web service's m_bWebServiceReachable; only the domain log-on set it, so no other log-on ever
        // asked for TimeInfo.zip or a master.
        public bool m_bMastersWebServiceReachable = true;
        #endregion


        /// <summary>
        /// This method is for function similar to DownloadMastersTP()
        /// It download the file from FTP Folder  decompress
        /// It first make clear the filename means if in file name .dat extension then
        /// it remove that extension and put .zip in place of it .
        /// In Local Machine it uses MarketViewTerminalMasters folder for 
        /// copying downloading .zip file and then decompress it.
        /// </summary>
        /// <param name="f_strFileName"> File name along with (.dat) extension </param>
        /// <returns> Returns 0 in success and -1 in Failure </returns>
        private Int16 DownloadMastersFile(string f_strFileName)
        {
            #region Declaration
            // Currently Five times we are downloading the File depending upon
            // it is exception or not 
            int i_iDownloadTimes = 1;
            #endregion

            // Only an exception leads to another pass. Every other failure inside the try returns
            // -1 at once, and success leaves with break. Example: three exceptions followed by a
            // good fetch end on the fourth pass with 0.
            while (i_iDownloadTimes <= 5)
            {

                #region If > 0 , Close Streams
                // Streams from the failed attempt are closed before the next one reopens the local
                // file; the catch block has normally closed them already.
                if (i_iDownloadTimes > 1)
                {
                    if (m_streamResponse != null)
                        m_streamResponse.Close();

                    if (m_streamLocal != null)
                        m_streamLocal.Close();
                }
                #endregion

                #region Check File Existance and call Function accordingly
                try
                {
                    #region Declare and Initialiaze Variables
                    string s_strZipFileName = "";
                    string s_strdefaultFileType, s_strExtractedFilePath, s_strMachineIP;
                    #endregion

                    #region Find File Name with extension of zip  .dat is removed and .zip is added
                    // The extension is the text after the last dot, and each occurrence of that
                    // text in the name is replaced by zip.
                    // CurrentDayIncrementalBSEEQScripMaster.dat becomes
                    // CurrentDayIncrementalBSEEQScripMaster.zip, while a name with no dot, such as
                    // BSEEQScripMaster, simply gets .zip appended.
                    if (f_strFileName.LastIndexOf(".") != -1)
                    {
                        s_strdefaultFileType = f_strFileName.Substring(f_strFileName.LastIndexOf(".") + 1,
                                    f_strFileName.Length - f_strFileName.LastIndexOf(".") - 1);   // ". dat "
                        s_strZipFileName = f_strFileName.Replace(s_strdefaultFileType, "zip");  // ". zip "
                    }
                    else
                        s_strZipFileName = f_strFileName + ".zip";
                    #endregion

                    #region Check File Exists and download according check of DownLoadMastersLocal
                    // The masters folder is created on demand; every source below writes the zip
                    // into it, and the unzip step reads it from there.
                    if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters"))
                        Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters");

                    // Full local path of the zip; the existence check and UnzipDownloadedFile use
                    // this same path.
                    s_strExtractedFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + s_strZipFileName;
                    // Source order is a share when DownloadMastersLocal is set, otherwise the
                    // masters web service, otherwise FTP when the host is reachable. If neither
                    // network flag is set, nothing is fetched and the existence check below
                    // decides the result from whatever zip is already on disk.
                    if (CUIFunctions.DownloadMastersLocal == true)
                    {
                        // The share path is built from the FTP server and folder settings. A
                        // missing file is logged and returns -1 without another attempt, and
                        // File.Copy overwrites an older local zip.
                        s_strMachineIP = @"\\" + m_strFTPServer + @"\\" + m_strFTPFolder + @"\\" + s_strZipFileName;
                        if (File.Exists(s_strMachineIP))
                        {
                            File.Copy(s_strMachineIP, s_strExtractedFilePath, true);
                        }
                        else
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMastersFile() , ", "Message: " + s_strZipFileName + "  File doesn't exists", (short)15);
                            return (-1);
                        }

                    }
                    else
                    {
                        if (m_bMastersWebServiceReachable == true)
                        {
                            // Offset into the file, sent as key 2 of each request. It advances by
                            // each chunk's length and is also the destination index for BlockCopy.
                            int m_iSequence = 0;
                            Int16 b_nLastRecord = 0;
                            int m_iRecordLen = 0;
                            byte[] m_arrRetrievedBytes = null;
                            while (b_nLastRecord == 0)
                            {
                                // Example: if the service sends BSEEQScripMaster.zip in chunks of
                                // 1024, 1024 and 452 bytes, the requests carry
                                // 0=1|1=BSEEQScripMaster.zip|2=0, then 2=1024, then 2=2048, and
                                // the last reply sets the last-record flag that ends the loop.
                                string m_strDownloadMastersInfo = "0=1|1=" + s_strZipFileName + "|2=" + m_iSequence;

                                byte[] b_arrDownloadKeyInfo = Encoding.ASCII.GetBytes(m_strDownloadMastersInfo);
                                byte[] b_arrDownloadMasterbytes = null;
                                // A -1 from the web service call returns from this method at once,
                                // inside the try, so it is not retried here.
                                if (-1 == GetDownloadMastersFromWebServiceInterface(b_arrDownloadKeyInfo, out b_arrDownloadMasterbytes, out m_iRecordLen, out b_nLastRecord))
                                {
                                    return (-1);
                                }
                                // The buffer is sized once, from the record length reported with
                                // the first reply. A later chunk that would run past its end makes
                                // BlockCopy throw, which the catch below counts as a failed
                                // attempt.
                                if (m_arrRetrievedBytes == null)
                                    m_arrRetrievedBytes = new byte[m_iRecordLen];

                                // A null chunk ends the loop and discards every byte collected so
                                // far, so no file is written. The existence check below then
                                // depends on any zip left from before.
                                if (b_arrDownloadMasterbytes == null)
                                {
                                    b_nLastRecord = 1;
                                    m_arrRetrievedBytes = null;
                                }

                                if (b_arrDownloadMasterbytes != null)
                                {
                                    Buffer.BlockCopy(b_arrDownloadMasterbytes, 0, m_arrRetrievedBytes, m_iSequence, b_arrDownloadMasterbytes.Length);
                                    m_iSequence = m_iSequence + b_arrDownloadMasterbytes.Length;
                                }
                            }

                            if (m_arrRetrievedBytes != null)
                            {
                                // An older zip at the same path is deleted before the assembled
                                // bytes are written.
                                if (File.Exists(s_strExtractedFilePath))
                                {
                                    File.Delete(s_strExtractedFilePath);
                                }

                                // BinaryWriter.Write(byte[]) writes the bytes unchanged; the UTF8
                                // encoding only affects strings, and none are written here.
                                using (FileStream i_objTpFileStream = new FileStream(s_strExtractedFilePath, FileMode.Create, FileAccess.Write))
                                using (BinaryWriter b_objTpWriter = new BinaryWriter(i_objTpFileStream, Encoding.UTF8))
                                {
                                    b_objTpWriter.Write(m_arrRetrievedBytes);
                                    b_objTpWriter.Close();
                                    i_objTpFileStream.Close();
                                }
                            }
                        }

                        else if (m_bHostReachable == true)
                        {
                            // On the first attempt, or when no partial file exists, the local zip
                            // is created from scratch. On a retry it is opened for append, and its
                            // length becomes the FTP ContentOffset, so the server resumes where
                            // the failed attempt stopped. Example: a retry after 40960 bytes were
                            // written requests the file from offset 40960.
                            long l_lRetrivalOffSetFromWhichDownloadShouldStart = 0;
                            if (File.Exists(s_strExtractedFilePath) == false || i_iDownloadTimes == 1)
                                m_streamLocal = new FileStream(s_strExtractedFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                            else
                            {
                                m_streamLocal = new FileStream(s_strExtractedFilePath, FileMode.Append, FileAccess.Write, FileShare.None);
                                l_lRetrivalOffSetFromWhichDownloadShouldStart = m_streamLocal.Length;
                            }

                            // Binary transfer in active mode (UsePassive false), starting at
                            // ContentOffset, which is 0 for a freshly created file.
                            m_objwebRequest = (FtpWebRequest)WebRequest.Create("ftp://" + m_strFTPServer + "//" + m_strFTPFolder + "//" + s_strZipFileName);
                            m_objwebRequest.Credentials = new NetworkCredential(m_strFTPUserName, m_strFTPUserPassword);
                            m_objwebRequest.UseBinary = true;
                            m_objwebRequest.ContentOffset = l_lRetrivalOffSetFromWhichDownloadShouldStart;
                            m_objwebRequest.UsePassive = false;
                            m_objwebRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                            m_ObjwebResponse = (FtpWebResponse)m_objwebRequest.GetResponse();
                            m_streamResponse = m_ObjwebResponse.GetResponseStream();
                            // A read that stalls for 30 seconds raises an exception. The catch
                            // treats it as a failed attempt, and the next pass resumes after the
                            // bytes already written.
                            m_streamResponse.ReadTimeout = 30000;


                            int i_iBytesSize = 0;
                            // Copies in 1 KB blocks until Read returns 0 at the end of the server
                            // stream.
                            byte[] cBuffer = new byte[1024];
                            i_iBytesSize = m_streamResponse.Read(cBuffer, 0, cBuffer.Length);
                            while (i_iBytesSize > 0)
                            {
                                m_streamLocal.Write(cBuffer, 0, i_iBytesSize);
                                i_iBytesSize = m_streamResponse.Read(cBuffer, 0, cBuffer.Length);
                            }
                            m_streamResponse.Close();
                            m_streamLocal.Close();
                        }
                    }
                    #endregion

                    #region Check that File Exists and than call UnZipDownloadedFile
                    // The zip must exist whichever source ran. A -1 from UnzipDownloadedFile is
                    // returned without another attempt.
                    if (File.Exists(s_strExtractedFilePath))
                    {
                        if (UnzipDownloadedFile(s_strExtractedFilePath) == -1)
                        {
                            return (-1);
                        }
                    }
                    else
                        return (-1);

                    #endregion

                    // Leaving here skips the increment, so the check after the loop sees a count
                    // of at most 5 and returns 0.
                    break;
                }
                #endregion

                #region Catch Exception
                catch (System.Exception f_objException)
                {
                    #region Log Exception
                    // The log names the requested file, not the zip name derived from it.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
                                      " DownloadMastersFile() , Exception", "File : " + f_strFileName + "  Message : " + f_objException.Message, (short)15);
                    #endregion

                    #region Close Streams
                    // Closing here as well lets the next pass reopen the local file for append.
                    if (m_streamResponse != null)
                        m_streamResponse.Close();

                    if (m_streamLocal != null)
                        m_streamLocal.Close();
                    #endregion

                    #region Handle cases like We cannot connect to FTPServer , then we don't need to download again and again , so return
                    // This exact message ends the method with -1 and uses none of the remaining
                    // attempts; any other exception counts as one attempt.
                    if (f_objException.Message == "Unable to connect to the remote server")
                        return (-1);
                    #endregion

                    i_iDownloadTimes++;
                }
                #endregion
            }
            // The count only exceeds 5 when the fifth attempt also threw.
            if (i_iDownloadTimes > 5)
                return -1;

            return (0);
        }

        /// <summary>
        /// Logs a completed download with its file name and the record count the caller passes,
        /// which every caller here takes from the expected time info rather than from the file.
        /// </summary>
        private void WriteSuccessLog(string f_strFileName, string f_strMethodName, int f_nNoOfRecords)
        {
            CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, f_strMethodName, " File :" + f_strFileName + " : Downloaded Successfully , Records : " + f_nNoOfRecords, (short)(ERROR_LEVEL.MINIMUM));
        }

        /// <summary>
        /// Here we will Download  Eq BSE Scrip,Index and MB masters defining time info
        /// </summary>
        /// 
        /// <returns>
        /// -1 ,Masters Downloading Failed
        ///  0 ,Masters Downloaded Successfully
        /// </returns>
        private Int16 ProcessBSEMasters()
        {
            // All four masters run even when an earlier one fails. Failures are only logged, and
            // the method always returns 0.
            Boolean b_IsAnyRecordDownload = false;
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE EQ Scrip Master  Downloading Start", (short)(ERROR_LEVEL.MINIMUM));
            if (m_bIsDownloadCanBePossible == true)
            {
                // Type 3 lets the time info choose full or incremental. If that path fails, type 0
                // forces a full download, and the result of that second call is not checked.
                if (-1 == ProcessBSEScripMasters(3, ref b_IsAnyRecordDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEMasters()", "ProcessBSEScripMasters Failed", (short)(ERROR_LEVEL.MINIMUM));
                    ProcessBSEScripMasters(0, ref b_IsAnyRecordDownload);//if T030 BSEScripMaster Fails than Download through from FTP Folder
                }
            }
            // File info is reinitialised on automatic runs, and on user-requested runs only when
            // the master's Process method marked a download.
            if (CCommonFunctions.DownloadByUser == false || b_IsAnyRecordDownload == true)
            {
                #region Initialise the m_structBSEEQScripMasterFileInfo
                if (-1 == m_objBSEDataInfo.InitialiseBSEEQScripMasterFileInfo("BSEEQScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBSEFileInfo()", "Initialize BSE EQ ScripMaster File Info Failed .", (short)ERROR_LEVEL.RED);
                }
                #endregion
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE EQ Scrip Master  Downloading End", (short)(ERROR_LEVEL.MINIMUM));

            #region For BSE Index Master
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE Index Master  Downloading Start", (short)(ERROR_LEVEL.MINIMUM));
            // The flag is cleared before each master so that one master's download does not
            // trigger another's initialisation.
            b_IsAnyRecordDownload = false;
            if (m_bIsDownloadCanBePossible == true)
            {
                if (-1 == ProcessGarnoTecMasters(ref b_IsAnyRecordDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEMasters()", "ProcessGarnoTecMasters Failed", (short)(ERROR_LEVEL.MINIMUM));
                }
            }
            if (CCommonFunctions.DownloadByUser == false || b_IsAnyRecordDownload == true)
            {
                #region Initialise the m_structBSEEQIndexMasterFileInfo
                if (-1 == m_objBSEDataInfo.InitialiseGarnoTecMasterFileInfo("GarnoTecMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGarnoTecFileInfo()", "Initialize BSE EQ Index Master File Info Failed .", (short)ERROR_LEVEL.RED);
                }
                #endregion
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE Index Master  Downloading End", (short)(ERROR_LEVEL.MINIMUM));
            #endregion

            #region For BSE EQ MB Master
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE  MB Master  Downloading Start", (short)(ERROR_LEVEL.MINIMUM));
            b_IsAnyRecordDownload = false;
            if (m_bIsDownloadCanBePossible == true)
            {
                if (-1 == ProcessBSEEQMarketBreadthMasters(ref b_IsAnyRecordDownload))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEEQMarketBreadthMasters()", "ProcessGarnoTecMasters() Failed", (short)(ERROR_LEVEL.MINIMUM));
                }
            }
            if (CCommonFunctions.DownloadByUser == false || b_IsAnyRecordDownload == true)
            {
                #region Initialise the m_structBSEEQMBMasterFileInfo
                if (-1 == m_objBSEDataInfo.InitialiseBSEMarketBreadthMasterFileInfo("BSEEQMarketBreadthMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBSEFileInfo()", "Initialize BSE EQ Mkt Breadth Master File Info Failed .", (short)ERROR_LEVEL.RED);
                }
                #endregion
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE MB Master  Downloading End", (short)(ERROR_LEVEL.MINIMUM));
            #endregion

            #region For BSE Index FaceTec FT Code Link Master
            //----------------------------------------------------BSE FT Code Link Master-------------------------------------------

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE Index Code Link Master  Downloading Start", (short)(ERROR_LEVEL.MINIMUM));
            // The FT code link master takes no download flag and has no initialisation step
            // afterwards.
            if (m_bIsDownloadCanBePossible == true)
            {
                if (-1 == ProcessGarnoTecFTCodeLinkMaster())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEEQIndexMasters()", "ProcessGarnoTecFTCodeLinkMaster Failed", (short)(ERROR_LEVEL.MINIMUM));
                }
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE Index Code Link Master  Downloading End", (short)(ERROR_LEVEL.MINIMUM));
            #endregion

            return (0);
        }

        /// <summary>
        /// This function does the operations as follows:Depending upon DownloadType it takes action
        /// ,download the necessary files , decompress them , integrity check , if failed then do necessary
        /// required thing to make them work
        /// </summary>
        /// <returns>
        /// -1 If failure
        ///  0 if success
        /// </returns>
        private Int16 ProcessBSEScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            // Type 3 consults the stored time info; any other value forces FULL, which is how
            // ProcessBSEMasters retries after a failure.
            string s_strMasterFileName = "";

            #region Calculate Download Type - FULL /INCREMENTAL/NODOWNLOAD
            string s_strMasterLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nNoOfDays = 0;
            int l_nBSEEQMBMasterMaxLastUpdateTime = 0;
            if (f_nDownLoadType == 3)
            {
                // Newest last-update time in the loaded scrip data. FindIncrementalOrFull compares
                // it with the current and previous time info to set the shared m_enumDownloadType
                // and the number of incremental days.
                l_nBSEEQMBMasterMaxLastUpdateTime = m_objBSEDataInfo.GetBSEEQMaxLastUpdateTime();
                if (-1 == FindIncrementalOrFull(l_nBSEEQMBMasterMaxLastUpdateTime,
                                                m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo,
                                                m_stPrevTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo,
                                                ref m_enumDownloadType,
                                                ref l_nNoOfDays))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEScripMasters()", "FindIncrementalOrFull() Failed ", (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }

                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    // The flag is set before the incremental check, so it stays true even when
                    // that check fails and this method returns -1.
                    IsAnyRecordDownload = true;
                    // CheckIncrementalRecords takes the download type by reference and may change
                    // it, so the branches below test the value it leaves.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo, l_nNoOfDays, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEScripMasters()", "CheckIncrementalRecords() Failed", (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }
                }

            }
            else
            {
                m_enumDownloadType = DownloadType.FULL; // Make It Full For now 
            }
            #endregion

            #region Based Upon the Download TYPE ,Download and Copy the latest BSE Scrips incremental day file

            #region FULL : In this first we need to copy Latest Full File
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                s_strMasterFileName = "BSEEQScripMaster";
                // The full master has no extension, so DownloadMastersFile fetches
                // BSEEQScripMaster.zip.
                if (-1 == DownloadMastersFile(s_strMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "DownloadMastersFile() Failed, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }

                #region For Terminal Log Message  ( 8:05 : File : BSEEQScripMaster.dat : Downloaded Successfully , Records : 314532 )
                WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                #endregion

                // This is the same lock object the incremental branch holds around PackFile. When
                // ReplaceFile returns -1, the downloaded file is passed to
                // CopyFullDownloadedFileToMain instead.
                lock (CBSEDataInfo.m_objMREBSEScrip)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(s_strMasterLocalPath + s_strMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(s_strMasterLocalPath + s_strMasterFileName, s_strMasterFileName);
                    }
                }
            }
            #endregion

            #region INCREMENTAL
            //Incremental - downoad incremental , copy it to main , update file into the database
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                #region Open Current Day and No of Day Incremental File  and write it to main folder directly and insert into database
                // Day counters run from the highest day number down to the current day. Example:
                // with l_nNoOfDays = 3 the files are 2DayIncrementalBSEEQScripMaster.dat,
                // 1DayIncrementalBSEEQScripMaster.dat and then
                // CurrentDayIncrementalBSEEQScripMaster.dat. With 0 days the loop does not run,
                // and only PackFile follows.
                for (int i_iDayCounter = (l_nNoOfDays - 1); i_iDayCounter >= 0; i_iDayCounter--)
                {
                    #region Make File Name
                    if (i_iDayCounter == 0)
                        s_strMasterFileName = "CurrentDayIncrementalBSEEQScripMaster.dat";
                    else
                        s_strMasterFileName = (i_iDayCounter.ToString() + "DayIncrementalBSEEQScripMaster.dat");
                    #endregion

                    #region Download File and put in MarketViewTerminalMasterFolder
                    long l_lInputStreamFileSize = 0;
                    // Any failure for one day returns -1, and the remaining days are not
                    // processed.
                    if (-1 == DownloadMastersFile(s_strMasterFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "DownloadMastersFile() Failed , File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }
                    #endregion

                    #region Get the File Size Of FTP Incremental File
                    // The size of the day file must pass CheckBSEScripFileSizeIntegrity before its
                    // records are used.
                    if (-1 == GetFileSize(s_strMasterFileName, out l_lInputStreamFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "GetFileSize() Failed, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }
                    #endregion

                    #region Check IntegrityFTPTPFile , If Match Than Record Size , Than only we go forward ,

                    if (-1 == m_objBSEDataInfo.CheckBSEScripFileSizeIntegrity(l_lInputStreamFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "CheckBSEScripFileSizeIntegrity() Failed, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }

                    #endregion

                    #region  Check File Exists or File is downloaded , then initialise the _structFTPEQScripMasterFileInfo and update incremental
                    // Existence is checked on the .dat name rather than on the .zip that was
                    // downloaded.
                    if (File.Exists(s_strMasterLocalPath + s_strMasterFileName) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File not exists, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }

                    // Loads the day file into the temporary scrip info whose max and min
                    // last-update times are checked below.
                    if (-1 == m_objBSEDataInfo.UpdateBSEEQScripMasterIncrementalFileInfo(s_strMasterFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "InitialiseBSEEQScripMasterFTPFileInfo() Failed, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                        return (-1);
                    }

                    #endregion

                    #region Delete Downloaded File

                    int l_nIntegrityCheckMaxLastUpdateTime = m_objBSEDataInfo.GetBSEEQTempMaxLastUpdateTime();
                    // The day file is deleted before the time check, so a failed check leaves no
                    // copy of it on disk.
                    File.Delete(s_strMasterLocalPath + s_strMasterFileName);

                    #endregion

                    #region Check File Integrity or File Updation From Terminal Tp  Max and Min Last Update Time
                    // Each day counter has its own expected pair: 0 uses CurrentDay, and 1 to 6
                    // use FirstDay to SixthDay. A counter above 6 passes without a check or a
                    // success log. Example: with counter 2, a max or min differing from
                    // SecondDayMaxTime or SecondDayMinTime returns -1.
                    int l_nMaxLastUpdateTime = m_objBSEDataInfo.GetBSEEQTempMaxLastUpdateTime();
                    int l_nMinLastUpdateTime = m_objBSEDataInfo.GetBSEEQTempMinLastUpdateTime();

                    // A match also logs that day's expected record count from the time info.
                    if (i_iDayCounter == 0)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : CurrentDayIncrementalBSEEQScripMaster.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                        #endregion
                    }

                    if (i_iDayCounter == 1)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental2.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                        #endregion
                    }

                    if (i_iDayCounter == 2)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental3.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                        #endregion
                    }

                    if (i_iDayCounter == 3)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                         l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental4.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                        #endregion
                    }

                    if (i_iDayCounter == 4)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                             l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental5.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                        #endregion
                    }

                    if (i_iDayCounter == 5)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                          l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental6.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                        #endregion
                    }



                    if (i_iDayCounter == 6)
                    {
                        if (l_nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                          l_nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                            return (-1);
                        }

                        #region For Terminal Log Message  ( 8:05 : File : BSEEQMasterIncremental7.dat : Downloaded Successfully , Records : 314532 )
                        WriteSuccessLog(s_strMasterFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                        #endregion
                    }

                    #endregion
                }

                // After all day files have been applied, the main scrip file is packed under the
                // same lock used for the full replacement.
                lock (CBSEDataInfo.m_objMREBSEScrip)
                {
                    s_strMasterFileName = "BSEEQScripMaster";
                    CDataLayer.DataLayer.PackFile(s_strMasterFileName);
                }

                #endregion
            }
            #endregion

            #endregion

            return (0);
        }

        /// <summary>
        /// This function does the operations as follows:
        /// Downloads Full File
        /// decompress file
        /// integrity check , if failed then do necessary required thing to make them work
        /// </summary>
        /// <returns>
        /// -1 If failure
        ///  0 if success
        /// </returns>
        private Int16 ProcessGarnoTecMasters(ref bool IsAnyRecordDownload)
        {
            string s_strMasterFileName = "";
            #region Calculate Download Type - FULL

            string s_strMasterLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nNoOfDays = 0;
            // This master has no incremental handling: FULL and INCREMENTAL both fetch the full
            // GarnoTecMaster file, and any other type returns 0 with the flag left false.
            int l_nBSEEQIndexMasterMaxLastUpdateTime = m_objBSEDataInfo.GetGarnoTecMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(l_nBSEEQIndexMasterMaxLastUpdateTime,
                                            m_stTerminalMastersTimeInfo.TerminalGarnoTecMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalGarnoTecMasterTimeInfo.TerminalTimeInfo,
                                            ref m_enumDownloadType,
                                            ref l_nNoOfDays))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGarnoTecMasters()", "FindIncrementalOrFull() Failed ", (short)(ERROR_LEVEL.MINIMUM));
                return (-1);
            }
            #endregion

            #region FULL : In this first we need to copy Latest Full File
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                IsAnyRecordDownload = true;
                s_strMasterFileName = "GarnoTecMaster";
                if (-1 == DownloadMastersFile(s_strMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGarnoTecMasters()", "DownloadMastersFile() Failed , File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }

                #region For Terminal Log Message  ( 8:05 : File : GarnoTecMaster.dat : Downloaded Successfully , Records : 314532 )
                WriteSuccessLog(s_strMasterFileName, "ProcessGarnoTecMasters()", m_stTerminalMastersTimeInfo.TerminalGarnoTecMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                #endregion

                // The success log has already been written before this check, and a missing file
                // returns -1 without a log entry.
                if (File.Exists(s_strMasterLocalPath + s_strMasterFileName) == false)
                {
                    return (-1);
                }

                // When ReplaceFile returns -1, CopyFullDownloadedFileToMain is used instead, while
                // the index master lock is held.
                lock (CBSEDataInfo.m_objMREBSEEQIndexMaster)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(s_strMasterLocalPath + s_strMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(s_strMasterLocalPath + s_strMasterFileName, s_strMasterFileName);
                    }
                }
            }
            #endregion

            return (0);
        }

        /// <summary>
        /// This function does the operations as follows:
        /// Downloads Full File
        /// decompress file 
        /// integrity check , if failed then do necessary required thing to make them work
        /// </summary>
        /// <returns>
        /// -1 If failure
        ///  0 if success
        /// </returns>
        private Int16 ProcessBSEEQMarketBreadthMasters(ref bool IsAnyRecordDownload)
        {
            string s_strMasterFileName = "";
            string s_strMasterLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nNoOfDays = 0;
            // Same flow as ProcessGarnoTecMasters, using the market breadth time info, file name
            // and lock object; here a missing file is also logged.
            int l_nBSEEQMBMasterMaxLastUpdateTime = m_objBSEDataInfo.GetBSEEQMBMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(l_nBSEEQMBMasterMaxLastUpdateTime,
                                            m_stTerminalMastersTimeInfo.TerminalBSEEQMBMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalBSEEQMBMasterTimeInfo.TerminalTimeInfo,
                                            ref m_enumDownloadType,
                                            ref l_nNoOfDays))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEEQMarketBreadthMasters()", "FindIncrementalOrFull() Failed", (short)(ERROR_LEVEL.MINIMUM));
                return (-1);
            }

            #region FULL : In this first we need to copy Latest Full File
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                IsAnyRecordDownload = true;
                s_strMasterFileName = "BSEEQMarketBreadthMaster";

                if (-1 == DownloadMastersFile(s_strMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEEQMarketBreadthMasters()", "DownloadMastersFile() Failed, File :" + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }

                #region For Terminal Log Message  ( 8:05 : File : BSEEQMarketBreadthMaster.dat : Downloaded Successfully , Records : 314532 )
                WriteSuccessLog(s_strMasterFileName, "ProcessBSEEQMarketBreadthMasters()", m_stTerminalMastersTimeInfo.TerminalBSEEQMBMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                #endregion
                if (File.Exists(s_strMasterLocalPath + s_strMasterFileName) == false)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEEQMarketBreadthMasters()", "File not exists", (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }

                lock (CBSEDataInfo.m_objMREBSEEQMB)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(s_strMasterLocalPath + s_strMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(s_strMasterLocalPath + s_strMasterFileName, s_strMasterFileName);
                    }
                }
            }
            #endregion

            return (0);
        }

        /// <summary>
        /// This function does the operations as follows:
        /// Downloads Full File
        /// decompress file 
        /// integrity check , if failed then do necessary required thing to make them work
        /// </summary>
        /// <returns>
        /// -1 If failure
        ///  0 if success
        /// </returns>
        private Int16 ProcessGarnoTecFTCodeLinkMaster()
        {
            string s_strMasterFileName = "";



            #region Calculate Download Type - FULL MAX and FULLMAX , FULL Means Assigned to 0

            string s_strMasterLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int l_nNoOfDays = 0;
            // Unlike the other masters here, FULLMAX is also accepted. The file name is set only
            // for the three accepted types, and the download runs under the same test, so the
            // empty name is never passed to DownloadMastersFile.
            int l_nGarnoTecFTCodeMasterMaxLastUpdateTime = m_objBSEDataInfo.GetGarnoTecFTCodeMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(l_nGarnoTecFTCodeMasterMaxLastUpdateTime,
                                            m_stTerminalMastersTimeInfo.TerminalGarnoTecFTCodeLinkMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalGarnoTecFTCodeLinkMasterTimeInfo.TerminalTimeInfo,
                                            ref m_enumDownloadType,
                                            ref l_nNoOfDays))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGarnoTecFTCodeLinkMaster()", "FindIncrementalOrFull() Failed", (short)(ERROR_LEVEL.MINIMUM));
                return (-1);
            }
            #endregion

            #region FULL : In this first we need to copy Latest Full File
            if (m_enumDownloadType == DownloadType.FULLMAX || m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                s_strMasterFileName = "GarnoTecFTCodeLinkMaster";
            }

            if (m_enumDownloadType == DownloadType.FULLMAX || m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == DownloadMastersFile(s_strMasterFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGarnoTecFTCodeLinkMaster()", "DownloadMastersFile() Failed, File : " + s_strMasterFileName, (short)(ERROR_LEVEL.MINIMUM));
                    return (-1);
                }
                #region For Terminal Log Message  ( 8:05 : File : BSEIndFTCodeLinkMaster.dat : Downloaded Successfully , Records : 314532 )
                WriteSuccessLog(s_strMasterFileName, "ProcessGarnoTecFTCodeLinkMaster()", m_stTerminalMastersTimeInfo.TerminalGarnoTecFTCodeLinkMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                #endregion
                // No existence check comes before the replace step in this method, unlike the
                // index and market breadth masters.
                lock (CBSEDataInfo.m_objMREBSEEQIndexFTCodeLinkMaster)
                {
                    if (-1 == CCommonFunctions.ReplaceFile(s_strMasterLocalPath + s_strMasterFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(s_strMasterLocalPath + s_strMasterFileName, s_strMasterFileName);
                    }
                }
            }
            #endregion

            return (0);
        }
    }
}
