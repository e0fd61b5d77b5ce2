// The updater. The terminal (046 BriroDor) downloads Updater.exe into its startup folder, starts it and exits:
//   at start-up (Program.cs):            Updater.exe FULL -1 HOSTREACHABLE URL
//   after its version check (CMDITerminalApp.PostLoginPrivilegesAndVersion.cs):     Updater.exe FULL TERMINALPROCESSID HOSTREACHABLE URL DOMAINLOGIN
// FULL (True/False) updates every file that VersionInfo.xml lists, else those new or changed against
// PreviousVersionInfo.xml; URL is the download web service's. HOSTREACHABLE, which chooses the terminal's FTP route,
// is not used: the files come through the web service, or from the share that LocalClientConfig.xml's
// VersionLocalSettings names when its DownloadVersionLocal is 1.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Updater.TPDownloadWebService;

namespace Updater
{
    static class Program
    {
        private const string UPDATER_FILE_NAME_PROGRAM = "Program.cs";
        private const string TERMINAL_EXE_FILE_NAME = "BriroDor.exe";

        private static readonly string s_strStartupPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        private static readonly string s_strTempPath = s_strStartupPath + CCommonConstants.LORVADEX_TEMP_DLL_FOLDER_STRING;
        private static readonly WELNORIXDownloadWebService s_objDownloadWebService = new WELNORIXDownloadWebService();
        // "\\server\\folder\\" when the version files are copied from a share
        private static string s_strSharedFolder = null;

        [STAThread]
        static void Main(string[] args)
        {
            if (-1 == Update(args))
            {
                CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "Main()", "Update failed, the installed files are left as they were");
            }
            StartTerminal();
        }

