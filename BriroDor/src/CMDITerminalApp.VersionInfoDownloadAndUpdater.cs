/*
 * Fetches version lists and an updater package over one of several transports, and keeps earlier
 * lists on disk so they can be compared with new ones. DownloadVersionInfo drives
 * DownloadLoginVersionFile. That method picks a source in turn (a UNC share when local download is
 * set, then the chunked web-service interface, then FTP), writes a zip into the startup folder and
 * unzips it. The Read methods then load the unzipped XML into DataSet fields, which
 * CheckForUpdatedDll compares. The download methods share the m_streamLocal and m_streamResponse
 * fields and the reachability flags, which they read and change. Each method returns 0 on success
 * and -1 on failure.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        // reads the proxy settings from the local client configuration file
        public short LoadProxyRegistrySettings()
        {
            // The path is built outside the try so the catch can delete the same file when reading
            // or parsing fails.
            string l_strConfigFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";
            try
            {
                // Clearing the three strings first means a missing config file leaves them empty
                // and returns 0, while the Proxy flag is not touched in that case and keeps its
                // earlier value.
                m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = "";
                m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = "";
                m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = "";
                XmlDocument l_objXmlDoc = new XmlDocument();
                // With no resolver set, loading the document does not fetch external DTDs or
                // entities.
                l_objXmlDoc.XmlResolver = null;
                if (File.Exists(l_strConfigFile))
                {
                    // The text is read whole and then parsed; malformed XML throws into the catch,
                    // which logs, deletes the file and returns -1.
                    l_objXmlDoc.LoadXml(File.ReadAllText(l_strConfigFile));
                    XmlElement l_objRoot = l_objXmlDoc.DocumentElement;
                    XmlNode l_objNode;
                    // Proxy defaults to true, so an absent or empty Proxy element counts as
                    // enabled.
                    bool l_bProxy = true;
                    l_objNode = l_objRoot.SelectSingleNode("Proxy");
                    if (l_objNode != null && l_objNode.InnerXml != "")
                    {
                        // The value is parsed as an integer and then turned into a bool, so "0"
                        // gives false and "1" or any other non-zero integer gives true; text such
                        // as "yes" throws FormatException and takes the catch path.
                        l_bProxy = Convert.ToBoolean(Convert.ToInt32(l_objNode.InnerXml));
                    }
                    m_stProxyRegistryValuesStructure.Proxy = l_bProxy;

                    // Values are gathered into a local struct first and copied into the member
                    // only when the proxy is enabled.
                    tagProxyRegistryValuesStructure l_stProxyValues = new tagProxyRegistryValuesStructure();
                    l_stProxyValues.Proxy = l_bProxy;
                    l_stProxyValues.ProxyRemoteAddressRegistryValue = "";
                    l_stProxyValues.ProxyUserIdRegistryValue = "";
                    l_stProxyValues.ProxyUserPasswordRegistryValue = "";

                    // SelectSingleNode with a bare name looks only at direct children of the root
                    // element; a missing element leaves the field as the empty string set above.
                    l_objNode = l_objRoot.SelectSingleNode("Proxy-Remote-Addr");
                    if (l_objNode != null)
                    {
                        l_stProxyValues.ProxyRemoteAddressRegistryValue = l_objNode.InnerXml;
                    }
                    l_objNode = l_objRoot.SelectSingleNode("Proxy-User-ID");
                    if (l_objNode != null)
                    {
                        l_stProxyValues.ProxyUserIdRegistryValue = l_objNode.InnerXml;
                    }
                    l_objNode = l_objRoot.SelectSingleNode("Proxy-User-Password");
                    if (l_objNode != null)
                    {
                        l_stProxyValues.ProxyUserPasswordRegistryValue = l_objNode.InnerXml;
                    }

                    // When the proxy is disabled, the address and credentials are blanked even if
                    // the file holds values for them.
                    if (l_bProxy)
                    {
                        m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = l_stProxyValues.ProxyRemoteAddressRegistryValue;
                        m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = l_stProxyValues.ProxyUserIdRegistryValue;
                        m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = l_stProxyValues.ProxyUserPasswordRegistryValue;
                    }
                    else
                    {
                        m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = "";
                        m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = "";
                        m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, "LoadProxyRegistrySettings()()", ex.Message, 15);
                // Because the file is removed after any failure, the next call finds no file,
                // clears the strings and returns 0.
                File.Delete(l_strConfigFile);
                return -1;
            }
            return 0;
        }

        // downloads the zipped version file from the local share, the web service or the ftp server and unzips it
        private short DownloadLoginVersionFile(string f_strFileName)
        {
            try
            {
                // The zip name comes from swapping the text after the last dot, so
                // "VersionInfo.xml" becomes "VersionInfo.zip", and a name with no dot such as
                // "VersionInfo" gets ".zip" appended.
                string l_strZipFileName = "";
                if (f_strFileName.LastIndexOf(".") != -1)
                {
                    string l_strExtension = f_strFileName.Substring(f_strFileName.LastIndexOf(".") + 1, f_strFileName.Length - f_strFileName.LastIndexOf(".") - 1);
                    l_strZipFileName = f_strFileName.Replace(l_strExtension, "zip");
                }
                else
                {
                    l_strZipFileName = f_strFileName + ".zip";
                }
                // Every source writes to this one path in the startup folder, and the unzip step
                // after the loop reads from it.
                string l_strLocalFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strZipFileName;

                // The loop normally runs once. It repeats only when a web-service transfer fails
                // and m_bWebServiceReachable is found false, so the next pass can go on to the FTP
                // branch.
                while (true)
                {
                    // Local mode is checked first and breaks out of the loop on success, so the
                    // web service and FTP are not tried. Any failure in this branch returns -1
                    // rather than falling back to another source.
                    if (TickerPlant_UI.CUIFunctions.DownloadVersionLocal)
                    {
                        try
                        {
                            int l_iLocalTimeout = 1000;
                            PingReply l_objLocalReply;
                            using (Ping l_objLocalPing = new Ping())
                            {
                                // IPAddress.Parse needs m_strFTPServer to be a literal IP address;
                                // a host name throws FormatException, which the catch below turns
                                // into -1. The ping waits at most 1000 ms.
                                l_objLocalReply = l_objLocalPing.Send(IPAddress.Parse(m_strFTPServer), l_iLocalTimeout);
                            }
                            if (l_objLocalReply.Status != IPStatus.Success)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile() ", "Message: The Given Ip Adrresss " + m_strFTPServer + " is not Accessible", 15);
                                return -1;
                            }
                            // The share is reached as a UNC path built from the server address and
                            // the folder name.
                            string l_strSharedFolder = "\\\\" + m_strFTPServer + "\\\\" + m_strFTPFolder;
                            if (!Directory.Exists(l_strSharedFolder))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile() , ", "Message: Directory " + m_strFTPFolder + " doesn't exists", 15);
                                return -1;
                            }
                            string l_strSharedFile = "\\\\" + m_strFTPServer + "\\\\" + m_strFTPFolder + "\\\\" + l_strZipFileName;
                            if (File.Exists(l_strSharedFile))
                            {
                                // Overwrite is true, so a zip left from an earlier run is
                                // replaced.
                                File.Copy(l_strSharedFile, l_strLocalFile, true);
                            }
                            else
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile() , ", "Message: " + l_strZipFileName + "  File doesn't exists", 15);
                                return -1;
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile() , Exception for Local:", ex.Message, 15);
                            return -1;
                        }
                    }

                    // Only one of the web-service or FTP branches runs per pass, chosen by these
                    // flags. If neither flag is set, nothing is downloaded and the loop ends,
                    // leaving any existing zip for the unzip step.
                    if (m_bWebServiceReachable)
                    {
                        // The offset counts bytes received so far and is sent with each request so
                        // the service returns the next chunk.
                        int l_iOffset = 0;
                        short l_shtLastChunk = 0;
                        int l_iTotalLength = 0;
                        byte[] l_byarrFileData = null;
                        bool l_bRetry = false;
                        // For example, if a 2500-byte file comes back in chunks of 1024, 1024 and
                        // 452 bytes, the requests carry offsets 0, 1024 and 2048. The loop stops
                        // once the call sets l_shtLastChunk to a non-zero value.
                        while (l_shtLastChunk == 0)
                        {
                            // The request is pipe-separated key=value text, for example
                            // "0=2|1=VersionInfo.zip|2=1024", sent as ASCII bytes.
                            string l_strRequest = "0=2|1=" + l_strZipFileName + "|2=" + l_iOffset;
                            byte[] l_byarrRequest = Encoding.ASCII.GetBytes(l_strRequest);
                            byte[] l_byarrChunk = null;
                            if (-1 == GetDownloadDataFromWebServiceInterface(l_byarrRequest, out l_byarrChunk, out l_iTotalLength, out l_shtLastChunk))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile()", "GetDownloadDataFromWebServiceInterface Failed for File : " + f_strFileName, 15);
                                // A failure that also leaves the reachability flag false makes the
                                // outer loop run again instead of returning.
                                if (!m_bWebServiceReachable)
                                {
                                    l_bRetry = true;
                                    break;
                                }
                                return -1;
                            }
                            if (l_byarrFileData == null)
                            {
                                // The buffer is sized once, from the total length reported with
                                // the first reply. Later chunks are copied in at the running
                                // offset, so a chunk reaching past that total throws into the
                                // outer catch.
                                l_byarrFileData = new byte[l_iTotalLength];
                            }
                            // A null chunk ends the loop and drops the buffer, so no file is
                            // written on this pass.
                            if (l_byarrChunk == null)
                            {
                                l_shtLastChunk = 1;
                                l_byarrFileData = null;
                            }
                            if (l_byarrChunk != null)
                            {
                                Buffer.BlockCopy(l_byarrChunk, 0, l_byarrFileData, l_iOffset, l_byarrChunk.Length);
                                l_iOffset += l_byarrChunk.Length;
                            }
                        }
                        if (l_bRetry)
                        {
                            continue;
                        }
                        if (l_byarrFileData != null)
                        {
                            // The old zip is deleted before writing so the file holds exactly the
                            // assembled bytes.
                            if (File.Exists(l_strLocalFile))
                            {
                                File.Delete(l_strLocalFile);
                            }
                            FileStream l_objFileStream = new FileStream(l_strLocalFile, FileMode.Create, FileAccess.Write);
                            BinaryWriter l_objBinaryWriter = new BinaryWriter(l_objFileStream, Encoding.UTF8);
                            // BinaryWriter.Write(byte[]) writes the raw bytes; the UTF8 encoding
                            // passed to the writer only affects string writes.
                            l_objBinaryWriter.Write(l_byarrFileData);
                            l_objBinaryWriter.Close();
                            l_objFileStream.Close();
                        }
                    }
                    else if (m_bHostReachable)
                    {
                        // The FTP branch pings first. A failed ping clears m_bHostReachable, so
                        // this branch is skipped on later calls until something sets the flag
                        // again.
                        Ping l_objHostPing = new Ping();
                        int l_iHostTimeout = 1000;
                        PingReply l_objHostReply = l_objHostPing.Send(IPAddress.Parse(m_strFTPServer), l_iHostTimeout);
                        if (l_objHostReply.Status != IPStatus.Success)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile() ", "Message: The Given Ip Adrresss " + m_strFTPServer + " is not Accessible", 15);
                            m_bHostReachable = false;
                            return -1;
                        }
                        // If a zip already exists locally, the stream appends and the request asks
                        // the server to start at the existing length, which resumes a partial
                        // download. For example, a 3000-byte leftover file gives ContentOffset
                        // 3000.
                        long l_lContentOffset = 0;
                        if (!File.Exists(l_strLocalFile))
                        {
                            m_streamLocal = new FileStream(l_strLocalFile, FileMode.Create, FileAccess.Write, FileShare.None);
                        }
                        else
                        {
                            m_streamLocal = new FileStream(l_strLocalFile, FileMode.Append, FileAccess.Write, FileShare.None);
                            l_lContentOffset = m_streamLocal.Length;
                        }
                        m_objwebRequest = (FtpWebRequest)WebRequest.Create("ftp://" + m_strFTPServer + "//" + m_strFTPFolder + "//" + l_strZipFileName);
                        m_objwebRequest.Credentials = new NetworkCredential(m_strFTPUserName, m_strFTPUserPassword);
                        m_objwebRequest.UseBinary = true;
                        m_objwebRequest.ContentOffset = l_lContentOffset;
                        // UsePassive false selects active-mode FTP, in which the server opens the
                        // data connection back to this machine.
                        m_objwebRequest.UsePassive = false;
                        m_objwebRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                        try
                        {
                            m_ObjwebResponse = (FtpWebResponse)m_objwebRequest.GetResponse();
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile()", "File : " + f_strFileName + " , Message(FTP) : " + ex.Message, 15);
                            if (m_streamResponse != null)
                            {
                                m_streamResponse.Close();
                            }
                            if (m_streamLocal != null)
                            {
                                m_streamLocal.Close();
                            }
                            // Only this exact message text marks the host unreachable and returns;
                            // other errors leave m_bHostReachable as it was.
                            if (ex.Message == "Unable to connect to the remote server")
                            {
                                m_bHostReachable = false;
                                return -1;
                            }
                        }
                        m_streamResponse = m_ObjwebResponse.GetResponseStream();
                        // Each read waits up to 30 seconds, and a timeout throws into the outer
                        // catch.
                        m_streamResponse.ReadTimeout = 30000;
                        int l_iBytesRead = 0;
                        // Data moves through a 1024-byte buffer until Read returns 0 at the end of
                        // the stream.
                        byte[] l_byarrBuffer = new byte[1024];
                        l_iBytesRead = m_streamResponse.Read(l_byarrBuffer, 0, l_byarrBuffer.Length);
                        while (l_iBytesRead > 0)
                        {
                            m_streamLocal.Write(l_byarrBuffer, 0, l_iBytesRead);
                            l_iBytesRead = m_streamResponse.Read(l_byarrBuffer, 0, l_byarrBuffer.Length);
                        }
                        m_streamResponse.Close();
                        m_streamLocal.Close();
                    }
                    // Ends the loop after a web-service or FTP pass, including a pass where
                    // neither branch ran.
                    break;
                }

                // Unzip runs only if the zip exists, so a pass that produced no file still returns
                // 0.
                if (File.Exists(l_strLocalFile) && -1 == UnzipVersionInfoFile(l_strLocalFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile()", "UnzipVersionInfoFile failed for File : " + f_strFileName, 15);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile()", "File : " + f_strFileName + " , Message : " + ex.Message, 15);
                if (m_streamResponse != null)
                {
                    m_streamResponse.Close();
                }
                if (m_streamLocal != null)
                {
                    m_streamLocal.Close();
                }
                return -1;
            }
            return 0;
        }

        // unzips the downloaded version file into the startup folder and deletes the zip
        private short UnzipVersionInfoFile(string l_strFile)
        {
            // Only an empty string is rejected here; a path to a missing file reaches the unzip
            // call and fails there.
            if (l_strFile == "")
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipVersionInfoFile()", "l_strFile blank found", 15);
                return -1;
            }
            try
            {
                try
                {
                    // The archive is extracted into the startup folder, so an archive holding
                    // VersionInfo.xml puts it where ReadVersionInfo looks for it.
                    CZipWrapper.UnZipTo(l_strFile, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\");
                }
                catch (ApplicationException ex)
                {
                    // An ApplicationException from the zip wrapper is logged on its own, and any
                    // other exception goes to the outer catch; in both cases -1 is returned and
                    // the zip stays on disk.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipDownloadedFile() failed", "File : " + l_strFile + " ZipWrapper_Error  : " + ex.Message, 15);
                    return -1;
                }
                // The zip is deleted only after a successful unzip.
                File.Delete(l_strFile);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipDownloadedFile()", ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// A missing file counts as success and leaves m_objPrevLoginVersionInfoDataSet unchanged,
        /// so it may be null or hold an earlier load. An existing file is read into a new DataSet,
        /// with the schema inferred from the XML.
        /// </summary>
        private short ReadPreviousLoginVersionInfo()
        {
            string l_strFileName = "PreviousLoginVersionInfo.xml";
            try
            {
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strFileName;
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }
                m_objPrevLoginVersionInfoDataSet = new DataSet();
                m_objPrevLoginVersionInfoDataSet.ReadXml(l_strFilePath);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " ReadPreviousLoginVersionInfo(), File : " + l_strFileName, ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// Uses the same pattern as ReadPreviousLoginVersionInfo, but for LoginVersionInfo.xml and
        /// m_objCurrentLoginVersionInfoDataSet; a missing file returns 0 and leaves the field as it
        /// was.
        /// </summary>
        private short ReadLoginVersionInfo()
        {
            string l_strFileName = "LoginVersionInfo.xml";
            try
            {
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strFileName;
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }
                m_objCurrentLoginVersionInfoDataSet = new DataSet();
                m_objCurrentLoginVersionInfoDataSet.ReadXml(l_strFilePath);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " ReadLoginVersionInfo(), File : " + l_strFileName, ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// When LoginVersionInfo.xml exists, its content ends up in PreviousLoginVersionInfo.xml
        /// and the current file no longer exists. When it is absent, nothing changes and 0 is
        /// returned.
        /// </summary>
        private short RenameLoginVersionInfo()
        {
            try
            {
                string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
                if (File.Exists(l_strPath + "LoginVersionInfo.xml"))
                {
                    // File.Replace needs the destination file to exist, so an empty one is created
                    // first.
                    if (!File.Exists(l_strPath + "PreviousLoginVersionInfo.xml"))
                    {
                        FileStream l_objFileStream = new FileStream(l_strPath + "PreviousLoginVersionInfo.xml", FileMode.CreateNew);
                        l_objFileStream.Close();
                    }
                    // A null backup name means the replaced previous file is discarded, and true
                    // ignores errors when merging file metadata.
                    File.Replace(l_strPath + "LoginVersionInfo.xml", l_strPath + "PreviousLoginVersionInfo.xml", null, true);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " RenameLoginVersuionInfo()", "RenameLoginVersuionInfo() Failed" + ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// Loads PreviousVersionInfo.xml into m_objPrevVersionInfoDataSet using the same
        /// missing-file rule. CheckForUpdatedDll treats a null or table-less previous set as a
        /// change.
        /// </summary>
        private short ReadPreviousVersionInfo()
        {
            string l_strFileName = "PreviousVersionInfo.xml";
            try
            {
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strFileName;
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }
                m_objPrevVersionInfoDataSet = new DataSet();
                m_objPrevVersionInfoDataSet.ReadXml(l_strFilePath);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " ReadLoginVersionInfo(), File : " + l_strFileName, ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// Loads VersionInfo.xml, unzipped by the download step, into
        /// m_objCurrentVersionInfoDataSet; a missing file returns 0 and leaves the field as it was.
        /// </summary>
        private short ReadVersionInfo()
        {
            string l_strFileName = "VersionInfo.xml";
            try
            {
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strFileName;
                if (!File.Exists(l_strFilePath))
                {
                    return 0;
                }
                m_objCurrentVersionInfoDataSet = new DataSet();
                m_objCurrentVersionInfoDataSet.ReadXml(l_strFilePath);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " ReadLoginVersionInfo(), File : " + l_strFileName, ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// Downloads and unzips VersionInfo.zip, then reads the previous and current lists,
        /// stopping with -1 at the first step that fails.
        /// </summary>
        public short DownloadVersionInfo()
        {
            try
            {
                // With domain login enabled, the web service is marked reachable before
                // downloading, so DownloadLoginVersionFile uses the chunked interface unless local
                // mode is set.
                if (CCommonFunctions.m_bDomainLoginEnabled)
                {
                    m_bWebServiceReachable = true;
                }
                if (-1 == DownloadLoginVersionFile("VersionInfo.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadVersionInfo()", "DownloadVersionFile() Failed", 15);
                    return -1;
                }
                // Both lists are read after the download, so the current set reflects the file
                // just unzipped.
                if (-1 == ReadPreviousVersionInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadVersionInfo()", "ReadPreviousVersionInfo() Failed", 15);
                    return -1;
                }
                if (-1 == ReadVersionInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadVersionInfo()", "ReadVersionInfo() Failed", 15);
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadVersionInfo()", ex.Message, 15);
                return -1;
            }
        }

        // compares the current version list with the previous one and flags a change in any referenced dll
        public short CheckForUpdatedDll()
        {
            // Refreshes both lists through DownloadVersionInfo, then sets m_bChangeInDLL when any
            // referenced dll is new or has a different version; this method never sets the flag to
            // false.
            try
            {
                if (-1 == DownloadVersionInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " CheckForUpdatedDll()", "DownloadVersionInfo() Failed", 15);
                    return -1;
                }
                // With no previous list there is nothing to compare, so the method reports a
                // change in the else branch below.
                if (m_objPrevVersionInfoDataSet != null && m_objPrevVersionInfoDataSet.Tables.Count > 0)
                {
                    // If a previous list exists but the current one does not, the method logs and
                    // returns -1.
                    if (m_objCurrentVersionInfoDataSet != null && m_objCurrentVersionInfoDataSet.Tables.Count > 0)
                    {
                        if (m_objCurrentVersionInfoDataSet.Tables[0].Rows.Count > 0)
                        {
                            int l_iRowCount = m_objCurrentVersionInfoDataSet.Tables[0].Rows.Count;
                            // Only rows whose xReferenceFlag is true are compared.
                            // Convert.ToBoolean on the text accepts "True" or "False" in any case,
                            // but "1" throws FormatException, which ends in -1.
                            for (short l_shtIndex = 0; l_shtIndex < l_iRowCount; l_shtIndex++)
                            {
                                string l_strDLLName = m_objCurrentVersionInfoDataSet.Tables[0].Rows[l_shtIndex]["sDLLName"].ToString();
                                if (Convert.ToBoolean(m_objCurrentVersionInfoDataSet.Tables[0].Rows[l_shtIndex]["xReferenceFlag"].ToString()))
                                {
                                    DataView l_objPrevView = m_objPrevVersionInfoDataSet.Tables[0].DefaultView;
                                    // Single quotes are doubled for the filter expression, so a
                                    // name such as a'b.dll becomes 'a''b.dll'. The filter stays
                                    // set on the previous table's default view after this method
                                    // returns.
                                    l_objPrevView.RowFilter = "sDLLName ='" + l_strDLLName.Replace("'", "''") + "'";
                                    if (l_objPrevView.Count > 0)
                                    {
                                        // For example, a current sVersionNo of 1.0.2 against a
                                        // previous 1.0.1 sets the flag and returns at once: the
                                        // remaining rows are not examined and VersionInfo.xml is
                                        // kept.
                                        if (m_objCurrentVersionInfoDataSet.Tables[0].Rows[l_shtIndex]["sVersionNo"].ToString() == l_objPrevView[0]["sVersionNo"].ToString())
                                        {
                                            continue;
                                        }
                                        m_bChangeInDLL = true;
                                        return 0;
                                    }
                                    // A referenced dll that is missing from the previous list also
                                    // counts as a change.
                                    if (Convert.ToBoolean(m_objCurrentVersionInfoDataSet.Tables[0].Rows[l_shtIndex]["xReferenceFlag"].ToString()))
                                    {
                                        m_bChangeInDLL = true;
                                        return 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " CheckForUpdatedDll()", "CheckForUpdatedDll() Failed", 15);
                        return -1;
                    }
                }
                else
                {
                    m_bChangeInDLL = true;
                    return 0;
                }
                // This point is reached only when every referenced dll matched, or when the
                // current table had no rows; only then is VersionInfo.xml deleted.
                File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\VersionInfo.xml");
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " CheckForUpdatedDll()", ex.Message, 15);
                return -1;
            }
        }

        // downloads the zipped updater file into the TempUpdater folder, trying up to five times
        private short DownloadUpdaterFile(string f_strFileName)
        {
            // The attempt counter advances only when an exception is caught, and every other
            // outcome returns on the first pass, so the five attempts apply to thrown exceptions
            // only.
            int l_iAttempt = 1;
            while (l_iAttempt <= 5)
            {
                if (l_iAttempt != 1)
                {
                    // This method does not open these shared streams itself; before each retry it
                    // closes whatever the fields hold.
                    if (m_streamResponse != null)
                    {
                        m_streamResponse.Close();
                    }
                    if (m_streamLocal != null)
                    {
                        m_streamLocal.Close();
                    }
                }
                try
                {
                    string l_strZipFileName = "";
                    // Maps the name to a zip name the same way DownloadLoginVersionFile does, for
                    // example "Updater.exe" to "Updater.zip".
                    if (f_strFileName.LastIndexOf(".") != -1)
                    {
                        string l_strExtension = f_strFileName.Substring(f_strFileName.LastIndexOf(".") + 1, f_strFileName.Length - f_strFileName.LastIndexOf(".") - 1);
                        l_strZipFileName = f_strFileName.Replace(l_strExtension, "zip");
                    }
                    else
                    {
                        l_strZipFileName = f_strFileName + ".zip";
                    }
                    // TempUpdater is created on demand, and the zip is saved inside it.
                    if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater"))
                    {
                        Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater");
                    }
                    string l_strLocalFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater\\" + l_strZipFileName;

                    // The local branch does not ping first and has no fallback: a missing share
                    // file returns -1 without another attempt.
                    if (TickerPlant_UI.CUIFunctions.DownloadVersionLocal)
                    {
                        string l_strSharedFile = "\\\\" + m_strFTPServer + "\\\\" + m_strFTPFolder + "\\\\" + l_strZipFileName;
                        if (File.Exists(l_strSharedFile))
                        {
                            File.Copy(l_strSharedFile, l_strLocalFile, true);
                        }
                        else
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadLoginVersionFile()", "Message : " + l_strZipFileName + " File doesn't exists", 15);
                            return -1;
                        }
                    }
                    else if (m_bWebServiceReachable)
                    {
                        // Uses the same chunked transfer as DownloadLoginVersionFile, but a failed
                        // call returns -1 at once, with no retry and no switch to another source.
                        int l_iOffset = 0;
                        short l_shtLastChunk = 0;
                        int l_iTotalLength = 0;
                        byte[] l_byarrFileData = null;
                        while (l_shtLastChunk == 0)
                        {
                            string l_strRequest = "0=2|1=" + l_strZipFileName + "|2=" + l_iOffset;
                            byte[] l_byarrRequest = Encoding.ASCII.GetBytes(l_strRequest);
                            byte[] l_byarrChunk = null;
                            if (-1 == GetDownloadDataFromWebServiceInterface(l_byarrRequest, out l_byarrChunk, out l_iTotalLength, out l_shtLastChunk))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadUpdaterFile()", "GetDownloadDataFromWebServiceInterface Failed for File : " + f_strFileName, 15);
                                return -1;
                            }
                            if (l_byarrFileData == null)
                            {
                                l_byarrFileData = new byte[l_iTotalLength];
                            }
                            if (l_byarrChunk == null)
                            {
                                l_shtLastChunk = 1;
                                l_byarrFileData = null;
                            }
                            if (l_byarrChunk != null)
                            {
                                Buffer.BlockCopy(l_byarrChunk, 0, l_byarrFileData, l_iOffset, l_byarrChunk.Length);
                                l_iOffset += l_byarrChunk.Length;
                            }
                        }
                        if (l_byarrFileData != null)
                        {
                            if (File.Exists(l_strLocalFile))
                            {
                                File.Delete(l_strLocalFile);
                            }
                            FileStream l_objFileStream = new FileStream(l_strLocalFile, FileMode.Create, FileAccess.Write);
                            BinaryWriter l_objBinaryWriter = new BinaryWriter(l_objFileStream, Encoding.UTF8);
                            l_objBinaryWriter.Write(l_byarrFileData);
                            l_objBinaryWriter.Close();
                            l_objFileStream.Close();
                        }
                    }

                    // The zip is unzipped into the same TempUpdater folder. If neither source ran,
                    // any zip left there from earlier is what gets unzipped.
                    string l_strUnzipFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater\\";
                    if (File.Exists(l_strLocalFile) && -1 == UnzipUpdaterFile(l_strLocalFile, l_strUnzipFolder))
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " DownloadUpdaterFile()", "File : " + f_strFileName + " , Message : " + ex.Message, 15);
                    // An unreachable server ends the attempts at once instead of counting toward
                    // the five.
                    if (ex.Message == "Unable to connect to the remote server")
                    {
                        if (m_streamResponse != null)
                        {
                            m_streamResponse.Close();
                        }
                        if (m_streamLocal != null)
                        {
                            m_streamLocal.Close();
                        }
                        return -1;
                    }
                    l_iAttempt++;
                    continue;
                }
                return 0;
            }
            // Reached only after five caught exceptions.
            if (m_streamLocal != null)
            {
                m_streamLocal.Close();
            }
            if (m_streamResponse != null)
            {
                m_streamResponse.Close();
            }
            return -1;
        }

        /// <summary>
        /// Extracts f_strFile into f_strUnZipToFolder and deletes the zip on success. TempUpdater
        /// is created whether or not it is the target, and an empty path returns -1.
        /// </summary>
        private short UnzipUpdaterFile(string f_strFile, string f_strUnZipToFolder)
        {
            if (f_strFile == "")
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipUpdaterFile()", "lstrFile is blank", 15);
                return -1;
            }
            try
            {
                if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater"))
                {
                    Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempUpdater");
                }
                try
                {
                    CZipWrapper.UnZipTo(f_strFile, f_strUnZipToFolder);
                }
                catch (ApplicationException ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipUpdaterFile()", "File : " + f_strFile + " ZipWrapper_Error  : " + ex.Message, 15);
                    return -1;
                }
                File.Delete(f_strFile);
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " UnzipUpdaterFile()", "File : " + f_strFile + " , Message : " + ex.Message, 15);
                return -1;
            }
        }

        // writes the login details entered on the login form to TempLoginInfo.dat
        public short SaveLoginInfo()
        {
            try
            {
                // The struct is reset so that nothing from an earlier call survives. Its size
                // comes from Marshal.SizeOf, which follows the struct's marshalling layout.
                m_objtagTerminalLoginInfo = default(tagTerminalLoginInfo);
                int l_iStructSize = Marshal.SizeOf(m_objtagTerminalLoginInfo);
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempLoginInfo.dat";
                if (File.Exists(l_strFilePath))
                {
                    File.Delete(l_strFilePath);
                }
                // Each field is a fresh 101-byte array, and the form's bytes are copied to its
                // start with the rest left as zeros. For example, an 8-byte user id fills bytes 0
                // to 7 and 93 zeros follow. A source longer than 101 bytes makes BlockCopy throw,
                // so the method returns -1 after the old file has already been deleted.
                m_objtagTerminalLoginInfo.UserId = new byte[101];
                Buffer.BlockCopy(m_objFrmLogin.UserID, 0, m_objtagTerminalLoginInfo.UserId, 0, m_objFrmLogin.UserID.Length);
                m_objtagTerminalLoginInfo.Password = new byte[101];
                Buffer.BlockCopy(m_objFrmLogin.Password, 0, m_objtagTerminalLoginInfo.Password, 0, m_objFrmLogin.Password.Length);
                m_objtagTerminalLoginInfo.NewPassword = new byte[101];
                Buffer.BlockCopy(m_objFrmLogin.NewPassword, 0, m_objtagTerminalLoginInfo.NewPassword, 0, m_objFrmLogin.NewPassword.Length);
                m_objtagTerminalLoginInfo.ConfrmPassword = new byte[101];
                Buffer.BlockCopy(m_objFrmLogin.ConfrmPassword, 0, m_objtagTerminalLoginInfo.ConfrmPassword, 0, m_objFrmLogin.ConfrmPassword.Length);
                m_objtagTerminalLoginInfo.DownloadMasters = m_objFrmLogin.m_ChkDownload.Checked;
                m_objtagTerminalLoginInfo.RememberMe = m_objFrmLogin.m_ChKRememberMe.Checked;

                // File.Create makes a new empty file at the path that was just cleared.
                BinaryWriter l_objBinaryWriter = new BinaryWriter(File.Create(l_strFilePath));
                IntPtr l_ptrBuffer;
                byte[] l_byarrData = new byte[l_iStructSize];
                // The struct is marshalled into unmanaged memory, copied into the byte array and
                // then freed, so the file holds exactly l_iStructSize bytes in marshalled layout.
                l_ptrBuffer = Marshal.AllocCoTaskMem(l_byarrData.Length);
                Marshal.StructureToPtr(m_objtagTerminalLoginInfo, l_ptrBuffer, true);
                Marshal.Copy(l_ptrBuffer, l_byarrData, 0, l_byarrData.Length);
                Marshal.FreeCoTaskMem(l_ptrBuffer);
                l_objBinaryWriter.Write(l_byarrData);
                // Closing the writer also closes the underlying file stream.
                l_objBinaryWriter.Close();
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " SaveLoginInfo()", "SaveLoginInfo() Failed" + ex.Message, 15);
                return -1;
            }
        }

        /// <summary>
        /// Works like RenameLoginVersionInfo with the names passed in, for example
        /// ("VersionInfo.xml", "PreviousVersionInfo.xml"): the previous file is created empty if
        /// needed and then replaced by the current one.
        /// </summary>
        private short RenameVersionInfo(string f_strCurrentFileName, string f_strPrevFileName)
        {
            try
            {
                string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
                if (File.Exists(l_strPath + f_strCurrentFileName))
                {
                    if (!File.Exists(l_strPath + f_strPrevFileName))
                    {
                        FileStream l_objFileStream = new FileStream(l_strPath + f_strPrevFileName, FileMode.CreateNew);
                        l_objFileStream.Close();
                    }
                    File.Replace(l_strPath + f_strCurrentFileName, l_strPath + f_strPrevFileName, null, true);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " SaveLoginInfo()", "SaveLoginInfo() Failed" + ex.Message, 15);
                return -1;
            }
        }

        // deletes the *.TMP files left in the startup folder
        public short DeleteTempFiles()
        {
            try
            {
                // the files are named "<startup>\NAME.TMP": listed as README's Notes say (under Mono each is one name
                // beside the startup folder, and the folder "<startup>\" does not exist)
                string l_strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
                string[] l_objTempFiles = Directory.GetFiles(Path.GetDirectoryName(l_strPath), Path.GetFileName(l_strPath) + "\\*.TMP");
                // Files are deleted one by one, so the first failure stops the loop, leaves the
                // remaining files and returns -1.
                for (short l_shtIndex = 0; l_shtIndex < l_objTempFiles.Length; l_shtIndex++)
                {
                    File.Delete(l_objTempFiles[l_shtIndex]);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP, " SaveLoginInfo()", "SaveLoginInfo() Failed" + ex.Message, 15);
                return -1;
            }
        }
    }
}