        // Downloads and unzips every file to update into the temp folder first; only when all came, replaces them in the
        // startup folder and saves the new version information as PreviousVersionInfo.xml.
        private static short Update(string[] args)
        {
            // the files unzipped into the temp folder, VersionInfo.xml first
            List<string> l_lstFiles = new List<string>();
            try
            {
                if (args.Length < 4)
                {
                    CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "Update()", "Arguments: FULL PROCESSID HOSTREACHABLE DOWNLOADWEBSERVICEURL [DOMAINLOGIN]");
                    return -1;
                }
                bool l_bFull = Convert.ToBoolean(args[0]);
                int l_nProcessId = Convert.ToInt32(args[1]);
                if (l_nProcessId != -1)
                {
                    WaitForProcessEnd(l_nProcessId);
                }
                ReadLocalClientConfig(args.Length > 4 && Convert.ToBoolean(args[4]));
                s_objDownloadWebService.Url = args[3];
                Directory.CreateDirectory(s_strTempPath);

                if (-1 == DownloadFile(CCommonConstants.LORVADEX_VERSIONINFO_FILENAME, l_lstFiles))
                {
                    return -1;
                }
                DataSet l_objCurrentVersionInfo = new DataSet();
                ReadXml(l_objCurrentVersionInfo, s_strTempPath + "\\" + CCommonConstants.LORVADEX_VERSIONINFO_FILENAME);
                DataSet l_objPrevVersionInfo = new DataSet();
                if (File.Exists(s_strStartupPath + CCommonConstants.LORVADEX_PREVIOUS_VERSIONINFO_FILENAME))
                {
                    ReadXml(l_objPrevVersionInfo, s_strStartupPath + CCommonConstants.LORVADEX_PREVIOUS_VERSIONINFO_FILENAME);
                }

                // the list names its files under sDLLName, as the terminal's CheckForUpdatedDll (CMDITerminalApp.VersionInfoDownloadAndUpdater.cs) reads it
                foreach (DataRow l_objRow in l_objCurrentVersionInfo.Tables[0].Rows)
                {
                    string l_strFileName = l_objRow[CCommonConstants.LORVADEX_DLLNAME_COLUMN_STRING].ToString().Trim();
                    string l_strVersionNo = l_objRow[CCommonConstants.LORVADEX_VERSIONNO_COLUMN_STRING].ToString().Trim();
                    if ((l_bFull || !IsInstalled(l_objPrevVersionInfo, l_strFileName, l_strVersionNo)) && -1 == DownloadFile(l_strFileName, l_lstFiles))
                    {
                        return -1;
                    }
                }

                // VersionInfo.xml goes last, as PreviousVersionInfo.xml
                for (int l_nIndex = l_lstFiles.Count - 1; l_nIndex >= 0; l_nIndex--)
                {
                    string l_strTarget = s_strStartupPath + (l_nIndex == 0 ? CCommonConstants.LORVADEX_PREVIOUS_VERSIONINFO_FILENAME : l_lstFiles[l_nIndex]);
                    Directory.CreateDirectory(Path.GetDirectoryName(l_strTarget));
                    File.Copy(s_strTempPath + "\\" + l_lstFiles[l_nIndex], l_strTarget, true);
                }
                // The terminal keeps the login version file that sent it here; updated, it is the previous one.
                if (File.Exists(s_strStartupPath + CCommonConstants.LORVADEX_LOGIN_VERSIONINFO_FILENAME))
                {
                    File.Copy(s_strStartupPath + CCommonConstants.LORVADEX_LOGIN_VERSIONINFO_FILENAME, s_strStartupPath + CCommonConstants.LORVADEX_PREVIOUS_LOGIN_VERSIONINFO_FILENAME, true);
                    File.Delete(s_strStartupPath + CCommonConstants.LORVADEX_LOGIN_VERSIONINFO_FILENAME);
                }
                CErrorLog.WriteSuccessLog(UPDATER_FILE_NAME_PROGRAM, "Update()", (l_lstFiles.Count - 1) + " file(s) updated");
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "Update()", ex.Message);
                return -1;
            }
            finally
            {
                try
                {
                    foreach (string l_strFile in l_lstFiles)
                    {
                        File.Delete(s_strTempPath + "\\" + l_strFile);
                    }
                    if (Directory.Exists(s_strTempPath))
                    {
                        Directory.Delete(s_strTempPath, true);
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "Update()", "Temp folder not removed: " + ex.Message);
                }
            }
        }

        private static void WaitForProcessEnd(int f_nProcessId)
        {
            try
            {
                Process l_objProcess = Process.GetProcessById(f_nProcessId);
                // Mono's WaitForExit returns at once for a process that it did not start; HasExited is right on both.
                while (!l_objProcess.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
            catch (ArgumentException)
            {
                // it has already ended
            }
        }

        // The proxy keys, read as the terminal reads them (LoadProxyRegistrySettings, GetDownloadDataFromWebServiceInterface),
        // and the share of the version files (ReadVersionConfiguration).
        private static void ReadLocalClientConfig(bool f_bDomainLogin)
        {
            string l_strConfigFile = s_strStartupPath + CCommonConstants.LORVADEX_LOCAL_CONFIG_XML_FILE_NAME;
            if (!File.Exists(l_strConfigFile))
            {
                return;
            }
            XmlDocument l_objXmlDoc = new XmlDocument();
            l_objXmlDoc.XmlResolver = null;
            using (FileStream l_objStream = new FileStream(l_strConfigFile, FileMode.Open, FileAccess.Read))
            {
                l_objXmlDoc.Load(l_objStream);
            }
            XmlElement l_objRoot = l_objXmlDoc.DocumentElement;

            string l_strProxy = ConfigValue(l_objRoot, CCommonConstants.LORVADEX_IS_PROXY);
            string l_strRemoteAddress = ConfigValue(l_objRoot, CCommonConstants.LORVADEX_PROXY_REMOTE_ADDR_KEY_NAME);
            if ((l_strProxy == "" || Convert.ToBoolean(Convert.ToInt32(l_strProxy))) && l_strRemoteAddress != "")
            {
                WebProxy l_objWebProxy = new WebProxy("http://" + l_strRemoteAddress.Substring(0, l_strRemoteAddress.LastIndexOf(':')) + "/", true);
                if (f_bDomainLogin)
                {
                    l_objWebProxy.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    l_objWebProxy.Credentials = new NetworkCredential(ConfigValue(l_objRoot, CCommonConstants.LORVADEX_PROXY_USER_ID_KEY_NAME),
                        ConfigValue(l_objRoot, CCommonConstants.LORVADEX_PROXY_USER_PASSWORD_KEY_NAME));
                }
                s_objDownloadWebService.Proxy = l_objWebProxy;
            }

            XmlNode l_objVersionLocal = l_objRoot.SelectSingleNode(CCommonConstants.LORVADEX_SETTINGS_VERSIONLOCAL);
            string l_strDownloadVersionLocal = ConfigValue(l_objRoot, CCommonConstants.LORVADEX_SETTINGS_DOWNLOADVERSIONLOCAL);
            if (l_strDownloadVersionLocal != "" && Convert.ToBoolean(Convert.ToInt32(l_strDownloadVersionLocal)) && l_objVersionLocal != null)
            {
                s_strSharedFolder = "\\\\" + l_objVersionLocal.Attributes[CCommonConstants.LORVADEX_SERVER_STRING].Value + "\\\\"
                    + l_objVersionLocal.Attributes[CCommonConstants.LORVADEX_FOLDER_STRING].Value + "\\\\";
            }
        }

        // Through a stream: given a path, ReadXml takes it for a URI, in which a backslash is a separator.
        private static void ReadXml(DataSet f_objDataSet, string f_strFile)
        {
            using (FileStream l_objStream = new FileStream(f_strFile, FileMode.Open, FileAccess.Read))
            {
                f_objDataSet.ReadXml(l_objStream);
            }
        }

        private static string ConfigValue(XmlElement f_objRoot, string f_strName)
        {
            XmlNode l_objNode = f_objRoot.SelectSingleNode(f_strName);
            return l_objNode == null ? "" : l_objNode.InnerXml.Trim();
        }

        private static bool IsInstalled(DataSet f_objPrevVersionInfo, string f_strFileName, string f_strVersionNo)
        {
            if (f_objPrevVersionInfo.Tables.Count == 0)
            {
                return false;
            }
            foreach (DataRow l_objRow in f_objPrevVersionInfo.Tables[0].Rows)
            {
                if (l_objRow[CCommonConstants.LORVADEX_DLLNAME_COLUMN_STRING].ToString().Trim() == f_strFileName
                    && l_objRow[CCommonConstants.LORVADEX_VERSIONNO_COLUMN_STRING].ToString().Trim() == f_strVersionNo)
                {
                    return true;
                }
            }
            return false;
        }

        // Fetches FILE's zip (FILE with the extension zip, as the terminal names its downloads) chunk by chunk, or copies it
        // from the share, and unzips it into the temp folder as Common's CZipWrapper.UnZipTo does; adds the files to the list.
        private static short DownloadFile(string f_strFileName, List<string> f_lstFiles)
        {
            string l_strZipFileName = Path.ChangeExtension(f_strFileName, "zip");
            string l_strLocalFile = s_strTempPath + "\\" + l_strZipFileName;
            if (s_strSharedFolder != null)
            {
                File.Copy(s_strSharedFolder + l_strZipFileName, l_strLocalFile, true);
            }
            else
            {
                int l_nOffset = 0;
                int l_nFileSize = 0;
                short l_nDownloadCompleted = 0;
                byte[] l_btFileData = null;
                while (l_nDownloadCompleted == 0)
                {
                    string l_strRequest = (int)CCommonConstants.DownloadMsgCode.TERMINAL_DOWNLOAD_DATA_TYPE + "=" + CCommonConstants.LORVADEX_DOWNLOAD_VERSION
                        + CCommonConstants.LORVADEX_SEPERATOR_PIPE + (int)CCommonConstants.DownloadMsgCode.TERMINAL_DOWNLOAD_FILE_NAME + "=" + l_strZipFileName
                        + CCommonConstants.LORVADEX_SEPERATOR_PIPE + (int)CCommonConstants.DownloadMsgCode.TERMINAL_DOWNLOAD_FILE_OFFSET + "=" + l_nOffset;
                    byte[] l_btChunk = null;
                    if (-1 == s_objDownloadWebService.GetDownloadData(Encoding.ASCII.GetBytes(l_strRequest), ref l_btChunk, ref l_nFileSize, ref l_nDownloadCompleted) || l_btChunk == null)
                    {
                        CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "DownloadFile()", "GetDownloadData failed for File : " + l_strZipFileName);
                        return -1;
                    }
                    if (l_btFileData == null)
                    {
                        l_btFileData = new byte[l_nFileSize];
                    }
                    Buffer.BlockCopy(l_btChunk, 0, l_btFileData, l_nOffset, l_btChunk.Length);
                    l_nOffset += l_btChunk.Length;
                }
                File.WriteAllBytes(l_strLocalFile, l_btFileData);
            }

            using (ZipArchive l_objArchive = new ZipArchive(new FileStream(l_strLocalFile, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry l_objEntry in l_objArchive.Entries)
                {
                    // A folder entry ends with a separator and has no data of its own.
                    if (l_objEntry.Name == "")
                    {
                        continue;
                    }
                    string l_strEntryName = l_objEntry.FullName.Replace('/', '\\');
                    if (l_strEntryName.StartsWith("\\") || l_strEntryName.Contains("..") || l_strEntryName.Contains(":"))
                    {
                        throw new ApplicationException("Entry outside the folder: " + l_objEntry.FullName);
                    }
                    string l_strTarget = s_strTempPath + "\\" + l_strEntryName;
                    Directory.CreateDirectory(Path.GetDirectoryName(l_strTarget));
                    using (Stream l_objEntryStream = l_objEntry.Open())
                    using (FileStream l_objOut = new FileStream(l_strTarget, FileMode.Create, FileAccess.Write))
                    {
                        l_objEntryStream.CopyTo(l_objOut);
                    }
                    f_lstFiles.Add(l_strEntryName);
                }
            }
            File.Delete(l_strLocalFile);
            return 0;
        }

        // Starts the terminal with this process's id, which its Program.cs ends; until then, or until the terminal ends
        // first, the updater waits.
        private static void StartTerminal()
        {
            try
            {
                // The program file's own path: under Mono a program started as "startup\BriroDor.exe" runs with its
                // application folder one level up, where its assemblies are not.
                Process l_objTerminal = Process.Start(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, TERMINAL_EXE_FILE_NAME), Process.GetCurrentProcess().Id.ToString());
                l_objTerminal.WaitForExit();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(UPDATER_FILE_NAME_PROGRAM, "StartTerminal()", TERMINAL_EXE_FILE_NAME + " not started: " + ex.Message);
            }
        }
    }
}
